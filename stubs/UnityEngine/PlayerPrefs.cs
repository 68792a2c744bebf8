// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, typed key/values kept in a file under the persistent path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, object> values;
        static string loadedFrom;

        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        // One line a key: type letter, tab, escaped key, tab, escaped value.
        static Dictionary<string, object> Values()
        {
            string file = File;
            if (values != null && loadedFrom == file) return values;
            values = new Dictionary<string, object>();
            loadedFrom = file;
            if (System.IO.File.Exists(file))
                foreach (string line in System.IO.File.ReadAllLines(file))
                {
                    string[] p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                    values[key] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
                        : p[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                }
            return values;
        }

        /// <summary>
        /// Each change is written to the file at once, while Unity keeps changes in memory until
        /// Save is called or the application quits.
        /// </summary>
        static void Set(string key, object value) { lock (gate) { Values()[key] = value; Save(); } }
        static T Get<T>(string key, T defaultValue) { lock (gate) return Values().TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static bool HasKey(string key) { lock (gate) return Values().ContainsKey(key); }
        public static void DeleteKey(string key) { lock (gate) { if (Values().Remove(key)) Save(); } }

        public static void Save()
        {
            lock (gate)
            {
                if (values == null) return;
                System.IO.File.WriteAllLines(loadedFrom, values.Select(kv =>
                    (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
                    Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
            }
        }
    }
}
