// The game's part of starting the mod: in the game folder game/, load the mods, build the UI, start the
// menu, open mainMenu; then each argument opens a window, presses a button of the open windows, or is
// esc. After each step one frame runs and every open window's texts are printed.
using System;
using System.Linq;
using System.Reflection;

string gameFolder = Assembly.GetEntryAssembly().GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "GameFolder").Value;
XUi xui = GameStartup.Start(System.IO.Path.GetFullPath(gameFolder));
BackgroundMusicMono music = GameStartup.StartMenu(xui);
Console.WriteLine("Menu music: " + music.musicTrackStates[BackgroundMusicMono.MusicTrack.Menu].Clip.name);
Step("start", () => { });
foreach (string arg in args)
{
    Step(arg, () =>
    {
        GUIWindowManager windows = xui.playerUI.windowManager;
        if (arg == "esc")
        {
            windows.Escape();
        }
        else if (xui.GetWindow(arg) != null)
        {
            windows.Open(arg, true);
        }
        else if (windows.OpenWindows.Select(w => xui.GetWindow(w).GetChildById(arg)).FirstOrDefault(c => c is XUiC_SimpleButton) is XUiC_SimpleButton button)
        {
            button.Press();
        }
        else
        {
            Console.WriteLine("No window or button " + arg);
        }
    });
}

void Step(string name, Action action)
{
    Console.WriteLine("> " + name);
    action();
    xui.Update(0.1f);
    foreach (string window in xui.playerUI.windowManager.OpenWindows)
    {
        Console.WriteLine("[" + window + "]");
        Print(xui.GetWindow(window));
    }
}

void Print(XUiController controller)
{
    if (controller.ViewComponent is XUiV_Label label)
    {
        Console.WriteLine("  " + label.ID + ": " + label.text.Replace("\n", "\n    "));
    }
    else if (controller.ViewComponent is XUiV_Sprite sprite)
    {
        Console.WriteLine("  " + sprite.ID + ": turned " + sprite.UiTransform.localEulerAngles.z);
    }
    controller.Children.ForEach(Print);
}
