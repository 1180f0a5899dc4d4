/*
 * Checks the main menu's player-name label, the buttons that swap the menu for another window and
 * back, and how the SkipNews setting decides whether the news screen appears.
 */
using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayerNameComesFromGamePrefs()
    {
        // The preference is set before the game starts, so the menu label picks it up when it is
        // built.
        GamePrefs.Set(EnumGamePrefs.PlayerName, "Ana");
        using TestGame game = new TestGame().Start();
        Assert.Equal("Survivor: Ana", game.Text("mainMenu", "playername"));
    }

    [Theory]
    [InlineData("btnDownloadMods", "companionMods")]
    [InlineData("btnActiveMods", "activeMods")]
    public void MenuButtonsSwapToTheirWindowAndBackReturns(string button, string window)
    {
        using TestGame game = new TestGame().Start();
        game.Press("mainMenu", button);
        Assert.True(game.IsOpen(window));
        Assert.False(game.IsOpen("mainMenu"));

        game.Press(window, "btnBack");
        Assert.True(game.IsOpen("mainMenu"));
        Assert.False(game.IsOpen(window));
    }

    [Theory]
    [InlineData("true", false)]
    [InlineData("false", true)]
    public void SkipNewsSettingDecidesTheNewsScreen(string skipNews, bool newsShown)
    {
        using TestGame game = new TestGame();
        // The settings file is written before Start so that it is read during startup.
        game.Write("Mods/XAlladexXUI_Stable/XSettings.xml", $"<Config><SkipNews value=\"{skipNews}\"/><ChangeMusic value=\"false\"/></Config>");
        game.Start(menu: false);
        // Skipping news marks the news screen as already shown at startup, so the later StartMenu
        // call prints no news line.
        Assert.Equal(!newsShown, XUiC_MainMenu.shownNewsScreenOnce);
        GameStartup.StartMenu(game.Xui);
        Assert.Equal(newsShown, game.Output.Contains("News screen shown"));
    }
}
