using System;

namespace LorsaRix.Common
{
    public static class Util
    {
        /// <summary>
        /// Folder the program runs from.
        /// </summary>
        public static string GetCurrentDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
