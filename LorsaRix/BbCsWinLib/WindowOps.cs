using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace LorsaRix.BbCsWinLib
{
    /// <summary>
    /// Desktop integration on this host: Mono's Windows Forms under X11
    /// </summary>
    public static class WindowOps
    {
        private const string X11 = "libX11.so.6";
        private const string Xss = "libXss.so.1";

        [StructLayout(LayoutKind.Sequential)]
        private struct XScreenSaverInfo
        {
            public IntPtr window;
            public int state;
            public int kind;
            public UIntPtr tilOrSince;
            public UIntPtr idle;
            public UIntPtr eventMask;
        }

        [DllImport(X11)] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(X11)] private static extern int XCloseDisplay(IntPtr display);
        [DllImport(X11)] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(X11)] private static extern int XDefaultScreen(IntPtr display);
        [DllImport(X11)] private static extern int XDisplayWidth(IntPtr display, int screen);
        [DllImport(X11)] private static extern int XDisplayHeight(IntPtr display, int screen);
        [DllImport(X11)] private static extern int XGetInputFocus(IntPtr display, out IntPtr focus, out int revertTo);
        [DllImport(X11)] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
        [DllImport(X11)] private static extern int XGetGeometry(IntPtr display, IntPtr window, out IntPtr root, out int x, out int y, out uint width, out uint height, out uint border, out uint depth);
        [DllImport(X11)] private static extern int XFree(IntPtr data);
        [DllImport(X11)] private static extern int XResetScreenSaver(IntPtr display);
        [DllImport(X11)] private static extern int XFlush(IntPtr display);
        [DllImport(Xss)] private static extern bool XScreenSaverQueryExtension(IntPtr display, out int eventBase, out int errorBase);
        [DllImport(Xss)] private static extern int XScreenSaverQueryInfo(IntPtr display, IntPtr drawable, ref XScreenSaverInfo info);
        [DllImport("libc.so.6")] private static extern int malloc_trim(UIntPtr pad);

        /// <summary>
        /// Runs the action on a fresh connection to the X display
        /// </summary>
        /// <returns>the action's result, or fallback when there is no display or no X library</returns>
        private static T OnDisplay<T>(Func<IntPtr, T> action, T fallback)
        {
            try
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                if (display == IntPtr.Zero)
                {
                    return fallback;
                }
                try
                {
                    return action(display);
                }
                finally
                {
                    XCloseDisplay(display);
                }
            }
            catch (Exception exc) when (exc is DllNotFoundException || exc is EntryPointNotFoundException)
            {
                return fallback;
            }
        }

        /// <summary>
        /// Collects the garbage and gives the freed heap back to the system
        /// </summary>
        public static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            try
            {
                malloc_trim(UIntPtr.Zero);
            }
            catch (Exception exc) when (exc is DllNotFoundException || exc is EntryPointNotFoundException)
            {
            }
        }

        /// <summary>
        /// Seconds since the last user input on the X display (X screensaver extension)
        /// </summary>
        /// <returns>0 when the display or the extension is not available</returns>
        public static uint GetIdleTime()
        {
            return OnDisplay(display =>
            {
                var info = new XScreenSaverInfo();
                if (!XScreenSaverQueryExtension(display, out _, out _)
                    || XScreenSaverQueryInfo(display, XDefaultRootWindow(display), ref info) == 0)
                {
                    return 0u;
                }
                return (uint)(info.idle.ToUInt64() / 1000);
            }, 0u);
        }

        /// <summary>
        /// Whether the top-level window that has the focus covers the whole screen
        /// </summary>
        public static bool IsFullscreenAppRunning
        {
            get
            {
                return OnDisplay(display =>
                {
                    IntPtr root = XDefaultRootWindow(display);
                    XGetInputFocus(display, out IntPtr window, out _);
                    // None (0) and PointerRoot (1) name no window
                    if (window == IntPtr.Zero || window == (IntPtr)1 || window == root)
                    {
                        return false;
                    }
                    // the focus may be on an inner window: climb to the child of the root
                    while (XQueryTree(display, window, out _, out IntPtr parent, out IntPtr children, out _) != 0)
                    {
                        if (children != IntPtr.Zero)
                        {
                            XFree(children);
                        }
                        if (parent == root || parent == IntPtr.Zero)
                        {
                            break;
                        }
                        window = parent;
                    }
                    if (XGetGeometry(display, window, out _, out int x, out int y, out uint width, out uint height, out _, out _) == 0)
                    {
                        return false;
                    }
                    int screen = XDefaultScreen(display);
                    return x <= 0 && y <= 0 && width >= XDisplayWidth(display, screen) && height >= XDisplayHeight(display, screen);
                }, false);
            }
        }

        /// <summary>
        /// Keeps the display awake by resetting the X screensaver, as a key press would
        /// </summary>
        public static void SendKbEvent()
        {
            OnDisplay(display =>
            {
                XResetScreenSaver(display);
                return XFlush(display);
            }, 0);
        }

        /// <summary>
        /// Path of the per-user settings file that the program's Properties.Settings writes.
        /// Mono's settings provider keeps it in &lt;LocalApplicationData&gt;/&lt;Company&gt;/
        /// &lt;AppDomain name&gt;_Url_&lt;SHA-1 of the exe's code base&gt;/user.config, or
        /// _StrongName_&lt;SHA-1 of its public key token&gt; for a signed exe. Without an exe (under a
        /// test host) it names the folder after its own assembly, System.dll.
        /// </summary>
        /// <param name="create">true gives the path even when the file does not exist yet, and
        /// creates its folder (to restore the file there)</param>
        /// <returns>the path; empty when create is false and there is no such file</returns>
        public static string DetectConfPath(bool create)
        {
            Assembly exe = Assembly.GetEntryAssembly() ?? typeof(ApplicationSettingsBase).Assembly;
            var company = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(exe, typeof(AssemblyCompanyAttribute));
            byte[] token = exe.GetName().GetPublicKeyToken();
            bool strongName = token != null && token.Length > 0;
            string hash;
            using (SHA1 sha = SHA1.Create())
            {
                hash = string.Concat(sha.ComputeHash(strongName ? token : Encoding.UTF8.GetBytes(exe.EscapedCodeBase)).Select(b => b.ToString("x2")));
            }
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), company?.Company ?? string.Empty,
                AppDomain.CurrentDomain.FriendlyName + (strongName ? "_StrongName_" : "_Url_") + hash);
            string path = Path.Combine(folder, "user.config");
            if (create)
            {
                Directory.CreateDirectory(folder);
                return path;
            }
            return File.Exists(path) ? path : string.Empty;
        }

        /// <summary>
        /// The user's OneDrive folder: the one named by the OneDrive variable, else ~/OneDrive
        /// </summary>
        /// <returns>the folder, empty when it does not exist</returns>
        public static string DetectOneDriveFolder()
        {
            string path = Environment.GetEnvironmentVariable("OneDrive");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "OneDrive");
            }
            return Directory.Exists(path) ? path : string.Empty;
        }

        /// <summary>
        /// Message id for the name. Windows gives out ids 0xC000-0xFFFF system-wide; here the id is
        /// derived from the name (FNV-1a hash), so every process gets the same id for the same name.
        /// </summary>
        public static int RegisterWindowMessage(string name)
        {
            uint hash = 2166136261;
            foreach (char c in name)
            {
                hash = (hash ^ c) * 16777619;
            }
            return 0xC000 + (int)(hash % 0x4000);
        }

        /// <summary>
        /// Would bring the already running instance forward by sending it the message. Mono's
        /// Windows Forms keeps window messages inside their own process, so on this host no message
        /// reaches the other instance's window and it cannot be brought forward.
        /// </summary>
        /// <returns>always false</returns>
        public static bool ActivateMainWindow(int messageId)
        {
            return false;
        }
    }
}
