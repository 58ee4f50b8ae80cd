/*
 * Logs one screen view to Google Analytics when its scene starts, provided the analytics instance
 * exists. The scene name selects the screen label. The language flags in Global select the prefix,
 * checked in the order _EN, _DE, _IN, with a fallback when none is set. Scenes not listed in the
 * switch log nothing.
 */
using UnityEngine;

public class InitAnalytic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Without an analytics instance, nothing is logged at all.
		if (GoogleAnalyticsV3.instance) {
			switch(Application.loadedLevelName)
			{
			case "mainmenu":
				// If several language flags are set, the first one in this order wins.
				if(Global._EN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.theamazingwheel - MainMenuScene");
				else if(Global._DE)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.amazingwheelgermany - MainMenuScene");
				else if(Global._IN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera. - MainMenuScene");
				else
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.rodafantasijelajah - MainMenuScene");
				break;
			// This scene is logged under the daily bonus label.
			case "PlayMenu":
				if(Global._EN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.theamazingwheel - DailyBonusMenuScene");
				else if(Global._DE)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.amazingwheelgermany - DailyBonusMenuScene");
				else if(Global._IN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera. - DailyBonusMenuScene");
				else
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.rodafantasijelajah - DailyBonusMenuScene");
				break;
			case "CategoryScene":
				if(Global._EN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.theamazingwheel - CategoryScene");
				else if(Global._DE)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.amazingwheelgermany - CategoryScene");
				else if(Global._IN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera. - CategoryScene");
				else
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.rodafantasijelajah - CategoryScene");
				break;
			// The avatar scene is logged as the avatar selection screen.
			case "AvatarScene":
				if(Global._EN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.theamazingwheel - AvatarSelectionScene");
				else if(Global._DE)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.amazingwheelgermany - AvatarSelectionScene");
				else if(Global._IN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera. - AvatarSelectionScene");
				else
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.rodafantasijelajah - AvatarSelectionScene");
				break;
			// The game scene is logged under the GameScene label.
			case "wheeloffortune":
				if(Global._EN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.theamazingwheel - GameScene");
				else if(Global._DE)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.amazingwheelgermany - GameScene");
				else if(Global._IN)
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera. - GameScene");
				else
					GoogleAnalyticsV3.instance.LogScreen ("com.drabera.rodafantasijelajah - GameScene");
				break;
			}
		}
	}
}
