/*
 * Plays rounds of the wheel game through the Game harness and checks what each landing does to
 * turn, score and saved gold. Round prepares a returning player with chosen gold, shields and the
 * 13Unlock preference, then starts and enters a category, so each test begins on the player's
 * turn. Tests force landings with land commands and read scores from the text dump. For the
 * computer opponent they reach into ShowAlphabets, Player and AI by reflection.
 */
using System;
using System.Collections;
using System.Linq;
using Xunit;

public class WheelTests {
	/// <summary>
	/// Prefs are written before Start so the game reads them at load; the defaults give 1,000 gold
	/// and no shields.
	/// </summary>
	static Game Round (float gold = 1000f, string category = "Kedah", int shields = 0) {
		Game game = new Game ().Returning ();
		game.Pref ("gold", gold);
		game.Pref ("shield", shields);
		game.Pref ("13Unlock", 1);
		return game.Start ().Play (category);
	}

	/// <summary>
	/// Returns the dump line listing clickable controls; First throws if the dump has none.
	/// </summary>
	static string Clickable (string shown) {
		return shown.Split ('\n').First (l => l.StartsWith ("clickable"));
	}

	[Fact]
	public void LostTurnCostsThePenaltyTimesTierNotBelowZero () {
		using Game game = Round (3000f, "Sabah");
		// 3,000 gold drops to 2,000 on the first lost turn, and the round score and the saved gold
		// move together.
		string shown = game.Do ("click Spin", "land part08", "show");
		string computer = Game.Line (shown, "Player2Name");
		Assert.Contains ("Message: Ali lost a turn! " + computer + "'s turn", shown);
		Assert.Contains ("Score1: 2,000", shown);
		Assert.Contains ("gold: 2,000", shown);
		// The computer's own lost turn leaves its score at 0 and hands Spin back to the player.
		shown = game.Do ("land part16", "show");
		Assert.Contains ("Message: " + computer + " lost a turn! Ali's turn", shown);
		Assert.Contains ("Score2: 0", shown);
		Assert.Contains ("Spin", Clickable (shown));
		// A second loss from 2,000 lands at 0, not below, in both score and gold.
		shown = game.Do ("click Spin", "land part12a", "show");
		Assert.Contains ("Score1: 0", shown);
		Assert.Contains ("gold: 0", shown);
	}

	[Fact]
	public void BankruptWithoutShieldOffersTheShieldAndEmptiesTheGold () {
		using Game game = Round ();
		string shown = game.Do ("click Spin", "land part12c", "show");
		Assert.Contains ("open: BuyShieldDialog", shown);
		// The timer line is unchanged after two seconds, so the clock is held while the dialog is
		// open.
		Assert.Equal (Game.Line (shown, "Timer"), Game.Line (game.Do ("wait 2", "show"), "Timer"));
		dynamic inventory = game.Call ("Inventory", "Instance");
		// With purchases left uncompleted, the buy clears the pending action and adds no shield.
		shown = game.Do ("click BuyShield", "wait 0.2", "show");
		Assert.Equal ("", inventory.action);
		Assert.Contains ("shields: 0", shown);
		// Declining settles the bankruptcy: score and gold go to 0 and the turn passes.
		shown = game.Do ("click NoShield", "show");
		Assert.Contains ("Message: Bankrupt! " + Game.Line (shown, "Player2Name") + "'s turn", shown);
		Assert.Contains ("Score1: 0", shown);
		Assert.Contains ("gold: 0", shown);
		Assert.DoesNotContain ("BuyShieldDialog", shown);
	}

	[Fact]
	public void BankruptWithShieldSpendsOneAndKeepsTheGold () {
		using Game game = Round (shields: 1);
		game.Do ("click Spin", "land part12c");
		// With a shield, the effect object is spawned at once; after it plays, the shield is spent
		// and the 1,000 kept.
		Assert.NotNull (game.Call ("UnityEngine.GameObject", "Find", "ShieldFX(Clone)"));
		string shown = game.Do ("wait 1.2", "show");
		Assert.Contains ("Message: Bankrupt! " + Game.Line (shown, "Player2Name") + "'s turn", shown);
		Assert.Contains ("Score1: 1,000", shown);
		Assert.Contains ("gold: 1,000, shields: 0", shown);
	}

	[Fact]
	public void LeavingWithTheShieldDialogOpenSettlesTheBankrupt () {
		using Game game = Round ();
		// Escape while the dialog is open leaves to the category scene and still empties the gold.
		string shown = game.Do ("click Spin", "land part12c", "key Escape", "wait 0.2", "show");
		Assert.Contains ("scene: CategoryScene", shown);
		Assert.Contains ("gold: 0", shown);
	}

