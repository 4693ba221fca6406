using System;
using System.IO;

namespace LorsaRix.BbCsWinLib
{
    /// <summary>
    /// Whether the program starts with the user's desktop session, kept as an XDG autostart entry
    /// (~/.config/autostart/&lt;exe name&gt;.desktop) that runs the exe with mono
    /// </summary>
    public class AutoStart
    {
        private readonly string exePath;
        private readonly string entryPath;

        /// <summary>
        /// Autostart of the given exe
        /// </summary>
        public AutoStart(string exePath)
        {
            this.exePath = exePath;
            entryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "autostart", Path.GetFileNameWithoutExtension(exePath) + ".desktop");
        }

        /// <summary>
        /// Whether the autostart entry exists; setting writes or deletes it
        /// </summary>
        public bool Enabled
        {
            get => File.Exists(entryPath);
            set
            {
                if (value)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                    File.WriteAllText(entryPath, "[Desktop Entry]\nType=Application\nName=" + Path.GetFileNameWithoutExtension(exePath)
                        + "\nExec=mono \"" + exePath + "\"\n");
                }
                else if (File.Exists(entryPath))
                {
                    File.Delete(entryPath);
                }
            }
        }
    }
}
