using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Turn and difficulty state is static, so it survives scene loads until ResetVariable or Start
/// rewrites it.
/// </summary>
public class AI : MonoBehaviour {
	public static bool singlePlayer = false;
	public static bool player1turn = true;
	public static bool computer2turn = false;
	public static bool computer3turn = false;
	public static bool AISpin = false;
	public static int[] AIDifficulty;

	// Reference from other script
	public GameUI gameUI;
	public Animator wheelAnim;

	private static string[] HConsonant = new string[]{"t","n","s","h","r","d","l"};
	private static string[] MConsonant = new string[]{"c","m","w","f","g","y","p"};
	private static string[] LConsonant = new string[]{"b","v","k","j","x","q","z"};
	private static string[][] Consonant = new string[][]{HConsonant, MConsonant, LConsonant};
	private static string[] Vowel = new string[]{"a","e","i","o","u"};


	IEnumerator Start () {
		AIDifficulty = new int[3];
		// Random.Range with int bounds excludes the upper bound, so Range(0, 1) always yields 0
		// and both computers use the per-game consonant list.
		AIDifficulty[1] =  UnityEngine.Random.Range(0, 1);
		AIDifficulty[2] =  UnityEngine.Random.Range(0, 1);
		Debug.Log ("singlePlayer" + singlePlayer);
		Debug.Log ("player1turn" + player1turn);
		Debug.Log ("computer2turn" + computer2turn);
		Debug.Log ("computer3turn" + computer3turn);
		Debug.Log ("AIspin" + AISpin);
		yield return new WaitForSeconds (0.7f);
		// Waits 0.7 s before revealing a starting letter.
		ShowAlphabets.RandomShowAlphabetAtStart (RandomLetterFromWords (CreateTiles.word_to_solve).ToLower ());
	}

	/// <summary>
	/// Picks a random character of the phrase that is not an uppercase vowel; a phrase with only
	/// vowels would loop forever.
	/// </summary>
	private string RandomLetterFromWords (string words) {
		int chars = UnityEngine.Random.Range (0, words.Length);
		// The comparison is case-sensitive, so lowercase vowels are not excluded here.
		while (words [chars].ToString ().Equals ("A") || words [chars].ToString ().Equals ("E") || words [chars].ToString().Equals ("I") || words [chars].ToString().Equals ("O") || words [chars].ToString().Equals ("U")) {
			chars = UnityEngine.Random.Range (0, words.Length);
		}
		return words [chars].ToString ();
	}

	/// <summary>
	/// Reset variable for next scene or question
	/// </summary>
	public static void ResetVariable () {
		player1turn = true;
		computer2turn = false;
		computer3turn = false;
		AISpin = false;
	}

	// When user pick letter or solve the puzzle then move to this function
	public static void NextTurn () {

		// Player 1 hands the turn to computer 2
		if (ShowAlphabets.freeplay == false) {
			if (player1turn) {
				player1turn = false;
				computer2turn = true;
				computer3turn = false;
				AISpin = true;
				AISpinCheck ();

				// Computer 2 hands the turn back to player 1
			} else if (computer2turn) {
				player1turn = true;
				computer2turn = false;
				computer3turn = false;

			} else {
				Debug.LogError ("Wrong turn");
			}

			//  when freeplay be true then AI that plays will continue to the next turn
		} else {
			ShowAlphabets.freeplay = false;
			AISpin = true;
			AISpinCheck ();
		}
	}

	// To decide what the AI need to do, either it will spin 
	// or will pick the alphabet

	public static void AISpinCheck () {
		// spin while consonants remain, buy a vowel when the score allows, otherwise solve
		if (ShowAlphabets.cons_counter < CreateTiles.word_con.Count) {
			AISpin = true;
			GameUI.Spin ();
		} else if (Int32.Parse (Player.allPlayersScore [Player.currentPlayer].text, System.Globalization.NumberStyles.AllowThousands) >= 250 && ShowAlphabets.vowel_counter < CreateTiles.word_vol.Count) {
			AIPlay ("pickvow");
		} else {
			Solve.SolveIt (CreateTiles.word_to_solve);
		}
	}

	// When AI will play
	// ShowAlphabet Pressed will be controlled here
	// Pick vowel will be executed when the AI's score are enough
	public static void AIPlay (string command) {

		// Example: 9 solved of 12 letters gives 75, which beats a threshold drawn between 70 and
		// 89.
		float percentSolved = ((float)ShowAlphabets.currentSolved / CreateTiles.wordLength) * 100;


		Debug.Log ("Current Solved "+ ShowAlphabets.currentSolved);
		Debug.Log ("Words Length"+ CreateTiles.wordLength);
		Debug.Log ("Percent Solved "+ percentSolved);


		// The solve check runs before any command, so even a vowel purchase can turn into solving.
		if (percentSolved > UnityEngine.Random.Range (70, 90)) {
			Debug.Log ("The AI solved this................................");
			Solve.SolveIt(CreateTiles.word_to_solve);
			return;
		}



		switch(command) {
		case "pickcon":
			ShowAlphabets.AlphabetPress(PickConsonant());
			break;
		case "pickvow":
			ShowAlphabets.AlphabetPress(PickVowel());
			break;
		case "directSolve":
			Solve.SolveIt (CreateTiles.word_to_solve);
			break;
		}

	}

	/// <summary>
	/// Returns an empty string when every candidate consonant is used.
	/// </summary>
	private static string PickConsonant () {
		ArrayList st = new ArrayList();

		// AIdifficulty by consonants to pick
		if (AIDifficulty[Player.currentPlayer]==0) {
			foreach(string ss in ShowAlphabets.consonants){
				st.Add (ss);
			}
		} else {
			foreach (string[] ss in Consonant) {
				foreach( string sss in ss) {
					st.Add (sss);
				}
			}
		}

		// Remove alphabets that were already used
		st = RemoveSame(st, ShowAlphabets.used);

		if (st.Count > 0) {
			return st [UnityEngine.Random.Range(0, st.Count)].ToString();
		} else {
			return string.Empty;
		}
	}

	/// <summary>
	/// If every vowel is used, st is empty and the index lookup throws.
	/// </summary>
	private static string PickVowel () {
		ArrayList st = new ArrayList();

		foreach(string ss in Vowel){
			st.Add (ss);
		}

		st = RemoveSame (st, ShowAlphabets.used);
		return st [UnityEngine.Random.Range(0, st.Count)].ToString();
	}

	/// <summary>
	/// Iterates backwards so removing entries does not skip the next index.
	/// </summary>
	private static ArrayList RemoveSame (ArrayList list1, ArrayList list2) {
		for (int i = list1.Count - 1; i >= 0; i--) {
			string s1 = list1 [i].ToString ();
			foreach (string s2 in list2) {
				if (s1.Equals(s2)) {
					list1.Remove(s2);
				}
			}
		}
		return list1;
	}
}
