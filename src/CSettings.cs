/*
 * Reads and writes one value at a time in an INI-style text file. Every call loads all the lines,
 * and FindKey walks them while tracking which section it is in. The string GetSetting returns the
 * text after the key's first '='. The bool and int overloads call the string one with an empty
 * default and fall back to their own default when parsing fails. SaveSetting changes or inserts
 * one line and rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace valdaNia
{
    /// <summary>
    /// Settings in a plain text file: a "[Section]" line, then "Key=Value" lines. The file is read
    /// and written on every call; a missing file holds no settings.
    /// </summary>
    public class CSettings
    {
        public CSettings(string AFileName)
        {
        }

        public string GetSetting(string AFileName, string ASection, string AKey, string ADefault)
        {
            List<string> lines = ReadLines(AFileName);
            int i = FindKey(lines, ASection, AKey);
            // Only the first '=' splits the line, so "Path=a=b" gives "a=b". The value keeps any
            // trailing spaces, because the stored line itself is not trimmed.
            return i < 0 ? ADefault : lines[i].Substring(lines[i].IndexOf('=') + 1);
        }

        public bool GetSetting(string AFileName, string ASection, string AKey, bool ADefault)
        {
            bool value;
            // A missing key yields the empty string, which fails TryParse, so ADefault is
            // returned. Saved bools read back because bool.TryParse accepts the "True" and "False"
            // that the bool SaveSetting writes.
            return bool.TryParse(GetSetting(AFileName, ASection, AKey, string.Empty), out value) ? value : ADefault;
        }

        public int GetSetting(string AFileName, string ASection, string AKey, int ADefault)
        {
            int value;
            return int.TryParse(GetSetting(AFileName, ASection, AKey, string.Empty), out value) ? value : ADefault;
        }

        public void SaveSetting(string AFileName, string ASection, string AKey, string AValue)
        {
            List<string> lines = ReadLines(AFileName);
            int i = FindKey(lines, ASection, AKey);
            if (i >= 0)
                lines[i] = AKey + "=" + AValue;
            else
            {
                // A new key goes right under its section, which is added at the end if missing.
                int s = lines.IndexOf("[" + ASection + "]");
                if (s < 0)
                {
                    lines.Add("[" + ASection + "]");
                    s = lines.Count - 1;
                }
                // Because it is inserted directly below the header, a new key becomes the first
                // entry in its section.
                lines.Insert(s + 1, AKey + "=" + AValue);
            }
            File.WriteAllLines(AFileName, lines.ToArray());
        }

        public void SaveSetting(string AFileName, string ASection, string AKey, int AValue)
        {
            SaveSetting(AFileName, ASection, AKey, AValue.ToString());
        }

        public void SaveSetting(string AFileName, string ASection, string AKey, bool AValue)
        {
            SaveSetting(AFileName, ASection, AKey, AValue.ToString());
        }

        private static List<string> ReadLines(string AFileName)
        {
            // A missing file reads as no lines, so the first save creates the file with the
            // section header and the key.
            return File.Exists(AFileName) ? new List<string>(File.ReadAllLines(AFileName)) : new List<string>();
        }

        // Index of the key's line in the section, or -1
        private static int FindKey(List<string> ALines, string ASection, string AKey)
        {
            bool bInSection = false;
            for (int i = 0; i < ALines.Count; i++)
            {
                string line = ALines[i].Trim();
                // Any header line switches the state: "[Other]" ends the wanted section, and a key
                // that comes before any header never matches. The "=" in the prefix keeps key
                // "Port" from matching "PortB=1".
                if (line.StartsWith("["))
                    bInSection = line == "[" + ASection + "]";
                else if (bInSection && line.StartsWith(AKey + "="))
                    return i;
            }
            return -1;
        }
    }
}
