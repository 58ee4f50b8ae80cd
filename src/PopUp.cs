/*
 * Scales its object up with iTween on start. When told the state is "complete", it scales the
 * object to scaleBack after a delay and then deactivates it. iTween calls DisablePopUp by the name
 * given in oncomplete, so the two names must match.
 */
using UnityEngine;
using System.Collections;

public class PopUp : MonoBehaviour
{
	public Vector3 scaleTo;
	public float scaleToTime;
	
	public Vector3 scaleBack;
	public float scaleBackTime;
	public float scaleBackTimeDelay;

	private void Start ()
	{
		iTween.ScaleTo(this.gameObject, scaleTo, scaleToTime);
	}
	
	public void ScaleBackToOri(string state)
	{
		switch (state)
		{
			case "progress": break;
			case "complete":
			{
				Hashtable ht = new Hashtable();
				ht.Add("scale", scaleBack);
				ht.Add("time", scaleBackTime);
				ht.Add("delay", scaleBackTimeDelay);
				ht.Add("oncomplete", "DisablePopUp");
				iTween.ScaleTo(this.gameObject, ht);
				break;
			}
		}
	}
	
	private void DisablePopUp ()
	{
		this.gameObject.SetActive(false);
	}
}
