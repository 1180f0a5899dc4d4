/*
 * Turns a music file path into a Unity audio clip. GetAudioFormat picks the AudioType from the
 * file's extension, and GetAudioClip loads the file with that type through a UnityWebRequest.
 * GetAudioClip returns the clip, or null when the request fails or throws.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;
namespace GarnoRio
{
	class RX_AudioTypes
    {
        public static AudioType GetAudioFormat(string musicFile)
        {
            // The extension is lowercased first, so "Song.OGG" and "song.ogg" both give OGGVORBIS.
            // A path without an extension gives an empty string and so falls to UNKNOWN.
            string extension = Path.GetExtension(musicFile).ToLowerInvariant();
            switch (extension)
            {
                case ".xm":
                    return AudioType.XM;
                case ".aiff":
                    return AudioType.AIFF;
                case ".vag":
                    return AudioType.VAG;
                case ".xma":
                    return AudioType.XMA;
                case ".wav":
                    return AudioType.WAV;
                case ".s3m":
                    return AudioType.S3M;
                case ".ogg":
                    return AudioType.OGGVORBIS;
                case ".mp3":
                    return AudioType.MPEG;
                case ".mod":
                    return AudioType.MOD;
                case ".it":
                    return AudioType.IT;
                case ".acc":
                    return AudioType.ACC;
                case ".audioqueue":
                    return AudioType.AUDIOQUEUE;
                default:
                    return AudioType.UNKNOWN;
            }
        }
    }
	class RX_CallMenuMusic
	{
		/// <summary>
		/// The method polls isDone every 5 ms with Task.Delay, so the caller's await yields while
		/// the request runs. The result is null after a connection or protocol error or any
		/// exception, and each of these is logged.
		/// </summary>
		public static async Task<AudioClip> GetAudioClip(string file, AudioType audioType)
		{
			AudioClip audioClip = null;
			using(UnityWebRequest webRequest = UnityWebRequestMultimedia.GetAudioClip(file, audioType))
			{
				// The returned operation is not kept, because the loop below reads completion from
				// the request itself.
				webRequest.SendWebRequest();
				try
				{
					while (!webRequest.isDone)
						await Task.Delay(5);
					// Only these two results are treated as failures here. Any other finished
					// result goes to GetContent.
					if (webRequest.result == UnityWebRequest.Result.ConnectionError || webRequest.result == UnityWebRequest.Result.ProtocolError)
						Debug.Log("Failed charger audio clip" + webRequest.error); 
					else
						audioClip = DownloadHandlerAudioClip.GetContent(webRequest);
				}
				catch(Exception exception)
				{
					Debug.Log(exception);
				}
			}
            // The using block has already disposed the request by this point. audioClip is still
            // null unless GetContent ran without throwing.
            return audioClip;
		}
	}
}
