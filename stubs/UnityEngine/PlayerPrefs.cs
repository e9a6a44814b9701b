// Stand-in for UnityEngine.PlayerPrefs: a key/value store kept in memory and in the file named by PLAYERPREFS_FILE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        static Dictionary<string, string[]> values = new Dictionary<string, string[]>();
        static string loadedFile;

        static void Load()
        {
            string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            if (string.IsNullOrEmpty(file)) file = null;
            if (file == loadedFile) return;
            loadedFile = file;
            values = new Dictionary<string, string[]>();
            if (file != null && File.Exists(file))
            {
                values = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file)) ?? values;
            }
        }

        /// <summary>
        /// Every set, and every delete that removes a key, writes the whole store to the file at
        /// once, while Unity keeps changes in memory until Save or quit; with PLAYERPREFS_FILE
        /// unset nothing is written, so values last only while the process runs.
        /// </summary>
        static void Set(string key, string type, string value)
        {
            Load();
            values[key] = new string[] { type, value };
            Save();
        }

        static string Get(string key, string type)
        {
            Load();
            string[] v;
            return values.TryGetValue(key, out v) && v.Length == 2 && v[0] == type ? v[1] : null;
        }

        public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, "string", value ?? ""); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            string v = Get(key, "int");
            return v != null ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }

        public static float GetFloat(string key, float defaultValue)
        {
            string v = Get(key, "float");
            return v != null ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue) { return Get(key, "string") ?? defaultValue; }

        public static bool HasKey(string key)
        {
            Load();
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Load();
            if (values.Remove(key)) Save();
        }

        public static void DeleteAll()
        {
            Load();
            values.Clear();
            Save();
        }

        public static void Save()
        {
            Load();
            if (loadedFile != null) File.WriteAllText(loadedFile, JsonSerializer.Serialize(values));
        }
    }
}
