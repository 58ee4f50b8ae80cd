using UnityEngine;
using UnityEngine.UI;

public class MessageBar : MonoBehaviour {
	
	Text categoryText;
	public TextMesh messageBar;

	// Use this for initialization
	void Start () {
		categoryText = gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Copied every frame so the UI Text always mirrors the TextMesh.
		categoryText.text = messageBar.text;
	}
}
