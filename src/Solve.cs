/*
 * Checks a solve attempt against CreateTiles.word_to_solve. Clicking this object submits the
 * letters collected in solve_enter by ShowAlphabets.SolveEntry, upper-cased. A match ends the
 * round for the current player with the win payout and disables controls; a mismatch restarts the
 * timer, passes the turn, clears the typed answer slots and locks all letters. Either way
 * ShowAlphabets.i returns to 0 and the shield bonus is cleared.
 */
using UnityEngine;

public class Solve : MonoBehaviour {

	private static TextMesh message;
	public static string solve_enter = string.Empty;

	void Start ()
	{
		message = GameObject.Find ("Message").GetComponent<TextMesh> ();
	}
	
	void OnMouseDown(){
		SolveIt (solve_enter.ToUpper());
	}

	public static void SolveIt(string solvedvalue){	
		string[] vowels = ShowAlphabets.vowels;
		string[] consonants = ShowAlphabets.consonants;

		Timer.Instance().ResetImage();
		
		MoveBox.currentBox = 0;
		Debug.Log ("SolvedAns"+solvedvalue);
		Debug.Log ("WordToSolve"+CreateTiles.word_to_solve);

		// Only the attempt is upper-cased here, so a match needs word_to_solve held in upper case.
		if (solvedvalue.ToUpper() == CreateTiles.word_to_solve) {
			Timer.timerEnabled = false;

			if (Global._EN) {
				message.text = Player.allPlayersName [Player.currentPlayer].text + " wins!"; 
			} else if (Global._DE) {
				message.text = Player.allPlayersName [Player.currentPlayer].text + " gewinnen!";
			} else if(Global._IN) {
				message.text = Player.allPlayersName [Player.currentPlayer].text + " menang!";
			} else {
				message.text = Player.allPlayersName [Player.currentPlayer].text + " menang!";
			}

			SetClickable.Disable ("Spin");
			SetClickable.Disable ("BuyVowel");
			
			int currentScore;
			if(GameManager.Instance().jackpot){
				// Here the jackpot adds Category.jackpotScore, not a per-tile prize as in
				// ShowAlphabets.ProcessGold.
				currentScore = int.Parse (Player.allPlayersScore[Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) + Category.winScore + Category.jackpotScore;
			}else{
				currentScore = int.Parse (Player.allPlayersScore[Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) + Category.winScore;
			}
			Player.allPlayersScore[Player.currentPlayer].text = currentScore.ToString ("n0");

			if (Player.currentPlayer == 0) {
				GameManager.Instance().SetWin ();				
			} else {
				GameManager.Instance().SetLose ();				
			}

			// Only player 0's score is stored to PlayerPrefs as gold, and only player 0 can earn a
			// shield.
			if(Player.currentPlayer == 0){
				PlayerPrefs.SetFloat("gold",currentScore);
				if (GameManager.Instance().bonusShield) {
					Inventory.Instance().AddShield(1);
				}
				Debug.Log ("IS this Player "+Player.currentPlayer);
			}
			
			foreach (string vow in vowels) {
				SetClickable.Disable (vow);
			}
			SetClickable.Disable ("Solve");
		} else {

			Timer.timeLeft = Timer.timeGiven;
			Timer.timerEnabled = true;

			
			// The turn passes on, wrapping to player 0 after the last.
			Player.currentPlayer ++;
			if(Player.currentPlayer > Player.noOfPlayers - 1){
				
				Player.currentPlayer = 0;
			}
			if (Global._EN) {
				message.text = Player.allPlayersName[Player.currentPlayer].text +  "'s turn";
				ShowAlphabets.normalMessageText.text = "Incorrect answer";
			} else if (Global._DE) {
				message.text = Player.allPlayersName[Player.currentPlayer].text +  " 's dran";
				ShowAlphabets.normalMessageText.text ="Falsche Antwort";
			} else if(Global._IN) {
				message.text = "Giliran "+Player.allPlayersName[Player.currentPlayer].text;
				ShowAlphabets.normalMessageText.text =  "Jawaban salah";
			} else {
				message.text = "Giliran "+Player.allPlayersName[Player.currentPlayer].text;
				ShowAlphabets.normalMessageText.text =  "Jawapan tidak tepat";
			}
			
			CategoriesText.SwitchText(true);
			if(AI.singlePlayer){
				AI.NextTurn();
			}

			GameObject wrongsound = GameObject.Find("Enter");
			wrongsound.GetComponent<AudioSource>().Play();
			
			foreach (string vow in vowels) {
				SetClickable.Disable (vow);
			}

			foreach(string cons in consonants){
				SetClickable.Disable (cons);
			}
			
			// Blanks the answer slots below solve_counter so the typed letters disappear.
			for (int i=0; i< ShowAlphabets.solve_counter; i++) {
				CreateTiles.spawnedText [i].GetComponent<TextMesh> ().text = string.Empty;
			}
		}

		ShowAlphabets.i = 0;
		GameManager.Instance ().bonusShield = false;
	}

	/// <summary>
	/// Empties the collected answer; ShowAlphabets.ResetVariable does not touch solve_enter.
	/// </summary>
	public static void ResetVariable(){
		solve_enter = string.Empty;
	}
}
