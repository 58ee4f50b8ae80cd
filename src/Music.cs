/*
 * Keeps one audio object alive across scenes and turns the main camera's AudioListener off while
 * the app is paused and back on when it resumes.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	
	private static Music instance = null;
	public  static Music Instance {
		get {
			return instance;
		}
	}
	
	void Awake()
	{
		if (instance != null && instance != this) {
			Destroy (this.gameObject);
		}	
		else{
			instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
	}

	void OnApplicationPause(bool pause)
	{
		// Camera.main needs a camera tagged MainCamera that has an AudioListener.
		if (pause)
			Camera.main.GetComponent<AudioListener> ().enabled = false;
		else
			Camera.main.GetComponent<AudioListener> ().enabled = true;
	}
}
