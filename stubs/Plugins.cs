// Stand-ins for the smaller plugins: GoogleAnalyticsV3 (analytics), GooglePlayManager (the
// leaderboard server), GameThrive (push service), AndroidRateUsPopUp (the device's rate dialog)
// and the CallStatusBridge Android plugin. Each keeps what it is given; the host answers dialogs
// and phone calls. The namespaces I2.Loc, UnionAssets.FLE and UnityEngine.EventSystems are only
// named by the game's using lines.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	public static GoogleAnalyticsV3 instance;
	public static List<string> screens = new List<string> ();

	void Awake () {
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void LogScreen (string title) {
		screens.Add (title);
	}
}

public class GooglePlayManager {
	public static GooglePlayManager instance = new GooglePlayManager ();
	public Dictionary<string, long> scores = new Dictionary<string, long> ();

	public void SubmitScoreById (string leaderboardId, long score) {
		scores [leaderboardId] = score;
	}
}

public static class GameThrive {
	public delegate void NotificationReceived (string message, Dictionary<string, object> additionalData, bool isActive);

	public static string appId;
	public static NotificationReceived handler;

	public static void Init (string appId, string googleProjectNumber, NotificationReceived inNotificationDelegate) {
		GameThrive.appId = appId;
		handler = inNotificationDelegate;
	}
}

public enum AndroidDialogResult {
	RATED,
	REMIND,
	DECLINED
}

public class AndroidRateUsPopUp {
	public static List<AndroidRateUsPopUp> open = new List<AndroidRateUsPopUp> ();
	public string title;
	public string message;
	public event Action<AndroidDialogResult> OnComplete = delegate {};

	public static AndroidRateUsPopUp Create (string title, string message, string url) {
		AndroidRateUsPopUp popUp = new AndroidRateUsPopUp { title = title, message = message };
		open.Add (popUp);
		return popUp;
	}

	/// <summary>
	/// The user's answer from the host; the dialog closes.
	/// </summary>
	public void Answer (AndroidDialogResult result) {
		open.Remove (this);
		OnComplete (result);
	}
}

namespace com.dallenor.muteplugins {

	public static class CallStatusBridge {
		static string callbackObject;
		static string callbackMethod;
		static int status;

		public static void setCallBack (string objectName, string methodName) {
			callbackObject = objectName;
			callbackMethod = methodName;
		}

		public static int getCallStatus () {
			return status;
		}

		/// <summary>
		/// The host's phone: 1 a call starts, 0 it ends; the registered callback hears of it.
		/// </summary>
		public static void SetCallStatus (int newStatus) {
			status = newStatus;
			GameObject target = callbackObject == null ? null : GameObject.Find (callbackObject);
			if (target != null) {
				target.SendMessage (callbackMethod, newStatus.ToString ());
			}
		}
	}
}

namespace I2.Loc {
	class Namespace {
	}
}

namespace UnionAssets.FLE {
	class Namespace {
	}
}

namespace UnityEngine.EventSystems {
	class Namespace {
	}
}
