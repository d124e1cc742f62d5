// Stand-in for Unity's static services (UnityEngine): Time, Random, Input, Application, PlayerPrefs, Debug,
// Screen, Handheld and their enums. PlayerPrefs are kept in a file under Application.persistentDataPath,
// which the SKATELANDER_DATA environment variable points elsewhere.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's static services. Time advances only when Engine calls Advance. Input reads
    /// the touches and keys that Engine holds. PlayerPrefs keeps typed strings in a JSON file.
    /// </summary>
    public static class Time
    {
        static double now;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time { get { return (float)now; } }
        internal static double timeAsDouble { get { return now; } }
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            now += deltaTime;
        }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        static int seedValue;
        public static int seed { get { return seedValue; } set { seedValue = value; rng = new System.Random(value); } }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// <summary>
        /// NextDouble is below 1, so max itself is never returned. Unity's float Range includes
        /// max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
        public Touch(Vector2 deltaPosition, TouchPhase phase) { this.deltaPosition = deltaPosition; this.phase = phase; }
        public Vector2 deltaPosition { get; }
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        public static bool simulateMouseWithTouches { get; set; }
        public static Touch[] touches { get { return Engine.Touches.ToArray(); } }
        public static bool GetKeyDown(KeyCode key) { return Engine.KeysDown.Contains(key); }
    }

    public enum SystemLanguage
    {
        Chinese, Dutch, English, French, German, Indonesian, Italian, Japanese, Korean, Polish, Portuguese,
        Russian, Spanish, Swedish, Turkish, Unknown
    }

    public static class Application
    {
        static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            {"zh", SystemLanguage.Chinese}, {"nl", SystemLanguage.Dutch}, {"en", SystemLanguage.English},
            {"fr", SystemLanguage.French}, {"de", SystemLanguage.German}, {"id", SystemLanguage.Indonesian},
            {"it", SystemLanguage.Italian}, {"ja", SystemLanguage.Japanese}, {"ko", SystemLanguage.Korean},
            {"pl", SystemLanguage.Polish}, {"pt", SystemLanguage.Portuguese}, {"ru", SystemLanguage.Russian},
            {"es", SystemLanguage.Spanish}, {"sv", SystemLanguage.Swedish}, {"tr", SystemLanguage.Turkish},
        };

        /// <summary>The machine's language setting (LANG, such as fr_FR.UTF-8).</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                string code = lang.Length >= 2 ? lang.Substring(0, 2).ToLowerInvariant() : "";
                return languages.TryGetValue(code, out SystemLanguage l) ? l : lang.Length == 0 || lang == "C" || lang.StartsWith("C.") ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }

        /// <summary>Where the game keeps its files: SKATELANDER_DATA, else the user's Unity data folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SKATELANDER_DATA");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "Peltavia", "Skatelander");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(string name) { Engine.LoadLevel(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.LoadLevel(name); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string file;

        static Dictionary<string, string> Prefs
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (prefs == null || path != file)
                {
                    file = path;
                    prefs = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                }
                return prefs;
            }
        }

        static string Get(string key, string type) { return Prefs.TryGetValue(key, out string v) && v.StartsWith(type) ? v.Substring(2) : null; }
        /// <summary>
        /// Every set writes the whole file at once. Unity keeps changes in memory until Save is
        /// called or the application quits.
        /// </summary>
        static void Set(string key, string type, string value) { Prefs[key] = type + value; Save(); }

        public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, "i:"); return v == null ? defaultValue : int.Parse(v); }
        public static float GetFloat(string key, float defaultValue = 0f) { string v = Get(key, "f:"); return v == null ? defaultValue : float.Parse(v); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, "s:") ?? defaultValue; }
        public static void SetInt(string key, int value) { Set(key, "i:", value.ToString()); }
        public static void SetFloat(string key, float value) { Set(key, "f:", value.ToString("R")); }
        public static void SetString(string key, string value) { Set(key, "s:", value); }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void Save() { File.WriteAllText(file, JsonSerializer.Serialize(Prefs)); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 800 by 480, whereas Unity reports the real screen or window size.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
    }

    public static class Handheld
    {
        /// <summary>
        /// This only logs a line, whereas Unity makes the device vibrate.
        /// </summary>
        public static void Vibrate() { Debug.Log("(the phone vibrates)"); }
    }
}
