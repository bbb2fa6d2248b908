// Stand-in for Unity's services: Time, Input, KeyCode, PlayerPrefs, Application, Screen, SleepTimeout,
// QualitySettings, Debug, Resources, TextAsset, WWW and SerializeField.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    // Simulated time: Engine.Frame advances it.
    public static class Time
    {
        internal static double now, realNow;
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        internal static int frameCount;

        internal static void Advance(float seconds)
        {
            frameCount++;
            deltaTime = seconds * timeScale;
            now += deltaTime;
            realNow += seconds;
        }

        internal static void Reset()
        {
            now = realNow = 0;
            frameCount = 0;
            deltaTime = 0;
            timeScale = 1;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323,
    }

    // What the start pressed or touched is reported during the next frame only.
    public static class Input
    {
        static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
        static bool nextTap, tap;
        static Vector3 nextPosition;

        /// <summary>
        /// Unlike Unity, where it follows the pointer every frame, it changes only when BeginFrame
        /// takes a tap.
        /// </summary>
        public static Vector3 mousePosition { get; private set; } // where the last touch was
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Only button 0 can report a press, and only through Tap; Unity also reports buttons 1 and
        /// 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && tap;

        public static void PressKey(KeyCode key) => nextKeys.Add(key);
        public static void Tap(Vector3 position) { nextTap = true; nextPosition = position; }

        internal static void BeginFrame()
        {
            (keys, nextKeys) = (nextKeys, keys);
            tap = nextTap;
            nextTap = false;
            if (tap) mousePosition = nextPosition;
        }

        internal static void EndFrame() { keys.Clear(); tap = false; }
        internal static void Clear() { EndFrame(); nextKeys.Clear(); nextTap = false; mousePosition = Vector3.zero; }
    }

    // Kept in one file, $PLAYERPREFS_FILE or else playerprefs.txt in the working folder, one `key<TAB>type<TAB>value`
    // line per key (backslash, tab and line breaks escaped). Read when first used; written by Save, at the end of
    // each frame and when the program ends, if anything changed.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string file;
        static bool dirty;

        static PlayerPrefs() => AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush();

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                if (string.IsNullOrEmpty(file)) file = "playerprefs.txt";
                values = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string v = Unescape(p[2]);
                        values[Unescape(p[0])] = p[1] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
                            : p[1] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                    }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static void Save() => Flush();

        static void Set(string key, object value)
        {
            if (Values.TryGetValue(key, out object old) && old.Equals(value)) return;
            values[key] = value;
            dirty = true;
        }

        internal static void Flush()
        {
            if (!dirty || values == null) return;
            var text = new StringBuilder();
            foreach (var pair in values)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string v = pair.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                text.Append(Escape(pair.Key)).Append('\t').Append(type).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
            dirty = false;
        }

        // After Engine.Reset the file is read again when next used.
        internal static void Forget() { Flush(); values = null; }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length) { c = s[++i]; c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c; }
                b.Append(c);
            }
            return b.ToString();
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        /// <summary>
        /// Only prints the address to the console, where Unity hands it to the system's browser or
        /// handler.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        public static void Quit() => Engine.QuitRequested = true; // the start ends after this frame
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1, SystemSetting = -2;
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) => this.text = text;
    }

    public static class Resources
    {
        // NAME.csv in the Resources folder beside the running program; null when there is none.
        public static Object Load(string path)
        {
            // Only NAME.csv is looked for, and only as a TextAsset; Unity's Resources.Load finds
            // any asset kind, including text assets with other extensions.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".csv");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file, Encoding.UTF8)) { name = Path.GetFileName(path) } : null;
        }
        public static T Load<T>(string path) where T : Object => Load(path) as T;
    }

    // A GET made when it is built, through the proxy in $http_proxy (read at each request), at most 10 s.
    // A failed request is done, with empty text and its error.
    public class WWW
    {
        volatile bool done;
        string body = "", failure;

        public WWW(string url)
        {
            Task.Run(async () =>
            {
                try
                {
                    string proxy = Environment.GetEnvironmentVariable("http_proxy");
                    var handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
                    if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
                    using var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
                    using HttpResponseMessage response = await client.GetAsync(url);
                    string text = await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode) body = text;
                    else failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                catch (Exception e) { failure = e.Message; }
                done = true;
            });
        }

        public bool isDone => done;
        public string text => done ? body : "";
        public string error => done ? failure : null;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
