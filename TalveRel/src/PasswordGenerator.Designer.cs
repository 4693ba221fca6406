namespace TalveRel
{
    partial class PasswordGenerator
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
            this.passLength = new System.Windows.Forms.NumericUpDown();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.charCase = new System.Windows.Forms.ComboBox();
            this.useDigits = new System.Windows.Forms.CheckBox();
            this.avoidSimilar = new System.Windows.Forms.CheckBox();
            this.password = new System.Windows.Forms.TextBox();
            this.copy = new System.Windows.Forms.Button();
            this.generate = new System.Windows.Forms.Button();
            this.useSpecChars = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.passLength)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Password &length";
            // 
            // passLength
            // 
            this.passLength.Location = new System.Drawing.Point(130, 24);
            this.passLength.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.passLength.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.passLength.Name = "passLength";
            this.passLength.Size = new System.Drawing.Size(44, 20);
            this.passLength.TabIndex = 1;
            this.passLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.passLength.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.passLength.ValueChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Character &case:";
            // 
            // charCase
            // 
            this.charCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.charCase.FormattingEnabled = true;
            this.charCase.Items.AddRange(new object[] {
            "lower",
            "UPPER",
            "MiXeD"});
            this.charCase.Location = new System.Drawing.Point(130, 62);
            this.charCase.Name = "charCase";
            this.charCase.Size = new System.Drawing.Size(121, 21);
            this.charCase.TabIndex = 3;
            this.charCase.SelectedIndexChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // useDigits
            // 
            this.useDigits.AutoSize = true;
            this.useDigits.Checked = true;
            this.useDigits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useDigits.Location = new System.Drawing.Point(39, 104);
            this.useDigits.Name = "useDigits";
            this.useDigits.Size = new System.Drawing.Size(72, 17);
            this.useDigits.TabIndex = 4;
            this.useDigits.Text = "Use &digits";
            this.useDigits.UseVisualStyleBackColor = true;
            this.useDigits.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // avoidSimilar
            // 
            this.avoidSimilar.AutoSize = true;
            this.avoidSimilar.Checked = true;
            this.avoidSimilar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.avoidSimilar.Location = new System.Drawing.Point(39, 147);
            this.avoidSimilar.Name = "avoidSimilar";
            this.avoidSimilar.Size = new System.Drawing.Size(207, 17);
            this.avoidSimilar.TabIndex = 6;
            this.avoidSimilar.Text = "&Avoid similar characters (o, O, 0, l, I, 1)";
            this.avoidSimilar.UseVisualStyleBackColor = true;
            this.avoidSimilar.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // password
            // 
            this.password.Location = new System.Drawing.Point(27, 193);
            this.password.Name = "password";
            this.password.ReadOnly = true;
            this.password.Size = new System.Drawing.Size(183, 20);
            this.password.TabIndex = 7;
            // 
            // copy
            // 
            this.copy.Location = new System.Drawing.Point(222, 192);
            this.copy.Name = "copy";
            this.copy.Size = new System.Drawing.Size(43, 23);
            this.copy.TabIndex = 8;
            this.copy.Text = "Cop&y";
            this.copy.UseVisualStyleBackColor = true;
            this.copy.Click += new System.EventHandler(this.copy_Click);
            // 
            // generate
            // 
            this.generate.Location = new System.Drawing.Point(109, 237);
            this.generate.Name = "generate";
            this.generate.Size = new System.Drawing.Size(75, 23);
            this.generate.TabIndex = 9;
            this.generate.Text = "&Generate";
            this.generate.UseVisualStyleBackColor = true;
            this.generate.Click += new System.EventHandler(this.generate_Click);
            // 
            // useSpecChars
            // 
            this.useSpecChars.AutoSize = true;
            this.useSpecChars.Location = new System.Drawing.Point(130, 104);
            this.useSpecChars.Name = "useSpecChars";
            this.useSpecChars.Size = new System.Drawing.Size(134, 17);
            this.useSpecChars.TabIndex = 5;
            this.useSpecChars.Text = "Use &special characters";
            this.useSpecChars.UseVisualStyleBackColor = true;
            this.useSpecChars.CheckedChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // PasswordGenerator
            // 
            this.AcceptButton = this.generate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.useSpecChars);
            this.Controls.Add(this.generate);
            this.Controls.Add(this.copy);
            this.Controls.Add(this.password);
            this.Controls.Add(this.avoidSimilar);
            this.Controls.Add(this.useDigits);
            this.Controls.Add(this.charCase);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.passLength);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordGenerator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Password generator";
            ((System.ComponentModel.ISupportInitialize)(this.passLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.NumericUpDown passLength;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.ComboBox charCase;
        private System.Windows.Forms.CheckBox useDigits;
        private System.Windows.Forms.CheckBox avoidSimilar;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.Button copy;
        private System.Windows.Forms.Button generate;
        private System.Windows.Forms.CheckBox useSpecChars;
    }
}
