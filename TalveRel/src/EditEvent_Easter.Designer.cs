namespace TalveRel
{
    partial class EditEvent_Easter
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
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.name = new System.Windows.Forms.TextBox();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.frequency = new System.Windows.Forms.TextBox();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.daysFromEaster = new System.Windows.Forms.NumericUpDown();
            this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.alarmLeadTimeVal = new System.Windows.Forms.NumericUpDown();
            this.alarmLeadTimeUnit = new System.Windows.Forms.ComboBox();
            this.activeCheck = new System.Windows.Forms.CheckBox();
            this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.obs = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.daysFromEaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLeadTimeVal)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(110, 12);
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Size = new System.Drawing.Size(230, 20);
            this.name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Frequency";
            // 
            // frequency
            // 
            this.frequency.Location = new System.Drawing.Point(110, 38);
            this.frequency.Name = "frequency";
            this.frequency.ReadOnly = true;
            this.frequency.Size = new System.Drawing.Size(230, 20);
            this.frequency.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "&Days from Easter";
            // 
            // daysFromEaster
            // 
            this.daysFromEaster.Location = new System.Drawing.Point(110, 64);
            this.daysFromEaster.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.daysFromEaster.Minimum = new decimal(new int[] {
            365,
            0,
            0,
            -2147483648});
            this.daysFromEaster.Name = "daysFromEaster";
            this.daysFromEaster.Size = new System.Drawing.Size(60, 20);
            this.daysFromEaster.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Alarm &lead time";
            // 
            // alarmLeadTimeVal
            // 
            this.alarmLeadTimeVal.Location = new System.Drawing.Point(110, 90);
            this.alarmLeadTimeVal.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.alarmLeadTimeVal.Name = "alarmLeadTimeVal";
            this.alarmLeadTimeVal.Size = new System.Drawing.Size(60, 20);
            this.alarmLeadTimeVal.TabIndex = 7;
            // 
            // alarmLeadTimeUnit
            // 
            this.alarmLeadTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alarmLeadTimeUnit.FormattingEnabled = true;
            this.alarmLeadTimeUnit.Items.AddRange(new object[] {
            "Minutes",
            "Hours",
            "Days"});
            this.alarmLeadTimeUnit.Location = new System.Drawing.Point(176, 90);
            this.alarmLeadTimeUnit.Name = "alarmLeadTimeUnit";
            this.alarmLeadTimeUnit.Size = new System.Drawing.Size(80, 21);
            this.alarmLeadTimeUnit.TabIndex = 8;
            // 
            // activeCheck
            // 
            this.activeCheck.AutoSize = true;
            this.activeCheck.Location = new System.Drawing.Point(276, 92);
            this.activeCheck.Name = "activeCheck";
            this.activeCheck.Size = new System.Drawing.Size(56, 17);
            this.activeCheck.TabIndex = 9;
            this.activeCheck.Text = "&Active";
            this.activeCheck.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "O&bs";
            // 
            // obs
            // 
            this.obs.AcceptsReturn = true;
            this.obs.Location = new System.Drawing.Point(110, 117);
            this.obs.Multiline = true;
            this.obs.Name = "obs";
            this.obs.Size = new System.Drawing.Size(230, 70);
            this.obs.TabIndex = 11;
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(95, 199);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 12;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(181, 199);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 13;
            this.cancel.Text = "&Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // EditEvent_Easter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(352, 234);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.obs);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.activeCheck);
            this.Controls.Add(this.alarmLeadTimeUnit);
            this.Controls.Add(this.alarmLeadTimeVal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.daysFromEaster);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.frequency);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.name);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditEvent_Easter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Easter related event";
            ((System.ComponentModel.ISupportInitialize)(this.daysFromEaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLeadTimeVal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox name;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.TextBox frequency;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
        private System.Windows.Forms.NumericUpDown daysFromEaster;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label4;
        private System.Windows.Forms.NumericUpDown alarmLeadTimeVal;
        private System.Windows.Forms.ComboBox alarmLeadTimeUnit;
        private System.Windows.Forms.CheckBox activeCheck;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label5;
        private System.Windows.Forms.TextBox obs;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
    }
}
