using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LorsaRix.BbCsStandardLib
{
    /// <summary>
    /// Matches a text against a pattern and keeps every capture of its groups 1..n, in order.
    /// </summary>
    public class RegexCaptures
    {
        private readonly Regex regex;

        public RegexCaptures(string pattern) : this(pattern, RegexOptions.None)
        {
        }

        public RegexCaptures(string pattern, RegexOptions options)
        {
            regex = new Regex(pattern, options);
        }

        /// <summary>
        /// Captures of the last match (index 0 is the first capture of group 1); null when it did not match.
        /// </summary>
        public List<string> Captures { get; private set; }

        public bool IsMatched => Captures != null;

        public int NrOfCaptures => Captures?.Count ?? 0;

        public string this[int index] => Captures[index];

        /// <summary>
        /// Matches the text; returns the captures, or null when it does not match.
        /// </summary>
        public List<string> Match(string text)
        {
            var m = regex.Match(text);
            Captures = m.Success
                ? m.Groups.Cast<Group>().Skip(1).SelectMany(g => g.Captures.Cast<Capture>()).Select(c => c.Value).ToList()
                : null;
            return Captures;
        }
    }
}
