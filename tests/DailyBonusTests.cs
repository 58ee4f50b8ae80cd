/*
 * Tests the daily wheel across three starts that share one prefs file. The wheel pays once. A
 * later start on the same day skips to CategoryScene, and a start after sysTime is moved two days
 * back routes to PlayMenu again.
 */
using System;
using Xunit;

public class DailyBonusTests {
	[Fact]
	public void DailyWheelPaysItsSegmentOnce () {
		string prefs;
		using (Game game = new Game ().Returning (false).Start ()) {
			prefs = game.Prefs;
			game.Pref ("gold", 1000f);
			game.Do ("click DailyWheel", "land 500");
			// The payout appears only after the 1 s wait, not as soon as the wheel lands.
			Assert.DoesNotContain ("GoldText: 1,500", game.Show ());
			Assert.Contains ("GoldText: 1,500", game.Do ("wait 1", "show"));
			Assert.Equal (1, game.Call ("UnityEngine.PlayerPrefs", "GetInt", "DailyBonusSpinned", 0));
			Assert.Equal (1, game.Get ("DailyBonusGameManager", "spinCount"));
			Assert.Contains ("the wheel is not spinning", game.Do ("click DailyWheel", "land 5000"));
			Assert.Contains ("gold: 1,500", game.Show ());
			Assert.Contains ("scene: CategoryScene", game.Do ("click Continue", "wait 0.1", "show"));
		}
		using (Game again = new Game (prefs)) {
			Assert.Contains ("scene: CategoryScene", again.Start ().Show ());
			again.Pref ("sysTime", DateTime.Now.AddDays (-2).ToString ());
		}
		using (Game nextDay = new Game (prefs)) {
			Assert.Contains ("scene: PlayMenu", nextDay.Start ().Show ());
		}
	}
}
