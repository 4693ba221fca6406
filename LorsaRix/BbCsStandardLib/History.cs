using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LorsaRix.BbCsStandardLib
{
    /// <summary>
    /// A log file of dated entries that keeps only the last entries.
    /// </summary>
    public class History
    {
        private static readonly string separator = Environment.NewLine + "----" + Environment.NewLine;
        private readonly string logPath;
        private readonly int maxEntries;
        private readonly List<string> entries;

        public History(string logPath, int maxEntries)
        {
            this.logPath = logPath;
            this.maxEntries = maxEntries;
            entries = File.Exists(logPath)
                ? File.ReadAllText(logPath).Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).ToList()
                : new List<string>();
        }

        /// <summary>
        /// Adds an entry stamped with the current time.
        /// </summary>
        public void Add(string text)
        {
            entries.Add($"{DateTime.Now:yyyy-MM-dd HH:mm:ss}{Environment.NewLine}{text.TrimEnd()}");
        }

        /// <summary>
        /// Writes the last maxEntries entries to the file.
        /// </summary>
        public void Save()
        {
            File.WriteAllText(logPath, string.Join(separator, entries.Skip(Math.Max(0, entries.Count - maxEntries))) + separator);
        }
    }
}
