/*
 * Runs a one-off synchronization of the program's alarms with a Google calendar and reports the
 * outcome to the user. The Start button awaits Sync and then closes the form. Sync builds the
 * syncer from the log-off checkbox and passes it the "Full sync" choice and an empty list that
 * collects one line per change. A wait indicator stays up while the syncer runs. Afterwards the
 * read-only box is refreshed with the newest local alarm change date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveRel.Properties;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsWinLib;

namespace TalveRel
{
	public class GoogleCalendarSync:Form
	{
		private IContainer components;
		private Button cancel;
		private Button ok;
		private TextBox localLastChanged;
		private LinkLabel calendarLink;
		private Label label1;
		private CheckBox upload;
		private Label label2;
		private CheckBox logOff;

		public GoogleCalendarSync()
		{
			InitializeComponent();
			// Change_date is nullable, so Max yields null when there are no alarms or none has a
			// date, and the box then shows "NA".
			localLastChanged.Text = Program.TrEnt.Alarms.Max(x => x.Change_date)?.ToString("G", Program.CrtCulture) ?? "NA";
		}
		
		private void cancel_Click(object sender,EventArgs e)
		{
			Close();
		}

		private async Task Sync()
		{
			Wait w=new Wait(100, true);
			w.Start();
			try
			{//Google servers may be down
				List<string> modifications=new List<string>();
				SyncCalendarWithGoogle syncer=new SyncCalendarWithGoogle(logOff.Checked);
				// The indicator is started up front and again whenever the syncer raises
				// SyncStartedAction.
				syncer.SyncStartedAction+=w.Start;
				bool synced=await syncer.Sync(upload.Checked, modifications);
				w.Stop();
				// A false result shows no message at all, and the date box is still refreshed
				// below.
				if(synced)
				{
					if(modifications.Count>0)
					{
						if(Alerts.Ask($"{modifications.Count} items successfully synchronized, do you want to see a detailed report?"))
						{
							using(TextViewer viewer=new TextViewer())
							{
								viewer.LoadLines("Sync log", modifications.ToArray());
								viewer.ShowDialog();
							}
						}
					}
					else
						Alerts.Warning("No items to synchronize");
				}
			}
			catch(Exception exc)
			{
				// The indicator must be stopped here too, or it would stay up after a failed sync.
				w.Stop();
				Alerts.Log(exc);
				Alerts.Error("Synchronization failed");
			}
			localLastChanged.Text = Program.TrEnt.Alarms.Max(x => x.Change_date)?.ToString("G", Program.CrtCulture) ?? "NA";
		}
		
		private async void ok_Click(object sender,EventArgs e)
		{
			await Sync();
			Close();
		}

		private void GoogleCalendarSync_FormClosing(object sender,FormClosingEventArgs e)
		{
		}

		private void calendarLink_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e)
		{
			try { Process.Start(Settings.Default.GoogleCalendarUrl); }
			catch(Exception exc) { Alerts.Error(exc.Message); }
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cancel = new System.Windows.Forms.Button();
			this.calendarLink = new System.Windows.Forms.LinkLabel();
			this.ok = new System.Windows.Forms.Button();
			this.localLastChanged = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.upload = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.logOff = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(186, 203);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(89, 23);
			this.cancel.TabIndex = 8;
			this.cancel.Text = "Ca&ncel";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// calendarLink
			// 
			this.calendarLink.AutoSize = true;
			this.calendarLink.Location = new System.Drawing.Point(107, 163);
			this.calendarLink.Name = "calendarLink";
			this.calendarLink.Size = new System.Drawing.Size(135, 13);
			this.calendarLink.TabIndex = 6;
			this.calendarLink.TabStop = true;
			this.calendarLink.Text = "Click here for direct access";
			this.calendarLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.calendarLink_LinkClicked);
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(74, 203);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(89, 23);
			this.ok.TabIndex = 7;
			this.ok.Text = "&Start";
			this.ok.UseVisualStyleBackColor = true;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// localLastChanged
			// 
			this.localLastChanged.Location = new System.Drawing.Point(115, 112);
			this.localLastChanged.Name = "localLastChanged";
			this.localLastChanged.ReadOnly = true;
			this.localLastChanged.Size = new System.Drawing.Size(215, 20);
			this.localLastChanged.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(15, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(318, 26);
			this.label1.TabIndex = 0;
			this.label1.Text = "The default action is to sync TalveRel events with \"TalveRel's calendar\" at Google (no changes in the cloud)";
			// 
			// upload
			// 
			this.upload.AutoSize = true;
			this.upload.Location = new System.Drawing.Point(15, 72);
			this.upload.Name = "upload";
			this.upload.Size = new System.Drawing.Size(67, 17);
			this.upload.TabIndex = 1;
			this.upload.Text = "Full sync";
			this.upload.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 115);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Local last changed";
			// 
			// logOff
			// 
			this.logOff.AutoSize = true;
			this.logOff.Location = new System.Drawing.Point(223, 72);
			this.logOff.Name = "logOff";
			this.logOff.Size = new System.Drawing.Size(107, 17);
			this.logOff.TabIndex = 9;
			this.logOff.Text = "LogOff after sync";
			this.logOff.UseVisualStyleBackColor = true;
			// 
			// GoogleCalendarSync
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(349, 244);
			this.Controls.Add(this.logOff);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.localLastChanged);
			this.Controls.Add(this.upload);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.calendarLink);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GoogleCalendarSync";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Google calendar events synchronization";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GoogleCalendarSync_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

}
