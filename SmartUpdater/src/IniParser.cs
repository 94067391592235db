/*
 * Parses INI text once, at construction, into a map from section to key to value, which GetSetting
 * then reads. Both constructors dispose the StreamReader after parsing, which also closes a stream
 * passed in. A file whose lines cannot be parsed is not an error; such lines are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads an INI text ([section] and key=value lines) from a file or a stream.
/// Shared by SmartUpdater and IntegratedMonitor (InfoForm).
/// </summary>
public class IniParser
{
    /// <summary>
    /// Section names and keys ignore case, so "[Main]" and "[main]" are one section.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

    public IniParser(string iniPath)
    {
        using (StreamReader reader = new StreamReader(iniPath))
            Parse(reader);
    }

    public IniParser(Stream iniStream)
    {
        using (StreamReader reader = new StreamReader(iniStream))
            Parse(reader);
    }

    private void Parse(TextReader reader)
    {
        // Stays null until the first section header, so key=value lines before any section are
        // dropped.
        Dictionary<string, string> current = null;
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            line = line.Trim();
            // Only whole-line comments are skipped; a ";" after a value stays part of the value.
            if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                continue;
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                string name = line.Substring(1, line.Length - 2).Trim();
                // A repeated section header reuses the existing dictionary, so keys merge. A later
                // duplicate key overwrites the earlier value.
                if (!sections.TryGetValue(name, out current))
                    sections[name] = current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            }
            else if (current != null && line.IndexOf('=') > 0)
            {
                // The check above rejects lines without "=" or starting with it. Splitting at the
                // first "=" means "url=a=b" gives key "url" and value "a=b".
                int eq = line.IndexOf('=');
                current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }
    }

    /// <summary>The value, or null when the section or key is missing.</summary>
    public string GetSetting(string section, string key)
    {
        Dictionary<string, string> keys;
        string value;
        if (sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
            return value;
        return null;
    }
}
