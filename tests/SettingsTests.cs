/*
 * Checks the switches kept in the mod's XSettings.xml. Pressing a switch flips its value both in
 * the file and in its on and off labels. ChangeMusic swaps the menu track for a file from the
 * Music folder, and an unreadable file is treated as all off and then rewritten. Setting reads a
 * value straight from disk after each press.
 */
using System.IO;
using System.Xml.Linq;
using Xunit;

public class SettingsTests
{
    private static string Setting(TestGame game, string key) => XDocument.Load(Path.Combine(game.ModPath, "XSettings.xml")).Root.Element(key).Attribute("value").Value;

    [Theory]
    [InlineData("skipnews", "SkipNews")]
    [InlineData("changemusic", "ChangeMusic")]
    public void SwitchFlipsWritesAndShowsTheSetting(string button, string key)
    {
        using TestGame game = new TestGame().Start();
        game.Press("mainMenu", button);
        Assert.Equal("true", Setting(game, key));
        // The labels show True or False with a capital letter, while the file stores lower-case
        // true or false.
        Assert.Equal("True", game.Text("mainMenu", button + "on"));
        Assert.Equal("False", game.Text("mainMenu", button + "off"));

        game.Press("mainMenu", button);
        Assert.Equal("false", Setting(game, key));
        Assert.Equal("False", game.Text("mainMenu", button + "on"));
        Assert.Equal("True", game.Text("mainMenu", button + "off"));
    }

    /// <summary>
    /// Menu music is replaced only when the switch is on and the Music folder holds an .ogg or .wav
    /// file; a lone .txt file leaves the default GameMenuTheme.
    /// </summary>
    [Theory]
    [InlineData("true", new[] { "a.ogg", "b.wav" }, true)]
    [InlineData("false", new[] { "a.ogg", "b.wav" }, false)]
    [InlineData("true", new[] { "c.txt" }, false)]
    public void MenuMusicComesFromTheMusicFolderWhenOn(string changeMusic, string[] files, bool replaced)
    {
        using TestGame game = new TestGame();
        game.Write("Mods/XAlladexXUI_Stable/XSettings.xml", $"<Config><SkipNews value=\"false\"/><ChangeMusic value=\"{changeMusic}\"/></Config>");
        foreach (string file in files)
        {
            game.Write("Mods/XAlladexXUI_Stable/Music/" + file, "sound");
        }
        game.Start();
        string track = game.Music.musicTrackStates[BackgroundMusicMono.MusicTrack.Menu].Clip.name;
        if (replaced)
        {
            // Either audio file may be picked, so only membership in the list is checked.
            Assert.Contains(track, files);
        }
        else
        {
            Assert.Equal("GameMenuTheme", track);
        }
    }

    [Fact]
    public void BrokenSettingsFileReadsAsOffAndIsWrittenAfresh()
    {
        using TestGame game = new TestGame();
        game.Write("Mods/XAlladexXUI_Stable/XSettings.xml", "not xml");
        game.Write("Mods/XAlladexXUI_Stable/Music/a.ogg", "sound");
        game.Start();
        Assert.Contains("News screen shown", game.Output);
        Assert.Equal("GameMenuTheme", game.Music.musicTrackStates[BackgroundMusicMono.MusicTrack.Menu].Clip.name);

        // The first press after a broken file writes a fresh file holding both keys, with SkipNews
        // now on and ChangeMusic off.
        game.Press("mainMenu", "skipnews");
        Assert.Equal("true", Setting(game, "SkipNews"));
        Assert.Equal("false", Setting(game, "ChangeMusic"));
    }
}
