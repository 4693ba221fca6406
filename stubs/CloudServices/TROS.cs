// Stand-in for TROS of LorsaRix.BbCsCloudServices (TalveRel's online storage of its database
// files on Google Drive or OneDrive): the files are kept in the provider's "Storage" folder of the
// cloud folder (see CloudClient.cs).
using System;
using System.IO;
using System.Threading.Tasks;

namespace LorsaRix.BbCsCloudServices
{
	/// <summary>
	/// State of a file in the online storage
	/// </summary>
	public class OnlineFileInfo
	{
		/// <summary>
		/// Time of the last upload, null when the file isn't online
		/// </summary>
		public DateTimeOffset? Updated { get; set; }
	}

	/// <summary>
	/// Online storage of the main database and of the secondary file beside it
	/// </summary>
	public class TROS
	{
		private readonly CloudType provider;
		private readonly string mainDbPath;
		private readonly string secondaryPath;

		/// <summary>
		/// Number of older uploads kept online as numbered copies
		/// </summary>
		public int BackupsToKeep { get; set; }

		public TROS(CloudType provider, string mainDbPath, string secondaryFileName = "TRPass.db")
		{
			this.provider = provider;
			this.mainDbPath = mainDbPath;
			this.secondaryPath = Path.Combine(Path.GetDirectoryName(mainDbPath), secondaryFileName);
		}

		private string Online(string localPath)
		{
			return Path.Combine(CloudFolder.Get(provider.ToString(), "Storage"), Path.GetFileName(localPath));
		}

		private OnlineFileInfo Status(string localPath)
		{
			var file = new FileInfo(Online(localPath));
			return file.Exists ? new OnlineFileInfo { Updated = new DateTimeOffset(file.LastWriteTime) } : null;
		}

		/// <summary>
		/// State of the main file (Updated null when it isn't online); throws when the cloud can't be reached
		/// </summary>
		public async Task<OnlineFileInfo> GetOnlineFileStatusAsync()
		{
			return Status(mainDbPath) ?? new OnlineFileInfo();
		}

		/// <summary>
		/// State of the asked files, null for a file not asked or not online
		/// </summary>
		public async Task<(OnlineFileInfo DbFile, OnlineFileInfo PwFile)> GetOnlineFileStatusAsync(bool main, bool secondary)
		{
			return (main ? Status(mainDbPath) : null, secondary ? Status(secondaryPath) : null);
		}

		/// <summary>
		/// Uploads the main file and, when present, the secondary one, shifting the earlier uploads
		/// to numbered copies. Returns the main file's state, null on failure.
		/// </summary>
		public async Task<OnlineFileInfo> UploadAsync()
		{
			try
			{
				Upload(mainDbPath);
				if (File.Exists(secondaryPath))
					Upload(secondaryPath);
				return Status(mainDbPath);
			}
			catch (Exception)
			{
				return null;
			}
		}

		private void Upload(string localPath)
		{
			var target = Online(localPath);
			File.Delete(target + "." + BackupsToKeep);
			for (int i = BackupsToKeep; i > 0; i--)
			{
				var older = i == 1 ? target : target + "." + (i - 1);
				if (File.Exists(older))
					File.Move(older, target + "." + i);
			}
			File.Copy(localPath, target, true);
			File.SetLastWriteTime(target, DateTime.Now);
		}

		/// <summary>
		/// Downloads the main file into the folder; returns its path, null when it isn't online
		/// </summary>
		public async Task<string> DownloadAsync(string folder)
		{
			return Download(mainDbPath, folder);
		}

		/// <summary>
		/// Downloads the asked files into the folder; a path is null for a file not asked or not online
		/// </summary>
		public async Task<(string DbFile, string PwFile)> DownloadAsync(string folder, bool main, bool secondary)
		{
			return (main ? Download(mainDbPath, folder) : null, secondary ? Download(secondaryPath, folder) : null);
		}

		private string Download(string localPath, string folder)
		{
			var source = Online(localPath);
			if (!File.Exists(source))
				return null;
			var path = Path.Combine(folder, Path.GetFileName(localPath));
			File.Copy(source, path, true);
			return path;
		}

		/// <summary>
		/// Deletes both files and their numbered copies from the online storage
		/// </summary>
		public async Task DeleteAsync()
		{
			foreach (var localPath in new[] { mainDbPath, secondaryPath })
			{
				var target = Online(localPath);
				foreach (var file in Directory.GetFiles(Path.GetDirectoryName(target), Path.GetFileName(target) + "*"))
					File.Delete(file);
			}
		}

		/// <summary>
		/// Starts a new session; signing in always succeeds
		/// </summary>
		public Task ForceReLogin()
		{
			return Task.CompletedTask;
		}
	}
}
