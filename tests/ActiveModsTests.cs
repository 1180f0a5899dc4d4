/*
 * Drives the active-mods window of a started test game through its buttons, then checks the patch
 * folders written under the game's Mods folder and the status labels shown for them. Each test
 * opens the window from the main menu through OpenActiveMods and presses install or remove
 * buttons. It then reads files back from disk through Installed, and label text through TestGame.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

public class ActiveModsTests
{
    private static TestGame OpenActiveMods()
    {
        TestGame game = new TestGame().Start();
        game.Press("mainMenu", "btnActiveMods");
        return game;
    }

    /// <summary>
    /// The folder a patch gets once installed, under the test game's own temporary Mods folder, so
    /// existence checks never look at a real install.
    /// </summary>
    private static string Installed(TestGame game, string folder) => Path.Combine(game.Folder, "Mods", folder);

    [Fact]
    public void InstallThenRemoveAPatch()
    {
        using TestGame game = OpenActiveMods();
        // The label text from before installing is kept, so the test can check that removal
        // restores it exactly, whatever that text is.
        string notInstalled = game.Text("activeMods", "forgecheck");
        game.Press("activeMods", "forge");

        XElement info = XDocument.Load(Path.Combine(Installed(game, "XAlladexZ3SlotForge"), "ModInfo.xml")).Root;
        Assert.Equal("XAlladexZ3SlotForge", info.Element("Name").Attribute("value").Value);
        Assert.Equal("1.0.0", info.Element("Version").Attribute("value").Value);
        Assert.True(Directory.Exists(Path.Combine(Installed(game, "XAlladexZ3SlotForge"), "Config")));
        Assert.Equal("[00FF91]Installed[-]", game.Text("activeMods", "forgecheck"));
        Assert.Equal("[00DEFF]Folder[-]: XAlladexZ3SlotForge", game.Text("activeMods", "forgefolder"));

        game.Press("activeMods", "removeforge");
        Assert.False(Directory.Exists(Installed(game, "XAlladexZ3SlotForge")));
        Assert.Equal(notInstalled, game.Text("activeMods", "forgecheck"));
        Assert.Equal("[00DEFF]Folder[-]: does not exist", game.Text("activeMods", "forgefolder"));
    }

    [Fact]
    public void PatchesWriteTheirExtraContent()
    {
        using TestGame game = OpenActiveMods();
        game.Press("activeMods", "toolbelt12");
        game.Press("activeMods", "skill");
        game.Press("activeMods", "ramosgreen");

        // The toolbelt patch must write exactly one set element, whose xpath targets a property
        // value and whose text is true; Single fails if a second one appears.
        XElement[] sets = XDocument.Load(Path.Combine(Installed(game, "XAlladexZ12SlotToolbelt"), "Config", "blocks.xml")).Root.Elements("set").ToArray();
        Assert.Single(sets);
        Assert.Equal("/blocks/block[@name='GALMEVOConfigBlock']/property[@name='ToolbeltTwelve']/@value", sets[0].Attribute("xpath").Value);
        Assert.Equal("true", sets[0].Value);

        // The expected text is taken by reflection from the mod's assembly, reached through the
        // window's type, so the file must equal whatever GetSkillLocalization returns.
        object skills = game.Window("activeMods").GetType().Assembly.GetType("GarnoRio.RX_LSkills").GetMethod("GetSkillLocalization").Invoke(null, null);
        Assert.Equal(skills, File.ReadAllText(Path.Combine(Installed(game, "XAlladexZSquareSkill"), "Config", "Localization.txt")));

        // Only the presence of the colour value is checked, not the rest of the styles markup.
        Assert.Contains("40,200,90,255", File.ReadAllText(Path.Combine(Installed(game, "XAlladexZGreenColor"), "Config", "XUi", "styles.xml")));
    }

    /// <summary>
    /// Each row installs one patch, then tries one that cannot coexist with it; the second folder
    /// must not appear, and its check label must carry the localized refusal named in the last
    /// column.
    /// </summary>
    [Theory]
    [InlineData("toolbelt15", "toolbelt12", "XAlladexZ12SlotToolbelt", "toolbelt12check", "xuiToolbeltExist")]
    [InlineData("back80", "back60", "XAlladexZ60SlotBackpack", "back60check", "xuiBackpackExist")]
    [InlineData("ramosgreen", "ramosdark", "XAlladexZDarkColor", "darkcheck", "xuiColorExist")]
    [InlineData("ramosui", "squaretrader", "XAlladexZSquareTraderI", "stradercheck", "xuiGameUiExist")]
    public void ExclusivePatchRefusesTheSecond(string first, string second, string secondFolder, string check, string refusal)
    {
        using TestGame game = OpenActiveMods();
        game.Press("activeMods", first);
        game.Press("activeMods", second);
        Assert.False(Directory.Exists(Installed(game, secondFolder)));
        Assert.Contains(Localization.Get(refusal), game.Text("activeMods", check));
    }

    [Fact]
    public void InstallingTwiceKeepsTheFirstAndRemovingAMissingPatchShowsNoFailure()
    {
        using TestGame game = OpenActiveMods();
        game.Press("activeMods", "queue");
        string modInfo = Path.Combine(Installed(game, "XAlladexZ6SlotQueue"), "ModInfo.xml");
        // Overwriting ModInfo.xml with marker content makes a reinstall detectable, because a
        // second press that rewrote the folder would change the file.
        File.WriteAllText(modInfo, "<xml><Name value=\"first\"/></xml>");
        game.Press("activeMods", "queue");
        Assert.Equal("<xml><Name value=\"first\"/></xml>", File.ReadAllText(modInfo));

        // The entity patch was never installed here, so removing it must leave the failure label
        // empty.
        game.Press("activeMods", "removeentity");
        Assert.Equal("", game.Text("activeMods", "entityfailedms"));
    }

    [Fact]
    public void EscapeReturnsToTheMenuAndTheFailedModsLinkOpens()
    {
        using TestGame game = OpenActiveMods();
        game.Press("activeMods", "btnLinkFailedMods");
        Assert.Contains("OpenURL: https://chat.example/failed-mods", game.Output);

        // Escape, not the back button, must also close the window and reopen the main menu.
        game.Xui.playerUI.windowManager.Escape();
        Assert.True(game.IsOpen("mainMenu"));
        Assert.False(game.IsOpen("activeMods"));
    }
}
