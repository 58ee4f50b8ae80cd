/*
 * Logs out by clearing the saved AAID and loading mainmenu, first calling Back.Reset and
 * GameManager.DisplayAds when leaving the game scene.
 */
using UnityEngine;

public class LoginManager : MonoBehaviour {

	public void LogOut()
	{
		if (Application.loadedLevelName == "wheeloffortune") {
			Back.Reset ();
			GameManager.Instance().DisplayAds();
		}			

		PlayerPrefs.SetString ("AAID", string.Empty);
		Application.LoadLevel("mainmenu");
	}
}
