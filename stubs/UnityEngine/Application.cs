// Stand-in for the Unity engine (4.x API): scene loading, stored preferences, time and screen size.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel => Engine.sceneIndex;
        public static string loadedLevelName => Engine.sceneName;

        /// <summary>Takes effect at the end of the current frame.</summary>
        public static void LoadLevel(int index) => Engine.pendingLoad = index;

        public static void LoadLevel(string name)
        {
            int index = Engine.SceneIndex(name);
            if (index < 0)
                Engine.Log($"scene '{name}' couldn't be loaded: it is not in the build");
            else
                LoadLevel(index);
        }

        /// <summary>No browser here: the address is printed.</summary>
        public static void OpenURL(string url) => Engine.Log("open URL " + url);

        public static void Quit()
        {
            Engine.Log("quit");
            Engine.quit = true;
        }
    }

    /// <summary>Held in memory, and in a plain text file when the host names one.</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(System.StringComparer.Ordinal);
        internal static string path;

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static float GetFloat(string key) => GetFloat(key, 0);

        public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out var value) && value is float f ? f : defaultValue;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string s ? s : "";

        public static void SetString(string key, string value) => values[key] = value;

        /// <summary>Writes one line a key: key, type and value, separated by tabs.</summary>
        public static void Save()
        {
            if (path != null)
                File.WriteAllLines(path, values.Select(p => $"{p.Key}\t{p.Value.GetType().Name}\t{Text(p.Value)}"));
        }

        internal static string Text(object value) => System.Convert.ToString(value, CultureInfo.InvariantCulture);

        internal static void Load(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(file))
                return;
            foreach (var parts in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                values[parts[0]] = parts[1] == "Int32" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                    : parts[1] == "Single" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
        }
    }

    public static class Time
    {
        /// <summary>Every frame is 1/60 s.</summary>
        public static float deltaTime => 1f / 60;
    }

    public static class Screen
    {
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 540;
    }
}
