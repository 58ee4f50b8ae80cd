/*
 * Shows the saved "shield" count from PlayerPrefs, defaulting to 0, on a TextMesh when tagged
 * "score", else on a UI Text, refreshing on Inventory.OnRefreshed while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shield : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RefreshShieldCount ();
	}

	void OnEnable () {
		Inventory.OnRefreshed += RefreshShieldCount;
	}

	void OnDisable(){
		Inventory.OnRefreshed -= RefreshShieldCount;
	}

	void RefreshShieldCount(){
		if (this.gameObject.tag == "score") {
			GetComponent<TextMesh>().text = PlayerPrefs.GetInt ("shield",0).ToString();
		} else {
			GetComponent<Text> ().text =PlayerPrefs.GetInt ("shield",0).ToString ();
		}
	}
}
