/*
 * Clicking sets MoveBox.currentBox to 1, enables vowel buttons, then disables letters already
 * used.
 */
using UnityEngine;

public class BuyVowel : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	void OnMouseDown () {
		MoveBox.currentBox = 1;
		foreach (string s in ShowAlphabets.vowels) {
			SetClickable.Enable (s);
		}
		foreach (string s2 in ShowAlphabets.used) {
			SetClickable.Disable (s2);
		}
	}
}
