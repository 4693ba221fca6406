using System.Windows.Forms;

namespace LorsaRix.BbCsWinFormLib
{
    /// <summary>
    /// Message box through which the alerts of the program are shown
    /// </summary>
    public static class AlertMsgBox
    {
        /// <summary>
        /// Shows the message over the active window of the program, so it does not open behind it
        /// </summary>
        /// <returns>the button the user pressed</returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form owner = Form.ActiveForm;
            return owner != null
                ? MessageBox.Show(owner, text, caption, buttons, icon)
                : MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
