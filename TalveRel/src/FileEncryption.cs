/*
 * Runs one of four file operations chosen by radio button: encrypt into a copy, decrypt a copy,
 * create or re-password a ZIP archive, or extract one. ok_Click validates the input path and the
 * twice-typed password, then proposes an output name derived from the input. The user confirms
 * that name in the save dialog, any older output there is deleted, and Cryptography or ZipWrapper
 * is called. A Wait indicator runs for inputs over 2,000,000 bytes and is stopped on both success
 * and failure, with any exception shown through Alerts.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;

namespace TalveRel
{
    public class FileEncryption : Form
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private RadioButton encryptRadioButton;
        private RadioButton decryptRadioButton;
        private RadioButton zipRadioButton;
        private TextBox filePath;
        private Button browseForFile;
        private Button ok;
        private Button cancel;
        private OpenFileDialog openFileDialog;
        private GroupBox passwordGroupBox;
        private TextBox repassword;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private TextBox password;
        private RadioButton unzipRadioButton;
        private Label label2;
        private SaveFileDialog saveFileDialog;

        #endregion

        #region Constructors

        public FileEncryption()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        private void browseForFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                filePath.Text = openFileDialog.FileName;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Checks run in order and only the first failure is reported; a password of exactly 4
            // characters passes.
            if (filePath.Text.Length == 0 || !File.Exists(filePath.Text))
                Alerts.Error("Must select a valid input file");
            else if (password.Text != repassword.Text)
                Alerts.Error("Passwords not match");
            else if (password.Text.Length < 4)
                Alerts.Error("Password must have at least 4 characters length");
            else
            {
                // Created up front but started only after the save dialog is confirmed, so a
                // cancelled dialog returns before it starts.
                Wait wait = new FileInfo(filePath.Text).Length > 2000000 ? new Wait(100, true, false) : null;
                try
                {
                    string outFilePath;
                    // An old output is deleted first, unless it is the input file itself.
                    void DeleteOldOutput(string path)
                    {
                        // Comparing full paths case-insensitively keeps a chosen output that names
                        // the input file from deleting the input.
                        if (File.Exists(path) && !string.Equals(Path.GetFullPath(path), Path.GetFullPath(filePath.Text), StringComparison.OrdinalIgnoreCase)) File.Delete(path);
                    }

                    if (encryptRadioButton.Checked)
                    {
                        outFilePath = filePath.Text + ".trenc";

                        saveFileDialog.FileName = outFilePath;
                        if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                        outFilePath = saveFileDialog.FileName;
                        wait?.Start();

                        DeleteOldOutput(outFilePath);
                        // This File.Copy overload does not overwrite, so the old output has to be
                        // gone first; the copy is then encrypted in place, leaving the input
                        // untouched.
                        File.Copy(filePath.Text, outFilePath);


                        // Decryption passes the same two arguments, the password and
                        // password.Text.Reverse(), so both branches must change together.
                        Cryptography.EncryptFile(outFilePath, password.Text, password.Text.Reverse());
                    }
                    else if (decryptRadioButton.Checked)
                    {
                        // The non-greedy group lets the optional _digits suffix match on its own:
                        // "notes.txt_2.trenc" and "notes.txt.trenc" both propose "notes.txt"; any
                        // other name gets ".trdec" appended.
                        Match m = new Regex(@"^(.+?)(?:_\d+)?\.trenc$", RegexOptions.IgnoreCase).Match(filePath.Text);
                        outFilePath = m.Success ? m.Groups[1].Value : filePath.Text + ".trdec";

                        saveFileDialog.FileName = outFilePath;
                        if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                        outFilePath = saveFileDialog.FileName;
                        wait?.Start();

                        DeleteOldOutput(outFilePath);
                        File.Copy(filePath.Text, outFilePath);

                        Cryptography.DecryptFile(outFilePath, password.Text, password.Text.Reverse());
                    }
                    else if (zipRadioButton.Checked)
                    {
                        // An input already ending in .zip is re-saved with a new password, passing
                        // null as the old one, instead of being zipped again; "data.zip" proposes
                        // "data.zip_enc.zip".
                        if (string.Equals(Path.GetExtension(filePath.Text), ".zip", StringComparison.OrdinalIgnoreCase))
                        {
                            outFilePath = filePath.Text + "_enc.zip";

                            saveFileDialog.FileName = outFilePath;
                            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                            outFilePath = saveFileDialog.FileName;
                            wait?.Start();

                            DeleteOldOutput(outFilePath);


                            ZipWrapper.ChangePassword(filePath.Text, outFilePath, null, password.Text);
                        }
                        else
                        {
                            outFilePath = filePath.Text + ".zip";

                            saveFileDialog.FileName = outFilePath;
                            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                            outFilePath = saveFileDialog.FileName;
                            wait?.Start();

                            DeleteOldOutput(outFilePath);

                            ZipWrapper.Compress(filePath.Text, outFilePath, password.Text, null);
                        }
                    }
                    else if (unzipRadioButton.Checked)
                    {
                        // Strips a trailing .zip in any case, so "photos.ZIP" proposes "photos";
                        // other names get ".unzip" appended.
                        outFilePath = !filePath.Text.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) ? filePath.Text + ".unzip"
                            : filePath.Text.Remove(filePath.Text.Length - 4);

                        saveFileDialog.FileName = outFilePath;
                        if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
                        outFilePath = saveFileDialog.FileName;
                        wait?.Start();

                        DeleteOldOutput(outFilePath);
                        ZipWrapper.Decompress(filePath.Text, outFilePath, password.Text, false);
                    }
                    else
                        throw new InvalidOperationException();

                    wait?.Stop();

                    Alerts.Info(outFilePath + " created", false);
                }
                catch (Exception ex)
                {
                    // Stopped here too, because an exception skips the Stop call on the success
                    // path.
                    wait?.Stop();
                    Alerts.Error(ex);
                }
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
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
            this.encryptRadioButton = new System.Windows.Forms.RadioButton();
            this.decryptRadioButton = new System.Windows.Forms.RadioButton();
            this.zipRadioButton = new System.Windows.Forms.RadioButton();
            this.filePath = new System.Windows.Forms.TextBox();
            this.browseForFile = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.passwordGroupBox = new System.Windows.Forms.GroupBox();
            this.repassword = new System.Windows.Forms.TextBox();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.password = new System.Windows.Forms.TextBox();
            this.unzipRadioButton = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.passwordGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // encryptRadioButton
            // 
            this.encryptRadioButton.AutoSize = true;
            this.encryptRadioButton.Checked = true;
            this.encryptRadioButton.Location = new System.Drawing.Point(134, 21);
            this.encryptRadioButton.Name = "encryptRadioButton";
            this.encryptRadioButton.Size = new System.Drawing.Size(61, 17);
            this.encryptRadioButton.TabIndex = 0;
            this.encryptRadioButton.TabStop = true;
            this.encryptRadioButton.Text = "&Encrypt";
            this.encryptRadioButton.UseVisualStyleBackColor = true;
            // 
            // decryptRadioButton
            // 
            this.decryptRadioButton.AutoSize = true;
            this.decryptRadioButton.Location = new System.Drawing.Point(134, 56);
            this.decryptRadioButton.Name = "decryptRadioButton";
            this.decryptRadioButton.Size = new System.Drawing.Size(62, 17);
            this.decryptRadioButton.TabIndex = 2;
            this.decryptRadioButton.TabStop = true;
            this.decryptRadioButton.Text = "&Decrypt";
            this.decryptRadioButton.UseVisualStyleBackColor = true;
            // 
            // zipRadioButton
            // 
            this.zipRadioButton.AutoSize = true;
            this.zipRadioButton.Location = new System.Drawing.Point(235, 21);
            this.zipRadioButton.Name = "zipRadioButton";
            this.zipRadioButton.Size = new System.Drawing.Size(210, 17);
            this.zipRadioButton.TabIndex = 1;
            this.zipRadioButton.TabStop = true;
            this.zipRadioButton.Text = "&Create password protected ZIP archive";
            this.zipRadioButton.UseVisualStyleBackColor = true;
            // 
            // filePath
            // 
            this.filePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filePath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.filePath.Location = new System.Drawing.Point(70, 90);
            this.filePath.Name = "filePath";
            this.filePath.Size = new System.Drawing.Size(491, 20);
            this.filePath.TabIndex = 5;
            // 
            // browseForFile
            // 
            this.browseForFile.Location = new System.Drawing.Point(512, 114);
            this.browseForFile.Name = "browseForFile";
            this.browseForFile.Size = new System.Drawing.Size(49, 23);
            this.browseForFile.TabIndex = 6;
            this.browseForFile.Text = "&browse";
            this.browseForFile.UseVisualStyleBackColor = true;
            this.browseForFile.Click += new System.EventHandler(this.browseForFile_Click);
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(201, 220);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 8;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(303, 220);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 9;
            this.cancel.Text = "C&lose";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "All files|*.*";
            // 
            // passwordGroupBox
            // 
            this.passwordGroupBox.Controls.Add(this.repassword);
            this.passwordGroupBox.Controls.Add(this.label1);
            this.passwordGroupBox.Controls.Add(this.password);
            this.passwordGroupBox.Location = new System.Drawing.Point(9, 147);
            this.passwordGroupBox.Name = "passwordGroupBox";
            this.passwordGroupBox.Size = new System.Drawing.Size(561, 53);
            this.passwordGroupBox.TabIndex = 7;
            this.passwordGroupBox.TabStop = false;
            this.passwordGroupBox.Text = "&Password";
            // 
            // repassword
            // 
            this.repassword.Location = new System.Drawing.Point(331, 22);
            this.repassword.MaxLength = 60;
            this.repassword.Name = "repassword";
            this.repassword.Size = new System.Drawing.Size(139, 20);
            this.repassword.TabIndex = 2;
            this.repassword.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "repeat it";
            // 
            // password
            // 
            this.password.Location = new System.Drawing.Point(91, 22);
            this.password.MaxLength = 60;
            this.password.Name = "password";
            this.password.Size = new System.Drawing.Size(139, 20);
            this.password.TabIndex = 0;
            this.password.UseSystemPasswordChar = true;
            // 
            // unzipRadioButton
            // 
            this.unzipRadioButton.AutoSize = true;
            this.unzipRadioButton.Location = new System.Drawing.Point(235, 56);
            this.unzipRadioButton.Name = "unzipRadioButton";
            this.unzipRadioButton.Size = new System.Drawing.Size(212, 17);
            this.unzipRadioButton.TabIndex = 3;
            this.unzipRadioButton.TabStop = true;
            this.unzipRadioButton.Text = "E&xtract password protected ZIP archive";
            this.unzipRadioButton.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "&Input file";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "All files|*.*";
            // 
            // FileEncryption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 250);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.unzipRadioButton);
            this.Controls.Add(this.passwordGroupBox);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.browseForFile);
            this.Controls.Add(this.filePath);
            this.Controls.Add(this.zipRadioButton);
            this.Controls.Add(this.decryptRadioButton);
            this.Controls.Add(this.encryptRadioButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FileEncryption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File encryption tool";
            this.passwordGroupBox.ResumeLayout(false);
            this.passwordGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
