/*
 * On Start, replaces a UI Text's content with the inspector string for the language flagged in
 * Global. Non-English strings have "<br>" turned into newlines. An object named WinScoreText also
 * gets " $" and Category.winScore appended. Any flag other than English, German or Indonesian
 * falls through to the Malay string.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageSetting : MonoBehaviour {


	Text text;

	string English;

	public string Malay_1;
	public string German;
	public string Indonesia;

	float malay_posX;
	float malay_posY;

	float eng_posX;
	float eng_posY;

	RectTransform objectTransform;

	void Start ()
	{
		text = GetComponent<Text>();
		objectTransform = gameObject.GetComponent<RectTransform> ();
		eng_posX = objectTransform.anchoredPosition.x;
		eng_posY = objectTransform.anchoredPosition.y;
		
		// The text set in the scene serves as the English version, so it is captured before any
		// branch overwrites it.
		English = text.text;

		if (Global._EN) {
			text.text = English;
			objectTransform.anchoredPosition = new Vector2(eng_posX, eng_posY);
		} else if(Global._DE) {
			German = German.Replace("<br>","\n");
			text.text = German;
			if(text.gameObject.name == "WinScoreText"){
				text.text = German+" $"+Category.winScore;
			}
		} else if(Global._IN) {
			Indonesia = Indonesia.Replace("<br>","\n");
			text.text = Indonesia;
			if(text.gameObject.name == "WinScoreText"){
				text.text = Indonesia+" $"+Category.winScore;
			}
		} else {
			Malay_1 = Malay_1.Replace("<br>","\n");
			text.text = Malay_1;
			if(text.gameObject.name == "WinScoreText"){
				text.text = Malay_1+" $"+Category.winScore;
			}
		}
	}

}
