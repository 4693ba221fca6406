using System;
using System.Linq;

namespace TalveRel
{
    /// <summary>
    /// This class wrapper to decrypt passwords from crypted strings
    /// </summary>
    public class TrCrypto : LorsaRix.BbCsStandardLib.Cryptography
    {
        #region Public properties/fields
        /// <summary>
        /// Getter to get password hash
        /// </summary>
        public string MasterPasswordMD5 { get; private set; }
        /// <summary>
        /// Shows if password is OK
        /// </summary>
        public bool PasswordOK { get; private set; }
        #endregion



        #region Private properties/fields
        private byte[] mykey;
        private byte[] lastIv;
        private Guid lastIvGuid = Guid.Empty;
        #endregion



        #region Publiv methods
        /// <summary>
        /// Public class constructor
        /// </summary>
        /// <param name="password">Case sensitive master password in plain text. Supply this 
        /// parameter only and only for the first time when you set your password!</param>
        /// <exception cref="Exception">If null value is supplied to the <paramref name="password"/>
        /// parameter and no password is saved in the database nor supplied to this method, 
        /// this exception will be thrown. Tou must catch this exception and handle it carefullt.</exception>
        public TrCrypto(string password = null) : base(password??"NA", "4D7DCB05-5909-4CD6-8253-71019BE5568F")
        {
            if(string.IsNullOrEmpty(password))
            { 
                MasterPasswordMD5 = Program.TrEnt?.Master_password.SingleOrDefault()?.Password;
                if (string.IsNullOrEmpty(MasterPasswordMD5))
                {
                    throw new InvalidOperationException("Can not load password hash");
                }
                PasswordOK = false;
            }
            else
            { 
                mykey = Pass2Key(password);
                MasterPasswordMD5 = CalculateMD5Hash(password);
                PasswordOK = true;
            }
        }

        private void SetIv(Guid guid)
        {
            if(lastIvGuid != guid)
            {
                lastIvGuid = guid;
                lastIv = Desc2Iv(guid.ToString("N"));
            }
        }

        /// <summary>
        /// Encrypts input string
        /// </summary>
        /// <param name="input">String to be encrypted.</param>
        /// <param name="strGuid">Encrypted string's GUID (in string format).</param>
        /// <returns>The encrypted string if the password is OK. Otherwise an exception will be thrown.</returns>
        public string Encrypt(string input, string strGuid)
        {
            return Encrypt(input, Guid.Parse(strGuid));
        }

        /// <summary>
        /// Encrypts input string.
        /// </summary>
        /// <param name="input">String to be encrypted.</param>
        /// <param name="guid">Encrypted string's GUID.</param>
        /// <returns>The encrypted string if the password is OK. Otherwise an exception will be thrown.</returns>
        public string Encrypt(string input, Guid guid) 
        {
            SetIv(guid);
            return Encrypt(input, mykey, lastIv);
        }

        /// <summary>
        /// Decrypts input string.
        /// </summary>
        /// <param name="input">String to be decrypted.</param>
        /// <param name="strGuid">Encrypted string's GUID (in string format).</param>
        /// <returns>The decrypted string if the password is OK. Otherwise an exception will be thrown.</returns>
        public string Decrypt(string input, string strGuid)
        {
            return Decrypt(input, Guid.Parse(strGuid));
        }

        /// <summary>
        /// Decrypts input string.
        /// </summary>
        /// <param name="input">String to be decrypted.</param>
        /// <param name="guid">Encrypted string's GUID.</param>
        /// <returns>The decrypted string if the password is OK. Otherwise an exception will be thrown.</returns>
        public string Decrypt(string input, Guid guid)
        {
            SetIv(guid);
            return Decrypt(input, mykey, lastIv);
        }

        /// <summary>
        /// Checks password hash.
        /// </summary>
        /// <param name="pass">Unencrypted password</param>
        /// <returns>Returns <c>True</c> if password is OK; otherwise it returns <c>False</c></returns>
        public bool CheckAndSetPassword(string pass)
        {
            if(CalculateMD5Hash(pass) == MasterPasswordMD5)
            { 
                mykey = Pass2Key(pass);
                PasswordOK = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Changes master password.
        /// </summary>
        /// <param name="pass">New password</param>
        /// <returns>Returns <c>True</c> if password is is changed; otherwise it returns <c>False</c></returns>
        /// <exception cref="NullReferenceException">Thrown if the password is not set. This means the master password is invalid!</exception>
        public bool ChangeMasterPassword(string pass)
        {
            if (!PasswordOK)
            {
                throw new NullReferenceException("Must set master password before first use");
            }

            if (string.IsNullOrEmpty(pass) || pass.Length < 5 || pass.Length > KeySize)
            {
                LorsaRix.BbCsStandardLib.Alerts.Error($"Password must have between 5 and {KeySize} characters");
                return false;
            }

            if (CalculateMD5Hash(pass) == MasterPasswordMD5)
            {
                return true;
            }

            var newKey = Pass2Key(pass);

            var allPasswords = Program.TrEnt.Passwords.ToList();
            var masterPasswordRow = Program.TrEnt.Master_password.Single();
            foreach (var entry in allPasswords)
            {
                var iv = Desc2Iv(Guid.Parse(entry.Guid).ToString("N"));
                entry.Password1 = Encrypt(Decrypt(entry.Password1, mykey, iv), newKey, iv);
            }
            masterPasswordRow.Password = MasterPasswordMD5 = CalculateMD5Hash(pass); ;
            Program.TrEnt.SaveChanges(true);
            mykey = newKey;

            return true;
        }

        /// <summary>
        /// Allows to re-encrypt previously encrypted string with old master password to new master password.
        /// Use only if your master password changes.
        /// </summary>
        /// <param name="input">Encrypted with old master password string.</param>
        /// <param name="oldPass">Old master password</param>
        /// <param name="guid">Encrypted string's GUID.</param>
        /// <returns>String re-encrypted with new master password. (Or original string if the old and new
        /// master passwords are identical.)</returns>
        /// <exception cref="Exception">Thrown when new mastert password was not parovided (or incorrect)!
        /// If the input is invalid in any other way (i.e. not an encrypted string), then an arbitrary
        /// exception could be thrown!</exception>
        public string ReEncrypt(string input, string oldPass, Guid guid)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }

            if (!PasswordOK)
            {
                throw new NullReferenceException("Must set master password before first use");
            }

            if (string.IsNullOrEmpty(oldPass) || oldPass.Length < 5 || oldPass.Length > KeySize)
            {
                throw new InvalidOperationException($"Password must have between 5 and {KeySize} characters");
            }

            if (CalculateMD5Hash(oldPass) == MasterPasswordMD5)
            {
                return input;
            }

            var oldKey = Pass2Key(oldPass);
            var iv = Desc2Iv(guid.ToString("N"));
            return Encrypt(Decrypt(input, oldKey, iv), mykey, iv);
        }

        /// <summary>
        /// Forgets <see cref="mykey"/> (this means the master password will become empty.)
        /// </summary>
        public void ForgetMasterPassword()
        {
            PasswordOK = false;
            mykey = null;
        }
        #endregion
    }
}
