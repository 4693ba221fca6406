using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LorsaRix.BbCsStandardLib
{
    /// <summary>
    /// TripleDES encryption with a key made of a password and an initialization vector made of a description.
    /// </summary>
    public class Cryptography
    {
        private static readonly TripleDES algorithm = TripleDES.Create();
        private readonly byte[] key;
        private readonly byte[] iv;

        /// <summary>
        /// The longest password in characters (the key size in bytes).
        /// </summary>
        public static int KeySize { get; } = algorithm.KeySize / 8;

        public Cryptography(string password, string description)
        {
            key = Pass2Key(password);
            iv = Desc2Iv(description);
        }

        /// <summary>
        /// Base64 of the MD5 hash of the UTF-8 text; "" for an empty text.
        /// </summary>
        public static string CalculateMD5Hash(string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";
            using (var md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }
        }

        /// <summary>
        /// Repeats the UTF-8 bytes of the text to the size; a "," is added when the length divides the size.
        /// </summary>
        private static byte[] Str2Vec(string text, int size)
        {
            byte[] data = Encoding.UTF8.GetBytes(text + (size % text.Length == 0 ? "," : ""));
            byte[] res = new byte[size];
            for (int i = 0; i < res.Length; ++i)
                res[i] = data[i % data.Length];
            return res;
        }

        protected static byte[] Pass2Key(string pass)
        {
            return Str2Vec(pass, KeySize);
        }

        protected static byte[] Desc2Iv(string description)
        {
            return Str2Vec(description, algorithm.BlockSize / 8);
        }

        /// <summary>
        /// Encrypts the text to Base64; "" for "".
        /// </summary>
        protected string Encrypt(string input, byte[] localKey, byte[] localIv)
        {
            if (string.IsNullOrEmpty(input))
                return "";
            return Convert.ToBase64String(Transform(algorithm.CreateEncryptor(localKey, localIv), Encoding.UTF8.GetBytes(input)));
        }

        /// <summary>
        /// Decrypts Base64 text made by Encrypt; "" for "".
        /// </summary>
        protected string Decrypt(string input, byte[] localKey, byte[] localIv)
        {
            if (string.IsNullOrEmpty(input))
                return "";
            return Encoding.UTF8.GetString(Transform(algorithm.CreateDecryptor(localKey, localIv), Convert.FromBase64String(input)));
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (transform)
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Encrypts the file in place.
        /// </summary>
        public static void EncryptFile(string path, string password, string description)
        {
            var c = new Cryptography(password, description);
            File.WriteAllBytes(path, Transform(algorithm.CreateEncryptor(c.key, c.iv), File.ReadAllBytes(path)));
        }

        /// <summary>
        /// Decrypts in place a file made by EncryptFile.
        /// </summary>
        public static void DecryptFile(string path, string password, string description)
        {
            var c = new Cryptography(password, description);
            File.WriteAllBytes(path, Transform(algorithm.CreateDecryptor(c.key, c.iv), File.ReadAllBytes(path)));
        }
    }
}
