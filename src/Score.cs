using UnityEngine;
using UnityEngine.UI;
using UnionAssets.FLE;

public class Score : MonoBehaviour {
	string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

	// Use this for initialization
	void Start () {
		#if UNITY_ANDROID
            GooglePlayManager.instance.SubmitScoreById(LEADERBOARD_ID, (long)PlayerPrefs.GetFloat("gold"));
            Debug.Log("Updating the leaderboard score");
        #endif

		GetComponent<Text>().text = PlayerPrefs.GetFloat("gold").ToString("n0");

	}

	public void RefreshScore()
	{
		#if UNITY_ANDROID
            GooglePlayManager.instance.SubmitScoreById(LEADERBOARD_ID, (long)PlayerPrefs.GetFloat("gold"));
            Debug.Log("GPGS__Updating the leaderboard score, " + PlayerPrefs.GetFloat("gold"));
        #endif

        GetComponent<Text>().text = PlayerPrefs.GetFloat("gold").ToString("n0");

	}
}
