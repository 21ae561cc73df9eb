// Stand-in for the Unity engine's services: Application, AsyncOperation, Time, Input, Screen,
// Debug, PlayerPrefs (kept in a small text file whose path the host gives), Resources,
// RenderSettings and HeaderAttribute. Only the members the game's scripts call, plus what the host
// needs to drive them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string productName = "", identifier = "";

        public static void LoadLevel(string name) => SceneManagement.SceneManager.pending = name;

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation load = new AsyncOperation { scene = name };
            Engine.loads.Add(load);
            return load;
        }

        public static void Quit() => Engine.quit = true;

        public static void OpenURL(string url) => Console.WriteLine("opens " + url);
    }

    public class AsyncOperation
    {
        internal string scene;
        public bool allowSceneActivation = true;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static KeyCode? pressed;

        // The host presses a key for the next frame.
        public static void Press(KeyCode key) => pressed = key;

        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class Debug
    {
        // The player log.
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
        static string path;

        // A key that is missing, or stored as the other type, reads 0.
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static IEnumerable<KeyValuePair<string, object>> All => values;

        // Reads the file the host names; each line is KEY TYPE VALUE, tab-separated.
        public static void Open(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(file))
                return;
            foreach (string[] p in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                values[p[0]] = p[1] == "int" ? (object)int.Parse(p[2], CultureInfo.InvariantCulture) : float.Parse(p[2], CultureInfo.InvariantCulture);
        }

        public static void Save()
        {
            if (path != null)
                File.WriteAllLines(path, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static void Add(string name, Object asset) => assets[name] = asset;

        public static Object Load(string name) => assets.TryGetValue(name, out Object asset) ? asset : null;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
