/*
 * Runs a stopwatch and a countdown from one shared WinForms timer that starts with the window and
 * ticks for its whole life. Button handlers only set start flags and time anchors. Each tick
 * recomputes elapsed or remaining time from DateTime.Now, writes it to the text boxes, and copies
 * that text into any open large BigTimer windows. The keep-awake checkbox reports each change
 * through NoSleepChangedEvent. A large display forces keep-awake on while it is open, and the
 * user's own choice comes back once both large displays are closed.
 */
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;
using TalveRel.Properties;

namespace TalveRel
{
    public partial class TimerTool : Form
    {
        /// <summary>
        /// Ticks do nothing until a start flag is set, so the timer can start right away;
        /// desiredNoSleep is assigned before the checkbox, so the change handler sees a matching
        /// value.
        /// </summary>
        public TimerTool(bool noSleepEnabled)
        {
            InitializeComponent();

            timeInSec.Checked = Settings.Default.UseSecondsInTimer;
            timeFormatted.Checked = !Settings.Default.UseSecondsInTimer;

            noSleep.Checked = desiredNoSleep = noSleepEnabled;

            // Selecting minutes fires SelectedIndexChanged, which computes countdownFrom as 0*60 =
            // 0 and leaves a valid index for countdownUmMap lookups.
            countdownFromUm.SelectedIndex = 1;

            timer.Start();
        }

        private bool timerStarted;
        private DateTime timerStartTime;
        /// <summary>
        /// Seconds banked from earlier runs before the last pause; timerCrtTime holds the latest
        /// total seconds computed by a tick.
        /// </summary>
        private double timerPartialTime;
        private double timerCrtTime;

        private bool countdownStarted;
        private DateTime countdownEndTime;
        private int countdownFrom;
        /// <summary>
        /// Seconds per unit, indexed by combo position: seconds, minutes, hours, days.
        /// </summary>
        private readonly int[] countdownUmMap = {1, 60, 3600, 86400};

        /// <summary>
        /// The user's own keep-awake choice, which can differ from the checkbox while a large
        /// display forces it on.
        /// </summary>
        private bool desiredNoSleep;

        private void onTop_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = onTop.Checked;
        }

        private void transparency_Scroll(object sender, EventArgs e)
        {
            // The trackbar ranges from 0 to 80, so opacity runs from 1.0 down to 0.2; a value of
            // 30 gives 0.7.
            Opacity = 1 - transparency.Value/100d;
        }

        private void countdownFromVal_ValueChanged(object sender, EventArgs e)
        {
            // The countdown length is kept in whole seconds, for example 5 minutes gives 5*60 =
            // 300.
            countdownFrom = (int) countdownFromVal.Value*countdownUmMap[countdownFromUm.SelectedIndex];
            countdownValue.Text = countdownFrom.ToString();
        }

        private void countdownFromUm_SelectedIndexChanged(object sender, EventArgs e)
        {
            countdownFrom = (int) countdownFromVal.Value*countdownUmMap[countdownFromUm.SelectedIndex];
            countdownValue.Text = countdownFrom.ToString();
        }

        private void timerStart_Click(object sender, EventArgs e)
        {
            // A resume also re-anchors here; the banked timerPartialTime is added on each tick.
            timerStartTime = DateTime.Now;
            timerStart.Enabled = false;
            timerPause.Enabled = timerStop.Enabled = true;
            timerStarted = true;
        }

        private void timerPause_Click(object sender, EventArgs e)
        {
            timerStarted = false;
            timerStart.Enabled = true;
            timerPause.Enabled = false;
            timerPartialTime = timerCrtTime;
        }

        private void timerStop_Click(object sender, EventArgs e)
        {
            timerStarted = false;
            timerStart.Enabled = true;
            timerPause.Enabled = timerStop.Enabled = false;
            timerPartialTime = 0;
            timerValue.Text = "0.00";
        }

        private void countdownStart_Click(object sender, EventArgs e)
        {
            countdownFromVal.Enabled = countdownFromUm.Enabled = false;
            countdownStart.Enabled = false;
            countdownStop.Enabled = true;
            // A fixed end moment keeps the remaining time correct even if ticks arrive late.
            countdownEndTime = DateTime.Now + new TimeSpan(0, 0, countdownFrom);
            countdownStarted = true;
        }

