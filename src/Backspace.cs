using UnityEngine;

public class Backspace : MonoBehaviour {

	private int charCounter;
	public static int removeLetterCount;
	private static string collectString = null;
	
	/// <summary>
	/// Removes the rightmost filled tile and trims solve_enter to match, then skips back over empty
	/// tiles.
	/// </summary>
	void OnMouseDown() {
		SetClickable.Disable ("Enter");

		if (ShowAlphabets.solve_counter > 0) {

			// check from right to left to find the nearest letter to remove so that we can track it
			for (int i = CreateTiles.spawnedText.Count-1; i >= 0; i--) {
				if (!CreateTiles.spawnedText [i].GetComponent<TextMesh> ().text.Equals ("")) {
					charCounter = i;
					break;
				}
			} 

			// make letter the the nearest to remove be empty again
			// so that player can reenter the letter at the position that has been backspace
			CreateTiles.spawnedText [charCounter].GetComponent<TextMesh> ().text = "";

			// handle special cases
			if (removeLetterCount > 0 && ShowAlphabets.solve_counter == CreateTiles.spawnedText.Count) {
				Debug.Log("Run this");
				Solve.solve_enter = Solve.solve_enter.Substring (0, Solve.solve_enter.Length - 1 - removeLetterCount);
				removeLetterCount = 0;
			} else {
				Solve.solve_enter = Solve.solve_enter.Substring (0, Solve.solve_enter.Length - 1);
			}

			// subtract counter so that it can be reused for the letter that we want to backspace
			if (charCounter >= 0) {
				charCounter--;
			}

			// we remove word by word, so find the nearest letter position with word
			Debug.Log ("Solve Before " + Solve.solve_enter);
			if (charCounter > -1) {
				// Each empty tile passed over removes one more character from solve_enter, keeping
				// its length in line with the tiles.
				while (CreateTiles.spawnedText [charCounter].GetComponent<TextMesh> ().text.Equals ("")) {
					Solve.solve_enter = Solve.solve_enter.Substring (0, Solve.solve_enter.Length - 1);
					charCounter--;
					if (charCounter == -1) {
						break;
					}
				}
			}

			// The next typed letter goes just after the last filled tile.
			ShowAlphabets.solve_counter = charCounter + 1;
			ShowAlphabets.i = charCounter + 1;
			Debug.Log ("SolveCounter " + ShowAlphabets.solve_counter);

			for (int i = 0; i < CreateTiles.spawnedText.Count; i++) {
				Debug.Log ("Spawn Text " + CreateTiles.spawnedText [i].GetComponent<TextMesh> ().text);
			}
		}

		Debug.Log("Solve Enter "+Solve.solve_enter);
	}

	public static void ResetVariable () {
		collectString = string.Empty;
	}
}
