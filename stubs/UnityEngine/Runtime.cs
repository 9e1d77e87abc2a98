// Stand-in for the Unity engine's static services and value types; what the host may set is a plain field.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

    public enum SystemLanguage { English, Japanese, Korean, Chinese }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string loadedLevelName;
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // Scenes are not written: a level is its name.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("Loaded level " + name);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime = 1 / 60f;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int height = 320;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            // Differs from Unity when min exceeds max: Clamp(5, 10, 0) gives 0 here, as Max gives
            // 10 and Min then 0, but 10 in Unity, which tests value < min first.
            return Math.Min(Math.Max(value, min), max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    // Draws nothing: keeps the labels of the last frame for the host to read.
    public static class GUI
    {
        public static List<string> labels = new List<string>();

        public static void Label(Rect position, string text)
        {
            labels.Add(text);
        }
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    // The game service: the player is signed in and every report succeeds; what was reported is kept for the host to read.
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        public static Dictionary<string, long> scores = new Dictionary<string, long>();
        public static Dictionary<string, double> progress = new Dictionary<string, double>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            callback(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Social.progress[achievementID] = progress;
            callback(true);
        }

        internal static void Reset()
        {
            localUser.authenticated = false;
            scores.Clear();
            progress.Clear();
        }
    }

    public class LocalUser
    {
        public bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        /// <summary>
        /// A writable static field, so assigning to Color.white.r changes it for all later readers;
        /// Unity's Color.white is a property giving a new value each time.
        /// </summary>
        public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
    }
}
