// Stand-in for UnityEngine's runtime services: Time, Input, Debug, Application, PlayerPrefs,
// Screen and Resources. Settings come from the environment the start sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 1f / 30f;
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; } = 1f / 30f;
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        /// <summary>Where the log goes; the start points it at stdout.</summary>
        public static Action<string> Sink = s => Console.WriteLine(s);
        public static void Log(object message) => Sink(message?.ToString() ?? "Null");
        public static void LogError(object message) => Sink("Error: " + message);
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown, Hungarian = 18
    }

    public static class Application
    {
        /// <summary>The data folder: setting DATA_DIR, else ./data.</summary>
        public static string persistentDataPath
        {
            get { var d = Environment.GetEnvironmentVariable("DATA_DIR") ?? Path.Combine(Directory.GetCurrentDirectory(), "data"); Directory.CreateDirectory(d); return d; }
        }
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/');
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        /// <summary>The system language: setting SYSTEM_LANGUAGE (a SystemLanguage name), else English.</summary>
        public static SystemLanguage systemLanguage =>
            Enum.TryParse(Environment.GetEnvironmentVariable("SYSTEM_LANGUAGE"), out SystemLanguage l) ? l : SystemLanguage.English;
        public static int targetFrameRate = 30;
        public static readonly List<string> openedUrls = new List<string>();
        /// <summary>
        /// Nothing is opened: the address is only recorded in openedUrls and logged.
        /// </summary>
        public static void OpenURL(string url) { openedUrls.Add(url); Debug.Log("[OpenURL] " + url); }
        /// <summary>
        /// Only logs, and the program keeps running, whereas Unity's Quit ends a built player.
        /// </summary>
        public static void Quit() => Debug.Log("[Quit]");
        public static void LoadLevel(string name) => Engine.LoadAsync(name, false);
        public static AsyncOperation LoadLevelAdditiveAsync(string name) => Engine.LoadAsync(name, true);
    }

    /// <summary>Kept in PlayerPrefs.txt in the data folder, one "kind key value" line each.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null && loadedFrom == FilePath) return values;
                loadedFrom = FilePath;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var p = line.Split(new[] { ' ' }, 3);
                        if (p.Length < 3) continue;
                        var key = Uri.UnescapeDataString(p[1]);
                        var v = Uri.UnescapeDataString(p[2]);
                        values[key] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                    }
                return values;
            }
        }

        /// <summary>
        /// Every change is written to disk at once; Unity writes only on Save or on quitting.
        /// </summary>
        static void Set(string key, object v) { Values[key] = v; Save(); }
        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(kv =>
                (kv.Value is int ? "i " : "s ") + Uri.EscapeDataString(kv.Key) + " " +
                Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
        }
        public static void SetInt(string key, int v) => Set(key, v);
        public static void SetString(string key, string v) => Set(key, v ?? "");
        public static int GetInt(string key, int d = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : d;
        public static string GetString(string key, string d = "") => Values.TryGetValue(key, out var v) && v is string s ? s : d;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
    }

    public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

    public static class Screen
    {
        /// <summary>
        /// Fixed, writable sizes; Unity's are read-only and come from the device's screen.
        /// </summary>
        public static int width = 720;
        public static int height = 1280;
        public static int sleepTimeout;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
    }

    /// <summary>Input as the start feeds it: one mouse (button 0), touches and keys. A press held
    /// down counts as one touch, as a finger on a phone.</summary>
    public static class Input
    {
        static readonly bool[] down = new bool[3], up = new bool[3];
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();
        static bool held;
        public static Vector3 mousePosition { get; set; }

        internal static void Reset() { Array.Clear(down, 0, 3); Array.Clear(up, 0, 3); keysDown.Clear(); touches.Clear(); held = false; }
        internal static void EndFrame() { Array.Clear(down, 0, 3); Array.Clear(up, 0, 3); keysDown.Clear(); }

        public static void Press(Vector2 screen, int button = 0) { mousePosition = screen; down[button] = held = true; }
        public static void Move(Vector2 screen) => mousePosition = screen;
        public static void Release(int button = 0) { up[button] = true; held = false; }
        public static void PressKey(KeyCode k) => keysDown.Add(k);
        public static void SetTouches(params Touch[] t) { touches.Clear(); touches.AddRange(t); }

        public static bool GetMouseButtonDown(int b) => down[b];
        public static bool GetMouseButtonUp(int b) => up[b];
        public static bool GetKeyDown(KeyCode k) => keysDown.Contains(k);
        public static int touchCount => touches.Count > 0 ? touches.Count : held ? 1 : 0;
        public static Touch GetTouch(int i) => touches[i];
    }

    /// <summary>Placeholder art: Resources/NAME.txt in the build output lists a sheet's sprite names.</summary>
    public static class Resources
    {
        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var file = Path.Combine(Root, path + ".txt");
            if (!File.Exists(file)) return new T[0];
            var names = File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0);
            // Every name becomes a Sprite placeholder cast to T, so asking for any other type
            // fails at the cast; Unity loads assets of type T.
            return names.Select(n => (T)(Object)Sprite.Placeholder(n)).ToArray();
        }

        /// <summary>A sprite named after the file when its placeholder exists; else null, as Unity.</summary>
        public static Object Load(string path, Type t) =>
            File.Exists(Path.Combine(Root, path + ".txt")) ? Sprite.Placeholder(Path.GetFileName(path)) : null;
        /// <summary>
        /// Reports done at once and unloads nothing.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
    }
}
