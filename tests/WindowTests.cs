/*
 * Exercises the menu windows defined in the mod's XUi layout: the companion-mods list with its
 * links and warnings, the patch-note labels, link buttons, the turning frame sprites and the
 * backpack carry-weight label. Most tests change the copied layout with Edit, or add files with
 * Write, before calling Start. They then check label text or the OpenURL lines captured in Output.
 * MenuLayout and NotesFileAttributes hold the exact path and attribute text that those edits
 * replace.
 */
using System.IO;
using System.Linq;
using Xunit;

public class WindowTests
{
    private const string MenuLayout = "Mods/XAlladexXUI_Stable/Config/XUi_Menu/windows.xml";
    /// <summary>
    /// Removing this text drops both the named notes file and find_localization, which changes
    /// where patch notes come from and whether their entries are localized.
    /// </summary>
    private const string NotesFileAttributes = " file=\"@modfolder(0-AlladexXUI_Stable):Config/PatchNotes.xml\" find_localization=\"true\"";

    /// <summary>
    /// Signed angle change folded into the range -180 to 180, so a wrap past 360 reads as a small
    /// turn; for example, 359 to 1.5 gives -357.5 % 360 = -357.5, +540 = 182.5, % 360 = 182.5, -180
    /// = 2.5.
    /// </summary>
    private static float Turn(float before, float after) => ((after - before) % 360f + 540f) % 360f - 180f;

    [Fact]
    public void CompanionModsLinksOpenTheirCaptions()
    {
        using TestGame game = new TestGame().Start();
        game.Press("mainMenu", "btnDownloadMods");
        string[] links = { "linkprefabpreview", "linkforge", "linkqueue", "linktoolbelt12", "linktoolbelt15", "linkbackpack60", "linkbackpack80", "linkbackpack100", "linkentity", "linktime", "linkrecipetracker", "linkmodslots", "linkunknowingredients" };
        foreach (string link in links)
        {
            game.Press("companionMods", link);
            // Each link opens the address shown as its own caption; the trailing newline makes the
            // match end at the caption, so a longer address would not pass.
            Assert.Contains("OpenURL: " + game.Text("companionMods", link) + "\n", game.Output);
        }
        game.Press("companionMods", "btnLinkFailedMods");
        Assert.Contains("OpenURL: https://chat.example/invite/support", game.Output);

        game.Xui.playerUI.windowManager.Escape();
        Assert.True(game.IsOpen("mainMenu"));
    }

    [Fact]
    public void CompanionModsWithoutTheReportButtonKeepTheOtherButtons()
    {
        using TestGame game = new TestGame();
        // Removing the report button from the layout must not break the remaining links or the
        // back button.
        game.Edit(MenuLayout, "<button id=\"btnLinkFailedMods\" caption=\"Report a mod\"/>", "");
        game.Start();
        game.Press("mainMenu", "btnDownloadMods");
        game.Press("companionMods", "linkentity");
        Assert.Contains("OpenURL: https://chat.example/mods/entity\n", game.Output);
        game.Press("companionMods", "btnBack");
        Assert.True(game.IsOpen("mainMenu"));
    }

    [Fact]
    public void CompanionModsNameIncompatibleAndWarnedMods()
    {
        using TestGame game = new TestGame();
        game.Start();
        game.Press("mainMenu", "btnDownloadMods");
        Assert.Equal("", game.Text("companionMods", "califigmod"));
        // The first game is disposed early so the second starts with the console and directory
        // restored; its using block disposes it again at the end.
        game.Dispose();

        using TestGame withOthers = new TestGame();
        // Quartz gets a folder with a 0- prefix and an author, while OtherMod has only a name; the
        // first must be reported as an error and named in califigmod, the second only warned
        // about.
        withOthers.Write("Mods/0-Quartz/ModInfo.xml", "<xml><Name value=\"Quartz\"/><Author value=\"Q\"/></xml>");
        withOthers.Write("Mods/OtherMod/ModInfo.xml", "<xml><Name value=\"OtherMod\"/></xml>");
        withOthers.Start();
        withOthers.Press("mainMenu", "btnDownloadMods");
        Assert.Equal("Quartz", withOthers.Text("companionMods", "califigmod"));
        Assert.Contains("ERR The mod ['Quartz'] is not compatible", withOthers.Output);
        string warnings = withOthers.Text("companionMods", "modWarning");
        Assert.Contains("[FF0000]* ERROR[-]: The mod ['[FF7200]Quartz[-]'] is not compatible", warnings);
        Assert.Contains("[FA004C]* WARNING[-]: The mod ['[FF7200]OtherMod[-]'] is not compatible", warnings);
        // A mod reported as an error must not also be listed as a warning.
        Assert.DoesNotContain("WARNING[-]: The mod ['[FF7200]Quartz", warnings);
    }

