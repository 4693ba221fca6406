/*
 * Builds a random password from the form's options and shows it in the read-only text box.
 * Construction, the Generate button and every option change all call Generate. Generate builds a
 * character pool from the case, digit, special and similar-character settings. It then picks each
 * character through RandomIndex, which draws from a cryptographic generator. The Copy button puts
 * the current text on the clipboard.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TalveRel
{
    public partial class PasswordGenerator : Form
    {
        #region Constants

        /// <summary>
        /// The letter and digit sets leave out l, o, I, O, 0 and 1. Generate adds them back only
        /// when avoidSimilar is unchecked, so lower case with it unchecked gives 24 + 2 = 26
        /// letters.
        /// </summary>
        private const string lCase = "abcdefghijkmnpqrstuvwxyz";
        private const string uCase = "ABCDEFGHJKLMNPQRSTUVWXYZ";
        private const string digits = "23456789";
        private const string special = "*$-+?=!%{}/[]";

        #endregion

        #region Constructors

        public PasswordGenerator()
        {
            InitializeComponent();
            // Selects MiXeD before the first Generate, so the case switch has letters to add.
            charCase.SelectedIndex = 2;
            Generate();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Copies the password to the clipboard.
        /// </summary>
        //---------------------------------------
        private void copy_Click(object sender, EventArgs e)
        {
            // An empty text box is not copied.
            if (this.password.Text.Length > 0)
                Clipboard.SetText(this.password.Text);
        }

        /// <summary>
        /// Generates a new password.
        /// </summary>
        //---------------------------------------
        private void generate_Click(object sender, EventArgs e)
        {
            Generate();
        }

        /// <summary>
        /// Method executed when any parameter has changed.
        /// </summary>
        //---------------------------------------
        private void SomethingChanged(object sender, EventArgs e)
        {
            Generate();
        }

        /// <summary>
        /// Generates a password string.
        /// </summary>
        //---------------------------------------
        private void Generate()
        {
            this.password.Text = "";
            StringBuilder pool = new StringBuilder();
            // Indexes 0, 1 and 2 follow the combo order lower, UPPER, MiXeD.
            switch (charCase.SelectedIndex)
            {
                case 0:
                    pool.Append(lCase);
                    if (!avoidSimilar.Checked)
                        pool.Append("lo");
                    break;
                case 1:
                    pool.Append(uCase);
                    if (!avoidSimilar.Checked)
                        pool.Append("IO");
                    break;
                case 2:
                    pool.Append(lCase);
                    pool.Append(uCase);
                    if (!avoidSimilar.Checked)
                        pool.Append("loIO");
                    break;
            }
            if (useDigits.Checked)
            {
                pool.Append(digits);
                if (!avoidSimilar.Checked)
                    pool.Append("01");
            }
            if (useSpecChars.Checked)
                pool.Append(special);
            StringBuilder pass = new StringBuilder((int)passLength.Value);
            // One generator serves every character of the password and is disposed when the loop
            // ends.
            using (RandomNumberGenerator r = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < passLength.Value; i++)
                    pass.Append(pool[RandomIndex(r, pool.Length)]);
            }
            password.Text = pass.ToString();
        }

        /// <summary>
        /// Returns a uniformly distributed random index in the range [0, count).
        /// </summary>
        //---------------------------------------
        private static int RandomIndex(RandomNumberGenerator rng, int count)
        {
            // With one or no candidates, no random bytes are drawn.
            if (count <= 1)
                return 0;
            byte[] buffer = new byte[4];
            // limit is the largest multiple of count not above uint.MaxValue, and values at or
            // above it are redrawn so each remainder is equally likely. For count 56,
            // uint.MaxValue % 56 is 31, giving limit 4294967264 = 56 × 76695844.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)count);
            uint value;
            do
            {
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // value is below limit, so the remainder falls in [0, count).
            return (int)(value % (uint)count);
        }

        #endregion
    }
}
