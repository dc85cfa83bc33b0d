// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in the file "playerprefs.txt" in
// Application.persistentDataPath (one "kind<TAB>key<TAB>value" line per key, escaped), written on
// every change and on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, KeyValuePair<char, string>> sValues;
        static readonly object sLock = new object();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, KeyValuePair<char, string>> Values
        {
            get
            {
                if (sValues != null) return sValues;
                sValues = new Dictionary<string, KeyValuePair<char, string>>();
                string path = FilePath;
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length != 3 || parts[0].Length != 1) continue;
                        sValues[Unescape(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Unescape(parts[2]));
                    }
                }
                return sValues;
            }
        }

        public static void SetInt(string key, int value) { Put(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Put(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Put(key, 's', value ?? string.Empty); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            KeyValuePair<char, string> v;
            lock (sLock) if (!Values.TryGetValue(key, out v) || v.Key != 'i') return defaultValue;
            int r;
            return int.TryParse(v.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : defaultValue;
        }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            KeyValuePair<char, string> v;
            lock (sLock) if (!Values.TryGetValue(key, out v) || v.Key != 'f') return defaultValue;
            float r;
            return float.TryParse(v.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue)
        {
            KeyValuePair<char, string> v;
            lock (sLock) if (!Values.TryGetValue(key, out v) || v.Key != 's') return defaultValue;
            return v.Value;
        }

        public static bool HasKey(string key) { lock (sLock) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (sLock) { if (Values.Remove(key)) Write(); } }
        public static void DeleteAll() { lock (sLock) { Values.Clear(); Write(); } }
        public static void Save() { lock (sLock) Write(); }

        static void Put(string key, char kind, string value)
        {
            lock (sLock)
            {
                Values[key] = new KeyValuePair<char, string>(kind, value);
                // Every Set call writes the whole file at once in this stub, unlike Unity, which
                // writes preferences to disk when the application quits or when Save is called.
                Write();
            }
        }

        static void Write()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, KeyValuePair<char, string>> kv in Values)
                sb.Append(kv.Value.Key).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        // 测试重启时重新从文件读
        internal static void ResetState() { lock (sLock) sValues = null; }
    }
}
