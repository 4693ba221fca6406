using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace LorsaRix.BbCsStandardLib
{
    /// <summary>
    /// Zip archives (DotNetZip), optionally with a password.
    /// </summary>
    public static class ZipWrapper
    {
        /// <summary>
        /// Comment written into new archives; "&lt;DATETIME&gt;" is replaced by the time of writing.
        /// </summary>
        public static string ZipComment { get; set; }

        private static void Save(ZipFile zip, string dest, string comment = null)
        {
            zip.Comment = (comment ?? ZipComment)?.Replace("<DATETIME>", DateTime.Now.ToString());
            zip.Save(dest);
        }

        /// <summary>
        /// Zips the files that exist, without their folders.
        /// </summary>
        public static void Compress(List<string> files, string dest)
        {
            using (var zip = new ZipFile())
            {
                foreach (string file in files)
                {
                    if (File.Exists(file))
                        zip.AddFile(file, "");
                }
                Save(zip, dest);
            }
        }

        /// <summary>
        /// Zips a file, or a folder with its content, with a password (none when empty).
        /// </summary>
        /// <param name="comment">Archive comment, ZipComment when null</param>
        public static void Compress(string src, string dest, string password, string comment)
        {
            using (var zip = new ZipFile())
            {
                zip.Password = string.IsNullOrEmpty(password) ? null : password;
                if (Directory.Exists(src))
                    zip.AddDirectory(src, "");
                else
                    zip.AddFile(src, "");
                Save(zip, dest, comment);
            }
        }

        public static void Decompress(string zipPath, string dir)
        {
            Decompress(zipPath, dir, null, true);
        }

        /// <summary>
        /// Extracts all entries into the folder; a wrong password throws (ZipCrypto checks one byte, so now and then a CRC or inflate error instead of BadPasswordException).
        /// </summary>
        /// <param name="overwrite">Replace existing files, else an existing file throws</param>
        public static void Decompress(string zipPath, string dir, string password, bool overwrite)
        {
            using (var zip = ZipFile.Read(zipPath))
            {
                zip.Password = string.IsNullOrEmpty(password) ? null : password;
                zip.ExtractAll(dir, overwrite ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.Throw);
            }
        }

        /// <summary>
        /// Writes the archive to dest with its entries under the new password (none when empty).
        /// </summary>
        public static void ChangePassword(string src, string dest, string oldPassword, string newPassword)
        {
            using (var source = ZipFile.Read(src))
            using (var zip = new ZipFile())
            {
                zip.Password = string.IsNullOrEmpty(newPassword) ? null : newPassword;
                foreach (var entry in source)
                {
                    if (entry.IsDirectory)
                    {
                        zip.AddDirectoryByName(entry.FileName);
                        continue;
                    }
                    var data = new MemoryStream();
                    entry.ExtractWithPassword(data, string.IsNullOrEmpty(oldPassword) ? null : oldPassword);
                    zip.AddEntry(entry.FileName, data.ToArray());
                }
                Save(zip, dest, source.Comment);
            }
        }
    }
}
