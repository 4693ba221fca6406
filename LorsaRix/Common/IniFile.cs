using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LorsaRix.Common
{
    /// <summary>
    /// Reads and writes keys of an ini file ([section] lines followed by key=value lines)
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        /// <summary>
        /// Ini file at the path
        /// </summary>
        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Whether the file can be written (its folder and the file are created when missing)
        /// </summary>
        public bool INIPathWritable
        {
            get
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Value of the key in the section
        /// </summary>
        /// <returns>the value; empty when the file, section or key is missing</returns>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            string[] lines = File.ReadAllLines(path);
            int index = FindKey(lines, section, key, out _);
            return index < 0 ? string.Empty : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets the key in the section, creating the file, its folder and the section when missing
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            int index = FindKey(lines, section, key, out int sectionEnd);
            string line = key + "=" + value;
            if (index >= 0)
            {
                lines[index] = line;
            }
            else if (sectionEnd >= 0)
            {
                lines.Insert(sectionEnd, line);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Finds the line of the key in the section (names compared ignoring case)
        /// </summary>
        /// <param name="sectionEnd">index after the last filled line of the section, -1 when the
        /// section is missing</param>
        /// <returns>index of the key's line, -1 when missing</returns>
        private static int FindKey(IList<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (inSection)
                    {
                        return -1;
                    }
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection && line.Length > 0)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                    sectionEnd = i + 1;
                }
            }
            return -1;
        }
    }
}
