using UnityEngine;
using UnityEngine.UI;

public class CategoriesText : MonoBehaviour {

	public TextMesh categoryMessage;
	public Text normalMessage;
	private Text categoryText;

	/// <summary>
	/// Static, so SwitchText can be called without an instance; it affects every instance.
	/// </summary>
	private static bool switchToMessage = false;
	private float timer;

	// Use this for initialization
	void Start () {
		categoryText = gameObject.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!switchToMessage) {
			categoryText.text = categoryMessage.text;	
		} else {
			timer += Time.deltaTime;
			categoryText.text = normalMessage.text;
			// Shows normalMessage for 2.5 s, then goes back to mirroring the category text.
			if(timer > 2.5f) {
				timer = 0;
				SwitchText (false);
			}
		}
	}

	public static void SwitchText (bool b) {
		switchToMessage = b;
	}

	// Reset variables after each question
	public void ResetVariable () {
		switchToMessage = false;
	}
}
