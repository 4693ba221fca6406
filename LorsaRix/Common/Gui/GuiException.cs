using System;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// Error handling of the licence dialogs and their caller
    /// </summary>
    public static class GuiException
    {
        /// <summary>
        /// Name of the program, the caption of the error message
        /// </summary>
        public static string ProgramName { get; set; }

        /// <summary>
        /// Logs the error and shows it under the program's name
        /// </summary>
        public static void HandleException(Exception exc)
        {
            Alerts.Log(exc);
            AlertMsgBox.Show(exc.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
