/*
 * Makes the attached Button interactable half a second after the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonInteract : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Invoke ("SetButtonInteract", 0.5f);
	}

	void SetButtonInteract() {
		GetComponent<Button> ().interactable = true;
	}
}
