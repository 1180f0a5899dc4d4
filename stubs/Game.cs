// Stand-in for the game: not the real game. It loads mods from the game folder's Mods, reads their
// localization, keeps preferences and plays the menu music, as far as the mod needs it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using UnityEngine;

public interface IModApi
{
    void InitMod(Mod _modInstance);
}

public class Mod
{
    public string Name;
    public string FolderName;
    public string Author;
    public string Description;
    public string Path;
    internal readonly List<Assembly> assemblies = new List<Assembly>();
}

public static class ModManager
{
    public static string ModsBasePathLegacy;
    private static readonly List<Mod> loadedMods = new List<Mod>();

    public static List<Mod> GetLoadedMods() => new List<Mod>(loadedMods);

    public static Mod GetModForAssembly(Assembly _assembly) => loadedMods.FirstOrDefault(mod => mod.assemblies.Contains(_assembly));

    // "@modfolder(Name):rest" is the file rest inside the loaded mod Name; anything else gives null.
    public static string PatchModPathString(string _pathString)
    {
        Match match = Regex.Match(_pathString ?? "", @"^@modfolder\((.+?)\):(.*)$");
        Mod mod = match.Success ? loadedMods.FirstOrDefault(m => m.Name == match.Groups[1].Value) : null;
        return mod == null ? null : System.IO.Path.Combine(mod.Path, match.Groups[2].Value);
    }

    // Loads every Mods/* folder with a ModInfo.xml, each DLL in it in a context of its own, and starts
    // each IModApi class.
    public static void LoadMods()
    {
        loadedMods.Clear();
        ModsBasePathLegacy = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "Mods");
        if (!Directory.Exists(ModsBasePathLegacy))
        {
            return;
        }
        foreach (string folder in Directory.GetDirectories(ModsBasePathLegacy).OrderBy(f => f, StringComparer.Ordinal))
        {
            string modInfo = System.IO.Path.Combine(folder, "ModInfo.xml");
            if (!File.Exists(modInfo))
            {
                continue;
            }
            XElement root = XDocument.Load(modInfo).Root;
            Mod mod = new Mod
            {
                Name = root.Element("Name")?.GetAttribute("value"),
                FolderName = System.IO.Path.GetFileName(folder),
                Author = root.Element("Author")?.GetAttribute("value"),
                Description = root.Element("Description")?.GetAttribute("value"),
                Path = System.IO.Path.GetFullPath(folder),
            };
            loadedMods.Add(mod);
            AssemblyLoadContext context = new AssemblyLoadContext(mod.Name);
            foreach (string dll in Directory.GetFiles(folder, "*.dll"))
            {
                mod.assemblies.Add(context.LoadFromAssemblyPath(System.IO.Path.GetFullPath(dll)));
            }
            foreach (Type type in mod.assemblies.SelectMany(a => a.GetTypes()).Where(t => typeof(IModApi).IsAssignableFrom(t) && !t.IsAbstract))
            {
                ((IModApi)Activator.CreateInstance(type)).InitMod(mod);
            }
        }
    }

    internal static Type FindType(string name)
    {
        string[] parts = name.Split(',');
        string typeName = parts[0].Trim();
        if (parts.Length > 1)
        {
            Assembly assembly = loadedMods.SelectMany(m => m.assemblies).FirstOrDefault(a => a.GetName().Name == parts[1].Trim());
            if (assembly != null)
            {
                return assembly.GetType(typeName);
            }
        }
        return typeof(XUi).Assembly.GetType(typeName);
    }
}

public static class Localization
{
    private static readonly Dictionary<string, string> english = new Dictionary<string, string>();

    /// <summary>
    /// In this stub _caseInsensitive is ignored, so keys always match case-sensitively, unlike the
    /// game's Localization, which matches keys regardless of case when the flag is set.
    /// </summary>
    public static string Get(string _key, bool _caseInsensitive = false) => _key != null && english.TryGetValue(_key, out string text) ? text : _key ?? "";

    public static bool Exists(string _key) => _key != null && english.ContainsKey(_key);

    public static void Set(string _key, string _english) => english[_key] = _english;

