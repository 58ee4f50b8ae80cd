/*
 * Tests the category screen, starting from a returning guest's stored progress, which routes the
 * start to CategoryScene. The tests cover opening an unlocked category through the loading scene
 * and an interstitial into the wheel round, and unlocking locked categories by their price. They
 * also cover the option panels and the buttons that leave the screen. Each test drives a fresh
 * Game with click, wait and show commands, then checks the printed state or static fields read by
 * reflection.
 */
using System.Collections.Generic;
using Xunit;

public class CategoryTests {
	[Fact]
	public void OpenCategoryShowsTheInterstitialAndStartsTheGame () {
		using Game game = new Game ().Returning ().Start ();
		// Clicking the category first shows LoadingScene; the wheel scene appears only after the
		// next 0.1 s wait.
		Assert.Contains ("scene: LoadingScene", game.Do ("click Kedah", "show"));
		Assert.Equal (new List<string> { "YOUR_CATEGORY_INTERSTITIAL_AD_UNIT_ID" }, game.Get ("GoogleMobileAds.Api.Ad", "shown"));
		string shown = game.Do ("wait 0.1", "show");
		Assert.Contains ("scene: wheeloffortune", shown);
		Assert.Contains ("Main Wheel=tier 1", shown);
		// These are Kedah's round values, read from Category's static fields: win 5000, lose 1000,
		// jackpot 5000.
		Assert.Equal (new object[] { 5000, 1000, 5000 }, new[] { game.Get ("Category", "winScore"), game.Get ("Category", "loseScore"), game.Get ("Category", "jackpotScore") });
	}

	[Fact]
	public void LockedCategoryOpensForItsExactPrice () {
		using Game game = new Game ().Returning ();
		// 20000 gold is exactly Perak's price, and gold ends at 0, so having exactly the price is
		// enough to unlock.
		game.Pref ("gold", 20000f);
		game.Start ();
		Assert.Contains ("PointToUnlock: 20000", game.Do ("click Perak", "show"));
		string shown = game.Do ("click UnlockYes", "wait 1", "show");
		Assert.Contains ("GoldText: 0", shown);
		Assert.DoesNotContain ("UnlockPopUp", shown);
		// The unlock is stored as the PlayerPrefs int "4Unlock" set to 1, so a second click on
		// Perak opens the category instead of the popup.
		Assert.Equal (1, game.Call ("UnityEngine.PlayerPrefs", "GetInt", "4Unlock", 0));
		Assert.Contains ("CategoryName: Perak", game.Do ("click Perak", "wait 0.1", "show"));
	}

	[Fact]
	public void LockedCategoryWithTooLittleGoldOffersTheShop () {
		using Game game = new Game ().Returning ();
		// 49999 is one coin short of Johor's 50000 price, so the popup shows the second message,
		// and BuyCoins opens the shop panel while staying on CategoryScene.
		game.Pref ("gold", 49999f);
		game.Start ();
		Assert.Contains ("PointToUnlock2: This level require 50000 coins to unlock", game.Do ("click Johor", "show"));
		string shown = game.Do ("click BuyCoins", "show");
		Assert.Contains ("open: OptionPanel, IAPPanel, NetworkPanel", shown);
		Assert.Contains ("scene: CategoryScene", shown);
	}

	[Fact]
	public void OptionPanelsOpenOneAtATime () {
		using Game game = new Game ().Returning ().Start ();
		Assert.Contains ("open: OptionPanel, SettingPanel, NetworkPanel", game.Do ("click Setting", "show"));
		Assert.Contains ("open: OptionPanel, IAPPanel, NetworkPanel", game.Do ("click Shop", "show"));
		Assert.Contains ("open: OptionPanel, LeaderboardPanel, NetworkPanel", game.Do ("click Leaderboard", "show"));
		// A second click on an open panel's button closes it, leaving only OptionPanel and
		// NetworkPanel open.
		Assert.Contains ("open: OptionPanel, NetworkPanel", game.Do ("click Leaderboard", "show"));
	}

	[Fact]
	public void NavigationButtonsLeaveTheCategoryScreen () {
		using Game game = new Game ().Returning ().Start ();
		dynamic indication = game.Call ("UnityEngine.GameObject", "Find", "WinLoseIndication");
		Assert.Equal (12f, (float)indication.transform.position.y);
		Assert.Contains ("scene: AvatarScene", game.Do ("click Avatar", "wait 0.1", "show"));
		Assert.Contains ("scene: CategoryScene", game.Do ("click OK", "wait 0.1", "show"));
		Assert.Contains ("scene: mainmenu", game.Do ("click Home", "wait 0.1", "show"));
		// PlayAsGuestButton is not clickable right after mainmenu loads, so the test waits 0.5 s
		// first; Escape on the category screen then returns to mainmenu.
		game.Do ("wait 0.5", "click PlayAsGuestButton", "wait 0.2");
		Assert.Contains ("scene: mainmenu", game.Do ("key Escape", "wait 0.1", "show"));
	}
}
