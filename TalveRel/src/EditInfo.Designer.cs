namespace TalveRel
{
    partial class EditInfo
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
            this.infoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.title = new System.Windows.Forms.TextBox();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.url = new System.Windows.Forms.TextBox();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.source = new System.Windows.Forms.TextBox();
            this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.text = new System.Windows.Forms.TextBox();
            this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.keywords = new System.Windows.Forms.CheckedListBox();
            this.doNotSync = new System.Windows.Forms.CheckBox();
            this.createChangedGroupBox = new System.Windows.Forms.GroupBox();
            this.creationDate = new System.Windows.Forms.DateTimePicker();
            this.changeDate = new System.Windows.Forms.DateTimePicker();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.infoBindingSource)).BeginInit();
            this.createChangedGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoBindingSource
            // 
            this.infoBindingSource.DataSource = typeof(TalveRel.Info);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "T&itle";
            // 
            // title
            // 
            this.title.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.infoBindingSource, "Title", true));
            this.title.Location = new System.Drawing.Point(60, 12);
            this.title.MaxLength = 100;
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(372, 20);
            this.title.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "UR&L";
            // 
            // url
            // 
            this.url.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.infoBindingSource, "Url", true));
            this.url.Location = new System.Drawing.Point(60, 38);
            this.url.MaxLength = 200;
            this.url.Name = "url";
            this.url.Size = new System.Drawing.Size(372, 20);
            this.url.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Source";
            // 
            // source
            // 
            this.source.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.infoBindingSource, "Source", true));
            this.source.Location = new System.Drawing.Point(60, 64);
            this.source.MaxLength = 200;
            this.source.Name = "source";
            this.source.Size = new System.Drawing.Size(372, 20);
            this.source.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Text";
            // 
            // text
            // 
            this.text.AcceptsReturn = true;
            this.text.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.infoBindingSource, "Text", true));
            this.text.Location = new System.Drawing.Point(12, 110);
            this.text.Multiline = true;
            this.text.Name = "text";
            this.text.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.text.Size = new System.Drawing.Size(280, 200);
            this.text.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(302, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "&Keywords";
            // 
            // keywords
            // 
            this.keywords.CheckOnClick = true;
            this.keywords.Location = new System.Drawing.Point(302, 110);
            this.keywords.Name = "keywords";
            this.keywords.Size = new System.Drawing.Size(130, 199);
            this.keywords.TabIndex = 9;
            // 
            // doNotSync
            // 
            this.doNotSync.AutoSize = true;
            this.doNotSync.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.infoBindingSource, "Do_not_sync", true));
            this.doNotSync.Location = new System.Drawing.Point(12, 318);
            this.doNotSync.Name = "doNotSync";
            this.doNotSync.Size = new System.Drawing.Size(117, 17);
            this.doNotSync.TabIndex = 10;
            this.doNotSync.Text = "Do not s&ynchronize";
            this.doNotSync.UseVisualStyleBackColor = true;
            // 
            // createChangedGroupBox
            // 
            this.createChangedGroupBox.Controls.Add(this.creationDate);
            this.createChangedGroupBox.Controls.Add(this.changeDate);
            this.createChangedGroupBox.Location = new System.Drawing.Point(12, 341);
            this.createChangedGroupBox.Name = "createChangedGroupBox";
            this.createChangedGroupBox.Size = new System.Drawing.Size(420, 58);
            this.createChangedGroupBox.TabIndex = 11;
            this.createChangedGroupBox.TabStop = false;
            this.createChangedGroupBox.Text = "Creation date - Last changed date";
            // 
            // creationDate
            // 
            this.creationDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.infoBindingSource, "Creation_date", true));
            this.creationDate.Enabled = false;
            this.creationDate.Location = new System.Drawing.Point(8, 27);
            this.creationDate.Name = "creationDate";
            this.creationDate.Size = new System.Drawing.Size(200, 20);
            this.creationDate.TabIndex = 0;
            // 
            // changeDate
            // 
            this.changeDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.infoBindingSource, "Change_date", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.changeDate.Enabled = false;
            this.changeDate.Location = new System.Drawing.Point(212, 27);
            this.changeDate.Name = "changeDate";
            this.changeDate.Size = new System.Drawing.Size(200, 20);
            this.changeDate.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(132, 409);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "O&K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(235, 409);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // EditInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(444, 442);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.createChangedGroupBox);
            this.Controls.Add(this.doNotSync);
            this.Controls.Add(this.keywords);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.text);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.source);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.url);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.title);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Info";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditInfo_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.infoBindingSource)).EndInit();
            this.createChangedGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource infoBindingSource;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox title;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.TextBox url;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
        private System.Windows.Forms.TextBox source;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label4;
        private System.Windows.Forms.TextBox text;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label5;
        private System.Windows.Forms.CheckedListBox keywords;
        private System.Windows.Forms.CheckBox doNotSync;
        private System.Windows.Forms.GroupBox createChangedGroupBox;
        private System.Windows.Forms.DateTimePicker creationDate;
        private System.Windows.Forms.DateTimePicker changeDate;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
