using System;
using System.Security.Cryptography;
using System.Text;

namespace LorsaRix.Common
{
    /// <summary>
    /// Ciphers Encryption offers
    /// </summary>
    public enum EncryptionProvider
    {
        /// <summary>
        /// RC4 stream cipher
        /// </summary>
        RC4
    }

    /// <summary>
    /// Encrypts text into Base64 text (fit for a registry or ini string) and back
    /// </summary>
    public class Encryption
    {
        /// <summary>
        /// Key the text is encrypted with
        /// </summary>
        public string Key { get; set; } = string.Empty;

        /// <summary>
        /// Padding of block ciphers; RC4 is a stream cipher and pads nothing
        /// </summary>
        public PaddingMode PaddingMode { get; set; } = PaddingMode.PKCS7;

        /// <summary>
        /// Encrypts the UTF-8 bytes of the text
        /// </summary>
        /// <returns>Base64 of the cipher bytes</returns>
        public string Encrypt(EncryptionProvider provider, string text)
        {
            return Convert.ToBase64String(Rc4(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// Decrypts the output of Encrypt
        /// </summary>
        /// <returns>the text; empty when the input is no Base64 text</returns>
        public string Decrypt(EncryptionProvider provider, string text)
        {
            try
            {
                return Encoding.UTF8.GetString(Rc4(Convert.FromBase64String(text)));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private byte[] Rc4(byte[] data)
        {
            byte[] key = Encoding.UTF8.GetBytes(Key);
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
            }
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 255;
                (s[i], s[j]) = (s[j], s[i]);
            }
            byte[] result = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                (s[i], s[j]) = (s[j], s[i]);
                result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
            }
            return result;
        }
    }
}
