// Stand-in for the Android Native Facebook plugin (SPFacebook and its helpers): a plain sign-in
// service with no network. Init, login and user data answer on the next frame; a login is kept on
// the device across starts, as the SDK keeps its session; an app request answers with the friends
// the host says were picked.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {
	static T _instance;

	public static T instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject (typeof (T).Name);
				DontDestroyOnLoad (go);
				_instance = go.AddComponent<T> ();
			}
			return _instance;
		}
	}
}

public static class SA_StatusBar {
	public static string text;
}

public class FBResult {
	public string Text;
	public string Error;

	public FBResult (string text, string error = null) {
		Text = text;
		Error = error;
	}
}

public class FBAppRequestResult {
	public FBResult Result;
	public string ReuqestId;
	public List<string> Recipients = new List<string> ();

	public bool IsSucceeded {
		get { return Recipients.Count > 0; }
	}
}

public class FacebookUserInfo {
	public string email;
}

public class SPFacebook : SA_Singleton<SPFacebook> {
	const string SessionKey = "SPFacebook.session";
	public static List<string> pickedFriends = new List<string> ();
	public static string email;
	public static List<string> posted = new List<string> ();

	public event Action OnInitCompleteAction = delegate {};
	public event Action<bool> OnFocusChangedAction = delegate {};
	public event Action<FBResult> OnAuthCompleteAction = delegate {};
	public event Action<FBResult> OnPostingCompleteAction = delegate {};
	public event Action<FBResult> OnUserDataRequestCompleteAction = delegate {};
	public event Action<FBAppRequestResult> OnAppRequestCompleteAction = delegate {};

	public bool IsInited;
	public bool IsLoggedIn;
	public FacebookUserInfo userInfo;

	public void Init () {
		UnityHost.Later (0, () => {
			IsInited = true;
			IsLoggedIn = PlayerPrefs.GetInt (SessionKey) == 1;
			OnInitCompleteAction ();
		});
	}

	public void Login () {
		UnityHost.Later (0, () => {
			IsLoggedIn = true;
			PlayerPrefs.SetInt (SessionKey, 1);
			OnAuthCompleteAction (new FBResult ("logged in"));
		});
	}

	public void Logout () {
		IsLoggedIn = false;
		userInfo = null;
		PlayerPrefs.SetInt (SessionKey, 0);
	}

	public void Reset () {
		Logout ();
	}

	public void LoadUserData () {
		UnityHost.Later (0, () => {
			userInfo = new FacebookUserInfo { email = email };
			OnUserDataRequestCompleteAction (new FBResult ("user data"));
		});
	}

	public void AppRequest (string message) {
		UnityHost.Later (0, () => {
			FBAppRequestResult result = new FBAppRequestResult { Result = new FBResult (message) };
			result.Recipients.AddRange (pickedFriends);
			result.ReuqestId = pickedFriends.Count > 0 ? "request-1" : null;
			OnAppRequestCompleteAction (result);
		});
	}

	public void PostImage (string caption, Texture2D image) {
		posted.Add (caption);
		UnityHost.Later (0, () => OnPostingCompleteAction (new FBResult ("posted")));
	}

	/// <summary>
	/// The host's pause: focus lost or regained.
	/// </summary>
	public void FocusChanged (bool focus) {
		OnFocusChangedAction (focus);
	}
}
