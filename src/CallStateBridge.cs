/*
 * Polls an Android Java plugin every frame and, while its status is nonzero, pauses audio and/or
 * game time per the two flags, resuming at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class CallStateBridge : MonoBehaviour {

	AndroidJavaObject jc;

	public bool needPauseGame = false;
	public bool needPauseAudio = false;


	// Use this for initialization
	void Start () {

		// The thread is attached to the JVM before the Java class is used, and the plugin gets
		// this object's name and callback method.
		AndroidJNI.AttachCurrentThread();
		jc = new AndroidJavaClass("com.dallenor.muteplugins.CallStatusBridge");
		jc.CallStatic ("setCallBack", gameObject.name, "OnCallStateChange");

	}
	
	// Update is called once per frame
	void Update () {
		if (CheckCallStatus () == 0) {
			if (needPauseAudio)
				AudioListener.pause = false;
			if (needPauseGame)
				Time.timeScale = 1;
		} else {
			if (needPauseAudio)
				AudioListener.pause = true;
			if (needPauseGame)
				Time.timeScale = 0;
		}
	}


	public void OnCallStateChange(string state) {
		Debug.Log ("call status: "+state);

	}

	public int CheckCallStatus() {
		return jc.CallStatic<int>("getCallStatus");
	}
}
