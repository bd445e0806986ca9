// Working replacement for PreviewLabs.PlayerPrefs, the third-party file-backed PlayerPrefs that the
// game saves its progress with. Values stay in memory until Flush writes them all to one plain
// text file under Application.persistentDataPath; the first use reads that file back.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, string> values;

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, FileName); } }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            string[] pair = line.Split('\t', 2);
                            values[pair[0]] = pair[1];
                        }
                    }
                }
                return values;
            }
        }

        public static void Flush()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, string>();
        }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? ParseFloat(value) : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = FormatFloat(value);
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? bool.Parse(value) : defaultValue;
        }

        public static void SetBool(string key, bool value)
        {
            Values[key] = value.ToString();
        }

        public static Color GetColor(string key, Color defaultValue)
        {
            string value;
            if (!Values.TryGetValue(key, out value))
            {
                return defaultValue;
            }
            string[] parts = value.Split(' ');
            return new Color(ParseFloat(parts[0]), ParseFloat(parts[1]), ParseFloat(parts[2]), ParseFloat(parts[3]));
        }

        public static void SetColor(string key, Color value)
        {
            Values[key] = FormatFloat(value.r) + " " + FormatFloat(value.g) + " " + FormatFloat(value.b) + " " + FormatFloat(value.a);
        }

        private static float ParseFloat(string value)
        {
            return float.Parse(value, CultureInfo.InvariantCulture);
        }

        private static string FormatFloat(float value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
