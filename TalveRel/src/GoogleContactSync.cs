/*
 * Runs a one-off synchronization of the program's contacts with Google and reports the outcome to
 * the user. Clicking Start awaits Sync, then closes the dialog. Sync creates the syncer with the
 * log-off choice. It then passes the upload and ignore-local-change-date checkboxes plus an empty
 * list that the syncer fills with change descriptions. A wait indicator runs for the duration of
 * the sync. Any exception is logged and shown as a generic error instead of escaping the click
 * handler.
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
	public class GoogleContactSync:Form
	{
		private IContainer components;
		private Button cancel;
		private Button ok;
		private TextBox localLastChanged;
		private LinkLabel peopleLink;
		private CheckBox ignoreLocalChangeDate;
		private Label label1;
		private CheckBox upload;
		private Label label2;
		private CheckBox logOff;

		public GoogleContactSync()
		{
			InitializeComponent();

			// Shows the newest contact change date in the current culture's general format. It
			// shows "NA" when no contact has a date.
			localLastChanged.Text = Program.TrEnt.Contacts.Max(x => x.Change_date)?.ToString("G", Program.CrtCulture) ?? "NA";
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
				SyncContactWithGoogle syncer=new SyncContactWithGoogle(logOff.Checked);
				// Subscribing lets the syncer restart the indicator when its own sync phase
				// begins.
				syncer.SyncStartedAction+=w.Start;
				bool synced=await syncer.Sync(upload.Checked, ignoreLocalChangeDate.Checked, modifications);
				w.Stop();
				if(synced)
				{
					// An empty list after a successful sync means nothing differed, which is
					// reported as a warning rather than an error.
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
				w.Stop();
				Alerts.Log(exc);
				Alerts.Error("Synchronization failed");
			}
			// The date is re-read after the sync because the sync may have changed local contacts.
			localLastChanged.Text = Program.TrEnt.Contacts.Max(x => x.Change_date)?.ToString("G", Program.CrtCulture) ?? "NA";
		}
		
		private async void ok_Click(object sender,EventArgs e)
		{
			await Sync();
			Close();
		}

		private void GoogleContactSync_FormClosing(object sender,FormClosingEventArgs e)
		{
		}

		private void peopleLink_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e)
		{
			try { Process.Start(Settings.Default.GoogleContactsUrl); }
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
			this.peopleLink = new System.Windows.Forms.LinkLabel();
			this.ok = new System.Windows.Forms.Button();
			this.localLastChanged = new System.Windows.Forms.TextBox();
			this.ignoreLocalChangeDate = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.upload = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.logOff = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(186, 235);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(89, 23);
			this.cancel.TabIndex = 8;
			this.cancel.Text = "Ca&ncel";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// peopleLink
			// 
			this.peopleLink.AutoSize = true;
			this.peopleLink.Location = new System.Drawing.Point(107, 196);
			this.peopleLink.Name = "peopleLink";
			this.peopleLink.Size = new System.Drawing.Size(135, 13);
			this.peopleLink.TabIndex = 6;
			this.peopleLink.TabStop = true;
			this.peopleLink.Text = "Click here for direct access";
			this.peopleLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.peopleLink_LinkClicked);
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(74, 235);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(89, 23);
			this.ok.TabIndex = 7;
			this.ok.Text = "&Start";
			this.ok.UseVisualStyleBackColor = true;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// localLastChanged
			// 
			this.localLastChanged.Location = new System.Drawing.Point(115, 147);
			this.localLastChanged.Name = "localLastChanged";
			this.localLastChanged.ReadOnly = true;
			this.localLastChanged.Size = new System.Drawing.Size(215, 20);
			this.localLastChanged.TabIndex = 5;
			// 
			// ignoreLocalChangeDate
			// 
			this.ignoreLocalChangeDate.AutoSize = true;
			this.ignoreLocalChangeDate.Location = new System.Drawing.Point(12, 108);
			this.ignoreLocalChangeDate.Name = "ignoreLocalChangeDate";
			this.ignoreLocalChangeDate.Size = new System.Drawing.Size(144, 17);
			this.ignoreLocalChangeDate.TabIndex = 2;
			this.ignoreLocalChangeDate.Text = "Ignore local change date";
			this.ignoreLocalChangeDate.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(318, 26);
			this.label1.TabIndex = 0;
			this.label1.Text = "The default action is to sync TalveRel contacts with Google (no changes in the cloud)";
			// 
			// upload
			// 
			this.upload.AutoSize = true;
			this.upload.Location = new System.Drawing.Point(12, 69);
			this.upload.Name = "upload";
			this.upload.Size = new System.Drawing.Size(213, 17);
			this.upload.TabIndex = 1;
			this.upload.Text = "Create and update Google contacts too";
			this.upload.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 150);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Local last changed";
			// 
			// logOff
			// 
			this.logOff.AutoSize = true;
			this.logOff.Location = new System.Drawing.Point(223, 108);
			this.logOff.Name = "logOff";
			this.logOff.Size = new System.Drawing.Size(107, 17);
			this.logOff.TabIndex = 3;
			this.logOff.Text = "LogOff after sync";
			this.logOff.UseVisualStyleBackColor = true;
			// 
			// GoogleContactSync
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(349, 273);
			this.Controls.Add(this.logOff);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.localLastChanged);
			this.Controls.Add(this.upload);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ignoreLocalChangeDate);
			this.Controls.Add(this.peopleLink);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GoogleContactSync";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Google contacts synchronization";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GoogleContactSync_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

}
