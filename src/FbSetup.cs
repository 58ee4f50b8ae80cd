/*
 * Keeps one persistent object that connects the SPFacebook singleton's callbacks to the game and
 * runs social actions through login. Connect stores the requested action in the static field
 * action. If the user is not yet authenticated, it starts a login, and OnAuth later runs the
 * stored invite or post, or requests user data for "play". The result of Init decides which scene
 * check Load performs. A screenshot is captured at frame end into shareImage and previewed in the
 * social panel. It is uploaded only when PostScreenshotToFacebook is called. Successful invites
 * add gold and raise the static OnRefreshed event.
 */
using UnityEngine;
using System.Collections;


public class FbSetup : MonoBehaviour
{
	/// <summary>
	/// Read through Instance() and used as the message posted with the screenshot.
	/// </summary>
	public string winningString;

	public delegate void RefreshAction();
	/// <summary>
	/// Raised after an invite's gold reward is saved, so listeners can reread the stored total.
	/// </summary>
	public static event RefreshAction OnRefreshed;


	/// <summary>
	/// Set by OnInit or OnAuth when logged in, and cleared only by LogOut. Connect uses it to
	/// choose between starting a login and acting at once.
	/// </summary>
	private static bool IsAuthenticated = false;

	private static bool IsUserInfoLoaded = false;
	
	/// <summary>
	/// Holds the latest captured screenshot. A replaced texture is destroyed before the new one is
	/// stored.
	/// </summary>
	private Texture2D shareImage;

	private static FbSetup fbSetup = null;

	
	/// <summary>
	/// Pending action name ("invite", "post" or "play"). Connect sets it and OnAuth reads it after
	/// the login returns.
	/// </summary>
	public static string action=""; 
	/// <summary>
	/// A second copy destroys its own object and returns before subscribing, so the handlers are
	/// attached only once. The surviving object persists across scenes, and it attaches its
	/// handlers before calling Init.
	/// </summary>
	void Awake(){

		if (fbSetup != null && fbSetup != this)
		{
			Destroy(gameObject);
			return;
		}
		else
		{
			fbSetup = this;
		}
		
		DontDestroyOnLoad(gameObject);


		SA_Singleton<SPFacebook>.instance.OnInitCompleteAction 			+= OnInit;
		SA_Singleton<SPFacebook>.instance.OnFocusChangedAction 			+= OnFocusChanged;
		SA_Singleton<SPFacebook>.instance.OnAuthCompleteAction 			+= OnAuth;
		SA_Singleton<SPFacebook>.instance.OnPostingCompleteAction 		+= OnPost;
		SA_Singleton<SPFacebook>.instance.OnUserDataRequestCompleteAction 	+= onUserDataRequestCompleteAction;

		
		SA_Singleton<SPFacebook>.instance.Init();


	}

	public static FbSetup Instance(){
		return fbSetup;
	}
	
	void OnDisable() {
	}
	
	
	//--------------------------------------
	//  EVENTS
	//--------------------------------------
	private  void OnInit() {
		// A session that is already logged in marks the user as authenticated and takes the
		// FBLogin scene path. Otherwise the guest path is taken.
		if(SA_Singleton<SPFacebook>.instance.IsLoggedIn) {
			IsAuthenticated = true;
			SA_StatusBar.text = "user Login -> True";
			Load.Instance().CheckLoadScene("FBLogin");
		}
		else{
			SA_StatusBar.text = "user Login -> fale";
			Load.Instance().CheckLoadScene("PlayAsGuest");
		}
	}


	public void InviteMyFriends()
	{
		SA_Singleton<SPFacebook>.instance.AppRequest("Come play this great game!");
		// The completion handler is attached for each request and detached inside itself, so
		// repeated invites do not stack handlers.
		SA_Singleton<SPFacebook>.instance.OnAppRequestCompleteAction += OnAppRequestCompleteAction;

	}

	private void OnAppRequestCompleteAction(FBAppRequestResult result)
	{
		if(result.IsSucceeded)
		{
			Debug.Log ("App request succeeded");
			Debug.Log ("ReuqetsId: " + result.ReuqestId);
			foreach(string recipient in result.Recipients)
			{
				Debug.Log(recipient);
			}
			// Each recipient earns 100 gold, added to the stored total; for example, 3 recipients
			// add 300.
			GameUI.SaveGoldData (result.Recipients.Count * 100);
			if (OnRefreshed != null) OnRefreshed();


			Debug.Log ("Original Facebook Responce: " + result.Result.Text);
		}
		else
		{
			Debug.Log ("App request has failed");
		}
		SA_Singleton<SPFacebook>.instance.OnAppRequestCompleteAction -= OnAppRequestCompleteAction;
	}




