// Stand-in for the engine (UnityEngine and the UI library's TweenScale): not the real engine, only the
// members the mod calls, doing plain work. No rendering, no sound decoding.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }
    public enum StackTraceLogType { None, ScriptOnly, Full }
    public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, LinuxServer, WindowsServer }
    public enum AudioType { UNKNOWN, ACC, AIFF, IT, MOD, MPEG, OGGVORBIS, S3M, WAV, XM, XMA, VAG, AUDIOQUEUE }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("WRN " + message);
        public static void LogError(object message) => Console.WriteLine("ERR " + message);
    }

    public static class Application
    {
        public static string dataPath;
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        // There is no browser here: the address is printed.
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
        // The console here prints no stack traces, so there is nothing to set.
        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) { }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one => new Vector3(1f, 1f, 1f);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && v == this;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Transform
    {
        public Vector3 localEulerAngles;
    }

    public class Object
    {
        public string name;
        private static readonly List<Object> live = new List<Object>();

        protected Object() { lock (live) live.Add(this); }

        public static T[] FindObjectsOfType<T>() where T : Object { lock (live) return live.OfType<T>().ToArray(); }

        // A new scene: what the last one made is gone.
        public static void DestroyAll() { lock (live) live.Clear(); }
    }

    public class MonoBehaviour : Object { }

    public class GameObject : Object { }

    public class AudioClip : Object { }
}

public class TweenScale : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector3 from = UnityEngine.Vector3.one;
    public UnityEngine.Vector3 to = UnityEngine.Vector3.one;
    public UnityEngine.Vector3 value = UnityEngine.Vector3.one;
}
