namespace TalveRel
{
    partial class EditKeywords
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
            this.keywordList = new System.Windows.Forms.ListBox();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.kwName = new System.Windows.Forms.TextBox();
            this.add = new System.Windows.Forms.Button();
            this.rename = new System.Windows.Forms.Button();
            this.delete = new System.Windows.Forms.Button();
            this.close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // keywordList
            // 
            this.keywordList.FormattingEnabled = true;
            this.keywordList.Location = new System.Drawing.Point(12, 12);
            this.keywordList.Name = "keywordList";
            this.keywordList.Size = new System.Drawing.Size(200, 238);
            this.keywordList.TabIndex = 0;
            this.keywordList.SelectedIndexChanged += new System.EventHandler(this.keywordList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(222, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Name";
            // 
            // kwName
            // 
            this.kwName.Location = new System.Drawing.Point(222, 30);
            this.kwName.MaxLength = 80;
            this.kwName.Name = "kwName";
            this.kwName.Size = new System.Drawing.Size(150, 20);
            this.kwName.TabIndex = 2;
            // 
            // add
            // 
            this.add.Location = new System.Drawing.Point(222, 62);
            this.add.Name = "add";
            this.add.Size = new System.Drawing.Size(75, 23);
            this.add.TabIndex = 3;
            this.add.Text = "&Add";
            this.add.UseVisualStyleBackColor = true;
            this.add.Click += new System.EventHandler(this.add_Click);
            // 
            // rename
            // 
            this.rename.Location = new System.Drawing.Point(222, 91);
            this.rename.Name = "rename";
            this.rename.Size = new System.Drawing.Size(75, 23);
            this.rename.TabIndex = 4;
            this.rename.Text = "&Rename";
            this.rename.UseVisualStyleBackColor = true;
            this.rename.Click += new System.EventHandler(this.rename_Click);
            // 
            // delete
            // 
            this.delete.Location = new System.Drawing.Point(222, 120);
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(75, 23);
            this.delete.TabIndex = 5;
            this.delete.Text = "&Delete";
            this.delete.UseVisualStyleBackColor = true;
            this.delete.Click += new System.EventHandler(this.delete_Click);
            // 
            // close
            // 
            this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close.Location = new System.Drawing.Point(297, 227);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 6;
            this.close.Text = "&Close";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // EditKeywords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.close;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.Controls.Add(this.close);
            this.Controls.Add(this.delete);
            this.Controls.Add(this.rename);
            this.Controls.Add(this.add);
            this.Controls.Add(this.kwName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.keywordList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditKeywords";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Keywords";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox keywordList;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox kwName;
        private System.Windows.Forms.Button add;
        private System.Windows.Forms.Button rename;
        private System.Windows.Forms.Button delete;
        private System.Windows.Forms.Button close;
    }
}
