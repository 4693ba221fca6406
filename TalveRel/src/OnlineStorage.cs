/*
 * Settings dialog for keeping the main database in a cloud provider and for upload, download, sync
 * and delete of it there. The constructor copies stored settings into the controls, builds a TROS
 * for the stored provider and starts a status query. Switching provider rebuilds that object. Each
 * operation disables the buttons with SetBusy while it awaits. GetStatus records in
 * onlineCouldBeNewer whether the cloud copy is newer than the last check, and the upload handler
 * reads that flag. OK writes the settings, and every close saves them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsCloudServices;
using System.IO;

namespace TalveRel
{
	public partial class OnlineStorage : Form
	{
		#region Private fields

		private TROS tros;
		/// <summary>
		/// Set by GetStatus: true when the newest online update time is later than the last
		/// recorded check for the selected provider.
		/// </summary>
		private bool onlineCouldBeNewer;

		#endregion

		#region Private properties

		private CloudType SelectedProvider
		{
			// Reports Google whenever OneDrive is unchecked, including when neither radio button
			// is checked.
			get { return this.useOneDrive.Checked ? CloudType.Microsoft : CloudType.Google; }
		}

		#endregion

		#region Constructors

		public OnlineStorage()
		{
			this.InitializeComponent();
			// This raises useOneDrive_CheckedChanged, but tros is still null here, so that handler
			// does nothing.
			this.useOneDrive.Checked = Properties.Settings.Default.CloudProvider == CloudType.Microsoft;
			this.useGoogle.Checked = Properties.Settings.Default.CloudProvider == CloudType.Google;
			this.checkUpdateOnStart.Checked = Properties.Settings.Default.TrosCheckOnStart;
			this.checkUpdatesEvery.Checked = Properties.Settings.Default.TrosCheckEvery > 0;
			// A stored 0 means the periodic check is off. The control's Minimum is 1, so the value
			// is raised to 1 to stay in range.
			this.updateCheckPeriod.Value = Math.Max(Properties.Settings.Default.TrosCheckEvery, 1);
			this.autoSyncEnabled.Checked = Properties.Settings.Default.AutoSyncEnabled;
			// The comparison ignores case. Any value other than AUTO or MANUAL, including PROMPT,
			// selects Prompt.
			switch (Properties.Settings.Default.TrosUpload.ToUpper())
			{
				case "AUTO":
					this.autoUploadOn.Checked = true;
					break;
				case "MANUAL":
					this.autoUploadDisabled.Checked = true;
					break;
				default:
					this.autoUploadPrompt.Checked = true;
					break;
			}

			this.backupsToKeep.Value = Properties.Settings.Default.NumberOfBackupsToKeep;

			this.tros = new TROS(Properties.Settings.Default.CloudProvider, Program.MainDbPath, "TRPass.db") { BackupsToKeep = Properties.Settings.Default.NumberOfBackupsToKeep };
			this.GetStatus();
			this.localLastChanged.Text = Program.TrEnt.LastChangeDate.ToString("G", Program.CrtCulture);
			var lastCheck = Program.GetLastTrosUpdateCheck();
			// DateTime.MinValue means no check was recorded, and it is shown as "-".
			this.localLastUpdateCheck.Text = lastCheck > DateTime.MinValue ? lastCheck.ToString("G", Program.CrtCulture) : "-";
		}

		#endregion

		#region Event handlers

		private void cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void statusButton_Click(object sender, EventArgs e)
		{
			this.GetStatus();
		}

		private void SetBusy(bool isBusy)
		{
			this.statusButton.Enabled = syncButton.Enabled = deleteButton.Enabled = downloadButton.Enabled = uploadButton.Enabled = testButton.Enabled = useGoogle.Enabled = useOneDrive.Enabled = ok.Enabled = !isBusy;
		}

		private async void uploadButton_Click(object sender, EventArgs e)
		{
			if ((this.onlineCouldBeNewer) && (!Alerts.Ask("There could be a newer version of the TalveRel's database file in the cloud, do you want to continue?")))
			{
				return;
			}

			// There is no matching SetBusy(false) here; the GetStatus call at the end re-enables
			// the buttons.
			SetBusy(true);
			try
			{
				var file = await this.tros.UploadAsync();
				if (file != null)
				{
					Alerts.Info("Upload succeeded", false);
					// Stamping the check time lets the following GetStatus clear
					// onlineCouldBeNewer unless the cloud holds something newer still.
					Program.SetLastTrosUpdateCheck(this.SelectedProvider);
					this.localLastUpdateCheck.Text = DateTime.Now.ToString("G", Program.CrtCulture);
				}
				else
				{
					Alerts.Error("Upload failed");
				}
			}
			catch (Exception xcp)
			{
				Alerts.Log(xcp);
				Alerts.Error("Upload failed");
			}

			this.GetStatus();
		}

		private async void syncButton_Click(object sender, EventArgs e)
		{
			this.SetBusy(true);
			string fileName = null;
			try
			{
				// An empty name means no online copy exists. A name without a file means the
				// download did not arrive.
				fileName = await this.tros.DownloadAsync(Path.GetTempPath());
				if (string.IsNullOrEmpty(fileName))
				{
					Alerts.Error("Online version not found");
					return;
				}
				else if (!File.Exists(fileName))
				{
					Alerts.Error("Download failed");
					return;
				}
				else
				{
					// Notifications stay off for the whole sync and are switched back on here or
					// in the catch.
					Program.TrEnt.DisableNotifications();
					var execLog = new DbSync(fileName).Sync(true, false);
					Program.TrEnt.EnableNotifications();

					// An unsuccessful log shows nothing, and control still falls through to stamp
					// the check time.
					if (execLog.Success)
					{
						if (string.IsNullOrEmpty(execLog.Msg))
						{
							Alerts.Warning("No items to synchronize", false);
						}
						else
						{
							using (TextViewer textViewer = new TextViewer())
							{
								textViewer.LoadString("Sync log", execLog.Msg);
								textViewer.ShowDialog();
							}
						}
					}

					Program.SetLastTrosUpdateCheck(this.SelectedProvider);
					this.localLastUpdateCheck.Text = DateTime.Now.ToString("G", Program.CrtCulture);
				}
			}
			catch (Exception xcp)
			{
				// A failed sync left the notifications off.
				Program.TrEnt.EnableNotifications();
				Alerts.Log(xcp);
				Alerts.Error("Online synchronization failed");
			}
			finally
			{
				// The early returns above also pass through here, so the temp file is removed and
				// the buttons are re-enabled. Only the localLastChanged refresh below is skipped.
				if ((!string.IsNullOrEmpty(fileName)) && (File.Exists(fileName)))
				{
					try
					{
						File.Delete(fileName);
					}
					catch (Exception xcp)
					{
						Alerts.Debug(xcp);
					}
				}

				this.SetBusy(false);
			}

			this.localLastChanged.Text = Program.TrEnt.LastChangeDate.ToString("G", Program.CrtCulture);
		}

		private async void downloadButton_Click(object sender, EventArgs e)
		{
			if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			this.SetBusy(true);
			try
			{
				var fileName = await this.tros.DownloadAsync(this.folderBrowserDialog.SelectedPath);
				if (string.IsNullOrEmpty(fileName))
				{
					Alerts.Error("Online version not found");
				}
				else if (File.Exists(fileName))
				{
					Alerts.Info($"{fileName} downloaded", false);
				}
				else
				{
					Alerts.Error("Download failed");
				}
			}
			catch (Exception xcp)
			{
				Alerts.Log(xcp);
				Alerts.Error("Download failed");
			}
			finally
			{
				this.SetBusy(false);
			}
		}

		private async void deleteButton_Click(object sender, EventArgs e)
		{
			if (Alerts.Ask("Do you want to delete TalveRel's database files form the cloud?"))
			{
				this.SetBusy(true);
				try
				{
					await this.tros.DeleteAsync();
					Alerts.Info("Delete succeeded", false);
				}
				catch (Exception xcp)
				{
					Alerts.Log(xcp);
					Alerts.Error("Delete failed");
				}

				this.GetStatus();
			}
		}

		private void ok_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.CloudProvider = this.SelectedProvider;
			Properties.Settings.Default.TrosCheckOnStart = this.checkUpdateOnStart.Checked;
			Properties.Settings.Default.TrosCheckEvery = this.checkUpdatesEvery.Checked ? (int)this.updateCheckPeriod.Value : 0;
			Properties.Settings.Default.AutoSyncEnabled = this.autoSyncEnabled.Checked;
			Properties.Settings.Default.NumberOfBackupsToKeep = (int)this.backupsToKeep.Value;
			// This is the inverse of the constructor's switch, so the saved text always reads back
			// as the same choice.
			Properties.Settings.Default.TrosUpload = this.autoUploadOn.Checked ? "AUTO" : this.autoUploadPrompt.Checked ? "PROMPT" : "MANUAL";
			this.Close();
		}

		/// <summary>
		/// The online time is the later of the DB file and password file update times. For example,
		/// DB 10:00 and password 11:00 show 11:00, and onlineCouldBeNewer is true if the last check
		/// was before 11:00.
		/// </summary>
		private async void GetStatus(bool retry = true)
		{
			this.SetBusy(true);
			this.lastUpload.Text = "Loading ...";
			try
			{
				var fileInfo = await this.tros.GetOnlineFileStatusAsync(true, true);
				var updated = DateTime.MinValue;

				if (fileInfo.DbFile?.Updated != null)
				{
					updated = fileInfo.DbFile.Updated.Value.DateTime;
				}

				if ((fileInfo.PwFile?.Updated != null) && (fileInfo.PwFile.Updated.Value.DateTime > updated))
				{
					updated = fileInfo.PwFile.Updated.Value.DateTime;
				}

				this.lastUpload.Text = (updated > DateTime.MinValue) ? updated.ToString("G", Program.CrtCulture) : "NA";
				this.onlineCouldBeNewer = updated > Program.GetLastTrosUpdateCheck(this.SelectedProvider);
			}
			catch (Exception xcp)
			{
				Alerts.Debug(xcp);
				if (retry)
				{
					// A failed re-login is reported by the retry below.
					try { await this.tros.ForceReLogin(); } catch (Exception xcp2) { Alerts.Debug(xcp2); }
					// The retry runs with retry false, so there is at most one re-login. It
					// returns to here at its first await. The return skips SetBusy(false) below,
					// so the buttons stay disabled until the retry finishes and re-enables them.
					this.GetStatus(false);
					return;
				}
				else
				{
					Alerts.Error("Connection failed");
					this.lastUpload.Text = "failed";
				}
			}

			this.SetBusy(false);
		}

		/// <summary>
		/// On failure it forces one re-login and tries the status call once more before reporting
		/// failure.
		/// </summary>
		private async void testButton_Click(object sender, EventArgs e)
		{
			this.SetBusy(true);
			try
			{
				await this.tros.GetOnlineFileStatusAsync();
				Alerts.Info("Successful connection", false);
			}
			catch (Exception xcp)
			{
				Alerts.Debug(xcp);
				try
				{
					await this.tros.ForceReLogin();
					await this.tros.GetOnlineFileStatusAsync();
					Alerts.Info("Successful connection", false);
				}
				catch (Exception xcp2)
				{
					Alerts.Debug(xcp2);
					Alerts.Error("Connection failed");
				}
			}
			finally
			{ 
				this.SetBusy(false);
			}
		}

		private void checkUpdate_CheckedChanged(object sender, EventArgs e)
		{
			// Automatic synchronization can only be changed while at least one of the two update
			// checks is on.
			this.autoSyncEnabled.Enabled = this.checkUpdateOnStart.Checked || this.checkUpdatesEvery.Checked;
		}

		private void OnlineStorage_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This runs on every close, including Cancel and the window's close box. ok_Click has
			// already written the new values before it closes.
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Selecting either provider toggles this button, so the handler runs on every switch.
		/// </summary>
		private void useOneDrive_CheckedChanged(object sender, EventArgs e)
		{
			if (this.tros != null)
			{
				// The new object uses the stored backup count, not the value currently shown in
				// the dialog.
				this.tros = new TROS(this.SelectedProvider, Program.MainDbPath, "TRPass.db") { BackupsToKeep = Properties.Settings.Default.NumberOfBackupsToKeep };
				var lastCheck = Program.GetLastTrosUpdateCheck(this.SelectedProvider);
				this.localLastUpdateCheck.Text = lastCheck > DateTime.MinValue ? lastCheck.ToString("G", Program.CrtCulture) : "-";
				this.GetStatus();
			}
		}

		#endregion
	}
}
