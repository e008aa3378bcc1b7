// Stand-in for the Unity 4 engine's value types and services that the game's scripts call: Color, Vector3,
// KeyCode, Time, WaitForSeconds, Random, Input, Application, Resources, PlayerPrefs, AudioSource and AudioClip.
// The sound device is a stand-in too: it reports the clip played and nothing more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black
        {
            get { return new Color(0f, 0f, 0f, 1f); }
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        }
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step set on Host (1/30 of a second unless changed), not the measured length of
        /// the last frame as in Unity.
        /// </summary>
        public static float deltaTime
        {
            get { return Host.deltaTime; }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();

        public static int Range(int min, int max)
        {
            return min >= max ? min : source.Next(min, max);
        }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pendingDown = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> pendingUp = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        internal static void BeginFrame()
        {
            down.Clear();
            up.Clear();
            down.UnionWith(pendingDown);
            up.UnionWith(pendingUp);
            held.UnionWith(pendingDown);
            held.ExceptWith(pendingUp);
            pendingDown.Clear();
            pendingUp.Clear();
        }

        internal static void Clear()
        {
            pendingDown.Clear();
            pendingUp.Clear();
            held.Clear();
            down.Clear();
            up.Clear();
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool anyKey
        {
            get { return held.Count > 0; }
        }

        public static bool anyKeyDown
        {
            get { return down.Count > 0; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            return down.Contains(KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return up.Contains(KeyCode.Mouse0 + button);
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Host.pendingLevel = name;
        }

        public static bool isLoadingLevel
        {
            get { return Host.pendingLevel != null; }
        }

        /// <summary>
        /// Only raises Host.QuitRequested and closes nothing; Unity's player would exit.
        /// </summary>
        public static void Quit()
        {
            Host.QuitRequested = true;
        }

        // There is no browser here: the address is printed.
        public static void OpenURL(string url)
        {
            Host.Report("browser: " + url);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// A path with no registered loader throws KeyNotFoundException here, where Unity's
        /// Resources.Load returns null.
        /// </summary>
        public static Object Load(string path)
        {
            return Host.LoadResource(path);
        }
    }

    // Kept as a JSON file at Path, so that the progress survives a restart.
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static string path = "playerprefs.json";
        static Store store;

        public static string Path
        {
            get { return path; }
            set { path = value; store = null; }
        }

        internal static void Reload()
        {
            store = null;
        }

        static Store Current
        {
            get
            {
                if (store == null)
                    store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                return store;
            }
        }

        static void Save()
        {
            File.WriteAllText(path, JsonSerializer.Serialize(Current));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Current.Ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        /// <summary>
        /// Each set writes the whole store to the file at once; Unity keeps changes in memory and
        /// writes them on PlayerPrefs.Save or when the application quits.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Current.Ints[key] = value;
            Save();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Current.Strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Current.Strings[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            store = new Store();
            Save();
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public void Play()
        {
            Host.Report("sound: " + clip.name + (loop ? " (loop)" : ""));
        }

        public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f)
        {
            Host.Report("sound: " + oneShot.name);
        }
    }
}
