using System.Windows.Forms;

namespace TalveRel
{
    public sealed class EnterPassword : Form
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;

        #endregion

        #region Properties

        public string Password => password.Text;

        public int MinPasswordLength { get; set; } = 5;

        public string PasswordMd5 { get; set; } = "";

        #endregion

        #region Constructors

        public EnterPassword(string title = null)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(title)) Text = title;
        }

        #endregion

        #region Events

        private void password_TextChanged(object sender, System.EventArgs e)
        {
            if (password.Text.Length == 0)
            {
                ok.Enabled = false;
            }
            else if (string.IsNullOrEmpty(PasswordMd5))
            {
                ok.Enabled = password.Text.Length >= MinPasswordLength;
            }
            else
            {
                ok.Enabled = string.Equals(LorsaRix.BbCsStandardLib.Cryptography.CalculateMD5Hash(password.Text), PasswordMd5, System.StringComparison.OrdinalIgnoreCase);
            }
        }

        private void EnterPassword_Shown(object sender, System.EventArgs e)
        {
            BringToFront();
        }

        #endregion


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            password = new System.Windows.Forms.TextBox();
            ok = new System.Windows.Forms.Button();
            cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // password
            // 
            password.Location = new System.Drawing.Point(37, 22);
            password.MaxLength = 60;
            password.Name = "password";
            password.Size = new System.Drawing.Size(199, 20);
            password.TabIndex = 0;
            password.UseSystemPasswordChar = true;
            password.TextChanged += new System.EventHandler(password_TextChanged);
            // 
            // ok
            // 
            ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            ok.Enabled = false;
            ok.Location = new System.Drawing.Point(61, 64);
            ok.Name = "ok";
            ok.Size = new System.Drawing.Size(63, 23);
            ok.TabIndex = 1;
            ok.Text = "O&K";
            ok.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancel.Location = new System.Drawing.Point(148, 64);
            cancel.Name = "cancel";
            cancel.Size = new System.Drawing.Size(63, 23);
            cancel.TabIndex = 2;
            cancel.Text = "Ca&ncel";
            cancel.UseVisualStyleBackColor = true;
            // 
            // EnterPassword
            // 
            AcceptButton = ok;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(273, 99);
            Controls.Add(cancel);
            Controls.Add(ok);
            Controls.Add(password);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "EnterPassword";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Enter password";
            Shown += new System.EventHandler(EnterPassword_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
