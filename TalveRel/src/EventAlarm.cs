/*
 * Shows a due alarm for one event and lets the user acknowledge it or snooze it; both paths save
 * through Program.TrEnt.SaveChanges(true) and close the form. The constructor fills in the date
 * and name, preselects a snooze unit from how far away the next occurrence is, and enables
 * "before" only for future occurrences. CalculateSnoozeTime turns the period, unit and "before"
 * choice into minutes. Its result drives both the snooze click and the snooze tooltip, while the
 * acknowledge tooltip previews the next occurrence without changing the alarm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LorsaRix.BbCsWinFormLib;

namespace TalveRel
{
    public class EventAlarm : Form
    {
        #region Fields

        private readonly Event crtEvent;
        private System.ComponentModel.IContainer components;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private TextBox eventDate;
        private TextBox eventTxt;
        private Button ack;
        private Button snooze;
        private NumericUpDown snoozePeriod;
        private ComboBox snoozeUnit;
        private CheckBox before;
        private ToolTip toolTip;

        #endregion

        #region Constructors

        public EventAlarm(Event ev)
        {
            InitializeComponent();
            // The check runs after InitializeComponent, so a null event throws only once the
            // controls exist; every handler reads crtEvent afterwards.
            if (ev == null) throw new NullReferenceException("Undefined event");
            crtEvent = ev;
            eventDate.Text = ev.Alarm.Next_occurrence.ToString("D", Program.CrtCulture) + " " + (ev.All_day ? "" : ev.Alarm.Next_occurrence.ToString("t", Program.CrtCulture));
            eventTxt.Text = ev.Name;
            // Picks the unit from the time left: 30 minutes away selects minutes (index 0), 5
            // hours selects hours, 2 days selects days; an occurrence already past gives a
            // negative value and selects minutes.
            if ((ev.Alarm.Next_occurrence - DateTime.Now).TotalHours < 1)
                snoozeUnit.SelectedIndex = 0;
            else if ((ev.Alarm.Next_occurrence - DateTime.Now).TotalDays < 1)
                snoozeUnit.SelectedIndex = 1;
            else
                snoozeUnit.SelectedIndex = 2;
            // "Before" counts back from the remaining time, so it is offered only while the
            // occurrence is still ahead.
            before.Enabled = ev.Alarm.Next_occurrence > DateTime.Now;
        }

        #endregion

        #region Events

        private void ack_Click(object sender, System.EventArgs e)
        {
            crtEvent.Alarm.SetNextOccurrence();
            // Active is read after SetNextOccurrence, so removal sees the alarm's state after
            // advancing.
            if (crtEvent.Alarm.Autodelete && !crtEvent.Alarm.Active) Program.TrEnt.Alarms.Remove(crtEvent.Alarm);
            Program.TrEnt.SaveChanges(true);
            Close();
        }

        private void snooze_Click(object sender, EventArgs e)
        {

            crtEvent.Alarm.Snooze(CalculateSnoozeTime());
            Program.TrEnt.SaveChanges(true);
            Close();
        }

        /// <summary>
        /// Returns minutes from now. With "before" unchecked, 2 hours gives 120. With it checked
        /// and the occurrence 180 minutes away, 2 hours gives 180 - 120 = 60, waking two hours
        /// before the occurrence; a result below zero becomes 1.
        /// </summary>
        private decimal CalculateSnoozeTime()
        {
            decimal snoozeTime;

            // The cases match the snoozeUnit item strings exactly, so renaming an item needs the
            // matching case changed too.
            switch (snoozeUnit.Text)
            {
                case "days":
                    snoozeTime = snoozePeriod.Value * 24 * 60;
                    break;

                case "hours":
                    snoozeTime = snoozePeriod.Value * 60;
                    break;

                case "minutes":
                    snoozeTime = snoozePeriod.Value;
                    break;

                default:
                    throw new Exception("Not supported snooze interval");
            }
            if (before.Checked)
            {
                snoozeTime = Convert.ToDecimal((crtEvent.Alarm.Next_occurrence - DateTime.Now).TotalMinutes) - snoozeTime;
                if (snoozeTime < 0) snoozeTime = 1;
            }
            return snoozeTime;
        }

        private void before_CheckedChanged(object sender, EventArgs e)
        {
            // With "before", zero means waking at the occurrence itself, so zero is allowed only
            // then.
            snoozePeriod.Minimum = before.Checked ? 0 : 1;
        }

        private void snooze_MouseEnter(object sender, EventArgs e)
        {
            // Recomputed on each hover, so the shown time follows the current clock and control
            // values.
            toolTip.Show(DateTime.Now.AddMinutes((double)CalculateSnoozeTime()).ToString("f", Program.CrtCulture), snooze, 10000);
        }

        private void snooze_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(snooze);
        }

        private void ack_MouseEnter(object sender, EventArgs e)
        {
            // Only computes the next occurrence; the alarm itself changes only in ack_Click. Null
            // shows NONE, and all-day events omit the time, as in the constructor.
            DateTime? nextOccurrence = crtEvent.Alarm.CalculateNextOccurrence();
            string tooltip = nextOccurrence.HasValue ?
                nextOccurrence.Value.ToString("D", Program.CrtCulture) + " " + (crtEvent.All_day ? "" : nextOccurrence.Value.ToString("t", Program.CrtCulture))
                : "NONE";
            toolTip.Show(tooltip, ack, 10000);
        }

        private void ack_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(ack);
        }

        #endregion

        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventAlarm));
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.eventDate = new System.Windows.Forms.TextBox();
            this.eventTxt = new System.Windows.Forms.TextBox();
            this.ack = new System.Windows.Forms.Button();
            this.snooze = new System.Windows.Forms.Button();
            this.snoozePeriod = new System.Windows.Forms.NumericUpDown();
            this.snoozeUnit = new System.Windows.Forms.ComboBox();
            this.before = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.snoozePeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "&Due on:";
            // 
            // eventDate
            // 
            this.eventDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.eventDate.Location = new System.Drawing.Point(62, 18);
            this.eventDate.Name = "eventDate";
            this.eventDate.ReadOnly = true;
            this.eventDate.Size = new System.Drawing.Size(342, 20);
            this.eventDate.TabIndex = 7;
            // 
            // eventTxt
            // 
            this.eventTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.eventTxt.Location = new System.Drawing.Point(11, 56);
            this.eventTxt.Multiline = true;
            this.eventTxt.Name = "eventTxt";
            this.eventTxt.ReadOnly = true;
            this.eventTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.eventTxt.Size = new System.Drawing.Size(393, 85);
            this.eventTxt.TabIndex = 0;
            this.eventTxt.WordWrap = false;
            // 
            // ack
            // 
            this.ack.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ack.Location = new System.Drawing.Point(11, 156);
            this.ack.Name = "ack";
            this.ack.Size = new System.Drawing.Size(84, 23);
            this.ack.TabIndex = 1;
            this.ack.Text = "&Acknowledge";
            this.ack.UseVisualStyleBackColor = true;
            this.ack.Click += new System.EventHandler(this.ack_Click);
            this.ack.MouseEnter += new System.EventHandler(this.ack_MouseEnter);
            this.ack.MouseLeave += new System.EventHandler(this.ack_MouseLeave);
            // 
            // snooze
            // 
            this.snooze.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.snooze.Location = new System.Drawing.Point(134, 156);
            this.snooze.Name = "snooze";
            this.snooze.Size = new System.Drawing.Size(75, 23);
            this.snooze.TabIndex = 2;
            this.snooze.Text = "&Snooze for";
            this.snooze.UseVisualStyleBackColor = true;
            this.snooze.Click += new System.EventHandler(this.snooze_Click);
            this.snooze.MouseEnter += new System.EventHandler(this.snooze_MouseEnter);
            this.snooze.MouseLeave += new System.EventHandler(this.snooze_MouseLeave);
            // 
            // snoozePeriod
            // 
            this.snoozePeriod.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.snoozePeriod.Location = new System.Drawing.Point(215, 157);
            this.snoozePeriod.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.snoozePeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.snoozePeriod.Name = "snoozePeriod";
            this.snoozePeriod.Size = new System.Drawing.Size(47, 20);
            this.snoozePeriod.TabIndex = 3;
            this.snoozePeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // snoozeUnit
            // 
            this.snoozeUnit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.snoozeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.snoozeUnit.FormattingEnabled = true;
            this.snoozeUnit.Items.AddRange(new object[] {
            "minutes",
            "hours",
            "days"});
            this.snoozeUnit.Location = new System.Drawing.Point(268, 157);
            this.snoozeUnit.Name = "snoozeUnit";
            this.snoozeUnit.Size = new System.Drawing.Size(77, 21);
            this.snoozeUnit.TabIndex = 4;
            // 
            // before
            // 
            this.before.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.before.AutoSize = true;
            this.before.Location = new System.Drawing.Point(350, 159);
            this.before.Name = "before";
            this.before.Size = new System.Drawing.Size(56, 17);
            this.before.TabIndex = 5;
            this.before.Text = "&before";
            this.before.UseVisualStyleBackColor = true;
            this.before.CheckedChanged += new System.EventHandler(this.before_CheckedChanged);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Next occurrence:";
            // 
            // EventAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(414, 191);
            this.ControlBox = false;
            this.Controls.Add(this.before);
            this.Controls.Add(this.snoozeUnit);
            this.Controls.Add(this.snoozePeriod);
            this.Controls.Add(this.snooze);
            this.Controls.Add(this.ack);
            this.Controls.Add(this.eventTxt);
            this.Controls.Add(this.eventDate);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventAlarm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TalveRel event alarm";
            ((System.ComponentModel.ISupportInitialize)(this.snoozePeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
