namespace TalveRel
{
    partial class NamedayAlarm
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
            this.names = new System.Windows.Forms.TextBox();
            this.contacts = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // names
            // 
            this.names.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.names.Location = new System.Drawing.Point(12, 12);
            this.names.Name = "names";
            this.names.ReadOnly = true;
            this.names.Size = new System.Drawing.Size(320, 26);
            this.names.TabIndex = 0;
            // 
            // contacts
            // 
            this.contacts.Location = new System.Drawing.Point(12, 46);
            this.contacts.Multiline = true;
            this.contacts.Name = "contacts";
            this.contacts.ReadOnly = true;
            this.contacts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.contacts.Size = new System.Drawing.Size(320, 120);
            this.contacts.TabIndex = 1;
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(135, 176);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // NamedayAlarm
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(344, 209);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.contacts);
            this.Controls.Add(this.names);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NamedayAlarm";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox names;
        private System.Windows.Forms.TextBox contacts;
        private System.Windows.Forms.Button ok;
    }
}
