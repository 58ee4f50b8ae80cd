// The scenes of the game as the host builds them: only the objects the scripts look up or link,
// with the links and button listeners the Unity scenes hold.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host.Open registers Build as UnityHost's scene builder, so each scene load calls it with the
/// scene's name. address and language stay set across loads.
/// </summary>
public static class Scenes {
	public const string Loopback = "127.0.0.1";
	/// <summary>
	/// The .invalid top-level domain is reserved and never resolves, so a check against it fails
	/// the way an offline device would.
	/// </summary>
	public const string Offline = "no-network.invalid";
	// What the network checkers ping: loopback, or while the device is offline a name with no answer.
	public static string address = Loopback;
	/// <summary>
	/// Only the Boot scene reads this; Host.Boot stores it upper-cased.
	/// </summary>
	public static string language = "EN";

	/// <summary>
	/// The order is the index passed to Navigation.Clicked. It matches CategoryManager's own list,
	/// so button i maps to levelCategory[i].
	/// </summary>
	static readonly string[] categories = { "Kedah", "Perlis", "Pulau Pinang", "Perak", "Selangor", "Kuala Lumpur", "Negeri Sembilan", "Melaka", "Johor", "Pahang", "Terengganu", "Kelantan", "Sabah", "Sarawak", "Malaysia" };
	/// <summary>
	/// Each item becomes an IAP panel button whose product id is a fixed prefix plus the item name.
	/// </summary>
	static readonly string[] items = { "shield", "shieldx5", "goldtier1", "goldtier2", "goldtier3", "goldtier4", "package" };

	/// <summary>
	/// Every scene, including one with an unknown name, gets Main Camera, InitAnalytic and Back.
	/// The MainCamera tag lets Camera.main find the camera, and Show reads its AudioListener
	/// through it. The Back component is handed to the scenes whose buttons call into it.
	/// </summary>
	public static void Build (string scene) {
		GameObject camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioListener> ();
		Make ("InitAnalytic").AddComponent<InitAnalytic> ();
		Back back = Make ("Back").AddComponent<Back> ();
		switch (scene) {
		case "Boot":
			Boot ();
			break;
		case "mainmenu":
			MainMenu ();
			break;
		case "AvatarScene":
			AvatarScene ();
			break;
		case "PlayMenu":
			PlayMenu ();
			break;
		case "CategoryScene":
			CategoryScene (back);
			break;
		case "LoadingScene":
			Label ("LoadingText", "0").gameObject.AddComponent<tempprary> ();
			break;
		case "wheeloffortune":
			Game (back);
			break;
		}
	}

	/// <summary>
	/// The parent is set before activation, so a child built under an inactive panel is inactive in
	/// the hierarchy. Show leaves it out and Host.Find reports no active object until the panel is
	/// switched on.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Listeners run in the order added. Later AddListener calls on the returned button therefore
	/// run after onClick, as with OK playing its sound before LoadCategoryScene.
	/// </summary>
	static Button Button (string name, Action onClick, GameObject parent = null) {
		Button button = Make (name, parent).AddComponent<Button> ();
		button.onClick.AddListener (onClick);
		return button;
	}

