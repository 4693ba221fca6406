// Stand-in for the client registration of LorsaRix.BbCsCloudServices (the maker's client library
// for Google's and Microsoft's online services) and for the servers behind it: the "cloud" is a
// folder on this machine, named by TALVEREL_CLOUD (default <ApplicationData>/LorsaRix/TalveRel/Cloud).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace LorsaRix.BbCsCloudServices
{
	/// <summary>
	/// Cloud provider
	/// </summary>
	public enum CloudType
	{
		Google,
		Microsoft
	}

	/// <summary>
	/// Services asked for when signing in
	/// </summary>
	[Flags]
	public enum ServiceTypes
	{
		GoogleCalendar = 1,
		GoogleGeneralInfo = 2,
		GoogleContacts = 4,
		OneDrive = 8,
		AzureStorageAccount = 16
	}

	/// <summary>
	/// Registration of the application with a provider
	/// </summary>
	public class ClientInfo
	{
		public CloudType Provider { get; set; }
		public Guid AppGuid { get; set; }
		public string AppName { get; set; }
		public string ClientId { get; set; }
		public string ClientSecret { get; set; }
	}

	/// <summary>
	/// The registered clients, one per provider
	/// </summary>
	public static class ClientInfoCollection<T>
	{
		private static readonly Dictionary<object, ClientInfo> clients = new Dictionary<object, ClientInfo>();

		/// <summary>
		/// Registers the client under its provider, replacing an earlier registration
		/// </summary>
		public static void Set(ClientInfo client)
		{
			clients[client.Provider] = client;
		}

		/// <summary>
		/// The client registered for the provider; throws KeyNotFoundException when there is none
		/// </summary>
		public static ClientInfo Get(T provider)
		{
			return clients[provider];
		}
	}

	/// <summary>
	/// The folder that stands in for the providers' servers
	/// </summary>
	internal static class CloudFolder
	{
		/// <summary>
		/// Path of a folder in the cloud, created when missing; throws when it can't be reached
		/// </summary>
		public static string Get(params string[] parts)
		{
			var root = Environment.GetEnvironmentVariable("TALVEREL_CLOUD");
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorsaRix", "TalveRel", "Cloud");
			return Directory.CreateDirectory(Path.Combine(root, Path.Combine(parts))).FullName;
		}

		/// <summary>
		/// Reads a stored list; a file not yet written gives an empty one
		/// </summary>
		public static List<T> Load<T>(string path)
		{
			if (!File.Exists(path))
				return new List<T>();
			using (var s = File.OpenRead(path))
				return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(s);
		}

		public static void Save<T>(string path, List<T> items)
		{
			using (var s = File.Create(path))
				new XmlSerializer(typeof(List<T>)).Serialize(s, items);
		}
	}
}
