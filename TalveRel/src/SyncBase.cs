using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;

namespace TalveRel
{
	abstract class SyncBase
	{
		#region Common to both sync directions: Constants, static and basic methods

		protected const string myCalName = "TalveRel's calendar";
		protected const string addedUp = " +↑";
		protected const string addedDn = " +↓";
		protected const string updatedUp = "↔↑ ";
		protected const string updatedDn = "↔↓ ";

		public Action SyncStartedAction;
		protected readonly bool logOffAfterSync;

		protected SyncBase(bool logOff)
		{
			logOffAfterSync = logOff;
		}

		protected static bool IsFirstOlder(DateTime? t1, DateTime? t2)
		{
			if (!t1.HasValue)
			{
				if (t2.HasValue)
					return true;
				return false;
			}
			else if (!t2.HasValue)
				return false;
			// Null counts as oldest: a missing t1 is older than any present t2, a missing t2 is
			// never newer. A gap of one second or less counts as equal, so 12:00:00.4 vs
			// 12:00:01.2 is not older.
			return (t2.Value - t1.Value).TotalSeconds > 1.0;
		}

		protected static string SqlFormat(string s, params object[] args)
		{
			for (int i = 0; i < args.Length; i++)
			{
				var str = args[i] as string;
				if (str != null)
				{
					// Doubling quotes keeps text inside SQL string literals; note this overwrites
					// the caller's args array in place.
					args[i] = str.Replace("'", "''").Trim();
				}
				else if (args[i] is DateTime)
				{
					DateTime t = (DateTime)args[i];
					// Seconds precision matches the one-second tolerance used in IsFirstOlder.
					args[i] = t.ToString("yyyy-MM-dd HH:mm:ss");
				}
			}
			return String.Format(s, args);
		}

		// merge two texts of updated notes
		protected static string Merge(string s1, string s2)
		{
			if (string.IsNullOrEmpty(s1))
				return s2 ?? "";
			if (string.IsNullOrEmpty(s2))
				return s1;

			// append to first string all parts of the second one that the first doesn't contain
			StringBuilder builder1 = new StringBuilder(s1);
			// Parts are whole words; a word already found anywhere in s1, even inside another
			// word, is not appended. Each new word goes on a line of its own.
			var parts = s2.Split(new[] { " ", "\t", "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var p in parts)
				if (!s1.Contains(p))
					builder1.AppendLine().Append(p);

			return builder1.ToString();
		}

		protected static string FirstNonEmpty(params string[] ss)
		{
			if (ss == null || ss.Length == 0)
				return "";
			foreach (var s in ss)
				if (!string.IsNullOrEmpty(s))
					return s;
			return "";
		}
		#endregion

	}

}
