namespace TalveRel
{
    partial class ScheduleAlarm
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
            this.dueDate = new System.Windows.Forms.TextBox();
            this.description = new System.Windows.Forms.TextBox();
            this.commandLine = new System.Windows.Forms.TextBox();
            this.status = new System.Windows.Forms.Label();
            this.close = new System.Windows.Forms.Button();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Due on:";
            // 
            // dueDate
            // 
            this.dueDate.Location = new System.Drawing.Point(62, 12);
            this.dueDate.Name = "dueDate";
            this.dueDate.ReadOnly = true;
            this.dueDate.Size = new System.Drawing.Size(342, 20);
            this.dueDate.TabIndex = 1;
            // 
            // description
            // 
            this.description.Location = new System.Drawing.Point(11, 42);
            this.description.Multiline = true;
            this.description.Name = "description";
            this.description.ReadOnly = true;
            this.description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.description.Size = new System.Drawing.Size(393, 60);
            this.description.TabIndex = 2;
            // 
            // commandLine
            // 
            this.commandLine.Location = new System.Drawing.Point(11, 110);
            this.commandLine.Name = "commandLine";
            this.commandLine.ReadOnly = true;
            this.commandLine.Size = new System.Drawing.Size(393, 20);
            this.commandLine.TabIndex = 3;
            // 
            // status
            // 
            this.status.Location = new System.Drawing.Point(11, 138);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(393, 30);
            this.status.TabIndex = 4;
            // 
            // close
            // 
            this.close.Location = new System.Drawing.Point(170, 174);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 5;
            this.close.Text = "&Close";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // closeTimer
            // 
            this.closeTimer.Interval = 5000;
            this.closeTimer.Tick += new System.EventHandler(this.close_Click);
            // 
            // ScheduleAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.CancelButton = this.close;
            this.ClientSize = new System.Drawing.Size(414, 207);
            this.Controls.Add(this.close);
            this.Controls.Add(this.status);
            this.Controls.Add(this.commandLine);
            this.Controls.Add(this.description);
            this.Controls.Add(this.dueDate);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ScheduleAlarm";
            this.Text = "TalveRel schedule";
            this.Shown += new System.EventHandler(this.ScheduleAlarm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox dueDate;
        private System.Windows.Forms.TextBox description;
        private System.Windows.Forms.TextBox commandLine;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Button close;
        private System.Windows.Forms.Timer closeTimer;
    }
}
