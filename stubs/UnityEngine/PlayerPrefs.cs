// Stand-in for Unity's PlayerPrefs: values kept in a JSON file (FilePath) so saves last from one run to the next.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Keeps int and string prefs in memory and writes them as JSON to FilePath only when Save is
    /// called after a change; unlike Unity, which also writes prefs on application quit, nothing is
    /// written otherwise, and floats are not supported.
    /// </summary>
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static string path = "playerprefs.json";
        static Store store;
        static bool dirty;

        // The file the values live in; setting it drops what is in memory (it is read again lazily from the new file).
        public static string FilePath { get { return path; } set { path = value; store = null; dirty = false; } }

        static Store Data
        {
            get
            {
                if (store == null)
                {
                    store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) ?? new Store() : new Store();
                    dirty = false;
                }
                return store;
            }
        }

        static void Clear(string key) { Data.ints.Remove(key); Data.strings.Remove(key); dirty = true; }

        public static void SetInt(string key, int value) { Clear(key); Data.ints[key] = value; }
        public static void SetString(string key, string value) { Clear(key); Data.strings[key] = value ?? ""; }
        public static int GetInt(string key, int defaultValue = 0) { return Data.ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Data.strings.TryGetValue(key, out string v) ? v : defaultValue; }
        public static bool HasKey(string key) { return Data.ints.ContainsKey(key) || Data.strings.ContainsKey(key); }
        public static void DeleteAll() { store = new Store(); dirty = true; }

        public static void Save()
        {
            if (store == null || !dirty) return;
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(dir);
            File.WriteAllText(path, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
            dirty = false;
        }
    }
}
