using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.BbCsWinFormLib
{
    /// <summary>
    /// Progress window shown while a long operation runs. The operation may run on the UI thread:
    /// Start and every step let the pending window messages through, so the window repaints and
    /// its Cancel button reaches the caller through CancelRequestEvent.
    /// </summary>
    public class Wait : Form
    {
        private readonly ProgressBar progressBar;
        private readonly Label countLabel;
        private readonly Button cancelButton;
        private readonly int total;
        private int count;

        /// <summary>
        /// Raised when the user presses Cancel
        /// </summary>
        public event Action CancelRequestEvent;

        /// <summary>
        /// Progress window counting up to total
        /// </summary>
        /// <param name="total">number of steps</param>
        /// <param name="cancellable">whether a Cancel button is shown</param>
        public Wait(int total, bool cancellable) : this(total, cancellable, true)
        {
        }

        /// <summary>
        /// Progress window
        /// </summary>
        /// <param name="total">number of steps</param>
        /// <param name="cancellable">whether a Cancel button is shown</param>
        /// <param name="showProgress">false shows a running bar without the count, for operations
        /// that make no steps</param>
        public Wait(int total, bool cancellable, bool showProgress)
        {
            this.total = total;
            Text = "Please wait...";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, cancellable ? 95 : 60);
            progressBar = new ProgressBar
            {
                Bounds = new Rectangle(10, 10, 300, 20),
                Maximum = Math.Max(total, 1),
                Style = showProgress ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee
            };
            countLabel = new Label { Bounds = new Rectangle(10, 35, 300, 18), Visible = showProgress };
            cancelButton = new Button { Text = "Cancel", Bounds = new Rectangle(122, 60, 75, 25), Visible = cancellable };
            cancelButton.Click += (s, e) =>
            {
                cancelButton.Enabled = false;
                CancelRequestEvent?.Invoke();
            };
            Controls.AddRange(new Control[] { progressBar, countLabel, cancelButton });
            ShowCount();
        }

        /// <summary>
        /// Shows the window; a second call while it is shown only refreshes it
        /// </summary>
        public void Start()
        {
            if (!Visible)
            {
                Show();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Takes the window away; later calls do nothing. It is disposed, not closed: Mono ignores
        /// Close while another form, such as the modal dialog that started the wait, is active.
        /// </summary>
        public void Stop()
        {
            if (!IsDisposed)
            {
                Dispose();
            }
        }

        /// <summary>
        /// One step done
        /// </summary>
        public static Wait operator ++(Wait wait)
        {
            if (wait.count < wait.total)
            {
                wait.count++;
                wait.ShowCount();
            }
            Application.DoEvents();
            return wait;
        }

        private void ShowCount()
        {
            progressBar.Value = count;
            countLabel.Text = count + " / " + total;
        }
    }
}
