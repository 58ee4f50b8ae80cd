/*
 * Drives the game through the shared Game harness to check its outside services: in-app purchases,
 * network loss, friend invites, sharing, the leaderboard, settings and language builds. Each test
 * starts a returning player and feeds text commands to Do. It then asserts on the text dump that
 * Do returns, on the log, or on fields reached by reflection through Get, Set and Call. Purchases
 * stay unpaid until the completePurchases flag is set on the biller, so the shop test checks both
 * sides of that switch.
 */
using System.Collections.Generic;
using Xunit;

public class ServiceTests {
	/// <summary>
	/// Reads a saved preference through the engine's PlayerPrefs with an empty default, so an unset
	/// key comes back as an empty string.
	/// </summary>
	static string GetString (Game game, string key) {
		return (string)game.Call ("UnityEngine.PlayerPrefs", "GetString", key, "");
	}

	[Fact]
	public void ShopPurchasesAnswerUnpaidUnlessATestCompletesThem () {
		using Game game = new Game ().Returning ().Start ();
		// Buys the same gold tier twice with purchases left uncompleted; neither buy may add gold
		// or leave the activity indicator on.
		string shown = game.Do ("click Shop", "click goldtier4", "wait 0.2", "click goldtier4", "wait 0.2", "show");
		Assert.Contains ("gold: 0, shields: 0", shown);
		Assert.Contains ("activity indicator: off", shown);
		// The number of pieces after a split, minus one, is the count of log entries: two presses
		// give three pieces.
		Assert.Equal (2, game.Log.ToString ().Split ("Purchase Pressed").Length - 1);
		// Restoring only logs its message here; balances stay at zero.
		game.Do ("click Restore", "wait 0.2");
		Assert.Contains ("Transactions restored.", game.Log.ToString ());
		Assert.Contains ("gold: 0, shields: 0", game.Show ());
		// From here every purchase completes, so the seven items below are paid in turn.
		game.Set ("Unibill.Unibiller", "completePurchases", true);
		foreach (string item in new[] { "shield", "shieldx5", "goldtier1", "goldtier2", "goldtier3", "goldtier4", "package" }) {
			game.Do ("click " + item, "wait 0.2");
		}
		shown = game.Do ("wait 1", "show");
		Assert.Contains ("GoldText: 2,660,000", shown);
		Assert.Contains ("gold: 2,660,000, shields: 16", shown);
		// The purchases also set the 15Unlock preference, which lets the Sabah category open
		// below.
		Assert.Equal (1, game.Call ("UnityEngine.PlayerPrefs", "GetInt", "15Unlock", 0));
		Assert.Contains ("CategoryName: Sabah", game.Do ("click Sabah", "wait 0.2", "show"));
	}

	[Fact]
	public void NoNetworkOpensItsPanelAndCancelsTheShield () {
		using Game game = new Game ().Returning ().Start ().Play ();
		dynamic inventory = game.Call ("Inventory", "Instance");
		// With the network off, a bankrupt spin and a shield buy leave the request pending: after
		// four seconds the action is still shield and the indicator still on.
		game.Do ("network 0", "click Spin", "land part12c", "click BuyShield", "wait 4");
		Assert.Equal ("shield", inventory.action);
		Assert.Contains ("activity indicator: on", game.Show ());
		// Two seconds later the request gives up: the panel opens, the indicator goes off and the
		// pending action is cleared.
		string shown = game.Do ("wait 2", "show");
		Assert.Contains ("NoNetworkPanel", shown);
		Assert.Contains ("activity indicator: off", shown);
		Assert.Equal ("", inventory.action);
	}

	[Fact]
	public void InvitedFriendsPayGold () {
		using Game game = new Game ().Returning ().Start ();
		// Three invited friends yield 300 gold, shown both on the label and in the stored balance.
		string shown = game.Do ("friends Ana Bob Cik", "click Setting", "click Invite", "wait 0.3", "show");
		Assert.Contains ("GoldText: 300", shown);
		Assert.Contains ("gold: 300", shown);
		// An empty friends list makes the request fail and pays nothing more.
		shown = game.Do ("friends", "click Invite", "wait 0.3", "show");
		Assert.Contains ("App request has failed", game.Log.ToString ());
		Assert.Contains ("gold: 300", shown);
	}

