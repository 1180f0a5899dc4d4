/*
 * Mod entry point. The game calls InitMod, which turns off stack traces for log and warning
 * messages, applies every Harmony patch in this assembly, and then loads the XML settings.
 * SkipNews is then copied into the main menu's news flag. A separate postfix on
 * BackgroundMusicMono.Start reloads the settings and, when menu music is enabled, replaces the
 * Menu track with a random file from the music folder.
 */
using HarmonyLib;
using GarnoRio.Source.RX_Path;
using System.Reflection;
using UnityEngine;

namespace GarnoRio
{
    public class GarnoRioLoader : IModApi
    {
        public void InitMod(Mod _modInstance)
        {
            Debug.Log("[GarnoRio] Loading Patch: " + GetType().ToString());
            Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
            Application.SetStackTraceLogType(LogType.Warning, StackTraceLogType.None);
            // The Harmony id is the full type name. PatchAll also registers the nested patch
            // classes declared in the other files of this assembly.
            Harmony harmony = new Harmony(GetType().ToString());
            harmony.PatchAll(Assembly.GetExecutingAssembly());
            StartMod();
        }
        void StartMod()
        {
            RX_Settings.StartModInstance();
            XUiC_MainMenu.shownNewsScreenOnce = RX_Settings.SkipNews;
        }

        [HarmonyPatch(typeof(BackgroundMusicMono), "Start")]
        public class BackgroundMusicMono_Start
        {
            /// <summary>
            /// This postfix is async void, so Harmony does not wait for the load, and errors are
            /// kept to warnings inside. Random.Range with ints excludes the upper bound: with three
            /// files, the index is 0, 1 or 2.
            /// </summary>
            static async void Postfix(BackgroundMusicMono __instance)
            {
                RX_Settings.StartModInstance();
                if (RX_Settings.MenuMusic)
                {
                    if (RX_FindDirectories.GetMusicFolder("/Music") != null)
                    {
                        string[] musics = SdDirectory.GetFiles(RX_FindDirectories.GetMusicFolder("/Music"));
                        if (musics.Length > 0)
                        {
                            try
                            {
                                string music = musics[Random.Range(0, musics.Length)];
                                AudioClip audioFile = await RX_CallMenuMusic.GetAudioClip(music, RX_AudioTypes.GetAudioFormat(music));
                                if (audioFile == null)
                                {
                                    Debug.LogWarning("Failed to load audio clip, null");
                                    return;
                                }
                                // A null clip returns before this point, which leaves the game's
                                // own Menu track in place. Only a successfully loaded clip
                                // replaces it.
                                __instance.musicTrackStates.Remove(BackgroundMusicMono.MusicTrack.Menu);
                                __instance.AddMusicTrack(BackgroundMusicMono.MusicTrack.Menu, audioFile);
                            }
                            catch
                            {
                                Debug.LogWarning("Failed to load audio clip, null");
                            }
                        }
                    }
                }
            }
        }
    }
}
