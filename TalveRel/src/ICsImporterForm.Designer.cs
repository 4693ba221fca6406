namespace TalveRel
{
    partial class ICsImporterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.icsOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.path = new System.Windows.Forms.TextBox();
            this.browse = new System.Windows.Forms.Button();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.encodingCombo = new System.Windows.Forms.ComboBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // icsOpenFileDialog
            //
            this.icsOpenFileDialog.Filter = "iCalendar files|*.ics|All files|*.*";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&File";
            //
            // path
            //
            this.path.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.path.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.path.Location = new System.Drawing.Point(88, 13);
            this.path.Name = "path";
            this.path.Size = new System.Drawing.Size(280, 20);
            this.path.TabIndex = 1;
            //
            // browse
            //
            this.browse.Location = new System.Drawing.Point(374, 12);
            this.browse.Name = "browse";
            this.browse.Size = new System.Drawing.Size(62, 23);
            this.browse.TabIndex = 2;
            this.browse.Text = "bro&wse";
            this.browse.UseVisualStyleBackColor = true;
            this.browse.Click += new System.EventHandler(this.browse_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "File &encoding";
            //
            // encodingCombo
            //
            this.encodingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encodingCombo.FormattingEnabled = true;
            this.encodingCombo.Location = new System.Drawing.Point(88, 44);
            this.encodingCombo.Name = "encodingCombo";
            this.encodingCombo.Size = new System.Drawing.Size(203, 21);
            this.encodingCombo.TabIndex = 4;
            //
            // ok
            //
            this.ok.Location = new System.Drawing.Point(130, 82);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 5;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            //
            // cancel
            //
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(243, 82);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 6;
            this.cancel.Text = "Ca&ncel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            //
            // ICsImporterForm
            //
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(448, 117);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.encodingCombo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.browse);
            this.Controls.Add(this.path);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ICsImporterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calendar import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog icsOpenFileDialog;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox path;
        private System.Windows.Forms.Button browse;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.ComboBox encodingCombo;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
    }
}