    [Fact]
    public void CompanionModsBindingsStayWithoutTheModsDll()
    {
        using TestGame game = new TestGame();
        game.Write("Mods/OtherMod/ModInfo.xml", "<xml><Name value=\"OtherMod\"/></xml>");
        game.Start(menu: false);
        // The mod's dll is moved out of the mod folder after startup and a fresh XUi is built;
        // both mod labels must then stay empty rather than fail.
        File.Move(Path.Combine(game.ModPath, "GarnoRio.dll"), Path.Combine(game.Folder, "GarnoRio.dll"));
        XUi xui = new XUi();
        xui.Init(1);
        xui.playerUI.windowManager.Open("companionMods", true);
        XUiController window = xui.GetWindow("companionMods");
        Assert.Equal("", ((XUiV_Label)window.GetChildById("califigmod").ViewComponent).text);
        Assert.Equal("", ((XUiV_Label)window.GetChildById("modWarning").ViewComponent).text);
    }

    [Fact]
    public void PatchNotesShowTheFirstLinesAndTheLocalizedEntries()
    {
        using TestGame game = new TestGame().Start();
        string[] lines = File.ReadAllText(Path.Combine(game.ModPath, "Config", "PatchNotes.xml")).Split('\n');
        // The label shows the first three lines, each ending in a newline, followed by a fixed
        // continuation line; three matches textcountxml in the layout.
        Assert.Equal(string.Concat(lines.Take(3).Select(l => l + "\n")) + "- and more.......", game.Text("mainMenu", "patchnotesxml"));
        Assert.Equal(Localization.Get("patch_1") + "\n" + Localization.Get("patch_2") + "\n", game.Text("mainMenu", "patchnotestxt"));
    }

    [Fact]
    public void ShortPatchNotesShowWholeAndABadCountShowsNothing()
    {
        using TestGame game = new TestGame();
        game.Write("Mods/XAlladexXUI_Stable/Config/PatchNotes.xml", "<notes>\n</notes>");
        game.Start();
        // When the file has fewer lines than the count, every line is shown and no continuation
        // line is added.
        Assert.Equal("<notes>\n</notes>\n", game.Text("mainMenu", "patchnotesxml"));
        game.Dispose();

        using TestGame badCount = new TestGame();
        // A count that does not parse as a number leaves the label empty.
        badCount.Edit(MenuLayout, "textcountxml=\"3\"", "textcountxml=\"three\"");
        badCount.Start();
        Assert.Equal("", badCount.Text("mainMenu", "patchnotesxml"));
    }

    [Fact]
    public void PatchNotesWithWindowsLineEndsAreLocalized()
    {
        using TestGame game = new TestGame();
        // Each line must lose its carriage return, or the keys would not match their localization
        // entries.
        game.Write("Mods/XAlladexXUI_Stable/Config/PatchNotes.xml", "patch_1\r\npatch_2");
        game.Edit(MenuLayout, "localizationtext=\"false\"", "localizationtext=\"true\"");
        game.Edit(MenuLayout, NotesFileAttributes, "");
        game.Start();
        Assert.Equal(Localization.Get("patch_1") + "\n" + Localization.Get("patch_2") + "\n", game.Text("mainMenu", "patchnotesxml"));
    }

    [Fact]
    public void XmlPatchNotesFromTheNamedFileAreColouredAndLocalized()
    {
        using TestGame game = new TestGame().Start();
        // Version headers are wrapped in a colour tag, and their entries follow one per line,
        // localized where a key is found.
        Assert.Equal("[FFF200]2.0.6[-]\n" + Localization.Get("patchnote_206_1") + "\n" + Localization.Get("patchnote_206_2") + "\n"
            + "[FFF200]2.0.5[-]\nOwn menu music from the Music folder\nSkip the news screen\n", game.Text("mainMenu", "galmevonotes"));
    }

