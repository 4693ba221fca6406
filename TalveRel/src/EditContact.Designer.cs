namespace TalveRel
{
    partial class EditContact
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.fname = new System.Windows.Forms.TextBox();
            this.contactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.nick = new System.Windows.Forms.TextBox();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.email = new System.Windows.Forms.TextBox();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.otherEmails = new System.Windows.Forms.TextBox();
            this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.mobile = new System.Windows.Forms.TextBox();
            this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.phone = new System.Windows.Forms.TextBox();
            this.label6 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.otherPhones = new System.Windows.Forms.TextBox();
            this.label7 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.address = new System.Windows.Forms.TextBox();
            this.label8 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.digitalIds = new System.Windows.Forms.TextBox();
            this.label9 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.obs = new System.Windows.Forms.TextBox();
            this.label10 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.creationDate = new System.Windows.Forms.DateTimePicker();
            this.changeDate = new System.Windows.Forms.DateTimePicker();
            this.cancelButton = new System.Windows.Forms.Button();
            this.web = new System.Windows.Forms.TextBox();
            this.label11 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.goEmail = new System.Windows.Forms.Button();
            this.goWeb = new System.Windows.Forms.Button();
            this.active = new System.Windows.Forms.CheckBox();
            this.importantDates = new System.Windows.Forms.TextBox();
            this.label14 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.createChangedGroupBox = new System.Windows.Forms.GroupBox();
            this.doNotSync = new System.Windows.Forms.CheckBox();
            this.addMore = new System.Windows.Forms.CheckBox();
            this.lname = new System.Windows.Forms.TextBox();
            this.label12 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.liveLink = new System.Windows.Forms.LinkLabel();
            this.googleLink = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).BeginInit();
            this.createChangedGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(233, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Firstname";
            // 
            // fname
            // 
            this.fname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Fname", true));
            this.fname.Location = new System.Drawing.Point(227, 25);
            this.fname.MaxLength = 120;
            this.fname.Name = "fname";
            this.fname.Size = new System.Drawing.Size(197, 20);
            this.fname.TabIndex = 3;
            // 
            // contactBindingSource
            // 
            this.contactBindingSource.DataSource = typeof(TalveRel.Contact);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(219, 576);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 31;
            this.okButton.Text = "O&K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // nick
            // 
            this.nick.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Nick", true));
            this.nick.Location = new System.Drawing.Point(449, 25);
            this.nick.MaxLength = 40;
            this.nick.Name = "nick";
            this.nick.Size = new System.Drawing.Size(161, 20);
            this.nick.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(453, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "N&ick";
            // 
            // email
            // 
            this.email.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Email", true));
            this.email.Location = new System.Drawing.Point(6, 72);
            this.email.Name = "email";
            this.email.Size = new System.Drawing.Size(382, 20);
            this.email.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "&Email";
            // 
            // otherEmails
            // 
            this.otherEmails.AcceptsReturn = true;
            this.otherEmails.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Other_emails", true));
            this.otherEmails.Location = new System.Drawing.Point(6, 166);
            this.otherEmails.Multiline = true;
            this.otherEmails.Name = "otherEmails";
            this.otherEmails.Size = new System.Drawing.Size(288, 90);
            this.otherEmails.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "&Other emails";
            // 
            // mobile
            // 
            this.mobile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Mobile", true));
            this.mobile.Location = new System.Drawing.Point(468, 72);
            this.mobile.Name = "mobile";
            this.mobile.Size = new System.Drawing.Size(142, 20);
            this.mobile.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(472, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "&Mobile phone";
            // 
            // phone
            // 
            this.phone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Phone", true));
            this.phone.Location = new System.Drawing.Point(468, 118);
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(142, 20);
            this.phone.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(472, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "&Phone";
            // 
            // otherPhones
            // 
            this.otherPhones.AcceptsReturn = true;
            this.otherPhones.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Other_phones", true));
            this.otherPhones.Location = new System.Drawing.Point(322, 166);
            this.otherPhones.Multiline = true;
            this.otherPhones.Name = "otherPhones";
            this.otherPhones.Size = new System.Drawing.Size(288, 90);
            this.otherPhones.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(327, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "O&ther phones";
            // 
            // address
            // 
            this.address.AcceptsReturn = true;
            this.address.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Address", true));
            this.address.Location = new System.Drawing.Point(6, 283);
            this.address.Multiline = true;
            this.address.Name = "address";
            this.address.Size = new System.Drawing.Size(288, 90);
            this.address.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 267);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "&Address";
            // 
            // digitalIds
            // 
            this.digitalIds.AcceptsReturn = true;
            this.digitalIds.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Digital_ids", true));
            this.digitalIds.Location = new System.Drawing.Point(322, 283);
            this.digitalIds.Multiline = true;
            this.digitalIds.Name = "digitalIds";
            this.digitalIds.Size = new System.Drawing.Size(288, 90);
            this.digitalIds.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(327, 267);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "&Digital ids";
            // 
            // obs
            // 
            this.obs.AcceptsReturn = true;
            this.obs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Obs", true));
            this.obs.Location = new System.Drawing.Point(322, 398);
            this.obs.Multiline = true;
            this.obs.Name = "obs";
            this.obs.Size = new System.Drawing.Size(288, 90);
            this.obs.TabIndex = 27;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(328, 382);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(26, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "O&bs";
            // 
            // creationDate
            // 
            this.creationDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.contactBindingSource, "Creation_date", true));
            this.creationDate.Enabled = false;
            this.creationDate.Location = new System.Drawing.Point(42, 27);
            this.creationDate.Name = "creationDate";
            this.creationDate.Size = new System.Drawing.Size(200, 20);
            this.creationDate.TabIndex = 0;
            // 
            // changeDate
            // 
            this.changeDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.contactBindingSource, "Change_date", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.changeDate.Enabled = false;
            this.changeDate.Location = new System.Drawing.Point(270, 27);
            this.changeDate.Name = "changeDate";
            this.changeDate.Size = new System.Drawing.Size(200, 20);
            this.changeDate.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(322, 576);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 32;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // web
            // 
            this.web.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Web", true));
            this.web.Location = new System.Drawing.Point(6, 118);
            this.web.Name = "web";
            this.web.Size = new System.Drawing.Size(382, 20);
            this.web.TabIndex = 12;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "&Web";
            // 
            // goEmail
            // 
            this.goEmail.Location = new System.Drawing.Point(393, 71);
            this.goEmail.Name = "goEmail";
            this.goEmail.Size = new System.Drawing.Size(31, 23);
            this.goEmail.TabIndex = 8;
            this.goEmail.Text = "GO";
            this.goEmail.UseVisualStyleBackColor = true;
            this.goEmail.Click += new System.EventHandler(this.goEmail_Click);
            // 
            // goWeb
            // 
            this.goWeb.Location = new System.Drawing.Point(393, 117);
            this.goWeb.Name = "goWeb";
            this.goWeb.Size = new System.Drawing.Size(31, 23);
            this.goWeb.TabIndex = 13;
            this.goWeb.Text = "GO";
            this.goWeb.UseVisualStyleBackColor = true;
            this.goWeb.Click += new System.EventHandler(this.goWeb_Click);
            // 
            // active
            // 
            this.active.AutoSize = true;
            this.active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.contactBindingSource, "Active", true));
            this.active.Location = new System.Drawing.Point(6, 502);
            this.active.Name = "active";
            this.active.Size = new System.Drawing.Size(56, 17);
            this.active.TabIndex = 28;
            this.active.Text = "Acti&ve";
            this.active.UseVisualStyleBackColor = true;
            // 
            // importantDates
            // 
            this.importantDates.AcceptsReturn = true;
            this.importantDates.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Important_dates", true));
            this.importantDates.Location = new System.Drawing.Point(6, 398);
            this.importantDates.Multiline = true;
            this.importantDates.Name = "importantDates";
            this.importantDates.Size = new System.Drawing.Size(288, 90);
            this.importantDates.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 382);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 24;
            this.label14.Text = "Impo&rtant dates";
            // 
            // createChangedGroupBox
            // 
            this.createChangedGroupBox.Controls.Add(this.creationDate);
            this.createChangedGroupBox.Controls.Add(this.changeDate);
            this.createChangedGroupBox.Location = new System.Drawing.Point(97, 502);
            this.createChangedGroupBox.Name = "createChangedGroupBox";
            this.createChangedGroupBox.Size = new System.Drawing.Size(513, 58);
            this.createChangedGroupBox.TabIndex = 30;
            this.createChangedGroupBox.TabStop = false;
            this.createChangedGroupBox.Text = "Creation date - Last changed date";
            // 
            // doNotSync
            // 
            this.doNotSync.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.contactBindingSource, "Do_not_sync", true));
            this.doNotSync.Location = new System.Drawing.Point(6, 529);
            this.doNotSync.Name = "doNotSync";
            this.doNotSync.Size = new System.Drawing.Size(82, 31);
            this.doNotSync.TabIndex = 29;
            this.doNotSync.Text = "Do not s&ynchronize";
            this.doNotSync.UseVisualStyleBackColor = true;
            // 
            // addMore
            // 
            this.addMore.AutoSize = true;
            this.addMore.Location = new System.Drawing.Point(539, 580);
            this.addMore.Name = "addMore";
            this.addMore.Size = new System.Drawing.Size(71, 17);
            this.addMore.TabIndex = 33;
            this.addMore.Text = "Add more";
            this.addMore.UseVisualStyleBackColor = true;
            // 
            // lname
            // 
            this.lname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.contactBindingSource, "Lname", true));
            this.lname.Location = new System.Drawing.Point(6, 25);
            this.lname.MaxLength = 120;
            this.lname.Name = "lname";
            this.lname.Size = new System.Drawing.Size(197, 20);
            this.lname.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Last&name";
            // 
            // liveLink
            // 
            this.liveLink.AutoSize = true;
            this.liveLink.Location = new System.Drawing.Point(3, 581);
            this.liveLink.Name = "liveLink";
            this.liveLink.Size = new System.Drawing.Size(61, 13);
            this.liveLink.TabIndex = 34;
            this.liveLink.TabStop = true;
            this.liveLink.Text = "On Outlook";
            this.liveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liveLink_LinkClicked);
            // 
            // googleLink
            // 
            this.googleLink.AutoSize = true;
            this.googleLink.Location = new System.Drawing.Point(94, 581);
            this.googleLink.Name = "googleLink";
            this.googleLink.Size = new System.Drawing.Size(58, 13);
            this.googleLink.TabIndex = 35;
            this.googleLink.TabStop = true;
            this.googleLink.Text = "On Google";
            this.googleLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.googleLink_LinkClicked);
            // 
            // EditContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(616, 607);
            this.Controls.Add(this.googleLink);
            this.Controls.Add(this.liveLink);
            this.Controls.Add(this.lname);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.addMore);
            this.Controls.Add(this.doNotSync);
            this.Controls.Add(this.createChangedGroupBox);
            this.Controls.Add(this.importantDates);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.active);
            this.Controls.Add(this.goWeb);
            this.Controls.Add(this.goEmail);
            this.Controls.Add(this.web);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.obs);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.digitalIds);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.address);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.otherPhones);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.phone);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mobile);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.otherEmails);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.email);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nick);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.fname);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditContact";
            this.ShowInTaskbar = false;
            this.Text = "Edit Contact";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditContact_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).EndInit();
            this.createChangedGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox fname;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox nick;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.TextBox email;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
        private System.Windows.Forms.TextBox otherEmails;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label4;
        private System.Windows.Forms.TextBox mobile;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label5;
        private System.Windows.Forms.TextBox phone;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label6;
        private System.Windows.Forms.TextBox otherPhones;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label7;
        private System.Windows.Forms.TextBox address;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label8;
        private System.Windows.Forms.TextBox digitalIds;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label9;
        private System.Windows.Forms.TextBox obs;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label10;
        private System.Windows.Forms.DateTimePicker creationDate;
        private System.Windows.Forms.DateTimePicker changeDate;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.BindingSource contactBindingSource;
        private System.Windows.Forms.TextBox web;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label11;
        private System.Windows.Forms.Button goEmail;
        private System.Windows.Forms.Button goWeb;
        private System.Windows.Forms.CheckBox active;
        private System.Windows.Forms.TextBox importantDates;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label14;
        private System.Windows.Forms.GroupBox createChangedGroupBox;
        private System.Windows.Forms.CheckBox doNotSync;
        private System.Windows.Forms.CheckBox addMore;
        private System.Windows.Forms.TextBox lname;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label12;
        private System.Windows.Forms.LinkLabel liveLink;
        private System.Windows.Forms.LinkLabel googleLink;
    }
}
