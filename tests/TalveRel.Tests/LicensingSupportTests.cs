/*
 * Checks two helpers from LorsaRix.Common on their own, without any program folder: an RC4 encrypt
 * and decrypt round trip under a key, and reading and writing keys in an INI file.
 */
using System.IO;
using LorsaRix.Common;
using Xunit;

namespace TalveRel.Tests
{
    public class LicensingSupportTests
    {
        [Fact]
        public void EncryptionRoundTripsDateAndSurvivesGarbage()
        {
            // The same key restores the text, a different key does not, and input that is not
            // base64 decrypts to an empty string instead of throwing.
            var encryption = new Encryption { Key = "TESTKEY" };
            string encrypted = encryption.Encrypt(EncryptionProvider.RC4, "12/31/2026");
            Assert.NotEqual("12/31/2026", encrypted);
            Assert.Equal("12/31/2026", new Encryption { Key = "TESTKEY" }.Decrypt(EncryptionProvider.RC4, encrypted));
            Assert.NotEqual("12/31/2026", new Encryption { Key = "OTHER" }.Decrypt(EncryptionProvider.RC4, encrypted));
            Assert.Equal(string.Empty, encryption.Decrypt(EncryptionProvider.RC4, "not base64 at all!"));
        }

        [Fact]
        public void IniFileWritesAndReadsKeyInNewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                // The sub folder does not exist yet, and reading a missing key gives an empty
                // string.
                var ini = new IniFile(Path.Combine(folder, "sub", "settings.ini"));
                Assert.Equal(string.Empty, ini.IniReadValue("Software", "id"));
                ini.IniWriteValue("Software", "id", "abc=");
                ini.IniWriteValue("Other", "id", "x");
                ini.IniWriteValue("Software", "lrd", "def");
                ini.IniWriteValue("Software", "id", "ghi");
                Assert.Equal("ghi", ini.IniReadValue("Software", "id"));
                Assert.Equal("def", ini.IniReadValue("software", "LRD"));
                Assert.Equal("x", ini.IniReadValue("Other", "id"));
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
