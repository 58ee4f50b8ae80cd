/*
 * Shows the no-network panel and clears a pending "shield" inventory action.
 */
using UnityEngine;

public class Active : MonoBehaviour {

	public GameObject NoNetworkPanel;

	public void Activate () {
		NoNetworkPanel.SetActive(true);
		if (Inventory.Instance().action.Equals("shield")) { 
			Inventory.Instance().action = string.Empty;
		}
	}
}
