// Stand-in for the Unity engine's platform classes. Nothing is sent or stored: URLs, quitting and
// logs are written to the console, and PlayerPrefs live in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string s ? s : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Application
    {
        /// <summary>
        /// Only Quit raises this event in this stub. Unity also raises it when the player is closed
        /// in other ways.
        /// </summary>
        public static event System.Action quitting;

        public static void OpenURL(string url) => System.Console.WriteLine("OpenURL: " + url);

        public static void Quit()
        {
            System.Console.WriteLine("Application quits");
            quitting?.Invoke();
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static int GetQualityLevel() => level;

        public static void SetQualityLevel(int index) => level = index;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
