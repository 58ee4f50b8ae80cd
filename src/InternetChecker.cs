/*
 * Checks connectivity by pinging a configured address from a coroutine. It reports progress
 * through OnInternetCheckerStatus, passing an InternetCheckerArgs that carries a status and a
 * message. After a second of waiting, it reports CHECKING, then AVAILABLE when the ping is
 * answered, or UNAVAILABLE once timeOutDuration seconds have passed.
 */
using UnityEngine;
using System;
using System.Collections;

public class InternetCheckerArgs : System.EventArgs
{
	private INTERNET_STATUS _eventType = INTERNET_STATUS.NONE;
	private string _eventString = "";
	
	public InternetCheckerArgs(INTERNET_STATUS eventType , string eventString ="")
	{
		_eventType = eventType;
		_eventString = eventString;
	}
	
	public INTERNET_STATUS EventType
	{
		get {return _eventType;}
	}
	
	public string EventString
	{
		get {return _eventString;}
	}
}

public class InternetChecker : MonoBehaviour {

	/// <summary>
	/// Seconds of level time to wait before reporting no network.
	/// </summary>
	public float timeOutDuration = 5.0f;
	public string address = "8.8.8.8";
	public delegate void InternetCheckerStatusHandler (object sender, InternetCheckerArgs e);
	public event InternetCheckerStatusHandler OnInternetCheckerStatus;

	private float elapsedTime = 0.0f;
	private bool checkingTrigger = false;


	// Method to Check Internet Connection
	public void checkInternetConnectivity()
	{
		elapsedTime = 0f;
		// Resetting elapsedTime restarts the one-second delay before CHECKING events.
		StartCoroutine("CheckConnection"); 
	}

	IEnumerator CheckConnection()
	{
		float startTime = Time.timeSinceLevelLoad;
		// Only an answered ping counts as available; a failed one finishes with time -1.
		Ping ping = new Ping(address);

		while (true) {

			elapsedTime += Time.deltaTime;
			// Once elapsedTime reaches 1, the trigger is set again every frame, so CHECKING is
			// raised on each frame until the check ends.
			if(elapsedTime >= 1.0f)
			{
				checkingTrigger = true;
			}
			if (checkingTrigger) {
				if (OnInternetCheckerStatus != null)
					OnInternetCheckerStatus (this, (new InternetCheckerArgs (INTERNET_STATUS.CHECKING, "Connecting...")));
				checkingTrigger = false;
			}

			if (ping.isDone && ping.time >= 0) {
				if (OnInternetCheckerStatus != null)
					OnInternetCheckerStatus (this, (new InternetCheckerArgs (INTERNET_STATUS.INTERNET_AVAILABLE, "Network available.")));
				yield break;
			}

			// With the default of 5 seconds, a ping still unanswered 5 seconds after the start
			// reports unavailable.
			if (Time.timeSinceLevelLoad - startTime > timeOutDuration) {
				if (OnInternetCheckerStatus != null)
					OnInternetCheckerStatus (this, (new InternetCheckerArgs (INTERNET_STATUS.INTERNET_UNAVAILABLE, "No network.")));
				yield break;
			}
			// Waits one frame between checks.
			yield return new WaitForEndOfFrame();
		}

	}
}
