/*
 * Tests the shared library helpers one by one: SQLite access, text and file encryption, regex
 * group captures, password-protected zips and a capped history file. The constructor creates a
 * temporary folder with a random name, and Dispose deletes it with all its contents, so each test
 * instance works in its own directory. No test here touches Program's static state, so the class
 * stays outside the "TalveRel program" collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorsaRix;
using LorsaRix.BbCsStandardLib;
using Xunit;

namespace TalveRel.Tests
{
    public class StandardLibTests : IDisposable
    {
        /// <summary>
        /// The random name keeps tests that run side by side in separate folders.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StandardLibTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Item has no Name property, so the Name column of each row has no property to fill when
        /// BuildFromMatrix maps rows onto Item.
        /// </summary>
        public class Item
        {
            public long Id { get; set; }
            public bool Flag { get; set; }
            public DateTime? Changed { get; set; }
        }

        [Fact]
        public void DbOperationsSqlite_CreatesFile_ExecutesDdl_ReadsRows()
        {
            string path = Path.Combine(dir, "test.db");
            DbOperationsSqlite.CreateDB(path);
            var db = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(path));
            db.Connect();
            db.Execute("create table Items (Id integer primary key autoincrement, Name varchar(20), Flag bit, Changed datetime)");
            // The date is passed as text, and the checks below read it back as a DateTime.
            db.Execute("insert into Items (Name, Flag, Changed) values (@n, @f, @c)",
                new Dictionary<string, object> { { "@n", "one" }, { "@f", true }, { "@c", "2020-03-05 14:02:00" } });
            db.Execute("insert into Items (Name, Flag) values ('two', 0)");

            Assert.True(File.Exists(path));
            var rows = db.GetMatrix("select * from Items order by Id");
            Assert.Equal(new[] { "one", "two" }, rows.Select(r => r["Name"]));
            // Reading with the lower-case key "changed" finds the Changed column, and a column
            // left unset reads as null.
            Assert.Null(rows[1]["changed"]);
            Assert.Equal(new DateTime(2020, 3, 5, 14, 2, 0), db.GetElement("select Changed from Items where Id=1", new DateTime(1900, 1, 1)));
            // When no row matches, the default passed in comes back.
            Assert.Equal(-1, db.GetElement("select Id from Items where Name='none'", -1));
            Assert.Empty(db.GetRow("select * from Items where Name=@n", new Dictionary<string, object> { { "@n", "none" } }));
            // The first column becomes the key and the second the value: "two" maps to Id 2.
            Assert.Equal(2, db.GetKeyVal<int>("select Name, Id from Items", -1)["two"]);
            var items = db.BuildFromMatrix<Item>("select * from Items order by Id");
            // The bit column stored as true maps to a bool property.
            Assert.True(items[0].Flag);
            Assert.Equal(new DateTime(2020, 3, 5, 14, 2, 0), items[0].Changed);
            Assert.Equal(2L, items[1].Id);
            db.Disconnect();
            Assert.Equal(System.Data.ConnectionState.Closed, db.ConnectionState);
        }

        private class Crypto : Cryptography
        {
            public Crypto() : base("secret", "desc") { }
            /// <summary>
            /// Encrypting and decrypting with the same key and IV restores the text, including the
            /// non-ASCII "ä".
            /// </summary>
            public string RoundTrip(string text) => Decrypt(Encrypt(text, Pass2Key("secret"), Desc2Iv("iv")), Pass2Key("secret"), Desc2Iv("iv"));
            public string Enc(string text) => Encrypt(text, Pass2Key("secret"), Desc2Iv("iv"));
        }

        [Fact]
        public void Cryptography_HashesEncryptsAndEncryptsFilesInPlace()
        {
            var c = new Crypto();
            Assert.NotEqual("Pässword 1", c.Enc("Pässword 1"));
            Assert.Equal("Pässword 1", c.RoundTrip("Pässword 1"));
            // An empty string encrypts to an empty string.
            Assert.Equal("", c.Enc(""));

            string file = Path.Combine(dir, "plain.txt");
            File.WriteAllText(file, "some file content");
            // The file is encrypted in place, overwriting its contents, and decrypted back in
            // place below.
            Cryptography.EncryptFile(file, "passw", "passw".Reverse());
            Assert.NotEqual("some file content", File.ReadAllText(file));
            Cryptography.DecryptFile(file, "passw", "wssap");
            Assert.Equal("some file content", File.ReadAllText(file));
        }

        [Fact]
        public void RegexCaptures_ListsEveryCaptureOfTheGroupsInOrder()
        {
            // The repeated first group captures every column name before the last comma, and the
            // second group captures the last one, giving three captures in order.
            var rc = new RegexCaptures(@"insert\s+into\s+\w+\s+\((?:\s*([\w\-]+)\s*,)+(?:\s*([\w\-]+)\s*)\)");
            Assert.Equal(new[] { "Guid", "Name", "Change_date" }, rc.Match("insert into passwords (Guid, Name, Change_date) values (1, 2, 3)"));
            Assert.True(rc.IsMatched);
            Assert.Equal(3, rc.NrOfCaptures);
            Assert.Equal("Name", rc[1]);
            // A statement that does not match returns null and sets IsMatched back to false.
            Assert.Null(rc.Match("update passwords set Name='x'"));
            Assert.False(rc.IsMatched);
        }

        [Fact]
        public void ZipWrapper_PasswordZipRoundTripsAndRefusesWrongPassword()
        {
            string src = Path.Combine(dir, "data.txt"), zip = Path.Combine(dir, "data.zip"), outDir = Path.Combine(dir, "out");
            File.WriteAllText(src, "zipped text");
            // The <DATETIME> placeholder is expected to be filled in when compressing. The check
            // removes any left-over placeholder and requires the comment to still end in a digit.
            ZipWrapper.ZipComment = "made on <DATETIME>";
            ZipWrapper.Compress(src, zip, "pass1", null);

            // A wrong password must throw before the right one is tried.
            Assert.ThrowsAny<Exception>(() => ZipWrapper.Decompress(zip, outDir, "wrong", false));
            ZipWrapper.Decompress(zip, outDir, "pass1", true);
            Assert.Equal("zipped text", File.ReadAllText(Path.Combine(outDir, "data.txt")));
            using (var z = Ionic.Zip.ZipFile.Read(zip))
                Assert.Matches(@"^made on .*\d", z.Comment.Replace("<DATETIME>", ""));
        }

        [Fact]
        public void History_KeepsOnlyTheLastEntries()
        {
            string path = Path.Combine(dir, "history.log");
            // Each round opens a new History on the same file with room for 3 entries, adds one
            // and saves. After four rounds entry 1 is gone, and multi-line entries are kept whole.
            for (int i = 1; i <= 4; ++i)
            {
                var h = new History(path, 3);
                h.Add("entry " + i + Environment.NewLine + "second line");
                h.Save();
            }
            string text = File.ReadAllText(path);
            Assert.DoesNotContain("entry 1", text);
            Assert.Contains("entry 2", text);
            Assert.Contains("entry 4" + Environment.NewLine + "second line", text);
        }
    }
}
