namespace TalveRel
{
    partial class EditPassword
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.name = new System.Windows.Forms.TextBox();
            this.passwordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.username = new System.Windows.Forms.TextBox();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.obs = new System.Windows.Forms.TextBox();
            this.label10 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.creationDate = new System.Windows.Forms.DateTimePicker();
            this.changeDate = new System.Windows.Forms.DateTimePicker();
            this.cancelButton = new System.Windows.Forms.Button();
            this.url = new System.Windows.Forms.TextBox();
            this.label11 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.goWeb = new System.Windows.Forms.Button();
            this.createChangedGroupBox = new System.Windows.Forms.GroupBox();
            this.viewpassCheckBox = new System.Windows.Forms.CheckBox();
            this.doNotSync = new System.Windows.Forms.CheckBox();
            this.addMore = new System.Windows.Forms.CheckBox();
            this.copyPassButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.passwordBindingSource)).BeginInit();
            this.createChangedGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Name";
            // 
            // name
            // 
            this.name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.passwordBindingSource, "Name", true));
            this.name.Location = new System.Drawing.Point(58, 21);
            this.name.MaxLength = 120;
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(343, 20);
            this.name.TabIndex = 1;
            // 
            // passwordBindingSource
            // 
            this.passwordBindingSource.DataSource = typeof(TalveRel.Password);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(132, 306);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "O&K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // username
            // 
            this.username.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.passwordBindingSource, "Username", true));
            this.username.Location = new System.Drawing.Point(58, 53);
            this.username.Name = "username";
            this.username.Size = new System.Drawing.Size(241, 20);
            this.username.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "&Username";
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(58, 85);
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.Size = new System.Drawing.Size(241, 20);
            this.passwordBox.TabIndex = 5;
            this.passwordBox.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "&Password";
            // 
            // obs
            // 
            this.obs.AcceptsReturn = true;
            this.obs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.passwordBindingSource, "Obs", true));
            this.obs.Location = new System.Drawing.Point(58, 149);
            this.obs.Multiline = true;
            this.obs.Name = "obs";
            this.obs.Size = new System.Drawing.Size(343, 71);
            this.obs.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(31, 178);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(26, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "O&bs";
            // 
            // creationDate
            // 
            this.creationDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.passwordBindingSource, "Creation_date", true));
            this.creationDate.Enabled = false;
            this.creationDate.Location = new System.Drawing.Point(8, 27);
            this.creationDate.Name = "creationDate";
            this.creationDate.Size = new System.Drawing.Size(200, 20);
            this.creationDate.TabIndex = 0;
            // 
            // changeDate
            // 
            this.changeDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.passwordBindingSource, "Change_date", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.changeDate.Enabled = false;
            this.changeDate.Location = new System.Drawing.Point(216, 27);
            this.changeDate.Name = "changeDate";
            this.changeDate.Size = new System.Drawing.Size(200, 20);
            this.changeDate.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(235, 306);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // url
            // 
            this.url.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.passwordBindingSource, "Url", true));
            this.url.Location = new System.Drawing.Point(58, 117);
            this.url.Name = "url";
            this.url.Size = new System.Drawing.Size(343, 20);
            this.url.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 121);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "UR&L";
            // 
            // goWeb
            // 
            this.goWeb.Location = new System.Drawing.Point(406, 116);
            this.goWeb.Name = "goWeb";
            this.goWeb.Size = new System.Drawing.Size(31, 23);
            this.goWeb.TabIndex = 10;
            this.goWeb.Text = "GO";
            this.goWeb.UseVisualStyleBackColor = true;
            this.goWeb.Click += new System.EventHandler(this.goUrl_Click);
            // 
            // createChangedGroupBox
            // 
            this.createChangedGroupBox.Controls.Add(this.creationDate);
            this.createChangedGroupBox.Controls.Add(this.changeDate);
            this.createChangedGroupBox.Location = new System.Drawing.Point(9, 232);
            this.createChangedGroupBox.Name = "createChangedGroupBox";
            this.createChangedGroupBox.Size = new System.Drawing.Size(425, 58);
            this.createChangedGroupBox.TabIndex = 13;
            this.createChangedGroupBox.TabStop = false;
            this.createChangedGroupBox.Text = "Creation date - Last changed date";
            // 
            // viewpassCheckBox
            // 
            this.viewpassCheckBox.AutoSize = true;
            this.viewpassCheckBox.Location = new System.Drawing.Point(319, 87);
            this.viewpassCheckBox.Name = "viewpassCheckBox";
            this.viewpassCheckBox.Size = new System.Drawing.Size(48, 17);
            this.viewpassCheckBox.TabIndex = 6;
            this.viewpassCheckBox.Text = "vie&w";
            this.viewpassCheckBox.UseVisualStyleBackColor = true;
            this.viewpassCheckBox.CheckedChanged += new System.EventHandler(this.viewpassCheckBox_CheckedChanged);
            // 
            // doNotSync
            // 
            this.doNotSync.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.passwordBindingSource, "Do_not_sync", true));
            this.doNotSync.Location = new System.Drawing.Point(319, 53);
            this.doNotSync.Name = "doNotSync";
            this.doNotSync.Size = new System.Drawing.Size(82, 31);
            this.doNotSync.TabIndex = 17;
            this.doNotSync.Text = "Do not s&ynchronize";
            this.doNotSync.UseVisualStyleBackColor = true;
            // 
            // addMore
            // 
            this.addMore.AutoSize = true;
            this.addMore.Location = new System.Drawing.Point(363, 310);
            this.addMore.Name = "addMore";
            this.addMore.Size = new System.Drawing.Size(71, 17);
            this.addMore.TabIndex = 16;
            this.addMore.Text = "Add more";
            this.addMore.UseVisualStyleBackColor = true;
            // 
            // copyPassButton
            // 
            this.copyPassButton.Location = new System.Drawing.Point(391, 85);
            this.copyPassButton.Name = "copyPassButton";
            this.copyPassButton.Size = new System.Drawing.Size(46, 21);
            this.copyPassButton.TabIndex = 7;
            this.copyPassButton.Text = "Copy";
            this.copyPassButton.UseVisualStyleBackColor = true;
            this.copyPassButton.Click += new System.EventHandler(this.copyPassButton_Click);
            // 
            // EditPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(442, 339);
            this.Controls.Add(this.copyPassButton);
            this.Controls.Add(this.addMore);
            this.Controls.Add(this.doNotSync);
            this.Controls.Add(this.viewpassCheckBox);
            this.Controls.Add(this.createChangedGroupBox);
            this.Controls.Add(this.goWeb);
            this.Controls.Add(this.url);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.obs);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.username);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.name);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditPassword";
            this.ShowInTaskbar = false;
            this.Text = "Edit Password";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditPassword_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.passwordBindingSource)).EndInit();
            this.createChangedGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox name;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox username;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
        private System.Windows.Forms.TextBox passwordBox;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label5;
        private System.Windows.Forms.TextBox obs;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label10;
        private System.Windows.Forms.DateTimePicker creationDate;
        private System.Windows.Forms.DateTimePicker changeDate;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.BindingSource passwordBindingSource;
        private System.Windows.Forms.TextBox url;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label11;
        private System.Windows.Forms.Button goWeb;
        private System.Windows.Forms.GroupBox createChangedGroupBox;
        private System.Windows.Forms.CheckBox viewpassCheckBox;
        private System.Windows.Forms.CheckBox doNotSync;
        private System.Windows.Forms.CheckBox addMore;
        private System.Windows.Forms.Button copyPassButton;
    }
}
