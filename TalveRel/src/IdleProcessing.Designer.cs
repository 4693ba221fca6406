namespace TalveRel
{
    partial class IdleProcessing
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
            this.enabledCheck = new System.Windows.Forms.CheckBox();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.idleStartTime = new System.Windows.Forms.NumericUpDown();
            this.idleStartUnit = new System.Windows.Forms.ComboBox();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.onIdleList = new System.Windows.Forms.TextBox();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.onOutOfIdleList = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.settingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.idleStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // enabledCheck
            // 
            this.enabledCheck.AutoSize = true;
            this.enabledCheck.Location = new System.Drawing.Point(12, 12);
            this.enabledCheck.Name = "enabledCheck";
            this.enabledCheck.Size = new System.Drawing.Size(140, 17);
            this.enabledCheck.TabIndex = 0;
            this.enabledCheck.Text = "&Enable idle processing";
            this.enabledCheck.UseVisualStyleBackColor = true;
            this.enabledCheck.CheckedChanged += new System.EventHandler(this.enabledCheck_CheckedChanged);
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.label1);
            this.settingsPanel.Controls.Add(this.idleStartTime);
            this.settingsPanel.Controls.Add(this.idleStartUnit);
            this.settingsPanel.Controls.Add(this.label2);
            this.settingsPanel.Controls.Add(this.onIdleList);
            this.settingsPanel.Controls.Add(this.label3);
            this.settingsPanel.Controls.Add(this.onOutOfIdleList);
            this.settingsPanel.Enabled = false;
            this.settingsPanel.Location = new System.Drawing.Point(12, 35);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(400, 250);
            this.settingsPanel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Idle after no input for";
            // 
            // idleStartTime
            // 
            this.idleStartTime.Location = new System.Drawing.Point(120, 3);
            this.idleStartTime.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.idleStartTime.Name = "idleStartTime";
            this.idleStartTime.Size = new System.Drawing.Size(60, 20);
            this.idleStartTime.TabIndex = 1;
            this.idleStartTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // idleStartUnit
            // 
            this.idleStartUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.idleStartUnit.FormattingEnabled = true;
            this.idleStartUnit.Items.AddRange(new object[] {
            "seconds",
            "minutes"});
            this.idleStartUnit.Location = new System.Drawing.Point(186, 3);
            this.idleStartUnit.Name = "idleStartUnit";
            this.idleStartUnit.Size = new System.Drawing.Size(80, 21);
            this.idleStartUnit.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Commands run on going &idle (one a line)";
            // 
            // onIdleList
            // 
            this.onIdleList.AcceptsReturn = true;
            this.onIdleList.Location = new System.Drawing.Point(0, 48);
            this.onIdleList.Multiline = true;
            this.onIdleList.Name = "onIdleList";
            this.onIdleList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.onIdleList.Size = new System.Drawing.Size(400, 80);
            this.onIdleList.TabIndex = 4;
            this.onIdleList.WordWrap = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Commands run on coming &back (one a line)";
            // 
            // onOutOfIdleList
            // 
            this.onOutOfIdleList.AcceptsReturn = true;
            this.onOutOfIdleList.Location = new System.Drawing.Point(0, 152);
            this.onOutOfIdleList.Multiline = true;
            this.onOutOfIdleList.Name = "onOutOfIdleList";
            this.onOutOfIdleList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.onOutOfIdleList.Size = new System.Drawing.Size(400, 80);
            this.onOutOfIdleList.TabIndex = 6;
            this.onOutOfIdleList.WordWrap = false;
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(130, 295);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(220, 295);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 3;
            this.cancel.Text = "&Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // IdleProcessing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(424, 328);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.enabledCheck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IdleProcessing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Idle processing";
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.idleStartTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox enabledCheck;
        private System.Windows.Forms.Panel settingsPanel;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.NumericUpDown idleStartTime;
        private System.Windows.Forms.ComboBox idleStartUnit;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.TextBox onIdleList;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
        private System.Windows.Forms.TextBox onOutOfIdleList;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
    }
}
