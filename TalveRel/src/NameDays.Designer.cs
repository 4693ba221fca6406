namespace TalveRel
{
    partial class NameDays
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
            this.nameDayList = new System.Windows.Forms.ListView();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.mainColumn = new System.Windows.Forms.ColumnHeader();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.date = new System.Windows.Forms.DateTimePicker();
            this.mainCheck = new System.Windows.Forms.CheckBox();
            this.add = new System.Windows.Forms.Button();
            this.remove = new System.Windows.Forms.Button();
            this.close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameDayList
            // 
            this.nameDayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumn,
            this.nameColumn,
            this.mainColumn});
            this.nameDayList.FullRowSelect = true;
            this.nameDayList.HideSelection = false;
            this.nameDayList.Location = new System.Drawing.Point(12, 12);
            this.nameDayList.MultiSelect = false;
            this.nameDayList.Name = "nameDayList";
            this.nameDayList.Size = new System.Drawing.Size(320, 260);
            this.nameDayList.TabIndex = 0;
            this.nameDayList.UseCompatibleStateImageBehavior = false;
            this.nameDayList.View = System.Windows.Forms.View.Details;
            // 
            // dateColumn
            // 
            this.dateColumn.Text = "Date";
            this.dateColumn.Width = 110;
            // 
            // nameColumn
            // 
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 150;
            // 
            // mainColumn
            // 
            this.mainColumn.Text = "Main";
            this.mainColumn.Width = 50;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(342, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Name";
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(342, 30);
            this.nameBox.MaxLength = 80;
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(150, 20);
            this.nameBox.TabIndex = 2;
            // 
            // date
            // 
            this.date.CustomFormat = "d MMMM";
            this.date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date.Location = new System.Drawing.Point(342, 58);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(150, 20);
            this.date.TabIndex = 3;
            // 
            // mainCheck
            // 
            this.mainCheck.AutoSize = true;
            this.mainCheck.Checked = true;
            this.mainCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mainCheck.Location = new System.Drawing.Point(342, 86);
            this.mainCheck.Name = "mainCheck";
            this.mainCheck.Size = new System.Drawing.Size(108, 17);
            this.mainCheck.TabIndex = 4;
            this.mainCheck.Text = "&Main (gives alerts)";
            this.mainCheck.UseVisualStyleBackColor = true;
            // 
            // add
            // 
            this.add.Location = new System.Drawing.Point(342, 112);
            this.add.Name = "add";
            this.add.Size = new System.Drawing.Size(75, 23);
            this.add.TabIndex = 5;
            this.add.Text = "&Add";
            this.add.UseVisualStyleBackColor = true;
            this.add.Click += new System.EventHandler(this.add_Click);
            // 
            // remove
            // 
            this.remove.Location = new System.Drawing.Point(342, 141);
            this.remove.Name = "remove";
            this.remove.Size = new System.Drawing.Size(75, 23);
            this.remove.TabIndex = 6;
            this.remove.Text = "&Remove";
            this.remove.UseVisualStyleBackColor = true;
            this.remove.Click += new System.EventHandler(this.remove_Click);
            // 
            // close
            // 
            this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close.Location = new System.Drawing.Point(417, 249);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 7;
            this.close.Text = "&Close";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // NameDays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.close;
            this.ClientSize = new System.Drawing.Size(504, 284);
            this.Controls.Add(this.close);
            this.Controls.Add(this.remove);
            this.Controls.Add(this.add);
            this.Controls.Add(this.mainCheck);
            this.Controls.Add(this.date);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameDayList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NameDays";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Name days";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView nameDayList;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader mainColumn;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.TextBox nameBox;
        private System.Windows.Forms.DateTimePicker date;
        private System.Windows.Forms.CheckBox mainCheck;
        private System.Windows.Forms.Button add;
        private System.Windows.Forms.Button remove;
        private System.Windows.Forms.Button close;
    }
}
