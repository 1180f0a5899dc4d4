/*
 * Gives each test a throwaway copy of the built mod inside a temporary game folder, starts the
 * game UI there and captures console output for assertions. The constructor copies the files,
 * Start runs GameStartup, and the helpers press buttons, read labels and write or edit files.
 * Dispose removes Harmony patches, restores the console writer and current directory, and deletes
 * the folder. Tests run one at a time because they share the console, the current directory and
 * static game tables.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A game folder of its own holding the built mod, started as the game starts it; console output kept.
public sealed class TestGame : IDisposable
{
    /// <summary>
    /// The built game's location comes from an assembly metadata entry keyed GameFolder; First
    /// throws when that entry is absent, so every TestGame construction would fail.
    /// </summary>
    private static readonly string builtGame = typeof(TestGame).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "GameFolder").Value;
    private readonly string previousDirectory = Directory.GetCurrentDirectory();
    private readonly TextWriter previousOut = Console.Out;
    private readonly StringWriter output = new StringWriter();
    public readonly string Folder = Directory.CreateTempSubdirectory("game").FullName;
    public XUi Xui;
    public BackgroundMusicMono Music;

    public TestGame()
    {
        string source = Path.Combine(builtGame, "Mods", "XAlladexXUI_Stable");
        // What the build laid out, without the player's settings and music from earlier runs of the example.
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(source, f))
            .Where(f => f != "XSettings.xml" && !f.StartsWith("Music" + Path.DirectorySeparatorChar)))
        {
            string target = Path.Combine(ModPath, file);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(Path.Combine(source, file), target);
        }
        // Output is redirected only after the copy, so everything from Start onward, such as
        // OpenURL and log lines, lands in Output.
        Console.SetOut(output);
    }

    public string ModPath => Path.Combine(Folder, "Mods", "XAlladexXUI_Stable");
    public string Output => output.ToString();

    public TestGame Start(bool menu = true)
    {
        Xui = GameStartup.Start(Folder);
        if (menu)
        {
            // Without the menu, Music stays null, so tests that read it must start with the menu.
            Music = GameStartup.StartMenu(Xui);
        }
        return this;
    }

    public XUiController Window(string name) => Xui.GetWindow(name);
    public string Text(string window, string id) => ((XUiV_Label)Window(window).GetChildById(id).ViewComponent).text;
    public void Press(string window, string id) => ((XUiC_SimpleButton)Window(window).GetChildById(id)).Press();
    public bool IsOpen(string window) => Xui.playerUI.windowManager.IsWindowOpen(window);

    public void Write(string relativePath, string text)
    {
        string path = Path.Combine(Folder, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    public void Edit(string relativePath, string oldText, string newText)
    {
        string path = Path.Combine(Folder, relativePath);
        string text = File.ReadAllText(path);
        // Asserting that the old text is present makes an edit fail loudly when the layout no
        // longer contains it, instead of silently changing nothing.
        Assert.Contains(oldText, text);
        File.WriteAllText(path, text.Replace(oldText, newText));
    }

    public void Dispose()
    {
        // Harmony patches applied during startup are removed so that the next game starts from an
        // unpatched runtime.
        new Harmony("tests").UnpatchAll();
        Console.SetOut(previousOut);
        Directory.SetCurrentDirectory(previousDirectory);
        // The existence check lets Dispose run twice, as it does in tests that dispose a game
        // early and then leave its using block.
        if (Directory.Exists(Folder))
        {
            Directory.Delete(Folder, true);
        }
    }
}
