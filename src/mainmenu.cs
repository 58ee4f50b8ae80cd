/*
 * Handles main-menu buttons and owns the static player count and menu flag that Load and
 * nameselect read. Click dispatches on the pressed GameObject's name. Guest login disables the
 * button, shows a spinner and calls the guest-login service; playAsGuestCallback saves the
 * returned id and routes through Load.CheckLoadScene.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using AACSharp;
using I2.Loc;

public class mainmenu : MonoBehaviour {		
	
	/// <summary>
	/// Increase and Decrease keep this between 2 and 3, and it picks the sprite, e.g.
	/// "Images/MainMenu/3 Players".
	/// </summary>
	public static int totalPlayers = 2;
	public static bool playermenu;
	
	void Start () {
		playermenu = false;
	}

	public static void FBLoadLevel()
	{
		AI.singlePlayer = true;
		totalPlayers = 2;
		playermenu = true;
		nameselect.numberPlayers = totalPlayers;
		Load.Instance().CheckLoadScene("CheckScene");
	}

	public void Click()
	{
		switch (gameObject.name) {
			case "PlayAsGuestButton":
				AI.singlePlayer = true;
				totalPlayers = 2;
				playermenu = true;
				nameselect.numberPlayers = totalPlayers;
				// The button stays non-interactable so the login request cannot be sent again
				// while it is pending.
				gameObject.GetComponent<Button>().interactable = false;
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
				Handheld.StartActivityIndicator();
				DrabeRa.Instance.loginAsGuest("com.drabera.rodafantasijelajah", this.playAsGuestCallback);
				break;

			case "PassPlay":
				playermenu = true;
				break;

			case "Increase":
				if (totalPlayers < 3) {
					totalPlayers = totalPlayers + 1;
					GameObject.Find ("NoOfPlayers").GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Images/MainMenu/" + totalPlayers.ToString () + " Players", typeof(Sprite)) as Sprite;
				}
				break;

			case "Decrease":
				if (totalPlayers > 2) {
					totalPlayers = totalPlayers - 1;
					GameObject.Find ("NoOfPlayers").GetComponent<SpriteRenderer> ().sprite = Resources.Load ("Images/MainMenu/" + totalPlayers.ToString () + " Players", typeof(Sprite)) as Sprite;
				}
				break;

			case "Exit":
				Application.Quit ();
				break;
		}
	}

	public void PlayAsGuest() {
		AI.singlePlayer = true;
		totalPlayers = 2;
		playermenu = true;
	}

	private bool ValidName(string name)
	{
		// True for any text with at least one ASCII letter: "A1" matches, "123" and "" do not.
		Regex r = new Regex("^(?=.*[a-zA-Z]).+$");
		return r.IsMatch(name);
	}

	public static void ResetVariable()
	{
		totalPlayers = 2;
		playermenu = false;
	}

	/// <summary>
	/// The AAID is saved only for a non-null result while guest login is active, but the spinner is
	/// stopped and scene routing runs in every case.
	/// </summary>
	public void playAsGuestCallback (AAResult result) {
		if (result != null && DrabeRa.Instance.isGuestLogin()) {
			PlayerPrefs.SetString("AAID", result.value["AAid"].ToString());
		}
		Handheld.StopActivityIndicator();

		Load.Instance().CheckLoadScene("CheckScene");
	}
}