        private void countdownStop_Click(object sender, EventArgs e)
        {
            countdownStarted = false;
            countdownFromVal.Enabled = countdownFromUm.Enabled = true;
            countdownStart.Enabled = true;
            countdownStop.Enabled = false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (timerStarted)
            {
                // Time since the last start plus banked time: paused at 12.5 s and resumed 3 s ago
                // gives 15.5.
                timerCrtTime = (DateTime.Now - timerStartTime).TotalMilliseconds/1000 + timerPartialTime;
                // Whole hours come from TotalHours, so they can exceed 24; for example, 3725.4 s
                // shows as "1:02:05.40".
                timerValue.Text = timeInSec.Checked
                    ? timerCrtTime.ToString("0.00")
                    : (int)TimeSpan.FromSeconds(timerCrtTime).TotalHours + TimeSpan.FromSeconds(timerCrtTime).ToString("\\:mm\\:ss\\.ff");
            }

            if (countdownStarted)
            {
                double remainingTime = (countdownEndTime - DateTime.Now).TotalMilliseconds/1000;
                if (remainingTime <= 0)
                {
                    // The flag is cleared before the modal message box, so ticks that run while it
                    // is open do not raise the alert again.
                    countdownStarted = false;
                    countdownFromVal.Enabled = countdownFromUm.Enabled = true;
                    countdownStart.Enabled = true;
                    countdownStop.Enabled = false;
                    countdownValue.Text = "0.00";

                    if (countdownWarn.Checked)
                    {
                        // The sound plays only if a file with this name sits in the startup
                        // folder; the message box appears either way.
                        string soundFile = Path.Combine(Application.StartupPath, "CountdownFinished.wav");
                        if (File.Exists(soundFile))
                        {
                            using (var soundPlayer = new SoundPlayer(soundFile))
                            {
                                soundPlayer.Play();
                            }
                        }

                        MessageBox.Show(Resources.TimerTool_timer_Tick_Countdown_ended,
                            "TalveRel timer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    countdownValue.Text = timeInSec.Checked
                        ? remainingTime.ToString("0.00")
                        : (int)TimeSpan.FromSeconds(remainingTime).TotalHours + TimeSpan.FromSeconds(remainingTime).ToString("\\:mm\\:ss\\.ff");
                }
            }

            // Large windows copy the text on every tick, even when their counter is idle.
            if (bigTimerDisplay != null)
            {
                bigTimerDisplay.Contents = timerValue.Text;
            }

            if (bigCountdownDisplay != null)
            {
                bigCountdownDisplay.Contents = countdownValue.Text;
            }
        }

        /// <summary>
        /// Receives the new keep-awake value on each checkbox change, including changes made by
        /// code.
        /// </summary>
        public Action<bool> NoSleepChangedEvent;

        private void noSleep_CheckedChanged(object sender, EventArgs e)
        {
            NoSleepChangedEvent?.Invoke(desiredNoSleep = noSleep.Checked);
        }

        private BigTimer bigTimerDisplay;
        private BigTimer bigCountdownDisplay;
        private void bigTimer_Click(object sender, EventArgs e)
        {
            if (bigTimerDisplay != null)
            {
                bigTimerDisplay.Activate();
            }
            else
            {
                // A second click brings the existing window forward instead of opening another.
                bigTimerDisplay = new BigTimer {Owner = this};
                bigTimerDisplay.FormClosed += (closedSender, closedArgs) =>
                {
                    bigTimerDisplay = null;
                    // Once both large displays are closed, this restores the choice the user made
                    // before a large display forced keep-awake on.
                    if (bigCountdownDisplay == null && desiredNoSleep != noSleep.Checked)
                    {
                        noSleep.Checked = desiredNoSleep;
                    }
                };

                if (!desiredNoSleep && !noSleep.Checked)
                {
                    // Checking the box runs the handler, which sets desiredNoSleep to true;
                    // setting it back to false records that the user never asked for keep-awake,
                    // so closing the displays unchecks it.
                    noSleep.Checked = true;
                    desiredNoSleep = false;
                }
                bigTimerDisplay.Show();
            }
        }

        private void bigCountdown_Click(object sender, EventArgs e)
        {
            if (bigCountdownDisplay != null)
            {
                bigCountdownDisplay.Activate();
            }
            else
            {
                bigCountdownDisplay = new BigTimer {Owner = this};
                bigCountdownDisplay.FormClosed += (closedSender, closedArgs) =>
                {
                    bigCountdownDisplay = null;
                    // Restores the user's choice only after the other large display is also
                    // closed.
                    if (bigTimerDisplay == null && desiredNoSleep != noSleep.Checked)
                    {
                        noSleep.Checked = desiredNoSleep;
                    }
                };

                if (!desiredNoSleep && !noSleep.Checked)
                {
                    noSleep.Checked = true;
                    desiredNoSleep = false;
                }
                bigCountdownDisplay.Show();
            }
        }

        private void TimerTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unchecking runs the change handler, so subscribers receive false if keep-awake was
            // on.
            noSleep.Checked = false;
            timer.Stop();
            // Saves the display format that the constructor reads back next time.
            Settings.Default.UseSecondsInTimer = timeInSec.Checked;
            Settings.Default.Save();
        }
    }
}
