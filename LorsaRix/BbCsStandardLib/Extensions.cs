using System;
using System.IO;

namespace LorsaRix.BbCsStandardLib
{
    public static class Extensions
    {
        /// <summary>
        /// The text with its characters in reverse order.
        /// </summary>
        public static string Reverse(this string text)
        {
            char[] chars = text.ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// True when both paths name the same directory; an empty path is the same only as another empty one.
        /// </summary>
        public static bool AreDirectoriesTheSame(this string dir, string other)
        {
            var comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return string.Equals(Normalize(dir), Normalize(other), comparison);
        }

        private static string Normalize(string dir)
        {
            return string.IsNullOrEmpty(dir) ? "" : Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// Message of the exception followed by those of its inner exceptions, one per line.
        /// </summary>
        public static string GetFullMessage(this Exception exc)
        {
            return exc.InnerException == null ? exc.Message : exc.Message + Environment.NewLine + exc.InnerException.GetFullMessage();
        }
    }
}
