// Stands in for the Unity engine's PlayerPrefs: kept in playerprefs.txt in the current folder, one "key<TAB>value" a line.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FileName))
                {
                    foreach (var line in File.ReadAllLines(FileName))
                    {
                        var parts = line.Split('\t', 2);
                        if (parts.Length == 2) values[parts[0]] = parts[1];
                    }
                }
                return values;
            }
        }

        internal static void Forget() => values = null;

        public static int GetInt(string key, int defaultValue) =>
            Values.TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value.ToString();

        public static string GetString(string key, string defaultValue) =>
            Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetString(string key, string value) => Values[key] = value;

        /// <summary>
        /// The only place values reach the file; Unity also saves them when the application quits,
        /// which this stub does not.
        /// </summary>
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Values) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(FileName, lines);
        }
    }
}
