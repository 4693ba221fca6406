namespace TalveRel
{
    partial class Calculator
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
            this.intervalGroupBox = new System.Windows.Forms.GroupBox();
            this.fromDate = new System.Windows.Forms.DateTimePicker();
            this.toDate = new System.Windows.Forms.DateTimePicker();
            this.daysBetween = new System.Windows.Forms.TextBox();
            this.addGroupBox = new System.Windows.Forms.GroupBox();
            this.baseDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.days = new System.Windows.Forms.NumericUpDown();
            this.resultDate = new System.Windows.Forms.TextBox();
            this.close = new System.Windows.Forms.Button();
            this.intervalGroupBox.SuspendLayout();
            this.addGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.days)).BeginInit();
            this.SuspendLayout();
            // 
            // intervalGroupBox
            // 
            this.intervalGroupBox.Controls.Add(this.fromDate);
            this.intervalGroupBox.Controls.Add(this.toDate);
            this.intervalGroupBox.Controls.Add(this.daysBetween);
            this.intervalGroupBox.Location = new System.Drawing.Point(12, 12);
            this.intervalGroupBox.Name = "intervalGroupBox";
            this.intervalGroupBox.Size = new System.Drawing.Size(420, 80);
            this.intervalGroupBox.TabIndex = 0;
            this.intervalGroupBox.TabStop = false;
            this.intervalGroupBox.Text = "Days between two dates";
            // 
            // fromDate
            // 
            this.fromDate.Location = new System.Drawing.Point(8, 22);
            this.fromDate.Name = "fromDate";
            this.fromDate.Size = new System.Drawing.Size(200, 20);
            this.fromDate.TabIndex = 0;
            this.fromDate.ValueChanged += new System.EventHandler(this.interval_ValueChanged);
            // 
            // toDate
            // 
            this.toDate.Location = new System.Drawing.Point(212, 22);
            this.toDate.Name = "toDate";
            this.toDate.Size = new System.Drawing.Size(200, 20);
            this.toDate.TabIndex = 1;
            this.toDate.ValueChanged += new System.EventHandler(this.interval_ValueChanged);
            // 
            // daysBetween
            // 
            this.daysBetween.Location = new System.Drawing.Point(8, 50);
            this.daysBetween.Name = "daysBetween";
            this.daysBetween.ReadOnly = true;
            this.daysBetween.Size = new System.Drawing.Size(200, 20);
            this.daysBetween.TabIndex = 2;
            // 
            // addGroupBox
            // 
            this.addGroupBox.Controls.Add(this.baseDate);
            this.addGroupBox.Controls.Add(this.label1);
            this.addGroupBox.Controls.Add(this.days);
            this.addGroupBox.Controls.Add(this.resultDate);
            this.addGroupBox.Location = new System.Drawing.Point(12, 100);
            this.addGroupBox.Name = "addGroupBox";
            this.addGroupBox.Size = new System.Drawing.Size(420, 80);
            this.addGroupBox.TabIndex = 1;
            this.addGroupBox.TabStop = false;
            this.addGroupBox.Text = "Date plus or minus days";
            // 
            // baseDate
            // 
            this.baseDate.Location = new System.Drawing.Point(8, 22);
            this.baseDate.Name = "baseDate";
            this.baseDate.Size = new System.Drawing.Size(200, 20);
            this.baseDate.TabIndex = 0;
            this.baseDate.ValueChanged += new System.EventHandler(this.addDays_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(214, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Days";
            // 
            // days
            // 
            this.days.Location = new System.Drawing.Point(252, 22);
            this.days.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.days.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.days.Name = "days";
            this.days.Size = new System.Drawing.Size(80, 20);
            this.days.TabIndex = 2;
            this.days.ValueChanged += new System.EventHandler(this.addDays_ValueChanged);
            // 
            // resultDate
            // 
            this.resultDate.Location = new System.Drawing.Point(8, 50);
            this.resultDate.Name = "resultDate";
            this.resultDate.ReadOnly = true;
            this.resultDate.Size = new System.Drawing.Size(200, 20);
            this.resultDate.TabIndex = 3;
            // 
            // close
            // 
            this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close.Location = new System.Drawing.Point(185, 190);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 2;
            this.close.Text = "&Close";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // Calculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.close;
            this.ClientSize = new System.Drawing.Size(444, 223);
            this.Controls.Add(this.close);
            this.Controls.Add(this.addGroupBox);
            this.Controls.Add(this.intervalGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Calculator";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Date calculator";
            this.intervalGroupBox.ResumeLayout(false);
            this.intervalGroupBox.PerformLayout();
            this.addGroupBox.ResumeLayout(false);
            this.addGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.days)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox intervalGroupBox;
        private System.Windows.Forms.DateTimePicker fromDate;
        private System.Windows.Forms.DateTimePicker toDate;
        private System.Windows.Forms.TextBox daysBetween;
        private System.Windows.Forms.GroupBox addGroupBox;
        private System.Windows.Forms.DateTimePicker baseDate;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.NumericUpDown days;
        private System.Windows.Forms.TextBox resultDate;
        private System.Windows.Forms.Button close;
    }
}
