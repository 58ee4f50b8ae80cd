/*
 * Chooses the scene after login and loads the game scene, as a singleton that survives scene
 * changes. CheckLoadScene routes on saved state: a spun daily bonus plus a saved avatar goes to
 * CategoryScene, no avatar goes to AvatarScene, an unspun bonus goes to PlayMenu. LoadGameScene
 * shows LoadingScene, then loads "wheeloffortune" asynchronously. Start seeds the static
 * single-player and two-player defaults that the menu classes share.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class Load : MonoBehaviour {

	static Load loadManager;

	void Awake () {
		if (loadManager != null && loadManager != this) {
			Destroy (this.gameObject);
		}	
		else{
			loadManager = this;
			DontDestroyOnLoad(this.gameObject);
		}
	}

	/// <summary>
	/// Runs only on the surviving instance, because duplicates are destroyed in Awake.
	/// </summary>
	void Start () {
		AI.singlePlayer = true;
		mainmenu.totalPlayers = 2;
		mainmenu.playermenu = true;
		nameselect.numberPlayers = mainmenu.totalPlayers;
		Debug.Log ("Single Player " + AI.singlePlayer);
	}

	public void LoadGameScene()
	{
		StartCoroutine ("LoadingGameScene");
	}

	AsyncOperation async;
	/// <summary>
	/// LoadLevel takes effect at the end of the frame, so yielding once lets LoadingScene appear
	/// before the async load begins. The coroutine outlives that first scene change because this
	/// object is kept across loads.
	/// </summary>
	IEnumerator LoadingGameScene() {
		Application.LoadLevel ("LoadingScene");
		yield return null;
		
		async = Application.LoadLevelAsync("wheeloffortune");
		yield return async;
		
		Debug.Log("Loading complete");
	}

	public static Load Instance()
	{
		return loadManager;
	}

	/// <summary>
	/// Branch order matters: an avatar with a spun bonus wins first, a missing avatar wins next
	/// whatever the bonus, and PlayMenu is left for an avatar with an unspun bonus. Every call to
	/// CheckIfDailyBonusSpinned may also rewrite the saved flag.
	/// </summary>
	public void CheckLoadScene(string action)
	{
		switch (action) {
			case "FBLogin":
				if(CheckIfDailyBonusSpinned() == 1 && CheckIfHasAvatar() != string.Empty)
				{
					AvatarNavigation.selectedAvatar = CheckIfHasAvatar();
					nameselect.player1_name = PlayerPrefs.GetString("name");
					Application.LoadLevel("CategoryScene");
				}
				else if(CheckIfHasAvatar() == string.Empty)
				{
					Application.LoadLevel("AvatarScene");
				}
				else if(CheckIfDailyBonusSpinned() == 0 || CheckIfDailyBonusSpinned() == -1)
				{
					Application.LoadLevel("PlayMenu");
				}
				break;

			case "PlayAsGuest":
				// A guest with no saved AAID is sent back to mainmenu instead of being routed.
				string aaId = PlayerPrefs.GetString("AAID", string.Empty);
				if (aaId == string.Empty) {
					Application.LoadLevel("mainmenu");
				} else {
					if (CheckIfDailyBonusSpinned () == 1 && CheckIfHasAvatar () != string.Empty) {
						AvatarNavigation.selectedAvatar = CheckIfHasAvatar ();
						nameselect.player1_name = PlayerPrefs.GetString ("name");
						Application.LoadLevel ("CategoryScene");
					} else if (CheckIfHasAvatar () == string.Empty) {
						Application.LoadLevel ("AvatarScene");
					} else if (CheckIfDailyBonusSpinned () == 0 || CheckIfDailyBonusSpinned () == -1) {
						Application.LoadLevel ("PlayMenu");
					}
				}
				break;

			case "CheckScene":
					if (CheckIfDailyBonusSpinned () == 1 && CheckIfHasAvatar () != string.Empty) {
						AvatarNavigation.selectedAvatar = CheckIfHasAvatar ();
						nameselect.player1_name = PlayerPrefs.GetString ("name");
						Application.LoadLevel ("CategoryScene");
					} else if (CheckIfHasAvatar () == string.Empty) {
						Application.LoadLevel ("AvatarScene");
					} else if (CheckIfDailyBonusSpinned () == 0 || CheckIfDailyBonusSpinned () == -1) {
						Application.LoadLevel ("PlayMenu");
					}
				break;
		}
	}

	/// <summary>
	/// Returns the saved DailyBonusSpinned flag after resetting it to 0 when no "sysTime" is saved,
	/// the flag is unset, or at least one whole day has passed. Example: sysTime 30 hours ago gives
	/// Days 1 and a reset; 20 hours ago gives Days 0 and leaves the flag. Convert.ToDateTime parses
	/// with the current culture and throws on text it cannot read.
	/// </summary>
	private int CheckIfDailyBonusSpinned()
	{
		Debug.Log ("Daily Bonus Spinned " + PlayerPrefs.GetInt ("DailyBonusSpinned", -1));

		if(string.Equals(PlayerPrefs.GetString("sysTime", string.Empty), string.Empty) || PlayerPrefs.GetInt("DailyBonusSpinned", -1) == -1)
		{
			PlayerPrefs.SetInt("DailyBonusSpinned", 0);
		}
		else
		{
			var dateTime = System.Convert.ToDateTime(PlayerPrefs.GetString("sysTime"));
			var timespan = System.DateTime.Now.Subtract (dateTime);
			Debug.Log ("Different " + timespan.Days);
			if(timespan.Days > 0)
			{
				Debug.Log ("Gain Spin");
				PlayerPrefs.SetInt("DailyBonusSpinned", 0);
			}
		}
		return PlayerPrefs.GetInt ("DailyBonusSpinned", -1);
	}

	/// <summary>
	/// An empty string means no avatar has been chosen.
	/// </summary>
	private string CheckIfHasAvatar()
	{
		return PlayerPrefs.GetString ("playerAvatar", string.Empty);
	}
	
	public void LoadAvatarScene()
	{
		Application.LoadLevel ("AvatarScene");
	}
}
