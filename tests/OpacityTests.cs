/*
 * Checks that the background opacity of XUi instances follows the UI transparency option, both
 * when an XUi is initialised and when video options are applied.
 */
using Xunit;

public class OpacityTests
{
    [Fact]
    public void OpacityFollowsTheTransparencyOptionOnInitAndOnApply()
    {
        using TestGame game = new TestGame().Start(menu: false);
        GamePrefs.Set(EnumGamePrefs.OptionsUiTransparency, 0.5f);
        XUi xui = new XUi();
        xui.Init(1);
        Assert.Equal(0.86f, xui.BackgroundGlobalOpacity, 4);

        GamePrefs.Set(EnumGamePrefs.OptionsUiTransparency, 0f);
        // Applying options updates both the freshly initialised XUi and the game's own one:
        // transparency 0 gives 0.72 on each, where 0.5 gave 0.86.
        new XUiC_OptionsVideo().applyChanges();
        Assert.Equal(0.72f, xui.BackgroundGlobalOpacity, 4);
        Assert.Equal(0.72f, game.Xui.BackgroundGlobalOpacity, 4);
    }
}