	[Fact]
	public void JackpotShowsAllButOneLetterAndPaysOnSolving () {
		using Game game = Round ();
		game.Do ("click Spin", "land part12b");
		// Collects the distinct letters at blank board positions; after the jackpot landing
		// exactly one must remain.
		string hidden = new string (Enumerable.Range (0, game.Word.Length).Where (i => game.Board () [i] == '_').Select (i => game.Word [i]).Distinct ().ToArray ());
		Assert.Single (hidden);
		game.Do ("click Solve");
		game.TypeHidden ();
		string shown = game.Do ("click Enter", "wait 0.2", "show");
		Assert.Contains ("WinScoreText: YOU WIN $5000 + $5000(JACKPOT)", shown);
		// 1,000 starting gold plus the $5,000 win plus the $5,000 jackpot gives 11,000.
		Assert.Contains ("Score1: 11,000", shown);
	}

	[Fact]
	public void JackpotAnimationPlaysOnlyTheFirstTimeInARound () {
		using Game game = Round ();
		// Two jackpot landings with a timeout between; the log must hold the animation line once,
		// and the round ends in the lose panel.
		game.Do ("click Spin", "land part12b", "wait 30", "land part12b");
		Assert.Contains ("open: LosePanel", game.Show ());
		Assert.Single (game.Log.ToString ().Split ('\n'), line => line == "Jackpot animation");
	}

	[Fact]
	public void BonusShieldIsWonWithARightConsonant () {
		using Game game = Round (category: "Sabah");
		Assert.Contains ("Message: Congratulations! You spinned Bonus Shield! Pick a consonant.", game.Do ("click Spin", "land part07", "show"));
		// A correct consonant after the bonus landing adds one shield to the label and the saved
		// count.
		string shown = game.Do ("click " + game.Consonant (true), "show");
		Assert.Contains ("ShieldText: 1", shown);
		Assert.Contains ("shields: 1", shown);
	}

	[Fact]
	public void TimeRunningOutPassesTheTurn () {
		using Game game = Round ();
		// Waiting out the turn timer passes the turn as a lost turn.
		string shown = game.Do ("wait 30", "show");
		Assert.Contains ("Message: Ali lost a turn! " + Game.Line (shown, "Player2Name") + "'s turn", shown);
	}

	[Fact]
	public void ComputerPicksUnusedConsonantsUntilItMissesOrSolves () {
		using Game game = Round ();
		// A wrong consonant hands the turn over; each further landing lets the computer pick,
		// capped at 30 landings.
		string shown = game.Do ("click Spin", "land part05", "click " + game.Consonant (false), "show");
		for (int spins = 0; spins < 30 && !Clickable (shown).Contains ("Spin") && !shown.Contains ("LosePanel"); spins++) {
			shown = game.Do ("land part01", "show");
			ArrayList used = (ArrayList)game.Get ("ShowAlphabets", "used");
			// The used list must hold no letter twice after every computer pick.
			Assert.Equal (used.Count, used.Cast<string> ().Distinct ().Count ());
		}
		Assert.True (shown.Contains ("LosePanel") || Clickable (shown).Contains ("Spin"));
	}

	[Fact]
	public void ComputerWithNoConsonantLeftBuysAVowelThenSolves () {
		using Game game = Round ();
		game.Do ("click Spin", "land part05", "click " + game.Consonant (false));
		// A counter of 99 marks the consonants as exhausted, and the computer's score text is set
		// to 1,000 to give it gold to spend.
		game.Set ("ShowAlphabets", "cons_counter", 99);
		ArrayList used = (ArrayList)game.Get ("ShowAlphabets", "used");
		dynamic score = ((Array)game.Get ("Player", "allPlayersScore")).GetValue (1);
		score.text = "1,000";
		// The AI step is called directly, and its last used letter must be a vowel.
		game.Call ("AI", "AISpinCheck");
		Assert.Contains (used.Cast<string> ().Last (), "aeiou");
		// With vowels exhausted too and the computer as current player, the next step solves, so
		// the player sees the lose panel.
		game.Set ("ShowAlphabets", "vowel_counter", 99);
		game.Set ("Player", "currentPlayer", 1);
		game.Call ("AI", "AISpinCheck");
		Assert.Contains ("open: LosePanel", game.Show ());
	}
}
