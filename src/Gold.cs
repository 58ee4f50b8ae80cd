/*
 * Shows the stored gold on a Text, or on a TextMesh when the object is tagged "score". While
 * enabled, it listens to Inventory's refresh, which tweens the number from the inventory's old
 * gold to the stored value. It also listens to FbSetup's refresh, which sets the number at once.
 * Both paths copy the stored gold into GameUI.gold.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Gold : MonoBehaviour {
    
    private Text goldText;

	// Use this for initialization
	void Start () {
        goldText = GetComponent<Text>();
		StartGold ();
    }

    void OnEnable()
    {
        StartGold();
        // Handlers are added in OnEnable and removed in OnDisable, so a disabled display receives
        // no events.
        Inventory.OnRefreshed += RefreshGold;

        FbSetup.OnRefreshed += StartGold;
    }

    void OnDisable()
    {
		Inventory.OnRefreshed -= RefreshGold;

		FbSetup.OnRefreshed -= StartGold;
    }
	public void StartGold() {
		Debug.Log ("GOLD REFRESH");
		if (this.gameObject.tag == "score") {
			GetComponent<TextMesh> ().text = PlayerPrefs.GetFloat ("gold",0).ToString ("n0");
				} else {
			GetComponent<Text> ().text = PlayerPrefs.GetFloat ("gold",0).ToString ("n0");
				}
		GameUI.gold = PlayerPrefs.GetFloat ("gold",0);
	}

    public void RefreshGold()
    {
        // iTween calls UpdateText by name on each step during 0.75 seconds.
        Hashtable ht = iTween.Hash("from", Inventory.Instance().oldGold, "to", PlayerPrefs.GetFloat("gold"), "time", 0.75f, "onupdate", "UpdateText");
        iTween.ValueTo(gameObject, ht);

		// The sound plays only when the object has an AudioSource.
		if(gameObject.GetComponent<AudioSource>() != null)
            GetComponent<AudioSource>().Play();
		GameUI.gold = PlayerPrefs.GetFloat("gold",0);
    }

    void UpdateText(float newGold)
    {
        if (gameObject.tag == "score")
        {
            GetComponent<TextMesh>().text = ((int)newGold).ToString("n0");
        }
        else
        {
            GetComponent<Text>().text = ((int)newGold).ToString("n0");
        }
    }
}
