/*
 * Handles Escape-key and button navigation between scenes, resetting shared per-question static
 * state before leaving the game scene or loading the next question. Leaving from the main menu
 * opens a rate dialog rather than quitting at once.
 */
using UnityEngine;

public class Back : MonoBehaviour {

	void Update () {
		// Escape on the main menu opens the rate dialog, menu scenes return to the main menu, and
		// the game scene goes through GoToScene so its cleanup runs.
		if(Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName.Equals("mainmenu"))
		{
			Quit ();

		}
		else if(Input.GetKeyDown(KeyCode.Escape) && (Application.loadedLevelName.Equals ("PlayMenu") 
				|| Application.loadedLevelName.Equals ("AvatarScene") 
				|| Application.loadedLevelName.Equals ("CategoryScene")))
		{
			Application.LoadLevel ("mainmenu");

		}
		else if(Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName.Equals("wheeloffortune"))
		{
			GoToScene("CategoryScene");
		}
	}

	// This make the button can load between scenes
	public void GoToScene(string sceneName) {
		if (Application.loadedLevelName.Equals ("mainmenu")) {
			Quit ();
		} else if (Application.loadedLevelName.Equals ("wheeloffortune")){

			// If a BuyShieldDialog object is active, GameManager's Bankgrupt runs with the
			// exit-before-process argument before the scene changes.
			if(GameObject.Find("BuyShieldDialog"))
			{
				GameManager.Instance().Bankgrupt("ExitBeforeProcessBankgrupt");
			}
				
			Reset ();
			// Time.timeScale is put back to 1 because the next scene would otherwise start with
			// time still stopped if the game had been paused.
			Time.timeScale = 1;
			GameManager.Instance().DisplayAds();
			Application.LoadLevel (sceneName);
		} else {
			Application.LoadLevel(sceneName);
		}
	}

	// Load the avatar page from game mode page
	public void GoToAvatarFromCategory() {
		Application.LoadLevel ("AvatarScene");
	}

	// Load the home page from game mode page 
	public void GoToHomeFromMenu() {
		Application.LoadLevel ("mainmenu");
	}

	public void Quit() {
		RateDialogPopUp ();
	}

	// When user click next button to next question
	public void NextQuestion() {
		Reset();
		Time.timeScale = 1;
		GameManager.Instance().DisplayAds();
		Load.Instance().LoadGameScene();

	}
	/// <summary>
	/// This function is to reset variables each question
	/// </summary>
	public static void Reset () {
		// Static fields outlive scene loads, so each game class clears its own here; without this
		// a new question would inherit the previous turn flags and counters.
		CreateTiles.ResetVariable ();
		AI.ResetVariable ();
		mainmenu.ResetVariable ();
		Solve.ResetVariable ();
		MoveBox.ResetVariable ();
		Pointer.ResetVariable ();
		SBox.ResetVariable ();
		Backspace.ResetVariable ();
		Player.ResetVariable ();
		ShowAlphabets.ResetVariable ();
		GameUI.ResetVariable ();
	}

	// ========================================
	// Rate Dialog
	// ========================================

	void RateDialogPopUp() {
		AndroidRateUsPopUp  dialog = AndroidRateUsPopUp.Create( "Rate Us", "If you enjoy this game, please take a moment to rate it. Thank you!", "market://details?id=com.example.wordwheel");
		dialog.OnComplete += OnRatePopUpClose;
	}

	void OnRatePopUpClose(AndroidDialogResult result) {
		switch (result) {
		// RATED only logs and the app keeps running; REMIND and DECLINED both quit.
		case AndroidDialogResult.RATED:
			Debug.Log ("RATED button pressed");
			break;
		case AndroidDialogResult.REMIND:
			Debug.Log ("REMIND button pressed");
			Application.Quit();
			break;
		case AndroidDialogResult.DECLINED:
			Debug.Log ("DECLINED button pressed");
			Application.Quit();
			break;
		}
	}

	// ========================================
	// End Of Rate Dialog
	// ========================================
}
