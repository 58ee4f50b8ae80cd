/*
 * Plays the attached AudioSource, meant for a button's click event.
 */
using UnityEngine;

public class ButtonAudio : MonoBehaviour {
	public void PlaySound() {
		GetComponent<AudioSource> ().Play ();
	}
}
