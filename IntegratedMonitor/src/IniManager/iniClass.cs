using System;
using System.Collections.Generic;
using System.IO;

namespace IniManager
{
    /// <summary>
    /// Reads and writes plain "[section]" / "key=value" text files. Section and key names match
    /// without regard to case.
    /// </summary>
    public class iniClass
    {
        /// <summary>
        /// Returns "" when the file, the section or the key is missing.
        /// </summary>
        public string GetIniValue(string section, string key, string path)
        {
            if (!File.Exists(path))
                return "";
            string[] lines = File.ReadAllLines(path);
            int end;
            int at = findKey(lines, section, key, out end);
            return at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section; the file, its folder and
        /// the section are created when missing.
        /// </summary>
        public void SetIniValue(string section, string key, string value, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
            int end;
            int at = findKey(lines.ToArray(), section, key, out end);
            string line = key + "=" + value;
            if (at >= 0)
                lines[at] = line;
            else if (end >= 0)
                lines.Insert(end, line);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// Index of the key's line in the section, or -1. end is the line after the section's last
        /// entry, or -1 when there is no such section.
        /// </summary>
        private int findKey(string[] lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    inSection = string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        end = i + 1;
                }
                else if (inSection && t.Length > 0)
                {
                    int eq = t.IndexOf('=');
                    if (eq > 0 && string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return i;
                    end = i + 1;
                }
            }
            return -1;
        }
    }
}