    [Fact]
    public void XmlPatchNotesWithoutAFileFindAModsPatchNoteOrShowNothing()
    {
        using TestGame game = new TestGame();
        game.Edit(MenuLayout, NotesFileAttributes, "");
        game.Write("Mods/NotesMod/ModInfo.xml", "<xml><Name value=\"NotesMod\"/></xml>");
        // Without find_localization, the entry's value Plain is shown even though it names patch_1
        // as its localization key.
        game.Write("Mods/NotesMod/Config/PatchNote.xml", "<notes><s value=\"1.0\"><l value=\"Plain\" localization=\"patch_1\"/></s></notes>");
        game.Start();
        Assert.Equal("[FFF200]1.0[-]\nPlain\n", game.Text("mainMenu", "galmevonotes"));
        game.Dispose();

        using TestGame none = new TestGame();
        none.Edit(MenuLayout, NotesFileAttributes, "");
        none.Start();
        // With no named file and no other mod folder holding Config/PatchNote.xml, the label is
        // empty.
        Assert.Equal("", none.Text("mainMenu", "galmevonotes"));
    }

    [Fact]
    public void LinkButtonsOpenTheirAddresses()
    {
        using TestGame game = new TestGame().Start();
        game.Press("mainMenu", "linkprivate");
        game.Press("mainMenu", "btnLinktwo");
        game.Press("mainMenu", "btnLinkthree");
        // The in-game menu reuses the button ids btnLinktwo and btnLinkthree, but they open
        // different addresses there.
        game.Xui.playerUI.windowManager.Open("inGameMenu", true);
        game.Press("inGameMenu", "btnLinktwo");
        game.Press("inGameMenu", "btnLinkthree");
        game.Press("inGameMenu", "btnLinkfour");
        // The press order fixes the expected order, and Substring(9) drops the "OpenURL: " prefix,
        // which is nine characters long.
        Assert.Equal(new[] { "https://chat.example/mods", "https://community.example/invite", "https://donate.example/modmaker",
            "https://chat.example/invite/community", "https://donate.example/modder", "https://chat.example/invite/support" },
            game.Output.Split('\n').Where(l => l.StartsWith("OpenURL: ")).Select(l => l.Substring(9)));
    }

    [Fact]
    public void LinksPanelWithoutALinkOpensAnEmptyAddress()
    {
        using TestGame game = new TestGame();
        game.Edit(MenuLayout, " link=\"https://chat.example/mods\"", "");
        game.Start();
        game.Press("mainMenu", "linkprivate");
        // Removing the link attribute leaves the button opening an empty address rather than
        // failing.
        Assert.Contains("OpenURL: \n", game.Output);
    }

    [Fact]
    public void FramesTurnTheSpritesInOppositeDirections()
    {
        using TestGame game = new TestGame().Start();
        XUiV_Sprite left = (XUiV_Sprite)game.Window("mainMenu").GetChildById("spriteLeft").ViewComponent;
        XUiV_Sprite right = (XUiV_Sprite)game.Window("mainMenu").GetChildById("spriteRight").ViewComponent;
        // One update runs before the angles are read, so the turn measured comes from the second
        // update alone: 2.5 degrees in 0.1 seconds, positive on the left and negative on the
        // right.
        game.Xui.Update(0.1f);
        float leftBefore = left.UiTransform.localEulerAngles.z, rightBefore = right.UiTransform.localEulerAngles.z;
        game.Xui.Update(0.1f);
        float leftTurn = Turn(leftBefore, left.UiTransform.localEulerAngles.z), rightTurn = Turn(rightBefore, right.UiTransform.localEulerAngles.z);
        Assert.Equal(2.5f, leftTurn, 3);
        Assert.Equal(-2.5f, rightTurn, 3);
    }

    [Fact]
    public void BackpackShowsCarryWeightWhileOpen()
    {
        using TestGame game = new TestGame().Start(menu: false);
        EntityPlayerLocal player = new EntityPlayerLocal();
        // The label joins the $buffCarryDisplayPerc value and MaxEncumbrance with a slash, so 45
        // and 120 show as 45/120.
        player.Buffs.SetCustomVar("$buffCarryDisplayPerc", 45f);
        player.Buffs.SetCustomVar("MaxEncumbrance", 120f);
        game.Xui.playerUI.entityPlayer = player;
        game.Xui.playerUI.windowManager.Open("backpack", true);
        Assert.Equal("45/120", game.Text("backpack", "currencyweight"));

        player.Buffs.SetCustomVar("$buffCarryDisplayPerc", 50f);
        // While the backpack is open, a currency refresh updates the label.
        game.Xui.PlayerInventory.RefreshCurrency();
        Assert.Equal("50/120", game.Text("backpack", "currencyweight"));

        game.Xui.playerUI.windowManager.Close("backpack");
        player.Buffs.SetCustomVar("$buffCarryDisplayPerc", 60f);
        // After closing, a refresh leaves the label at the last value it showed.
        game.Xui.PlayerInventory.RefreshCurrency();
        Assert.Equal("50/120", game.Text("backpack", "currencyweight"));
    }
}
