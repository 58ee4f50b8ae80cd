/*
 * Drives a letter-guessing round: each instance is a clickable letter whose object name is the
 * letter, and all round state lives in static fields shared by every instance and by Solve. A
 * press in normal play goes to AlphabetPress, which reveals matching tiles, scores through
 * ProcessGold, passes or keeps the turn, writes messages in four languages and toggles buttons
 * through SetClickable. While SBox.solving is set, presses go to SolveEntry instead, which fills
 * answer slots and builds Solve.solve_enter. ResetVariable clears the counters, which as statics
 * keep their values across scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ShowAlphabets : MonoBehaviour {

	/// <summary>
	/// Tiles of the letter most recently revealed; ProcessGold multiplies prizes by its length, so
	/// it must be set before scoring.
	/// </summary>
	public static GameObject[] tiles;
	private static TextMesh message;
	public static string[] vowels;
	public static string[] consonants;
	/// <summary>
	/// Letters already pressed or revealed, as strings; Contains checks on it decide whether any
	/// vowel is still buyable.
	/// </summary>
	public static ArrayList used;
	private static GameObject spinButtonEffect;

	/// <summary>
	/// Index into CreateTiles.spawnedBlock where SolveEntry resumes scanning; Solve.SolveIt sets it
	/// back to 0 after each attempt.
	/// </summary>
	public static int i = 0;
	/// <summary>
	/// These two counters rise only for letters that matched at least one tile, and are compared
	/// with the counts in CreateTiles.word_vol and word_con to tell whether any vowels or
	/// consonants remain.
	/// </summary>
	public static int vowel_counter = 0;
	public static int cons_counter = 0;
	/// <summary>
	/// Answer slots filled in solving mode; reaching spawnedText.Count enables the Enter button.
	/// </summary>
	public static int solve_counter = 0;
	public static int used_counter = 0;
	/// <summary>
	/// Tiles revealed so far, counted per tile; equalling CreateTiles.wordLength means the phrase
	/// is fully shown and the round is won.
	/// </summary>
	public static int currentSolved = 0;

	/// <summary>
	/// Scratch list rebuilt and cleared within each SolveEntry call.
	/// </summary>
	public static List<GameObject> nextSolvedAlphabet = new List<GameObject>();

	/// <summary>
	/// When set, a correct letter pays 500 per tile and a miss keeps the turn instead of passing
	/// it; a miss clears it.
	/// </summary>
	public static bool freeplay = false;
	public static bool hasPickAlphs = false;

	public static List<char> enterAnswer = new List<char>();
	private static string tempTextEnter;
	private static string finalText;
	public static int stringCounter;
	public static Wheel wheel;

	public static Text normalMessageText;

	/// <summary>
	/// Clears per-round counters and text state; used is not cleared here but is recreated in
	/// Start.
	/// </summary>
	public static void ResetVariable(){
		freeplay = false;
		hasPickAlphs = false;
		i = 0;
		vowel_counter = 0;
		cons_counter = 0;
		solve_counter = 0;
		used_counter = 0;
		currentSolved = 0;
		tempTextEnter = string.Empty;
		finalText = string.Empty;
		stringCounter =0;
		nextSolvedAlphabet.Clear ();
	}

	/// <summary>
	/// Caches scene objects by name; Message, MessageMainBar and Wheel must exist or GetComponent
	/// is called on null. Every letter instance runs this, so the shared statics are reassigned
	/// once per instance with equal values.
	/// </summary>
	void Start ()
	{
		spinButtonEffect = GameObject.Find("SpinButtonEffect");
		message = GameObject.Find ("Message").GetComponent<TextMesh> ();
		normalMessageText = GameObject.Find ("MessageMainBar").GetComponent<Text> ();
		wheel = GameObject.Find ("Wheel").GetComponent<Wheel> ();

		vowels = new string[] {"a","e","i","o","u"};
		consonants = new string[] {"b","c","d","f","g","h","j","k","l","m","n","p","q","r","s","t","v","w","x","y","z"};

		used = new ArrayList();

		// A vowel disables only itself while every instance disables all consonants, so all
		// letters start unclickable.
		foreach(string vow in vowels){
			if (gameObject.name == vow) {
				SetClickable.Disable (gameObject.name);
			}
		}

		foreach(string cons in consonants){
			SetClickable.Disable (cons);
		}
	}
	
	/// <summary>
	/// Darkens the sprite while held; OnMouseUp restores white.
	/// </summary>
	void OnMouseDown(){
		
		spinButtonEffect.SetActive (true);
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.6f, 0.6f, 0.6f, 1f);


		if (SBox.solving) {
			// Solving mode returns early so a typed letter never restarts the timer or counts as a
			// guess.
			SolveEntry(gameObject.name);
			return;
		} else {

			// Restarts the countdown at full length and resets MoveBox's box before the guess is
			// applied.
			Timer.timeLeft = Timer.timeGiven;
			Timer.timerEnabled = true;
			MoveBox.currentBox = 0;

			AlphabetPress (gameObject.name);
		}


	}

	void OnMouseUp(){
		gameObject.GetComponent<SpriteRenderer> ().color = Color.white;
	}

	static IEnumerator wait() {
		yield return new WaitForSeconds (3);
	}

	/// <summary>
	/// Types one letter into a solve attempt. A block whose rotation y is exactly 1 is unrevealed;
	/// revealed tiles have had a further half turn about Y applied in AlphabetPress.
	/// </summary>
	public static void SolveEntry(string name){

		// Ignores input once solve_counter has reached the slot count.
		if (solve_counter >= CreateTiles.spawnedText.Count) {
			return;		
		}
		enterAnswer.Add(char.Parse(name));

		Debug.Log ("SpawnedBlock"+CreateTiles.spawnedBlock.Count);
		Debug.Log ("Length"+CreateTiles.spawnedText.Count);

		if (solve_counter < CreateTiles.spawnedText.Count ) {

			Debug.Log ("I "+i);

			// Walks i forward over revealed blocks, appending each block name's first character to
			// the answer, and stops at the first unrevealed block, the slot this letter fills; it
			// also stops at index spawnedText.Count-1.
			while(CreateTiles.spawnedBlock[i].transform.rotation.y != 1.0f ){

				Solve.solve_enter += CreateTiles.spawnedBlock[i].name[0];

				if( i == CreateTiles.spawnedText.Count-1){
					break;

				}

				i++;
			}


			int nextCounter = i+1;

			Debug.Log ("Next Counter "+nextCounter);


			// Scans backward from the last block, collecting revealed blocks until an unrevealed
			// one is met.
			for(int j =CreateTiles.spawnedBlock.Count-1;j>=nextCounter;j--){

				if(CreateTiles.spawnedBlock[j].transform.rotation.y != 1.0f ){

					nextSolvedAlphabet.Add (CreateTiles.spawnedBlock[j]);

				}else 	if(CreateTiles.spawnedBlock[j].transform.rotation.y == 1.0f){

					break;

				}

			}


			int diffCounter = CreateTiles.spawnedBlock.Count-nextCounter;

			Debug.Log ("Different Counter "+diffCounter);

			Debug.Log ("NextSolved " +nextSolvedAlphabet.Count);

				// Tells Backspace how many revealed blocks trail the cursor, the count gathered by
				// the backward scan.
				Backspace.removeLetterCount = nextSolvedAlphabet.Count;


			for(int k = solve_counter-1 ; k >=0 && k < solve_counter ;){
				

				if(!CreateTiles.spawnedText[k].GetComponent<TextMesh>().text.Equals(string.Empty)){

					Debug.Log ("Solve Enter"+CreateTiles.spawnedText[k].GetComponent<TextMesh>().text);

					k++;
				}
			}

			// Appends the typed letter after the revealed letters just copied, writes it
			// upper-cased into the slot at the cursor, then moves solve_counter and i one past it.
			Solve.solve_enter += name;
			solve_counter = i;
			CreateTiles.spawnedText [solve_counter].GetComponent<TextMesh> ().text = name.ToUpper ();
			solve_counter++;
			i++;

			// If every block after the cursor is revealed, this letter filled the last blank.
			// Example with blocks R,H,R,R (R revealed) and i at 0: the forward loop appends R and
			// stops at 1, nextCounter is 2, the backward scan collects blocks 3 and 2, and
			// diffCounter 2 equals that count, so solve_counter jumps to spawnedText.Count.
			if(diffCounter == nextSolvedAlphabet.Count){
					solve_counter = CreateTiles.spawnedText.Count;
			}
			nextSolvedAlphabet.Clear ();

		}

		// Once every blank is filled, Enter becomes clickable and the letters of revealed blocks
		// after the cursor are appended so solve_enter spells the whole phrase.
		if(solve_counter == CreateTiles.spawnedText.Count){
			SetClickable.Enable ("Enter");


				while(i < CreateTiles.spawnedBlock.Count){		
					if(CreateTiles.spawnedBlock[i].transform.rotation.y != 1.0f ){

						Solve.solve_enter += CreateTiles.spawnedBlock[i].name[0];
					
						i++;
					}else{
						break;
					}
				}



			}
		Debug.Log ("Solve Counter "+solve_counter);
		Debug.Log ("Total Enter"+Solve.solve_enter);
	}

	/// <summary>
	/// Rebuilds Solve.solve_enter from textEnter, keeping only lowercase characters; for "aBc d"
	/// the result is "acd", dropping upper case, spaces and punctuation.
	/// </summary>
	public static void RemoveAlphabet(string textEnter){

		stringCounter = 0;
		tempTextEnter = string.Empty;
		while(stringCounter < textEnter.Length){

			Debug.Log ("Temp Text Enter "+tempTextEnter);

			char c = textEnter[stringCounter];
			print(c.ToString());
			if(char.IsLower(c)){
				tempTextEnter += c;
				
		}

			stringCounter++;
		}
		Solve.solve_enter = tempTextEnter;

		Debug.Log ("AfterSolveEnterTemp"+Solve.solve_enter);
			
	}

	/// <summary>
	/// Recomputes the current player's score from its displayed text, parsed with thousands
	/// separators because it is written back with the "n0" format. A vowel costs 250; a correct
	/// letter pays GameUI.currentPrize per tile, or 500 per tile in free play; a solve pays
	/// Category.winScore, plus currentPrize per tile when the jackpot is on. Example: "1,200" with
	/// prize 300 and 3 tiles becomes "2,100". An unlisted type leaves currentScore at 0, and that
	/// is written. Player 0's result also goes to GameUI.gold.
	/// </summary>
	private static void ProcessGold(string type){
		
		int currentScore = 0;
		switch(type){
		case "BuyVowel":
			Debug.Log ("BuyVowel");
			currentScore = int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) - 250;
			break;
		case "NotFreePlayCorrect":
				currentScore = int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) + GameUI.currentPrize * tiles.Length;
				// The shield bonus goes only to player 0 and only while bonusShield is set;
				// AlphabetPress clears that flag at its end.
				if (Player.currentPlayer == 0 && GameManager.Instance ().bonusShield) {
					Inventory.Instance().AddShield(1);
				}
			break;
		case "FreePlayCorrect":
			currentScore = int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) + 500 * tiles.Length;
			break;
		case "Solved":
			if(GameManager.Instance().jackpot){
				currentScore = int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) + Category.winScore + GameUI.currentPrize * tiles.Length;
			}else{
				currentScore = int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) + Category.winScore;
			}

			if (Player.currentPlayer == 0 && GameManager.Instance ().bonusShield) {
				Inventory.Instance().AddShield(1);
			}
			break;
		}
		Player.allPlayersScore [Player.currentPlayer].text = currentScore.ToString ("n0");
		if(Player.currentPlayer == 0)
			GameUI.gold = currentScore;
	}

	/// <summary>
	/// Handles one guessed letter: marks it used, reveals every tile tagged "&lt;letter&gt;_tile",
	/// then branches on whether any matched to pay or charge, set the next message and choose which
	/// buttons stay clickable, and finally checks for a completed phrase.
	/// </summary>
	public static void AlphabetPress(string name){
		SetClickable.Disable (name);
		used.Add (name);
		used_counter++;
		Timer.Instance().ResetImage();
		
		string tag = name+"_tile";
		tiles = GameObject.FindGameObjectsWithTag (tag);
		// Counts tiles, not letters: a letter shown three times adds 3, matching the tile total
		// compared with CreateTiles.wordLength below.
		currentSolved += tiles.Length;
		if (tiles.Length>0) {
			if(name == "a" || name == "e" || name == "i" || name == "o" || name == "u"){
				vowel_counter ++;
			}else{
				cons_counter ++;
			}
		}
		
		// Each found tile gets a half turn about Y, and the answer-slot text at the same position
		// is destroyed and removed, so spawnedText keeps only slots still unrevealed.
		foreach(GameObject tile in tiles){
			iTween.RotateBy(tile, iTween.Hash("y", .5, "easeType", "easeInOutQuad", "delay",.0));
			
			for(int i=0;i<CreateTiles.spawnedText.Count;i++){
					if( CreateTiles.spawnedText[i].transform.position == tile.transform.position){
						Destroy( CreateTiles.spawnedText[i]);
						CreateTiles.spawnedText.RemoveAt(i);
						break;
					}
				}
			
		}

		SetClickable.Enable ("Solve");
		
		// BuyVowel is offered only with at least 250 and at least one of the five vowels unused.
		if (int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) >= 250) {
			if( !used.Contains("a") || !used.Contains("e") || !used.Contains("i") || !used.Contains("o") || !used.Contains("u")){
				SetClickable.Enable ("BuyVowel");
			} else {
			SetClickable.Disable ("BuyVowel");
			}
		} else {
			SetClickable.Disable ("BuyVowel");
		}

		// A vowel is charged 250 below unless in free play, whether or not it matched. The prompt
		// to buy another appears only while affordable and vowel_counter is under the word's vowel
		// count; otherwise all vowels and BuyVowel are locked.
		if(name == "a" || name == "e" || name == "i" || name == "o" || name == "u"){
			if (int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) >= 250 && vowel_counter < CreateTiles.word_vol.Count) {
				if (Global._EN) {
					message.text = "CORRECT! Buy a vowel, solve or spin again";
				} else if (Global._DE) {
					message.text = "Richtig! Kaufen Sie einen Vokal, komplett oder Spin wieder!";
				} else if(Global._IN) {
					message.text = "Benar! Beli Huruf Vokal, Selesai atau putar lagi!)";
				} else {
					message.text = "BETUL! Beli huruf vokal, lengkapkan atau putar lagi";
				}
				
			} else {
				
				if (Global._EN) {
					message.text = "CORRECT! Solve or spin again";
				} else if (Global._DE) {
					message.text = "Richtig! Komplett order Spin wieder!)";
				} else if(Global._IN) {
					message.text = "Benar! Beli Huruf Vokal, Selesai atau putar lagi!)";
				} else {
					message.text = "BETUL! Lengkapkan atau putar lagi";
				}
				foreach(string vow in vowels){
					SetClickable.Disable (vow);
				}
				SetClickable.Disable ("BuyVowel");
			}
			if(!freeplay){
				ProcessGold("BuyVowel");
			}

			foreach(string a in used){
				SetClickable.Disable(a);
			}
		}
		
		// Correct letter: normal play pays the wheel prize per tile and plays a sound for player
		// 0; free play pays 500 per tile.
		if (tiles.Length>0) {
			if(!freeplay){
					if(Player.currentPlayer == 0){
						AudioSource.PlayClipAtPoint(GameManager.Instance ().guessCorrectSound, new Vector3(0,0,0));
					}
				ProcessGold("NotFreePlayCorrect");
			}else{
				ProcessGold("FreePlayCorrect");
			}
			SetClickable.Enable ("Solve");
			// Checked after payment, so the vowel offer reflects the new score.
			if (int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) >= 250 && ( !used.Contains("a") || !used.Contains("e") || !used.Contains("i") || !used.Contains("o") || !used.Contains("u"))) {
					SetClickable.Enable ("BuyVowel");
					
					if (Global._EN) {
						message.text = "CORRECT! Buy a vowel, solve or spin again";
					} else if (Global._DE) {
						message.text = "Richtig! Kaufen Sie einen Vokal, komplett oder Spin wieder!";
					} else if(Global._IN) {
						message.text = "Benar! Beli Huruf Vokal, Selesai atau putar lagi!)";
					} else {
						message.text = "BETUL! Beli huruf vokal, lengkapkan atau putar lagi";
					}

					foreach(string vow in vowels){
						SetClickable.Enable (vow);
					}

					// A computer opponent on its turn spins at difficulty 0; otherwise it picks a
					// vowel when it can afford one and vowels remain, else spins.
					if(AI.singlePlayer && !AI.player1turn){
						wait();
						if(AI.AIDifficulty[Player.currentPlayer] == 0){
							wheel.CheckAnimState();
							AI.AISpin = true;
							GameUI.Spin();
						}else if (int.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) >= 250 && vowel_counter < CreateTiles.word_vol.Count) {
							AI.AIPlay ("pickvow");
						}else{
							wheel.CheckAnimState();
							AI.AISpin = true;
							GameUI.Spin();
						}
					}
			} else {
					if (Global._EN) {
						message.text = "CORRECT! Solve or spin again";
					} else if (Global._DE) {
						message.text = "Richtig! Komplett order Spin wieder!";
					} else if(Global._IN) {
						message.text = "Benar! Pecahkan atau putar lagi";
					} else {
						message.text = "BETUL! Lengkapkan atau putar lagi";
					}

				SetClickable.Disable ("BuyVowel");
				
				if(AI.singlePlayer && !AI.player1turn){
					wait();
					wheel.CheckAnimState();
					AI.AISpin = true;
					GameUI.Spin();
				}
			}
			
			// Runs after the loop that enables all vowels, so vowels already used end up disabled.
			foreach(string a in used){
				SetClickable.Disable(a);
			}
		} else {
			// A miss in normal play passes the turn, wrapping past the last player to 0; with 3
			// players, a miss by player 2 hands play to 0. Vowels and BuyVowel are then locked.
			if(!freeplay){
				if(Player.currentPlayer == 0){
					AudioSource.PlayClipAtPoint(GameManager.Instance ().guessWrongSound, new Vector3(0,0,0));
				}
			Player.currentPlayer ++;
			if(Player.currentPlayer > Player.noOfPlayers - 1){
				Player.currentPlayer = 0;
			}
				
				if (Global._EN) {
					message.text = Player.allPlayersName [Player.currentPlayer].text + "'s turn";
				} else if (Global._DE) {
					message.text = Player.allPlayersName [Player.currentPlayer].text + " 's dran";
				} else if(Global._IN) {
					message.text = "Giliran " + Player.allPlayersName [Player.currentPlayer].text;
				} else {
					message.text = "Giliran " + Player.allPlayersName [Player.currentPlayer].text;
				}


				if (Global._EN) {
					normalMessageText.text = "There is no "+name.ToUpper();
				} else if (Global._DE) {
					normalMessageText.text = "gibt es keinen Buchstabe "+name.ToUpper() ;
				} else if(Global._IN) {
					normalMessageText.text = "Tiada " + name.ToUpper();
				} else {
					normalMessageText.text = "Tiada " + name.ToUpper();
				}
				CategoriesText.SwitchText(true);
				if(AI.singlePlayer){
					AI.NextTurn();
				}
				SetClickable.Disable ("BuyVowel");
				foreach( string vow in vowels){
					SetClickable.Disable (vow);
				}
			}else{
				// A miss in free play keeps the turn, asks for another spin and ends free play.
				if (Global._EN) {
					message.text = "Spin again";
				} else if (Global._DE) {
					message.text = "Spin wieder";
				} else if(Global._IN) {
					message.text = "Putar lagi";
				} else {
					message.text = "Putar lagi";
				}

				if (Global._EN) {
					normalMessageText.text = "There is no "+name.ToUpper();
				} else if (Global._DE) {
					normalMessageText.text = "gibt es keinen Buchstabe "+name.ToUpper() ;
				} else if(Global._IN) {
					normalMessageText.text = "Tiada " + name.ToUpper();
				} else {
					normalMessageText.text = "Tiada " + name.ToUpper();
				}
				CategoriesText.SwitchText(true);
				freeplay = false;
				
				if(AI.singlePlayer && !AI.player1turn){
					wait();
					wheel.CheckAnimState();
					AI.AISpin = true;
					GameUI.Spin();
				}
			}
		}

		// On a human turn, Spin is enabled while consonants remain (cons_counter below the
		// word_con count); once none remain, only BuyVowel can be offered, under the usual 250 and
		// unused-vowel test.
		if(!AI.singlePlayer || AI.player1turn){
			if (cons_counter < CreateTiles.word_con.Count) {
					SetClickable.Enable ("Spin");
			} else if (int.Parse (Player.allPlayersScore[Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) >= 250) {
				if( !used.Contains("a") || !used.Contains("e") || !used.Contains("i") || !used.Contains("o") || !used.Contains("u")){
					SetClickable.Enable ("BuyVowel");
				}
			}
		}

		// Zeroes the wheel prize after it has been paid and locks all consonants again, whichever
		// branch ran above.
		GameUI.currentPrize = 0;
		foreach(string cons in consonants){
			SetClickable.Disable (cons);
		}


		// All tiles revealed: the current player wins and earns the solve payout, the game is
		// marked won for player 0 or lost otherwise, and every action button is disabled.
		if (currentSolved == CreateTiles.wordLength) {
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
			ProcessGold("Solved");
			if (Player.currentPlayer == 0) {
				GameManager.Instance().SetWin ();				
			} else {
				GameManager.Instance().SetLose ();				
			}

			SetClickable.Disable ("Spin");
			SetClickable.Disable ("Solve");
			SetClickable.Disable ("BuyVowel");
			foreach (string vow in vowels) {
				SetClickable.Disable (vow);
			}
				
		}
		// bonusShield lasts for one guess; gold is saved after every press.
		GameManager.Instance ().bonusShield = false;
		GameUI.SaveGoldData ();
	}

	/// <summary>
	/// Collects the letters still hidden; if one remains, the wheel prize becomes 5000, otherwise
	/// one is dropped at random and the rest are revealed through RandomShowAlphabetAtStart.
	/// </summary>
	public static void RemainingLetterFromWords(){

		List<string> temp = new List<string>();

		for(int i=0;i< CreateTiles.spawnedBlock.Count;i++){
			Debug.Log ("Spawn Block name "+ CreateTiles.spawnedBlock[i].name + " " + CreateTiles.spawnedBlock[i].transform.rotation);

			// Blocks with rotation y exactly 1 are unrevealed; Contains skips repeats, so a letter
			// in three hidden blocks is listed once, lower-cased.
			if(CreateTiles.spawnedBlock[i].transform.rotation.y == 1.0f){
				
				if(temp.Count == 0){
					temp.Add(CreateTiles.spawnedBlock[i].name[0].ToString().ToLower());
				}else{

						for(int j=0;j<temp.Count;j++){
							if(!temp.Contains(CreateTiles.spawnedBlock[i].name[0].ToString().ToLower())){
								temp.Add(CreateTiles.spawnedBlock[i].name[0].ToString().ToLower());
							}
						}
						
				}


					

					
			}

		}



		Debug.Log ("Remain Letter "+temp.Count);

		if(temp.Count == 1){
			GameUI.currentPrize = 5000;
		}else{

			int randomRemove = Random.Range(0,temp.Count-1);

			temp.RemoveAt(randomRemove);

			
			for(int i=0;i<temp.Count;i++){

				RandomShowAlphabetAtStart(temp[i]);

			}

		}

		

	}

	/// <summary>
	/// Reveals a letter the way AlphabetPress does, marking it used and counting tiles and vowels
	/// or consonants, but with no scoring, messages, turn change or timer reset.
	/// </summary>
	public static void RandomShowAlphabetAtStart(string name){
		
		SetClickable.Disable (name);
		used.Add (name);
		used_counter++;
		
		string tag = name+"_tile";
		tiles = GameObject.FindGameObjectsWithTag (tag);
		Debug.Log ("Tiles " +tiles.Length);
		currentSolved += tiles.Length;
		if (tiles.Length>0) {
			if(name == "a" || name == "e" || name == "i" || name == "o" || name == "u"){
				vowel_counter ++;
			}else{
				cons_counter ++;
			}
		}
		
		foreach(GameObject tile in tiles){
			iTween.RotateBy(tile, iTween.Hash("y", .5, "easeType", "easeInOutQuad", "delay",.0));
			
			for(int i=0;i<CreateTiles.spawnedText.Count;i++){
				if( CreateTiles.spawnedText[i].transform.position == tile.transform.position){
					Destroy( CreateTiles.spawnedText[i]);
					CreateTiles.spawnedText.RemoveAt(i);
					break;
				}
			}
			
		}

		SetClickable.Enable ("Solve");

	}
	
	
}
