/*
 * Loads the INI file beside the program once, on first use of Config, into a dictionary of
 * sections, each a dictionary of keys to string values. Reads and writes then work only on that
 * copy in memory, and WriteConfig rewrites the whole file from it, so a value set with WriteValue
 * is lost unless WriteConfig runs afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ADMIN
{
    // Sections of key=value settings kept in a plain INI file beside the program.
    public static class Config
    {
        /// <summary>
        /// Declared before sections so that it is set when Read runs, since static fields are
        /// initialised in the order they appear.
        /// </summary>
        static string file = PROCKI.addFolderSeparator(PROCKI.myPath) + "PDF_Cutter.ini";
        static Dictionary<string, Dictionary<string, string>> sections = Read();

        static Dictionary<string, Dictionary<string, string>> Read()
        {
            Dictionary<string, Dictionary<string, string>> read = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> keys = null;
            if (File.Exists(file) == false) return read;
            // Lines before the first header and lines without "=" are skipped; a key ends at the
            // first "=", so "text=a=b" gives key "text" and value "a=b", with no trimming.
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A repeated header starts a fresh dictionary that replaces the earlier one,
                    // so keys under the first "[A]" are dropped.
                    keys = new Dictionary<string, string>();
                    read[line.Substring(1, line.Length - 2)] = keys;
                }
                else if (keys != null && line.Contains("="))
                    keys[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
            return read;
        }

        public static void WriteValue(string section, string key, object value)
        {
            if (sections.ContainsKey(section) == false) sections[section] = new Dictionary<string, string>();
            // The value is stored through ToString, so true becomes "True" and 12m becomes "12".
            sections[section][key] = value.ToString();
        }

        public static void WriteConfig()
        {
            File.WriteAllLines(file, sections.SelectMany(s =>
                new[] { "[" + s.Key + "]" }.Concat(s.Value.Select(k => k.Key + "=" + k.Value))));
        }

        public static string ReadValue(string section, string key, string defaultValue)
        {
            string value;
            if (sections.ContainsKey(section) && sections[section].TryGetValue(key, out value)) return value;
            return defaultValue;
        }

        public static bool ReadBoolValue(string section, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ReadValue(section, key, ""), out value) ? value : defaultValue;
        }

        public static int ReadIntValue(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(ReadValue(section, key, ""), out value) ? value : defaultValue;
        }
    }
}