	[Fact]
	public void WinIsSharedWithTheScreenshotAndTheEditedText () {
		using Game game = new Game ().Returning ().Start ().Play ();
		game.Do ("click Solve");
		game.TypeHidden ();
		// Solving opens the win panel; Share opens the social panel over it with a 1280x720
		// screenshot as preview.
		string shown = game.Do ("click Enter", "wait 0.2", "click Share", "wait 0.3", "show");
		Assert.Contains ("open: WinPanel, SocialPanel", shown);
		Assert.Contains ("Preview=screenshot 1280x720", shown);
		Assert.Contains ("ShareText (input): YOU WIN $5000", game.Do ("click Copy", "show"));
		// Typed text replaces the copied win line, and Post closes the panel and records exactly
		// that text.
		shown = game.Do ("type ShareText My big win", "click Post", "show");
		Assert.DoesNotContain ("SocialPanel", shown);
		Assert.Equal (new List<string> { "My big win" }, game.Get ("SPFacebook", "posted"));
	}

	[Fact]
	public void LeaderboardRanksThePlayerAndSubmitsTheGold () {
		using Game game = new Game ().Returning ();
		// Set before Start so the saved gold is read when the game loads.
		game.Pref ("gold", 800000f);
		string shown = game.Start ().Do ("click Leaderboard", "show");
		// A score of 800,000 places the player second among the fixed entries, with the score also
		// shown formatted.
		Assert.Contains ("Rank2Name: Ali\n  Rank2Score: 800000\n  Rank3Name: Kumar", shown);
		Assert.Contains ("Rank5Name: Farid\n  Rank5Score: 120000\n  ScoreText: 800,000", shown);
		Assert.Contains ("Avatar2=F01", shown);
		dynamic manager = game.Get ("GooglePlayManager", "instance");
		// The gold is submitted as a long under the leaderboard key.
		Assert.Equal (800000L, manager.scores ["YOUR_LEADERBOARD_ID"]);
	}

	[Fact]
	public void VolumeTogglesAndLogOutForgetsTheGuest () {
		using Game game = new Game ().Returning ().Start ();
		// The first click mutes, so the status line and the button both read 0; a second click
		// restores 1.
		string shown = game.Do ("click Setting", "click Volume", "show");
		Assert.Contains ("volume 0", shown);
		Assert.Contains ("Volume=0", shown);
		Assert.Contains ("Volume=1", game.Do ("click Volume", "show"));
		Assert.Contains ("scene: mainmenu", game.Do ("click LogOut", "wait 0.1", "show"));
		// Logging out returns to the main menu and clears the saved id.
		Assert.Equal ("", GetString (game, "AAID"));
		game.Pref ("AAID", "guest-1");
		// Setting a guest id lets the guest button start play again before the second log out.
		game.Do ("wait 0.5", "click PlayAsGuestButton", "wait 0.2");
		shown = game.Play ().Do ("click LogOut", "wait 0.1", "show");
		Assert.Contains ("scene: mainmenu", shown);
		// Two interstitials are counted over the session, and the solved counter is back at 0.
		Assert.Contains ("interstitials shown: 2", shown);
		Assert.Equal (0, game.Get ("ShowAlphabets", "currentSolved"));
	}

	[Fact]
	public void LanguagesChangeMessagesNamesAndIds () {
		// Each block starts a separate game in one language build and checks its messages,
		// analytics id and names.
		using (Game game = new Game ().Returning ().Start ("DE").Play ()) {
			string shown = game.Do ("click Spin", "land part05", "show");
			Assert.Contains ("Message: Glückwunsch! $600 erhalten! Wählen Sie einen Konsonanten.", shown);
			Assert.Contains ("analytics: com.drabera.amazingwheelgermany - GameScene", shown);
			// The computer opponent's name is drawn from a list for the language.
			Assert.Matches ("Player2Name: (Lukas|Jonas|Felix|Stefan|Anna|Lena|Sophie|Katrin)\n", shown);
			game.Do ("click " + game.Consonant (true), "click Solve");
			game.TypeHidden ();
			Assert.Contains ("WinScoreText: DU GEWINNST $5000", game.Do ("click Enter", "wait 0.2", "show"));
		}
		using (Game game = new Game ().Returning ().Start ("IN").Play ()) {
			string shown = game.Do ("click Spin", "land part05", "show");
			Assert.Contains ("Message: Selamat! Anda mendapatkan $600! pilih konsonan.", shown);
			Assert.Contains ("analytics: com.drabera. - GameScene", shown);
		}
		// A first start in this build, without Returning, leaves the app id empty, unlike the
		// default build checked in StartTests.
		using (Game game = new Game ().Start ("IN")) {
			Assert.Equal ("", game.Get ("GameThrive", "appId"));
		}
		using (Game game = new Game ().Returning ().Start ("BM").Play ()) {
			string shown = game.Do ("click Spin", "land part05", "show");
			Assert.Contains ("Message: Tahniah! Anda dapat $600! Sila pilih huruf konsonan.", shown);
			Assert.Contains ("analytics: com.drabera.rodafantasijelajah - GameScene", shown);
		}
	}
}
