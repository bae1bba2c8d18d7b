// Stand-in for Unity's PlayerPrefs and Application. PlayerPrefs are kept in a plain file, one
// "key<TAB>value" a line, at the path in PLAYERPREFS_FILE (by default PlayerPrefs.txt in the
// user's local application data folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string path
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PlayerPrefs.txt");
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                return values;
            }
        }

        public static string GetString(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : "";
        }

        public static int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, Values.Select(pair => pair.Key + "\t" + pair.Value));
        }

        /// <summary>Drops what was read, so the file is read again (a new run).</summary>
        internal static void Forget() { values = null; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>At the end of the frame the scene is replaced by the registered one.</summary>
        public static void LoadLevel(int index) { Host.RequestLoad(index); }

        public static void LoadLevel(string name) { Host.RequestLoad(Host.IndexOf(name)); }

        public static void LoadLevelAsync(string name) { LoadLevel(name); }

        public static void Quit() { Host.quit = true; }
    }
}
