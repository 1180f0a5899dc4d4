/*
 * Loads an audio clip from a file path or URL through UnityWebRequest, awaiting completion by
 * polling. It holds the audio type and default file name used for menu music. LoadClip always
 * requests OGG Vorbis through MenuMusic.audioFormatOgg, whatever the file extension.
 */
using System.Threading.Tasks;
using HarmonyLib;
using GarnoRio.Source.RX_Path;
using UnityEngine;
using UnityEngine.Networking;

namespace GarnoRio
{
    internal class OtherMenuMusic
    {
        /// <summary>
        /// Returns null after a connection or protocol error, or after any exception; such failures
        /// are logged, not thrown. The clip is read inside the using block, so the request is
        /// disposed only after GetContent has run.
        /// </summary>
        public static async Task<AudioClip> LoadClip(string Path)
        {
            AudioClip _Clip = null;
            using (UnityWebRequest _WebRequest = UnityWebRequestMultimedia.GetAudioClip(Path, MenuMusic.audioFormatOgg))
            {
                _WebRequest.SendWebRequest();
                try
                {
                    while (!_WebRequest.isDone) await Task.Delay(5);
                    if (_WebRequest.result == UnityWebRequest.Result.ConnectionError || _WebRequest.result == UnityWebRequest.Result.ProtocolError) Debug.Log("Failed charger audio clip" + _WebRequest.error);
                    else _Clip = DownloadHandlerAudioClip.GetContent(_WebRequest);
                }
                catch (System.Exception ex)
                {
                    Debug.Log(ex);
                }
            }
            return _Clip;
        }
    }

    public class MenuMusic
    {
        public static string audioClipFile = "BackgroundMusic.ogg";
        public static AudioType audioFormatOgg = AudioType.OGGVORBIS;
        /// <summary>
        /// BackgroundFileMusic and FormatPlayMusic return their argument unchanged.
        /// </summary>
        public static string BackgroundFileMusic(string music)
        {
            return music;
        }
        public static string FormatPlayMusic(string play)
        {
            return play;
        }
    }
}
