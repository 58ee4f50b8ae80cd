/*
 * Tests one wheel round of a category: the opening board and players, paid consonants, bought
 * vowels, solving, and the computer solving, which ends the round. Round gives a returning guest a
 * stored gold amount, starts the game and opens the category past its first revealed consonant.
 * The board is read as letters with hidden tiles as underscores.
 */
using System.Linq;
using Xunit;

public class RoundTests {
	static Game Round (float gold = 1000f, string category = "Kedah") {
		Game game = new Game ().Returning ();
		game.Pref ("gold", gold);
		return game.Start ().Play (category);
	}

	[Fact]
	public void RoundStartsWithTilesPlayersAndOneConsonant () {
		using Game game = new Game ().Returning ();
		game.Pref ("gold", 1000f);
		game.Start ();
		// After 0.2 s every tile is still hidden; after another 0.6 s exactly one consonant is
		// revealed, on every tile that holds it.
		string first = game.Do ("click Kedah", "wait 0.2", "show");
		Assert.Contains ("CategoryName: Kedah", first);
		Assert.Matches ("board: [_ /]+\n", first);
		game.Do ("wait 0.6");
		string board = game.Board ();
		Assert.Equal (game.Word.Length, board.Length);
		string shownLetters = new string (board.Where (c => c != '_').Distinct ().ToArray ());
		Assert.Single (shownLetters);
		Assert.DoesNotContain (shownLetters, "AEIOU");
		Assert.Equal (game.Word.Count (c => c == shownLetters [0]), board.Count (c => c == shownLetters [0]));
		string shown = game.Show ();
		Assert.Contains ("Player1Name: Ali", shown);
		Assert.Contains ("Avatar1=F01", shown);
		// The opponent's name comes from a fixed list and its avatar is M or F 00 to 02; with the
		// default two players there is no Player3.
		Assert.Matches ("Player2Name: (Ahmad|Hafiz|Razak|Faizal|Aisyah|Nurul|Salmah|Zarina)\n", shown);
		Assert.Matches ("Avatar2=[MF]0[0-2]", shown);
		Assert.DoesNotContain ("Player3Name", shown);
		Assert.Contains ("Score1: 1,000", shown);
		Assert.Contains ("Timer: 00 : 29", shown);
	}

	[Fact]
	public void RightConsonantPaysPerTileAndWrongOnePassesTheTurn () {
		using Game game = Round ();
		string consonant = game.Consonant (true);
		int tiles = game.Word.Count (c => char.ToLower (c).ToString () == consonant);
		Assert.Contains ("Message: Congratulations! You spinned $600! Pick a consonant.", game.Do ("click Spin", "land part05", "show"));
		string shown = game.Do ("click " + consonant, "show");
		// Worked example: part05 pays $600 per tile, so a consonant on 2 tiles raises 1,000 to
		// 2,200, and gold follows the score.
		Assert.Contains ("Score1: " + (1000 + 600 * tiles).ToString ("n0"), shown);
		Assert.Contains ("gold: " + (1000 + 600 * tiles).ToString ("n0"), shown);
		Assert.Equal (tiles, game.Board ().Count (c => char.ToLower (c).ToString () == consonant));
		string missing = game.Consonant (false);
		shown = game.Do ("click Spin", "land part05", "click " + missing, "show");
		Assert.Contains ("MessageMainBar: There is no " + missing.ToUpper (), shown);
		Assert.Contains ("Message: " + Game.Line (shown, "Player2Name") + "'s turn", shown);
		// A consonant not in the phrase passes the turn to player 2, so Spin is no longer
		// clickable.
		Assert.DoesNotContain ("Spin", shown.Split ('\n').First (l => l.StartsWith ("clickable")));
	}

	[Fact]
	public void BoughtVowelCostsAndFlipsItsTiles () {
		using Game game = Round ();
		string vowel = "aeiou".Select (c => c.ToString ()).First (v => game.Word.ToLower ().Contains (v));
		Assert.Contains ("clickable: a, e, i, o, u,", game.Do ("click BuyVowel", "show"));
		string shown = game.Do ("click " + vowel, "show");
		// A vowel costs 250: 1,000 gold becomes 750.
		Assert.Contains ("Score1: 750", shown);
		Assert.Equal (game.Word.Count (c => char.ToLower (c).ToString () == vowel), game.Board ().Count (c => char.ToLower (c).ToString () == vowel));
	}

	[Fact]
	public void SolvingRightWinsAndWrongPassesTheTurn () {
		using (Game game = Round ()) {
			game.Do ("click Solve");
			string board = game.Board ();
			int first = board.IndexOf ('_');
			// In solve mode a typed letter fills the first hidden tile in lowercase, and Backspace
			// restores the board.
			game.Do ("click " + char.ToLower (game.Word [first]));
			Assert.Equal (char.ToLower (game.Word [first]), game.Board () [first]);
			game.Do ("click Backspace");
			Assert.Equal (board, game.Board ());
			game.TypeHidden ();
			string shown = game.Do ("click Enter", "wait 0.2", "show");
			Assert.Contains ("Message: Ali wins!", shown);
			Assert.Contains ("WinScoreText: YOU WIN $5000", shown);
			// Solving pays the $5000 win score on top of 1,000, giving 6,000.
			Assert.Contains ("Score1: 6,000", shown);
			Assert.Contains ("gold: 6,000", shown);
		}
		using (Game game = Round ()) {
			string wrong = game.Consonant (false);
			game.Do ("click Solve");
			foreach (char c in game.Board ().Where (c => c == '_')) {
				// Filling every hidden tile with a consonant the phrase lacks makes Enter an
				// incorrect answer, which passes the turn.
				game.Do ("click " + wrong);
			}
			string shown = game.Do ("click Enter", "show");
			Assert.Contains ("MessageMainBar: Incorrect answer", shown);
			Assert.Contains ("Message: " + Game.Line (shown, "Player2Name") + "'s turn", shown);
		}
	}

	[Fact]
	public void ComputerSolvingEndsTheRoundAndNextStartsAnother () {
		using Game game = Round ();
		string answer = game.Word;
		// The miss hands the turn to the computer, whose spin lands on part12b; it then solves,
		// opening LosePanel with the 1,000 loss and the answer.
		game.Do ("click Spin", "land part05", "click " + game.Consonant (false), "land part12b");
		string shown = game.Show ();
		Assert.Contains ("open: LosePanel", shown);
		Assert.Contains ("SOLVE THE QUESTION. YOU LOST 1,000", shown);
		Assert.Equal (answer, Game.Line (shown, "LoseAnswer").Substring (8).Replace (" ", ""));
		Assert.NotEqual ("0", Game.Line (shown, "LoseScore"));
		// After 1 s the shown lose score has counted down to 0, and gold is 0 as well.
		Assert.Contains ("LoseScore: 0", game.Do ("wait 1", "show"));
		Assert.Contains ("gold: 0", game.Show ());
		shown = game.Do ("click Next", "wait 0.2", "show");
		Assert.Contains ("CategoryName: Kedah", shown);
		// Next starts a fresh Kedah round; its interstitial is the second shown, after the one
		// from opening the category.
		Assert.Contains ("interstitials shown: 2", shown);
		Assert.Matches ("board: [_ /]+\n", shown);
		Assert.Contains ("scene: CategoryScene", game.Do ("key Escape", "wait 0.2", "show"));
	}
}
