/*
 * A first launch without Returning shows the main menu and keeps the default app id.
 */
using Xunit;

public class StartTests {
	[Fact]
	public void FirstStartLandsOnMainMenu () {
		using Game game = new Game ().Start ();
		string shown = game.Show ();
		Assert.Contains ("scene: mainmenu", shown);
		Assert.Contains ("clickable: PassPlay, Increase, Decrease, Exit, FacebookButton", shown);
		Assert.Equal ("YOUR_GAMETHRIVE_APP_ID", game.Get ("GameThrive", "appId"));
	}
}
