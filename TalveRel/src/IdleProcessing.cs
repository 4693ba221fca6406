using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using TalveRel.Properties;

namespace TalveRel
{
    /// <summary>
    /// Edits the idle processing settings: whether it is on, after how long without input the
    /// user counts as idle, and the commands run on going idle and on coming back (one a line).
    /// </summary>
    public partial class IdleProcessing : Form
    {
        public bool IsIdleProcEnabled { get; private set; }

        /// <summary>
        /// Idle time, in seconds, after which the user counts as idle.
        /// </summary>
        public uint IdleStart { get; private set; }

        public IdleProcessing()
        {
            InitializeComponent();
            enabledCheck.Checked = Settings.Default.IdleProcessingEnabled;
            idleStartTime.Value = Settings.Default.IdleStartTime;
            // Any unit other than "seconds" counts as minutes, as in the main window.
            idleStartUnit.SelectedIndex = Settings.Default.IdleStartUnit == "seconds" ? 0 : 1;
            onIdleList.Lines = Settings.Default.OnIdleList.Cast<string>().ToArray();
            onOutOfIdleList.Lines = Settings.Default.OnOutOfIdleList.Cast<string>().ToArray();
        }

        /// <summary>
        /// The non-empty lines, trimmed.
        /// </summary>
        private static StringCollection ToCollection(string[] lines)
        {
            var sc = new StringCollection();
            sc.AddRange(lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToArray());
            return sc;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            Settings.Default.IdleProcessingEnabled = IsIdleProcEnabled = enabledCheck.Checked;
            Settings.Default.IdleStartTime = (int)idleStartTime.Value;
            Settings.Default.IdleStartUnit = (string)idleStartUnit.SelectedItem;
            Settings.Default.OnIdleList = ToCollection(onIdleList.Lines);
            Settings.Default.OnOutOfIdleList = ToCollection(onOutOfIdleList.Lines);
            Settings.Default.Save();
            IdleStart = (uint)(idleStartTime.Value * (idleStartUnit.SelectedIndex == 0 ? 1 : 60));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void enabledCheck_CheckedChanged(object sender, EventArgs e)
        {
            settingsPanel.Enabled = enabledCheck.Checked;
        }
    }
}
