/*
 * Reads facts about one assembly, chosen once and shared through a single lazily created instance:
 * GetInstance picks the assembly, and the properties read its name, version, attributes and
 * location on each access.
 */
using System;
using System.IO;
using System.Reflection;

namespace LorsaRix.BbCsStandardLib
{
    /// <summary>
    /// Facts of the running program, read from the entry assembly (the calling one when there is none).
    /// </summary>
    public class AppInfo
    {
        private static AppInfo instance;
        private readonly Assembly assembly;

        private AppInfo(Assembly assembly)
        {
            this.assembly = assembly;
        }

        public static AppInfo GetInstance()
        {
            // When no managed exe started the process there is no entry assembly, so the assembly
            // that called GetInstance is used.
            return instance ??= new AppInfo(Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly());
        }

        /// <summary>
        /// A missing product attribute gives "", and Alerts then uses the message kind as the
        /// caption.
        /// </summary>
        public string ProductName => assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "";

        public string AppVersion => assembly.GetName().Version.ToString();

        public string ExePath => assembly.Location;

        public string ExeDirectory => Path.GetDirectoryName(ExePath);

        /// <summary>
        /// ApplicationData/Company/Product, created if missing.
        /// </summary>
        public string UserDirectory
        {
            get
            {
                string company = assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "";
                // Path.Combine skips empty parts, so with neither attribute set the folder is
                // ApplicationData itself.
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), company, ProductName);
                // Creating an existing folder raises no error, so every read of the property can
                // call this.
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
