// Stand-in for the Unity engine, not Unity itself: PlayerPrefs kept in a text file (a key and its
// value a line, tab between), written at every change so that a save survives a restart.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path = "playerprefs.txt";
        static Dictionary<string, string> prefs;

        // Host setting: the file's path (the example takes it as its argument, tests use their own).
        public static string FilePath
        {
            get => path;
            set
            {
                path = value;
                prefs = null;
            }
        }

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (var line in File.ReadAllLines(path))
                        prefs[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
                return prefs;
            }
        }

        static void Set(string key, string value)
        {
            Prefs[key] = value;
            Write();
        }

        static void Write() => File.WriteAllLines(path, Prefs.Select(p => p.Key + "\t" + p.Value));

        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, value ?? "");

        public static int GetInt(string key) =>
            Prefs.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;

        public static float GetFloat(string key) =>
            Prefs.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f;

        public static string GetString(string key) => Prefs.TryGetValue(key, out var v) ? v : "";
        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static void DeleteAll()
        {
            Prefs.Clear();
            Write();
        }
    }
}
