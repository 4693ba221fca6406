namespace TalveRel
{
    partial class EditLog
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
            this.logBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.date = new System.Windows.Forms.DateTimePicker();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.txt = new System.Windows.Forms.TextBox();
            this.doNotSync = new System.Windows.Forms.CheckBox();
            this.createChangedGroupBox = new System.Windows.Forms.GroupBox();
            this.creationDate = new System.Windows.Forms.DateTimePicker();
            this.changeDate = new System.Windows.Forms.DateTimePicker();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logBindingSource)).BeginInit();
            this.createChangedGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // logBindingSource
            // 
            this.logBindingSource.DataSource = typeof(TalveRel.Log);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Date";
            // 
            // date
            // 
            this.date.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.logBindingSource, "Date", true));
            this.date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date.Location = new System.Drawing.Point(48, 12);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(160, 20);
            this.date.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Text";
            // 
            // txt
            // 
            this.txt.AcceptsReturn = true;
            this.txt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.logBindingSource, "Txt", true));
            this.txt.Location = new System.Drawing.Point(12, 62);
            this.txt.Multiline = true;
            this.txt.Name = "txt";
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt.Size = new System.Drawing.Size(420, 200);
            this.txt.TabIndex = 4;
            // 
            // doNotSync
            // 
            this.doNotSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.doNotSync.AutoSize = true;
            this.doNotSync.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.logBindingSource, "Do_not_sync", true));
            this.doNotSync.Location = new System.Drawing.Point(315, 14);
            this.doNotSync.Name = "doNotSync";
            this.doNotSync.Size = new System.Drawing.Size(117, 17);
            this.doNotSync.TabIndex = 2;
            this.doNotSync.Text = "Do not s&ynchronize";
            this.doNotSync.UseVisualStyleBackColor = true;
            // 
            // createChangedGroupBox
            // 
            this.createChangedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.createChangedGroupBox.Controls.Add(this.creationDate);
            this.createChangedGroupBox.Controls.Add(this.changeDate);
            this.createChangedGroupBox.Location = new System.Drawing.Point(12, 270);
            this.createChangedGroupBox.Name = "createChangedGroupBox";
            this.createChangedGroupBox.Size = new System.Drawing.Size(420, 58);
            this.createChangedGroupBox.TabIndex = 5;
            this.createChangedGroupBox.TabStop = false;
            this.createChangedGroupBox.Text = "Creation date - Last changed date";
            // 
            // creationDate
            // 
            this.creationDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.logBindingSource, "Creation_date", true));
            this.creationDate.Enabled = false;
            this.creationDate.Location = new System.Drawing.Point(8, 27);
            this.creationDate.Name = "creationDate";
            this.creationDate.Size = new System.Drawing.Size(200, 20);
            this.creationDate.TabIndex = 0;
            // 
            // changeDate
            // 
            this.changeDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.logBindingSource, "Change_date", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.changeDate.Enabled = false;
            this.changeDate.Location = new System.Drawing.Point(212, 27);
            this.changeDate.Name = "changeDate";
            this.changeDate.Size = new System.Drawing.Size(200, 20);
            this.changeDate.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.okButton.Location = new System.Drawing.Point(132, 338);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "O&K";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(235, 338);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // EditLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(444, 371);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.createChangedGroupBox);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.doNotSync);
            this.Controls.Add(this.date);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(460, 300);
            this.Name = "EditLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Log";
            this.Load += new System.EventHandler(this.EditLog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditLog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.logBindingSource)).EndInit();
            this.createChangedGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource logBindingSource;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.DateTimePicker date;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.CheckBox doNotSync;
        private System.Windows.Forms.GroupBox createChangedGroupBox;
        private System.Windows.Forms.DateTimePicker creationDate;
        private System.Windows.Forms.DateTimePicker changeDate;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
