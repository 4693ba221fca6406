using System;
using System.IO;
using System.Windows.Forms;

namespace LorsaRix.BbCsStandardLib
{
    /// <summary>
    /// Messages to the user through the message box that was set, and entries in the log file.
    /// Without a message box nothing is shown: the message goes to the log file and Console.Error.
    /// </summary>
    public static class Alerts
    {
        private static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> messageBox;

        /// <summary>
        /// Path of the log file; nothing is logged while it is empty.
        /// </summary>
        public static string LogFile { get; set; }

        /// <summary>
        /// Sets the function that shows the messages (text, caption, buttons, icon).
        /// </summary>
        public static void SetMessageBox(Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> show)
        {
            messageBox = show;
        }

        public static void Error(string message)
        {
            Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, false);
        }

        /// <summary>
        /// Logs the exception and shows its message.
        /// </summary>
        public static void Error(Exception exc)
        {
            Log(exc);
            Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, false);
        }

        /// <param name="ownLog">Also write the message into the log file</param>
        public static void Warning(string message, bool ownLog = true)
        {
            Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, ownLog);
        }

        /// <param name="ownLog">Also write the message into the log file</param>
        public static void Info(string message, bool ownLog = true)
        {
            Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, ownLog);
        }

        /// <summary>
        /// Asks a Yes/No question; true on Yes.
        /// </summary>
        public static bool Ask(string question)
        {
            return Show(question, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question, false) == DialogResult.Yes;
        }

        /// <summary>
        /// Writes the exception to the debug output.
        /// </summary>
        public static void Debug(Exception exc)
        {
            System.Diagnostics.Debug.WriteLine(exc);
        }

        /// <summary>
        /// Writes the exception into the log file.
        /// </summary>
        public static void Log(Exception exc)
        {
            WriteLog(exc.ToString());
        }

        private static DialogResult Show(string text, string kind, MessageBoxButtons buttons, MessageBoxIcon icon, bool log)
        {
            if (log || messageBox == null)
            {
                WriteLog(text);
            }
            if (messageBox == null)
            {
                Console.Error.WriteLine(kind + ": " + text);
                return DialogResult.None;
            }
            string product = AppInfo.GetInstance().ProductName;
            return messageBox(text, string.IsNullOrEmpty(product) ? kind : product, buttons, icon);
        }

        private static void WriteLog(string text)
        {
            if (!string.IsNullOrEmpty(LogFile))
            {
                File.AppendAllText(LogFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {text}{Environment.NewLine}");
            }
        }
    }
}
