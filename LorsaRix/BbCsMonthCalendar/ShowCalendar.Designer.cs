namespace MonthCalendar.BbCsMonthCalendar
{
    partial class ShowCalendar
    {
        private System.ComponentModel.IContainer components = null;
        private Pabo.Calendar.MonthCalendar calendar;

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
            this.calendar = new Pabo.Calendar.MonthCalendar();
            this.SuspendLayout();
            // 
            // calendar
            // 
            this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendar.Header.YearSelectors = true;
            this.calendar.Name = "calendar";
            this.calendar.ShowWeeknumbers = true;
            this.calendar.TabIndex = 0;
            // 
            // ShowCalendar
            // 
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.calendar);
            this.MinimizeBox = false;
            this.Name = "ShowCalendar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendar";
            this.ResumeLayout(false);
        }
    }
}
