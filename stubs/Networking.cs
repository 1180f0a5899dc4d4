// Stand-in for the engine's UnityEngine.Networking: a request reads a local file at once. No sound is
// decoded: a clip is named after its file, and a type that can't be decoded (UNKNOWN) gives none.
using System;
using System.IO;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        public Result result = Result.InProgress;
        public string error;
        public bool isDone;
        internal string uri;
        internal AudioType audioType;
        internal AudioClip clip;

        public UnityWebRequest SendWebRequest()
        {
            string path = uri.StartsWith("file://") ? uri.Substring(7) : uri;
            if (!File.Exists(path))
            {
                result = Result.ConnectionError;
                error = "Cannot connect to destination host: " + uri;
            }
            else
            {
                result = Result.Success;
                if (audioType != AudioType.UNKNOWN)
                {
                    clip = new AudioClip { name = Path.GetFileName(path) };
                }
            }
            isDone = true;
            return this;
        }

        public void Dispose() { }
    }

    public static class UnityWebRequestMultimedia
    {
        public static UnityWebRequest GetAudioClip(string uri, AudioType audioType) => new UnityWebRequest { uri = uri, audioType = audioType };
    }

    public static class DownloadHandlerAudioClip
    {
        public static AudioClip GetContent(UnityWebRequest www) => www.clip;
    }
}