	static Text Label (string name, string text, GameObject parent = null) {
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static TextMesh Mesh (string name, string text, GameObject parent = null) {
		TextMesh mesh = Make (name, parent).AddComponent<TextMesh> ();
		mesh.text = text;
		return mesh;
	}

	/// <summary>
	/// A world object the player taps: a Collider2D and a SpriteRenderer.
	/// </summary>
	static GameObject Touch (string name, GameObject parent = null, bool enabled = true) {
		// A disabled touch gets SetClickable.disabled_color, so its look matches the disabled
		// collider that Click and Show test.
		GameObject go = Make (name, parent);
		go.AddComponent<Collider2D> ().enabled = enabled;
		go.AddComponent<SpriteRenderer> ().color = enabled ? Color.white : SetClickable.disabled_color;
		return go;
	}

	static Sprite Art (string path) {
		return Resources.Load<Sprite> (path);
	}

	/// <summary>
	/// For EN, DE, IN or BM exactly one flag is set; any other language sets none.
	/// </summary>
	static void Boot () {
		ChooseLanguage choose = Make ("Language").AddComponent<ChooseLanguage> ();
		choose.Language_EN = language == "EN";
		choose.Language_DE = language == "DE";
		choose.Language_IN = language == "IN";
		choose.Language_BM = language == "BM";
		Make ("FbSetup").AddComponent<FbSetup> ();
		Make ("LoadManager").AddComponent<Load> ();
		GameObject inventory = Make ("Inventory");
		// The current address is copied in, so a "network 0" sent before this scene loads still
		// applies to it.
		inventory.AddComponent<InternetChecker> ().address = address;
		inventory.AddComponent<Inventory> ();
		GameObject music = Make ("Music");
		music.AddComponent<Music> ();
		music.AddComponent<AudioSource> ();
		GameObject admob = Make ("AdmobManager");
		admob.AddComponent<GoogleMobileAdsManager> ();
		admob.AddComponent<Singleton> ();
		Make ("GAv3").AddComponent<GoogleAnalyticsV3> ();
	}

	static void MainMenu () {
		GameObject network = Make ("NetworkManager");
		network.AddComponent<InternetChecker> ().address = address;
		NetworkManager networkManager = network.AddComponent<NetworkManager> ();
		foreach (string name in new[] { "PlayAsGuestButton", "PassPlay", "Increase", "Decrease", "Exit" }) {
			// The lambda captures menu while it is still null. It is assigned on the next line,
			// before any click can run, so clicks reach the component. Volume, LoginManager and
			// ButtonAudio use the same pattern below.
			mainmenu menu = null;
			Button button = Button (name, () => menu.Click ());
			menu = button.gameObject.AddComponent<mainmenu> ();
			// The guest button starts non-interactable, so Click and Show treat it as not
			// clickable until something sets interactable. Once it is, a click runs mainmenu.Click
			// and then onGuestClicked.
			if (name == "PlayAsGuestButton") {
				button.interactable = false;
				button.gameObject.AddComponent<ButtonInteract> ();
				button.onClick.AddListener (networkManager.onGuestClicked);
			}
		}
		Button ("FacebookButton", () => FbSetup.Instance ().Connect ("play"));
		Make ("NoOfPlayers").AddComponent<SpriteRenderer> ().sprite = Art ("Images/MainMenu/2 Players");
		Make ("PushNot").AddComponent<PushNot> ();
		GameObject fade = Make ("Fade");
		fade.AddComponent<Image> ().color = Color.black;
		fade.AddComponent<SceneFadeInOut> ();
	}

	static void AvatarScene () {
		AvatarNavigation navigation = Make ("AvatarNavigation").AddComponent<AvatarNavigation> ();
		// The avatars are made in the order M00, F00, M01, F01, M02, F02. Each list therefore
		// holds its three avatars in number order, so index i is avatar i.
		for (int i = 0; i < 3; i++) {
			foreach (string gender in new[] { "M", "F" }) {
				GameObject avatar = Make (gender + i.ToString ("00"));
				avatar.AddComponent<Image> ().sprite = Art ("Avatars/" + avatar.name);
				(gender == "M" ? navigation.MaleImageList : navigation.FemaleImageList).Add (avatar);
			}
		}
		navigation.nameText = Make ("NameInput").AddComponent<InputField> ();
		Button ("Next", navigation.Next);
		Button ("Previous", navigation.Previous);
		Button ("Male", navigation.ShowMaleImage);
		Button ("Female", navigation.ShowFemaleImage);
		ButtonAudio audio = null;
		// OK runs PlaySound first and LoadCategoryScene second, the order the listeners were
		// added.
		Button ok = Button ("OK", () => audio.PlaySound ());
		ok.onClick.AddListener (navigation.LoadCategoryScene);
		audio = ok.gameObject.AddComponent<ButtonAudio> ();
		ok.gameObject.AddComponent<AudioSource> ();
	}

	static void PlayMenu () {
		DailyBonusGameManager manager = Make ("DailyBonusGameManager").AddComponent<DailyBonusGameManager> ();
		GameObject pointer = Make ("DailyPointer");
		pointer.AddComponent<DailySpinPointer> ().dailyBonusGameManager = manager;
		pointer.AddComponent<HingeJoint2D> ();
		pointer.AddComponent<Collider2D> ();
		// The wheel is a Touch so it can be tapped to spin. Its six prize children are named by
		// amount, and "land" takes those names as segments.
		GameObject wheel = Touch ("DailyWheel");
		wheel.AddComponent<Rigidbody2D> ();
		wheel.AddComponent<rotate> ().dailyPointer = pointer;
		foreach (string prize in new[] { "100", "200", "500", "1000", "2000", "5000" }) {
			Make (prize, wheel).AddComponent<Collider2D> ();
		}
		Label ("GoldText", "0").gameObject.AddComponent<Gold> ();
		Button ("Continue", () => Load.Instance ().CheckLoadScene ("CheckScene"));
	}

	static void CategoryScene (Back back) {
		Navigation navigation = Make ("Navigation").AddComponent<Navigation> ();
		for (int i = 0; i < categories.Length; i++) {
			// Copying i means each lambda keeps its own index. Capturing i itself would hand every
			// button the final value, 15.
			int index = i;
			navigation.itemsList.Add (Button (categories [i], () => navigation.Clicked (index)).gameObject);
		}
		OptionPanel options = Make ("OptionPanel").AddComponent<OptionPanel> ();

		CategoryManager manager = Make ("CategoryManager").AddComponent<CategoryManager> ();
		// The two popups are inactive children of CategoryManager, with their labels and buttons
		// beneath them, so they stay hidden until a script activates them. BuyCoins closes its
		// popup before opening the IAP panel.
		manager.unlockPopUp = Make ("UnlockPopUp", manager.gameObject, false);
		manager.pointToUnlock = Label ("PointToUnlock", string.Empty, manager.unlockPopUp);
		Button ("UnlockYes", manager.UnlockLevel, manager.unlockPopUp);
		Button ("UnlockNo", () => manager.unlockPopUp.SetActive (false), manager.unlockPopUp);
		manager.buyCoinsPopUp = Make ("BuyCoinsPopUp", manager.gameObject, false);
		manager.pointToUnlock2 = Label ("PointToUnlock2", string.Empty, manager.buyCoinsPopUp);
		Button ("BuyCoins", () => { manager.buyCoinsPopUp.SetActive (false); options.OpenIAPPanel (); }, manager.buyCoinsPopUp);
		Button ("Close", () => manager.buyCoinsPopUp.SetActive (false), manager.buyCoinsPopUp);

		// Setting, Shop and Leaderboard sit under OptionPanel. The panels they open are top-level
		// and start inactive.
		Button ("Setting", options.OpenSettingPanel, options.gameObject);
		Button ("Shop", options.OpenIAPPanel, options.gameObject);
		Button ("Leaderboard", options.OpenLeaderBoardPanel, options.gameObject);
		options.settingPanel = Make ("SettingPanel", null, false);
		Settings (options.settingPanel);
		options.iapPanel = Make ("IAPPanel", null, false);
		foreach (string item in items) {
			Button (item, () => Inventory.Instance ().InitPurchase ("com.drabera.rodafantasijelajah." + item), options.iapPanel);
		}
		Button ("Restore", () => Inventory.Instance ().RestorePurchase (), options.iapPanel);

		options.leaderboardPanel = Make ("LeaderboardPanel", null, false);
		RankManager rank = Make ("RankManager", options.leaderboardPanel).AddComponent<RankManager> ();
		string[] names = { "Aminah", "Kumar", "Mei Ling", "Farid", "Siti" };
		int[] scores = { 1500000, 750000, 300000, 120000, 40000 };
		for (int i = 0; i < names.Length; i++) {
			// Five fixed entries give labels Rank1Name/Rank1Score to Rank5Name/Rank5Score. They
			// are added to the rank lists in rank order, so list index 0 is first place.
			rank.rankPlayerName.Add (Label ("Rank" + (i + 1) + "Name", names [i], rank.gameObject));
			rank.rankPlayerScore.Add (Label ("Rank" + (i + 1) + "Score", scores [i].ToString (), rank.gameObject));
		}
		rank.Avatar1 = Make ("Avatar1", rank.gameObject);
		rank.Avatar2 = Make ("Avatar2", rank.gameObject);
		rank.Avatar3 = Make ("Avatar3", rank.gameObject);
		foreach (GameObject avatar in new[] { rank.Avatar1, rank.Avatar2, rank.Avatar3 }) {
			avatar.AddComponent<Image> ();
		}
		Label ("ScoreText", "0", options.leaderboardPanel).gameObject.AddComponent<Score> ();

		// In this scene and PlayMenu, gold and shields are UI Text labels; the game scene uses
		// tagged TextMeshes instead.
		Label ("GoldText", "0").gameObject.AddComponent<Gold> ();
		Label ("ShieldText", "0").gameObject.AddComponent<Shield> ();
		NetworkPanel ();
		ScreenManager screen = Make ("ScreenManager").AddComponent<ScreenManager> ();
		screen.winLoseIndication = Make ("WinLoseIndication").transform;
		Button ("Avatar", back.GoToAvatarFromCategory);
		Button ("Home", back.GoToHomeFromMenu);
	}

	static void Settings (GameObject panel) {
		Volume volume = null;
		// The Volume button starts on sprite Volume/1; the Volume component assigned just below
		// handles the click.
		Button button = Button ("Volume", () => volume.Click (), panel);
		button.gameObject.AddComponent<Image> ().sprite = Art ("Volume/1");
		volume = button.gameObject.AddComponent<Volume> ();
		LoginManager login = null;
		// login is assigned within the same statement; the lambda reads it only when clicked, by
		// which time it holds the component.
		login = Button ("LogOut", () => login.LogOut (), panel).gameObject.AddComponent<LoginManager> ();
		Button ("Invite", () => FbSetup.Instance ().Connect ("invite"), panel);
	}

	static void NetworkPanel () {
		GameObject panel = Make ("NetworkPanel");
		// Active finds its hidden child panel through NoNetworkPanel. The text label is made under
		// that child, so it shows only when the child is activated.
		panel.AddComponent<Active> ().NoNetworkPanel = Make ("NoNetworkPanel", panel, false);
		Label ("NoNetworkText", "No network connection", panel.GetComponent<Active> ().NoNetworkPanel);
	}

	static void Game (Back back) {
		GameManager manager = Make ("GameManager").AddComponent<GameManager> ();
		manager.category = Make ("Category").AddComponent<Category> ();
		GameObject mainWheel = Make ("Main Wheel");
		mainWheel.AddComponent<Rigidbody2D> ();
		FreezeWheel freeze = mainWheel.AddComponent<FreezeWheel> ();
		manager.category.mainWheel = mainWheel.AddComponent<SpriteRenderer> ();
		manager.category.wheelAnchor = Make ("WheelAnchor").AddComponent<SpriteRenderer> ();
		manager.category.wheelPointerBar = Make ("WheelPointerBar").AddComponent<SpriteRenderer> ();
		// Each of the four lists gets five sprites, named tier 1 to tier 5, so indices 0 to 4 are
		// valid.
		foreach (List<Sprite> list in new[] { manager.category.wheelList, manager.category.wheelAnchorList, manager.category.wheelPointerBarList, manager.category.wheelPointerList }) {
			for (int i = 0; i < 5; i++) {
				list.Add (new Sprite { name = "tier " + (i + 1) });
			}
		}
		// This makes 26 segments: part01 to part24, with part12 split into part12a, part12b and
		// part12c. Six of them have an AudioSource: part08, the three part12 pieces, part16 and
		// part23.
		for (int i = 1; i <= 24; i++) {
			foreach (string part in i == 12 ? new[] { "part12a", "part12b", "part12c" } : new[] { "part" + i.ToString ("00") }) {
				GameObject segment = Make (part, mainWheel);
				segment.AddComponent<Collider2D> ();
				if (part == "part08" || part.StartsWith ("part12") || part == "part16" || part == "part23") {
					segment.AddComponent<AudioSource> ();
				}
			}
		}

		// CategoryName exists before CreateTiles is added, because CreateTiles.Awake finds it by
		// name to show the category.
		TextMesh categoryName = Mesh ("CategoryName", string.Empty);
		CreateTiles tiles = Make ("CreateTiles").AddComponent<CreateTiles> ();
		TextMesh message = Mesh ("Message", string.Empty);
		// Message carries both a TextMesh and a Text. Show prints the TextMesh, and MessageBar
		// writes through it.
		message.gameObject.AddComponent<Text> ();
		message.gameObject.AddComponent<MessageBar> ().messageBar = message;
		Text mainBar = Label ("MessageMainBar", string.Empty);
		CategoriesText categoriesText = Label ("CategoriesText", string.Empty).gameObject.AddComponent<CategoriesText> ();
		categoriesText.categoryMessage = categoryName;
		categoriesText.normalMessage = mainBar;

		Make ("SpinButtonEffect");
		GameObject choice = Make ("Choice");
		GameObject keyPad = Make ("KeyPad");
		Make ("MoveBox").AddComponent<MoveBox> ();
		// The keys are named by single lower-case letters, so "click e" taps the e key.
		for (char c = 'a'; c <= 'z'; c++) {
			Touch (c.ToString (), keyPad).AddComponent<ShowAlphabets> ();
		}
		GameUI gameUI = Touch ("Spin", choice).AddComponent<GameUI> ();
		Touch ("Solve", choice).AddComponent<SBox> ();
		// Enter and Backspace start with their colliders disabled and greyed, so Click reports
		// them not clickable until a script enables them.
		GameObject enter = Touch ("Enter", keyPad, false);
		enter.AddComponent<Solve> ();
		enter.AddComponent<AudioSource> ();
		Touch ("BuyVowel", choice).AddComponent<BuyVowel> ();
		Touch ("Backspace", keyPad, false).AddComponent<Backspace> ();

		Make ("PlayerMarker").AddComponent<Player> ();
		GameObject third = Make ("Player 3");
		// Player 3's name, score, avatar and scorebox are children of "Player 3", while players 1
		// and 2 are top-level. scores[i - 1] is player i's score mesh.
		TextMesh[] scores = new TextMesh[3];
		for (int i = 1; i <= 3; i++) {
			GameObject parent = i == 3 ? third : null;
			Mesh ("Player" + i + "Name", string.Empty, parent);
			scores [i - 1] = Mesh ("Score" + i, "0", parent);
			Make ("Avatar" + i, parent).AddComponent<SpriteRenderer> ();
			Make ("Scorebox" + i, parent).AddComponent<SpriteRenderer> ();
		}

		GameObject pointerObject = Make ("Pointer");
		Pointer pointer = pointerObject.AddComponent<Pointer> ();
		// The pointer's hinge starts disabled and is the same HingeJoint2D handed to Wheel below.
		pointerObject.AddComponent<Rigidbody2D> ().isKinematic = true;
		HingeJoint2D hinge = pointerObject.AddComponent<HingeJoint2D> ();
		hinge.enabled = false;
		pointerObject.AddComponent<Collider2D> ();
		pointerObject.AddComponent<AudioSource> ();
		manager.category.wheelPointer = pointerObject.AddComponent<SpriteRenderer> ();
		pointer.category = manager.category;
		pointer.scores = scores;
		pointer.GameMaster = message;
		manager.pointer = pointer;

		Text timerText = Label ("Timer", "30");
		Timer timer = timerText.gameObject.AddComponent<Timer> ();
		timer.timerImage = Make ("TimerImage");
		timer.timerImage.AddComponent<Image> ();
		timer.redImage = new Sprite { name = "red" };
		timer.greenImage = new Sprite { name = "green" };
		manager.timer = timer;

		// WheelAnimator advances this Animator's states. Land waits for its return to "New State".
		GameObject wheelObject = Make ("Wheel");
		Animator animator = wheelObject.AddComponent<Animator> ();
		Wheel wheel = wheelObject.AddComponent<Wheel> ();
		wheelObject.AddComponent<WheelAnimator> ();
		wheel.hinge = hinge;
		wheel.gameUI = gameUI;
		wheel.freezeWheel = freeze;
		wheel.pointer = pointer;
		wheel.pointerTransform = pointerObject;
		wheel.quizTimer = timer;
		wheel.jackpotGameObject = Make ("Jackpot");
		pointer.wheel = wheel;
		pointer.wheelAnimator = animator;
		AI ai = Make ("AI").AddComponent<AI> ();
		ai.gameUI = gameUI;
		ai.wheelAnim = animator;

		foreach (string name in new[] { "GoldText", "ShieldText" }) {
			TextMesh mesh = Mesh (name, "0");
			// The game scene's gold and shield counters are TextMeshes tagged "score", not the
			// Text labels other scenes use.
			mesh.tag = "score";
			if (name == "GoldText") {
				mesh.gameObject.AddComponent<Gold> ();
			} else {
				mesh.gameObject.AddComponent<Shield> ();
			}
		}
		manager.guessCorrectSound = new AudioClip ();
		manager.guessWrongSound = new AudioClip ();

		manager.winPanel = Make ("WinPanel", null, false);
		manager.winPanel.AddComponent<AudioSource> ();
		manager.avatarImage = Make ("WinAvatar", manager.winPanel).AddComponent<Image> ();
		manager.playerNameText = Label ("WinName", string.Empty, manager.winPanel);
		manager.winGameText = Label ("WinScoreText", string.Empty, manager.winPanel);
		// Only Malay, German and Indonesian strings are set on the win text.
		LanguageSetting winLanguage = manager.winGameText.gameObject.AddComponent<LanguageSetting> ();
		winLanguage.Malay_1 = "ANDA MENANG";
		winLanguage.German = "DU GEWINNST";
		winLanguage.Indonesia = "KAMU MENANG";
		// Each answer label gets an action string ("ans" or "name") and the scene's CreateTiles,
		// which UIText reads.
		Answer ("WinAnswer", "ans", tiles, manager.winPanel);
		Button ("Next", back.NextQuestion, manager.winPanel);
		Button ("Categories", () => back.GoToScene ("CategoryScene"), manager.winPanel);
		Button ("Share", () => FbSetup.Instance ().Connect ("post"), manager.winPanel);

		manager.losePanel = Make ("LosePanel", null, false);
		manager.losePanel.AddComponent<AudioSource> ();
		manager.gameOverScoreText = Label ("LoseScore", string.Empty, manager.losePanel);
		Answer ("LoseName", "name", tiles, manager.losePanel);
		Answer ("LoseAnswer", "ans", tiles, manager.losePanel);
		Button ("Next", back.NextQuestion, manager.losePanel);
		Button ("Categories", () => back.GoToScene ("CategoryScene"), manager.losePanel);

		manager.socialPanel = Make ("SocialPanel", null, false);
		manager.image = Make ("Preview", manager.socialPanel).AddComponent<Image> ();
		ShareCopyButton share = Make ("ShareCopyButton", manager.socialPanel).AddComponent<ShareCopyButton> ();
		share.txt = manager.winGameText;
		share.txtInput = Make ("ShareText", manager.socialPanel).AddComponent<InputField> ();
		// Ending an edit calls completeEdit, so "type ShareText ..." reaches it through the
		// invoked onEndEdit.
		share.txtInput.onEndEdit.AddListener (text => share.completeEdit ());
		Button ("Copy", share.copyText, manager.socialPanel);
		Button ("Post", () => FbSetup.Instance ().PostScreenshotToFacebook (), manager.socialPanel);

		manager.buyShieldDialog = Make ("BuyShieldDialog", null, false);
		// BuyShield records the "shield" action before starting the purchase. NoShield calls
		// Bankgrupt and then closes the dialog.
		Button ("BuyShield", () => {
			Inventory.Instance ().SetAction ("shield");
			Inventory.Instance ().InitPurchase ("com.drabera.rodafantasijelajah.shield");
		}, manager.buyShieldDialog);
		Button ("NoShield", () => {
			GameManager.Instance ().Bankgrupt ();
			manager.buyShieldDialog.SetActive (false);
		}, manager.buyShieldDialog);
		manager.shieldFX = UnityHost.Prefab ("ShieldFX");
		manager.shieldTransform = Make ("ShieldPoint").transform;
		manager.popUp = Make ("PopUp", null, false);
		manager.popUp.AddComponent<PopUp> ();
		manager.popUpText = Label ("PopUpText", string.Empty, manager.popUp);
		NetworkPanel ();
		// Both flags are set, so a call status sent by the "phone" command can pause both the game
		// and its audio.
		CallStateBridge bridge = Make ("CallStateBridge").AddComponent<CallStateBridge> ();
		bridge.needPauseGame = true;
		bridge.needPauseAudio = true;
		LoginManager login = null;
		login = Button ("LogOut", () => login.LogOut ()).gameObject.AddComponent<LoginManager> ();
	}

	/// <summary>
	/// Builds a UIText label under the given panel and gives it its action string and the scene's
	/// CreateTiles.
	/// </summary>
	static void Answer (string name, string action, CreateTiles tiles, GameObject parent) {
		UIText text = Label (name, string.Empty, parent).gameObject.AddComponent<UIText> ();
		text.action = action;
		text.createTiles = tiles;
	}
}
