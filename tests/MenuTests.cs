/*
 * Tests what happens before a round. Starts are routed by stored prefs, and there are guest and
 * Facebook logins, the player count, and choosing an avatar and a name. Escape walks back through
 * the rate dialog to quitting, and a phone call or losing focus pauses the game.
 */
using System.Collections.Generic;
using Xunit;

public class MenuTests {
	[Fact]
	public void StartRoutesByStoredProgress () {
		using (Game game = new Game ()) {
			// An AAID alone leads to AvatarScene; Returning(false) adds a name and an avatar,
			// giving PlayMenu; with the bonus taken as well, CategoryScene.
			game.Pref ("AAID", "guest-1");
			Assert.Contains ("scene: AvatarScene", game.Start ().Show ());
		}
		using (Game game = new Game ().Returning (false)) {
			Assert.Contains ("scene: PlayMenu", game.Start ().Show ());
		}
		using (Game game = new Game ().Returning ()) {
			string shown = game.Start ().Show ();
			Assert.Contains ("scene: CategoryScene", shown);
			Assert.Contains ("analytics: com.drabera.theamazingwheel - CategoryScene", shown);
			Assert.Contains ("ads: banner shown", shown);
			Assert.Equal ("Ali", game.Get ("nameselect", "player1_name"));
			Assert.Equal ("F01", game.Get ("AvatarNavigation", "selectedAvatar"));
		}
	}

	[Fact]
	public void PlayAsGuestStoresTheGuestIdAndRoutes () {
		using Game game = new Game ().Start ();
		Assert.Contains ("PlayAsGuestButton is not clickable", game.Do ("click PlayAsGuestButton"));
		game.Do ("wait 0.5", "click PlayAsGuestButton");
		Assert.Equal (true, game.Get ("UnityEngine.Handheld", "activityIndicatorShown"));
		string shown = game.Do ("wait 0.2", "show");
		Assert.Contains ("scene: AvatarScene", shown);
		Assert.Contains ("activity indicator: off", shown);
		// The stored guest id is 32 characters long.
		Assert.Equal (32, ((string)game.Call ("UnityEngine.PlayerPrefs", "GetString", "AAID", "")).Length);
	}

	[Fact]
	public void FacebookLoginRoutesWithTheDeviceId () {
		string prefs;
		using (Game game = new Game ().Start ()) {
			prefs = game.Prefs;
			Assert.Contains ("scene: AvatarScene", game.Do ("click FacebookButton", "wait 0.2", "show"));
			// After the first Facebook login the status bar reads "user Login -> fale"; a restart
			// with the stored prefs reads "True".
			Assert.Contains ("user Login -> fale", (string)game.Get ("SA_StatusBar", "text"));
			// Choosing an avatar and a name, then spinning the daily wheel, is what makes the next
			// start go to CategoryScene.
			game.Do ("click Female", "type NameInput Siti", "click OK", "wait 0.1", "click DailyWheel", "land 500");
		}
		using (Game again = new Game (prefs)) {
			Assert.Contains ("scene: CategoryScene", again.Start ().Show ());
			Assert.Equal ("user Login -> True", again.Get ("SA_StatusBar", "text"));
		}
	}

	[Fact]
	public void PlayerCountStaysBetweenTwoAndThreeAndExitQuits () {
		using Game game = new Game ().Start ();
		// Two clicks each way show the limits: Increase stops at 3 players and Decrease at 2.
		Assert.Contains ("NoOfPlayers=3 Players", game.Do ("click Increase", "click Increase", "show"));
		Assert.Equal (3, game.Get ("mainmenu", "totalPlayers"));
		Assert.Contains ("NoOfPlayers=2 Players", game.Do ("click Decrease", "click Decrease", "show"));
		Assert.Contains ("the application quit", game.Do ("click Exit"));
	}

	[Fact]
	public void AvatarAndNameAreChosenStoredAndShownAgain () {
		using Game game = new Game ();
		game.Pref ("AAID", "guest-1");
		game.Start ();
		// Previous from M00 wraps to M02; Female selects F00, so Previous then wraps to F02.
		Assert.Contains ("sprites: M02=M02", game.Do ("click Previous", "show"));
		Assert.Contains ("sprites: M00=M00", game.Do ("click Next", "show"));
		Assert.Contains ("sprites: F02=F02", game.Do ("click Female", "click Previous", "show"));
		Assert.Contains ("sprites: M00=M00", game.Do ("click Male", "show"));
		game.Do ("click Female", "type NameInput Budi", "click OK", "wait 0.1");
		Assert.Equal ("F00", game.Call ("UnityEngine.PlayerPrefs", "GetString", "playerAvatar", ""));
		Assert.Contains ("scene: PlayMenu", game.Show ());
		// Continue after the daily wheel reaches the category screen, whose Avatar button reopens
		// AvatarScene with the stored name and avatar.
		game.Do ("click DailyWheel", "land 100", "click Continue", "wait 0.1", "click Avatar", "wait 0.1");
		string shown = game.Show ();
		Assert.Contains ("NameInput (input): Budi", shown);
		Assert.Contains ("sprites: F00=F00", shown);
	}

	[Fact]
	public void EscapeGoesBackAndQuitsThroughTheRateDialog () {
		using Game game = new Game ().Returning (false).Start ();
		// Escape on PlayMenu goes to mainmenu; there it opens the rate dialog, RATED closes it,
		// and REMIND on the next dialog quits.
		Assert.Contains ("scene: mainmenu", game.Do ("key Escape", "wait 0.1", "show"));
		Assert.Contains ("dialog: Rate Us", game.Do ("key Escape", "show"));
		Assert.DoesNotContain ("dialog:", game.Do ("answer RATED", "show"));
		Assert.Contains ("the application quit", game.Do ("key Escape", "answer REMIND"));
	}

	[Fact]
	public void CallsAndFocusPauseTheGame () {
		using Game game = new Game ().Returning ().Start ();
		game.Do ("click Kedah", "wait 0.2");
		// A phone call sets time scale 0 and pauses audio; losing focus with pause 1 also stops
		// time but leaves audio playing with the listener off.
		Assert.Contains ("time scale: 0; audio paused", game.Do ("phone 1", "show"));
		Assert.Contains ("call status: 1", game.Log.ToString ());
		Assert.Contains ("time scale: 1; audio playing", game.Do ("phone 0", "show"));
		Assert.Contains ("time scale: 0; audio playing, volume 1, listener off", game.Do ("pause 1", "show"));
		Assert.Contains ("time scale: 1; audio playing, volume 1, listener on", game.Do ("pause 0", "show"));
	}
}
