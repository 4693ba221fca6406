namespace TalveRel
{
    partial class TimerTool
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimerTool));
            this.onTop = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.transparency = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bigTimer = new System.Windows.Forms.Button();
            this.timerStop = new System.Windows.Forms.Button();
            this.timerPause = new System.Windows.Forms.Button();
            this.timerStart = new System.Windows.Forms.Button();
            this.timerValue = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bigCountdown = new System.Windows.Forms.Button();
            this.countdownWarn = new System.Windows.Forms.CheckBox();
            this.countdownFromUm = new System.Windows.Forms.ComboBox();
            this.countdownFromVal = new System.Windows.Forms.NumericUpDown();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.countdownValue = new System.Windows.Forms.TextBox();
            this.countdownStop = new System.Windows.Forms.Button();
            this.countdownStart = new System.Windows.Forms.Button();
            this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.noSleep = new System.Windows.Forms.CheckBox();
            this.timeInSec = new System.Windows.Forms.RadioButton();
            this.timeFormatted = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.transparency)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.countdownFromVal)).BeginInit();
            this.SuspendLayout();
            // 
            // onTop
            // 
            this.onTop.AutoSize = true;
            this.onTop.Location = new System.Drawing.Point(193, 255);
            this.onTop.Name = "onTop";
            this.onTop.Size = new System.Drawing.Size(92, 17);
            this.onTop.TabIndex = 5;
            this.onTop.Text = "Always on top";
            this.onTop.UseVisualStyleBackColor = true;
            this.onTop.CheckedChanged += new System.EventHandler(this.onTop_CheckedChanged);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // transparency
            // 
            this.transparency.LargeChange = 10;
            this.transparency.Location = new System.Drawing.Point(162, 282);
            this.transparency.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.transparency.Maximum = 80;
            this.transparency.Name = "transparency";
            this.transparency.Size = new System.Drawing.Size(123, 45);
            this.transparency.TabIndex = 7;
            this.transparency.TickFrequency = 10;
            this.transparency.Scroll += new System.EventHandler(this.transparency_Scroll);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bigTimer);
            this.groupBox1.Controls.Add(this.timerStop);
            this.groupBox1.Controls.Add(this.timerPause);
            this.groupBox1.Controls.Add(this.timerStart);
            this.groupBox1.Controls.Add(this.timerValue);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 91);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Timer";
            // 
            // bigTimer
            // 
            this.bigTimer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bigTimer.Image = ((System.Drawing.Image)(resources.GetObject("bigTimer.Image")));
            this.bigTimer.Location = new System.Drawing.Point(249, 27);
            this.bigTimer.Name = "bigTimer";
            this.bigTimer.Size = new System.Drawing.Size(18, 18);
            this.bigTimer.TabIndex = 3;
            this.bigTimer.UseMnemonic = false;
            this.bigTimer.UseVisualStyleBackColor = true;
            this.bigTimer.Click += new System.EventHandler(this.bigTimer_Click);
            // 
            // timerStop
            // 
            this.timerStop.Enabled = false;
            this.timerStop.Location = new System.Drawing.Point(180, 60);
            this.timerStop.Name = "timerStop";
            this.timerStop.Size = new System.Drawing.Size(51, 23);
            this.timerStop.TabIndex = 2;
            this.timerStop.Text = "Stop";
            this.timerStop.UseVisualStyleBackColor = true;
            this.timerStop.Click += new System.EventHandler(this.timerStop_Click);
            // 
            // timerPause
            // 
            this.timerPause.Enabled = false;
            this.timerPause.Location = new System.Drawing.Point(111, 60);
            this.timerPause.Name = "timerPause";
            this.timerPause.Size = new System.Drawing.Size(51, 23);
            this.timerPause.TabIndex = 1;
            this.timerPause.Text = "Pause";
            this.timerPause.UseVisualStyleBackColor = true;
            this.timerPause.Click += new System.EventHandler(this.timerPause_Click);
            // 
            // timerStart
            // 
            this.timerStart.Location = new System.Drawing.Point(42, 60);
            this.timerStart.Name = "timerStart";
            this.timerStart.Size = new System.Drawing.Size(51, 23);
            this.timerStart.TabIndex = 0;
            this.timerStart.Text = "Start";
            this.timerStart.UseVisualStyleBackColor = true;
            this.timerStart.Click += new System.EventHandler(this.timerStart_Click);
            // 
            // timerValue
            // 
            this.timerValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.timerValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timerValue.Location = new System.Drawing.Point(6, 25);
            this.timerValue.Name = "timerValue";
            this.timerValue.ReadOnly = true;
            this.timerValue.Size = new System.Drawing.Size(237, 22);
            this.timerValue.TabIndex = 4;
            this.timerValue.Text = "0.00";
            this.timerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bigCountdown);
            this.groupBox2.Controls.Add(this.countdownWarn);
            this.groupBox2.Controls.Add(this.countdownFromUm);
            this.groupBox2.Controls.Add(this.countdownFromVal);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.countdownValue);
            this.groupBox2.Controls.Add(this.countdownStop);
            this.groupBox2.Controls.Add(this.countdownStart);
            this.groupBox2.Location = new System.Drawing.Point(12, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(273, 123);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Countdown";
            // 
            // bigCountdown
            // 
            this.bigCountdown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bigCountdown.Image = ((System.Drawing.Image)(resources.GetObject("bigCountdown.Image")));
            this.bigCountdown.Location = new System.Drawing.Point(249, 62);
            this.bigCountdown.Name = "bigCountdown";
            this.bigCountdown.Size = new System.Drawing.Size(18, 18);
            this.bigCountdown.TabIndex = 6;
            this.bigCountdown.UseMnemonic = false;
            this.bigCountdown.UseVisualStyleBackColor = true;
            this.bigCountdown.Click += new System.EventHandler(this.bigCountdown_Click);
            // 
            // countdownWarn
            // 
            this.countdownWarn.AutoSize = true;
            this.countdownWarn.Location = new System.Drawing.Point(180, 94);
            this.countdownWarn.Name = "countdownWarn";
            this.countdownWarn.Size = new System.Drawing.Size(52, 17);
            this.countdownWarn.TabIndex = 5;
            this.countdownWarn.Text = "Warn";
            this.countdownWarn.UseVisualStyleBackColor = true;
            // 
            // countdownFromUm
            // 
            this.countdownFromUm.AutoCompleteCustomSource.AddRange(new string[] {
            "seconds",
            "minutes",
            "hours",
            "days"});
            this.countdownFromUm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countdownFromUm.FormattingEnabled = true;
            this.countdownFromUm.Items.AddRange(new object[] {
            "seconds",
            "minutes",
            "hours",
            "days"});
            this.countdownFromUm.Location = new System.Drawing.Point(150, 26);
            this.countdownFromUm.Name = "countdownFromUm";
            this.countdownFromUm.Size = new System.Drawing.Size(105, 21);
            this.countdownFromUm.TabIndex = 2;
            this.countdownFromUm.SelectedIndexChanged += new System.EventHandler(this.countdownFromUm_SelectedIndexChanged);
            // 
            // countdownFromVal
            // 
            this.countdownFromVal.Location = new System.Drawing.Point(76, 26);
            this.countdownFromVal.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.countdownFromVal.Name = "countdownFromVal";
            this.countdownFromVal.Size = new System.Drawing.Size(68, 20);
            this.countdownFromVal.TabIndex = 1;
            this.countdownFromVal.ValueChanged += new System.EventHandler(this.countdownFromVal_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start from:";
            // 
            // countdownValue
            // 
            this.countdownValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.countdownValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.countdownValue.Location = new System.Drawing.Point(6, 57);
            this.countdownValue.Name = "countdownValue";
            this.countdownValue.ReadOnly = true;
            this.countdownValue.Size = new System.Drawing.Size(237, 22);
            this.countdownValue.TabIndex = 7;
            this.countdownValue.Text = "0.00";
            this.countdownValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // countdownStop
            // 
            this.countdownStop.Enabled = false;
            this.countdownStop.Location = new System.Drawing.Point(111, 90);
            this.countdownStop.Name = "countdownStop";
            this.countdownStop.Size = new System.Drawing.Size(51, 23);
            this.countdownStop.TabIndex = 4;
            this.countdownStop.Text = "Stop";
            this.countdownStop.UseVisualStyleBackColor = true;
            this.countdownStop.Click += new System.EventHandler(this.countdownStop_Click);
            // 
            // countdownStart
            // 
            this.countdownStart.Location = new System.Drawing.Point(42, 90);
            this.countdownStart.Name = "countdownStart";
            this.countdownStart.Size = new System.Drawing.Size(51, 23);
            this.countdownStart.TabIndex = 3;
            this.countdownStart.Text = "Start";
            this.countdownStart.UseVisualStyleBackColor = true;
            this.countdownStart.Click += new System.EventHandler(this.countdownStart_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(86, 288);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Transparency";
            // 
            // noSleep
            // 
            this.noSleep.AutoSize = true;
            this.noSleep.Location = new System.Drawing.Point(89, 255);
            this.noSleep.Name = "noSleep";
            this.noSleep.Size = new System.Drawing.Size(68, 17);
            this.noSleep.TabIndex = 4;
            this.noSleep.Text = "No sleep";
            this.noSleep.UseVisualStyleBackColor = true;
            this.noSleep.CheckedChanged += new System.EventHandler(this.noSleep_CheckedChanged);
            // 
            // timeInSec
            // 
            this.timeInSec.AutoSize = true;
            this.timeInSec.Checked = true;
            this.timeInSec.Location = new System.Drawing.Point(18, 255);
            this.timeInSec.Name = "timeInSec";
            this.timeInSec.Size = new System.Drawing.Size(30, 17);
            this.timeInSec.TabIndex = 2;
            this.timeInSec.TabStop = true;
            this.timeInSec.Text = "s";
            this.timeInSec.UseVisualStyleBackColor = true;
            // 
            // timeFormatted
            // 
            this.timeFormatted.AutoSize = true;
            this.timeFormatted.Location = new System.Drawing.Point(18, 286);
            this.timeFormatted.Name = "timeFormatted";
            this.timeFormatted.Size = new System.Drawing.Size(50, 17);
            this.timeFormatted.TabIndex = 3;
            this.timeFormatted.Text = "h:m:s";
            this.timeFormatted.UseVisualStyleBackColor = true;
            // 
            // TimerTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 318);
            this.Controls.Add(this.timeFormatted);
            this.Controls.Add(this.timeInSec);
            this.Controls.Add(this.noSleep);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.transparency);
            this.Controls.Add(this.onTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TimerTool";
            this.Text = "TalveRel - Timer/countdown";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimerTool_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.transparency)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.countdownFromVal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox onTop;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.TrackBar transparency;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button timerPause;
        private System.Windows.Forms.Button timerStart;
        private System.Windows.Forms.TextBox timerValue;
        private System.Windows.Forms.Button timerStop;
        private System.Windows.Forms.TextBox countdownValue;
        private System.Windows.Forms.Button countdownStop;
        private System.Windows.Forms.Button countdownStart;
        private System.Windows.Forms.ComboBox countdownFromUm;
        private System.Windows.Forms.NumericUpDown countdownFromVal;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label4;
        private System.Windows.Forms.CheckBox countdownWarn;
        private System.Windows.Forms.Button bigTimer;
        private System.Windows.Forms.Button bigCountdown;
        private System.Windows.Forms.CheckBox noSleep;
        private System.Windows.Forms.RadioButton timeInSec;
        private System.Windows.Forms.RadioButton timeFormatted;
    }
}
