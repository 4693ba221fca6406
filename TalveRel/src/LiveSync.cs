/*
 * Dialog that runs a contacts synchronization with Outlook and reports the outcome. The Start
 * button awaits Sync, which passes the checkbox choices to SyncWithLiveData and keeps a Wait
 * indicator up while it runs. Sync then offers a detailed log of the modifications it collected.
 * The latest local change date is shown when the dialog opens and again after each attempt, and
 * the log-off choice is saved whenever the form closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsStandardLib;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace TalveRel {
  public class LiveSync : Form {
    private IContainer components;
    private Button cancel;
    private Button ok;
    private TextBox localLastChanged;
    private LinkLabel peopleLink;
    private CheckBox logOff;
    private CheckBox ignoreLocalChangeDate;
    private Label label1;
    private CheckBox upload;
    private Label label2;

    #region Construction

    public LiveSync() {

      this.InitializeComponent();
      // The newest contact change date is shown, or "NA" when that maximum is null.
      this.localLastChanged.Text = Program.TrEnt.Contacts.Max(x => x.Change_date)?.ToString("G", Program.CrtCulture) ?? "NA";
      this.logOff.Checked = Properties.Settings.Default.LogoutFromLiveAfterSync;
    }
    #endregion

    #region Events

    private void cancel_Click(object sender, EventArgs e) {

      this.Close();
    }

    private async Task Sync() {

      Wait w = new Wait(100, true, false);
      w.Start();

      try {
        var modifications = new List<string>();
        var sync = new SyncWithLiveData(this.logOff.Checked);
        // The wait indicator is started again whenever the sync reports that it has begun.
        sync.SyncStartedAction += w.Start;
        // The modifications list is filled in by the sync and then used for the count and the
        // report.
        bool synced = await sync.Sync(this.upload.Checked, this.ignoreLocalChangeDate.Checked, modifications);
        w.Stop();
        if (synced) {
          if (modifications.Count > 0) {
            if (Alerts.Ask($"{modifications.Count} items successfully synchronized, do you want to see a detailed report?")) {
              TextViewer viewer = new TextViewer();
              viewer.LoadLines("Sync log", modifications.ToArray());
              viewer.ShowDialog();
              viewer.Dispose();
            }
          }
          else Alerts.Warning("No items to synchronize", false);
        }
      }
      catch(Exception xcp) {
        
        w.Stop();

        Alerts.Log(xcp);
        Alerts.Error("Synchronization failed");
      }

      // This runs after both success and failure, so the shown date reflects any partial changes.
      this.localLastChanged.Text = Program.TrEnt.LastChangeDate.ToString("G", Program.CrtCulture);
    }

    private async void ok_Click(object sender, EventArgs e) {

      // Awaiting first keeps the form open until the sync and its dialogs have finished.
      await this.Sync();
      this.Close();
    }

    private void LiveSync_FormClosing(object sender, FormClosingEventArgs e) {

      // This runs on every close, including Cancel, so the log-off choice always persists.
      Properties.Settings.Default.LogoutFromLiveAfterSync = this.logOff.Checked;
      Properties.Settings.Default.Save();
    }

    private void peopleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      try {
        Process.Start(Properties.Settings.Default.PeopleURL);
      }
      catch (Exception xcp) {

        Alerts.Error(xcp.Message);
      }
    }
    #endregion

    #region Form Designer generated code

    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.cancel = new System.Windows.Forms.Button();
      this.peopleLink = new System.Windows.Forms.LinkLabel();
      this.ok = new System.Windows.Forms.Button();
      this.localLastChanged = new System.Windows.Forms.TextBox();
      this.logOff = new System.Windows.Forms.CheckBox();
      this.ignoreLocalChangeDate = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.upload = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // cancel
      // 
      this.cancel.Location = new System.Drawing.Point(186, 267);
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
      this.peopleLink.Location = new System.Drawing.Point(107, 215);
      this.peopleLink.Name = "peopleLink";
      this.peopleLink.Size = new System.Drawing.Size(135, 13);
      this.peopleLink.TabIndex = 6;
      this.peopleLink.TabStop = true;
      this.peopleLink.Text = "Click here for direct access";
      this.peopleLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.peopleLink_LinkClicked);
      // 
      // ok
      // 
      this.ok.Location = new System.Drawing.Point(74, 267);
      this.ok.Name = "ok";
      this.ok.Size = new System.Drawing.Size(89, 23);
      this.ok.TabIndex = 7;
      this.ok.Text = "&Start";
      this.ok.UseVisualStyleBackColor = true;
      this.ok.Click += new System.EventHandler(this.ok_Click);
      // 
      // localLastChanged
      // 
      this.localLastChanged.Location = new System.Drawing.Point(115, 155);
      this.localLastChanged.Name = "localLastChanged";
      this.localLastChanged.ReadOnly = true;
      this.localLastChanged.Size = new System.Drawing.Size(215, 20);
      this.localLastChanged.TabIndex = 5;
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
      this.label1.Text = "The default action is to sync TalveRel contacts with Outlook (no chang" +
    "es in the cloud)";
      // 
      // upload
      // 
      this.upload.AutoSize = true;
      this.upload.Location = new System.Drawing.Point(12, 69);
      this.upload.Name = "upload";
      this.upload.Size = new System.Drawing.Size(216, 17);
      this.upload.TabIndex = 1;
      this.upload.Text = "Create and update Outlook contacts too";
      this.upload.UseVisualStyleBackColor = true;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 158);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(97, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Local last changed";
      // 
      // LiveSync
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(349, 305);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.localLastChanged);
      this.Controls.Add(this.upload);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.ignoreLocalChangeDate);
      this.Controls.Add(this.logOff);
      this.Controls.Add(this.peopleLink);
      this.Controls.Add(this.ok);
      this.Controls.Add(this.cancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "LiveSync";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Outlook contacts (People)  synchronization";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LiveSync_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