    // Reads each loaded mod's Config/Localization.txt: a CSV whose header names the english column.
    public static void LoadMods()
    {
        // Only the loaded mods' Localization.txt files are read in this stub, unlike the game,
        // which also loads its own localization, so here Get returns a key that no mod defines
        // unchanged.
        english.Clear();
        foreach (Mod mod in ModManager.GetLoadedMods())
        {
            string file = System.IO.Path.Combine(mod.Path, "Config", "Localization.txt");
            if (!File.Exists(file))
            {
                continue;
            }
            string[] lines = File.ReadAllLines(file);
            if (lines.Length == 0)
            {
                continue;
            }
            int column = Array.FindIndex(ParseCsvLine(lines[0]).ToArray(), h => h.Trim().Equals("english", StringComparison.OrdinalIgnoreCase));
            foreach (string line in lines.Skip(1))
            {
                List<string> fields = ParseCsvLine(line);
                if (column > 0 && fields.Count > column && fields[0].Length > 0)
                {
                    english[fields[0]] = fields[column];
                }
            }
        }
    }

    private static List<string> ParseCsvLine(string line)
    {
        List<string> fields = new List<string>();
        StringBuilder field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
            {
                field.Append('"');
                i++;
            }
            else if (c == '"')
            {
                quoted = !quoted;
            }
            else if (c == ',' && !quoted)
            {
                fields.Add(field.ToString());
                field.Clear();
            }
            else
            {
                field.Append(c);
            }
        }
        fields.Add(field.ToString());
        return fields;
    }
}

public enum EnumGamePrefs { OptionsUiTransparency, PlayerName }

public static class GamePrefs
{
    private static readonly Dictionary<EnumGamePrefs, object> values = new Dictionary<EnumGamePrefs, object>
    {
        { EnumGamePrefs.OptionsUiTransparency, 1f },
        { EnumGamePrefs.PlayerName, "Player" },
    };

    public static float GetFloat(EnumGamePrefs _eProperty) => (float)values[_eProperty];
    public static string GetString(EnumGamePrefs _eProperty) => (string)values[_eProperty];
    public static void Set(EnumGamePrefs _eProperty, object _value) => values[_eProperty] = _value;
}

public static class SdFile
{
    public static bool Exists(string path) => File.Exists(path);
}

public static class SdDirectory
{
    public static bool Exists(string path) => Directory.Exists(path);
    public static string[] GetFiles(string path) => Directory.GetFiles(path);
}

public static class StringParsers
{
    public static bool ParseBool(string _input) => bool.Parse(_input.Trim());
}

public static class XmlExtensions
{
    public static string GetAttribute(this XElement _element, string _name) => _element.Attribute(_name)?.Value ?? "";
}

public class BackgroundMusicMono : MonoBehaviour
{
    public enum MusicTrack { Menu, Day, Night }

    public class MusicTrackState
    {
        public AudioClip Clip;
    }

    public Dictionary<MusicTrack, MusicTrackState> musicTrackStates = new Dictionary<MusicTrack, MusicTrackState>();

    public void AddMusicTrack(MusicTrack _track, AudioClip _clip) => musicTrackStates[_track] = new MusicTrackState { Clip = _clip };

    // The game's own menu track, until a mod replaces it.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start() => AddMusicTrack(MusicTrack.Menu, new AudioClip { name = "GameMenuTheme" });
}

// The game's start, as far as the mod needs it: game folder, mods, localization, UI, menu.
public static class GameStartup
{
    public static XUi Start(string _gameFolder)
    {
        Directory.SetCurrentDirectory(_gameFolder);
        Application.dataPath = Directory.CreateDirectory(Path.Combine(_gameFolder, "Game_Data")).FullName;
        UnityEngine.Object.DestroyAll();
        XUiC_MainMenu.ID = "";
        XUiC_MainMenu.shownNewsScreenOnce = false;
        ModManager.LoadMods();
        Localization.LoadMods();
        XUi xui = new XUi();
        xui.Init(0);
        return xui;
    }

    public static BackgroundMusicMono StartMenu(XUi _xui)
    {
        BackgroundMusicMono music = new BackgroundMusicMono();
        music.Start();
        _xui.playerUI.windowManager.Open("mainMenu", true);
        return music;
    }
}