	private void OnFocusChanged(bool focus) {
		if(!focus) {
			// Game time stops while the app is out of focus and returns to normal speed 1 when
			// focus comes back.
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}
	
	
	private void OnAuth(FBResult result) {
		// After a successful login, the action left pending by Connect is resumed. A failed login
		// resets the plugin's state instead.
		if(SA_Singleton<SPFacebook>.instance.IsLoggedIn) 
		{
			IsAuthenticated = true;
			switch(action)
			{
			case "invite":
				Debug.Log ("Fucking Invite");
				InviteMyFriends ();
				break;
			case "post":
				PostScreehShot ();
				break;
			default:
				break;
			}
		} 
		else 
		{
			
			SA_Singleton<SPFacebook>.instance.Reset();
		}
		// This check sits outside the login test, so "play" requests user data even after a failed
		// login.
		if (action.Equals("play"))
			SA_Singleton<SPFacebook>.instance.LoadUserData ();
	}
	
	/// <summary>
	/// act is stored first so that OnAuth can resume it if a login is needed. When already
	/// authenticated, the action runs straight away, and "play" loads the level directly instead of
	/// fetching user data.
	/// </summary>
	public void Connect(string act)
	{
		action = act;
		Debug.Log ("Authenticated " + IsAuthenticated);
		if (!IsAuthenticated) {
			
			SA_Singleton<SPFacebook>.instance.Login ();
			
		} else {
			switch (action) {

			case "invite":
				Debug.Log ("Invite Friends");
				InviteMyFriends ();
				break;
			case "post":
				PostScreehShot ();
				break;
			case "play":
				mainmenu.FBLoadLevel();
				break;
			default:
				break;
			}

		}
		
	}



	public void LogOut()
	{
		// Nothing happens before the plugin is initialised. Clearing the flags makes the next
		// Connect start a login again.
		if(!SA_Singleton<SPFacebook>.instance.IsInited) {
			return;
		}
		IsUserInfoLoaded = false;
		IsAuthenticated  = false;
		
		SA_Singleton<SPFacebook>.instance.Logout();
	}

	public void PostScreehShot()
	{
		// The coroutine runs on the persistent singleton.
		Instance().StartCoroutine(PostScreenshot());
	}

	IEnumerator PostScreenshot() {
		// ReadPixels must wait for the end of the frame so that it reads the finished rendered
		// image.
		yield return new WaitForEndOfFrame ();
	
		int width = Screen.width;
		int height = Screen.height;
		// Full-screen RGB24 texture without mipmaps; for example, a 1920x1080 screen gives a
		// 1920x1080 capture.
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		// Opens the social panel with the preview; the upload waits for PostScreenshotToFacebook.
		GameManager.Instance ().socialPanel.SetActive (true);
		if (shareImage != null) {
			Destroy (shareImage);
		}
		shareImage = tex;
		updatePreview ();
	}

	public  void PostScreenshotToFacebook(){
		// Posts whatever shareImage currently holds, which stays null until a screenshot has been
		// captured.
		SA_Singleton<SPFacebook>.instance.PostImage(Instance().winningString, shareImage);
		GameManager.Instance ().socialPanel.SetActive (false);
	}


	
	private void OnPost(FBResult res) {
		// A null Error counts as success.
		if(res.Error == null) {
			Debug.Log ("Posting complete");
			Debug.Log (res.Text);
		} else {
			Debug.Log ("Oops, post failed, something was wrong");
		}
	}

	void updatePreview(){
		if (shareImage != null) {
			// The sprite's pivot is at the bottom-left corner, with 2500 pixels per unit.
			GameManager.Instance().image.sprite = Sprite.Create(shareImage, new Rect(0, 0, shareImage.width, shareImage.height), new Vector2(0.0f, 0.0f), 2500); 
		}
	}



	private void onUserDataRequestCompleteAction(FBResult result){
		
		// The user's email is the id sent to the community login. When it is null or empty, the
		// device's unique identifier is sent instead. The level loads whether or not user info
		// arrived.
		if(SA_Singleton<SPFacebook>.instance.userInfo != null)
		{
			if (SA_Singleton<SPFacebook>.instance.userInfo.email == null || SA_Singleton<SPFacebook>.instance.userInfo.email == string.Empty) {
				AACSharp.DrabeRa.Instance.loginFromCommunity ("com.drabera.rodafantasijelajah", 
				                                              SystemInfo.deviceUniqueIdentifier, 
				                                              AACSharp.DrabeRa.LOGIN_TYPE_FACEBOOK, 
				                                              loginAACallBack);
			} else {
				AACSharp.DrabeRa.Instance.loginFromCommunity ("com.drabera.rodafantasijelajah", 
				                                              SA_Singleton<SPFacebook>.instance.userInfo.email, 
				                                              AACSharp.DrabeRa.LOGIN_TYPE_FACEBOOK, 
				                                              loginAACallBack);
			}
		}
		mainmenu.FBLoadLevel();
	}


	public void loginAACallBack(AACSharp.AAResult result){
	}
}
