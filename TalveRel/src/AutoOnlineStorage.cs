/*
 * Keeps the local database in step with its online copies through TROS objects built from the
 * cloud-provider and backup settings. Failures are caught, reported through Alerts.Error and
 * turned into false results. Program's last-update-check timestamp is shared state: online files
 * newer than it count as changed. It is set after a successful upload, after a sync finding
 * nothing to fetch, and after a successful merge. Upload first pulls and merges a newer online
 * copy. Sync downloads the changed files to the temp folder, merges each one with DbSync, logs the
 * differences and deletes the downloads.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.Text;
using LorsaRix.BbCsCloudServices;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    public static class AutoOnlineStorage
    {
        public static async Task<bool> Upload()
        {
            try
            {
                var tros = new TROS(Properties.Settings.Default.CloudProvider, Program.MainDbPath, "TRPass.db")
                {
                    BackupsToKeep = Properties.Settings.Default.NumberOfBackupsToKeep
                };

                var onlineFileUpdated = (await tros.GetOnlineFileStatusAsync()).Updated;

                // An online copy newer than the last check is merged first through a forced sync.
                // If that fails, no upload happens.
                if (onlineFileUpdated > (DateTimeOffset)Program.GetLastTrosUpdateCheck() && !await Sync(tros, true)) return false;

                // A null result is treated as failure and thrown so the catch reports it and
                // returns false.
                if (await tros.UploadAsync() == null) throw new IOException("Upload failed");
                Program.SetLastTrosUpdateCheck();
                return true;
            }
            catch (Exception xcp)
            {
                Alerts.Error(xcp);
                return false;
            }
        }

        public static async Task<bool> CheckForAnyUpdate()
        {
            var (hasMain, hasSecondary) = await CheckForUpdate();

            return hasMain || hasSecondary;
        }

        public static async Task<(bool hasMain, bool hasSecondary)> CheckForUpdate()
        {
            try
            {
                var (mainFileInfo, secondaryFileInfo) = await new TROS(Properties.Settings.Default.CloudProvider, Program.MainDbPath, "TRPass.db")
                {
                    BackupsToKeep = Properties.Settings.Default.NumberOfBackupsToKeep
                }
                .GetOnlineFileStatusAsync(true, true);

                var lastTrosUpdateCheck = Program.GetLastTrosUpdateCheck();
                // A missing file gives a null Updated, and a comparison with null is false, so an
                // absent file counts as not updated.
                return
                (
                    mainFileInfo?.Updated > lastTrosUpdateCheck,
                    secondaryFileInfo?.Updated > lastTrosUpdateCheck
                );
            }
            catch (Exception xcp)
            {
                Alerts.Error(xcp);
                return (false, false);
            }
        }

        public static async Task<bool> Sync()
        {
            return await Sync(null, false);
        }

        /// <summary>
        /// t lets Upload reuse its TROS. forced fetches every file that exists online, whatever its
        /// timestamp.
        /// </summary>
        private static async Task<bool> Sync(TROS t, bool forced)
        {
            string mainFile = null;
            string secondaryFile = null;
            try
            {
                var tros = t ?? new TROS(Properties.Settings.Default.CloudProvider, Program.MainDbPath, "TRPass.db")
                {
                    BackupsToKeep = Properties.Settings.Default.NumberOfBackupsToKeep
                };
                var (mainFileInfo, secondaryFileInfo) = await tros.GetOnlineFileStatusAsync(true, true);
                var lastTrosUpdateCheck = Program.GetLastTrosUpdateCheck();
                var getMain = mainFileInfo != null && (forced || mainFileInfo.Updated > lastTrosUpdateCheck);
                var getSecondary = secondaryFileInfo != null && (forced || secondaryFileInfo.Updated > lastTrosUpdateCheck);

                // Nothing new online: the timestamp still advances, and false is returned, which
                // is the same result a failure gives.
                if (!getMain && !getSecondary)
                {
                    Program.SetLastTrosUpdateCheck();
                    return false;
                }

                (mainFile, secondaryFile) = await tros.DownloadAsync(Path.GetTempPath(), getMain, getSecondary);

                var diffMsg = new StringBuilder();
                // Notifications stay off during the merges; the finally block turns them back on
                // for every exit, including the early returns.
                Program.TrEnt.DisableNotifications();
                if (getMain)
                {
                    var (success, msg) = (new DbSync(mainFile)).Sync(false, false);
                    // A failed merge returns before the timestamp update, so the next check still
                    // sees the file as new.
                    if (!success) return false;
                    if (!string.IsNullOrEmpty(msg))
                    {
                        diffMsg.AppendLine($"main:{Environment.NewLine}{msg}");
                    }
                }

                if (getSecondary)
                {
                    var (success, msg) = (new DbSync(secondaryFile)).Sync(false, false);
                    if (!success) return false;
                    if (!string.IsNullOrEmpty(msg))
                    {
                        diffMsg.AppendLine($"secondary:{Environment.NewLine}{msg}");
                    }
                }

                if (diffMsg.Length > 0)
                {
                    // Differences are appended to autotros.log in the user directory.
                    var log = new LorsaRix.BbCsStandardLib.History(Path.Combine(Program.UserDir, "autotros.log"), 1000);
                    log.Add(diffMsg.ToString());
                    log.Save();
                }

                Program.SetLastTrosUpdateCheck();
                return true;
            }
            catch (Exception xcp)
            {
                Alerts.Error(xcp);
                return false;
            }
            finally
            {
                Program.TrEnt.EnableNotifications();
                // The paths stay null if DownloadAsync threw, and then nothing is deleted.
                if (!string.IsNullOrEmpty(mainFile) && File.Exists(mainFile)) File.Delete(mainFile);
                if (!string.IsNullOrEmpty(secondaryFile) && File.Exists(secondaryFile)) File.Delete(secondaryFile);
            }
        }
    }
}
