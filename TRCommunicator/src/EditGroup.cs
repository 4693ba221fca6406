/*
 * Edits every group in a grid and writes the changes to the shared context Program.TrCommEnt. The
 * constructor keeps the loaded groups in one list and binds a copy to the grid. Both lists hold
 * the same tracked Group objects, so cell edits change those objects directly, and only deleted
 * rows differ between the lists. OK turns those differences into deletions and saves. Cancel
 * reloads every changed Group or Contact_group_map entry from the store before closing.
 */
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Form used to edit the existing groups.
    /// </summary>
    public class EditGroup : Form
    {
        private System.ComponentModel.IContainer components;
        private Button ok;
        private Button cancel;
        private DataGridView groupGrid;
        private BindingSource groupBindingSource;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn obsDataGridViewTextBoxColumn;
        /// <summary>
        /// The groups as loaded; ok_Click compares this list with the grid's list to find deleted
        /// rows.
        /// </summary>
        private readonly List<Group> groups;

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="mainForm">Main window of the application.</param>
        public EditGroup (Form mainForm)
        {
            InitializeComponent();
            MdiParent = mainForm;
            // The grid edits the group objects loaded here, in a list of its own whose deleted rows
            // ok_Click deletes; changes reach the store only through SaveChanges there.
            groups = Program.TrCommEnt.Groups.OrderBy(g => g.Name).ToList();
            groupGrid.DataSource = new System.ComponentModel.BindingList<Group>(groups.ToList());
        }

        /// <summary>
        /// Example: loaded A, B, C; the user deletes B's row; the grid list holds A and C, so
        /// Except yields only B.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            // A group whose row was deleted is deleted with its memberships, as the store does not
            // cascade.
            foreach (var group in groups.Except((IList<Group>)groupGrid.DataSource))
            {
                // The memberships and the group are only marked for deletion here; nothing reaches
                // the store until SaveChanges.
                Program.TrCommEnt.Contact_group_map.RemoveRange(Program.TrCommEnt.Contact_group_map.Where(m => m.Group_id == group.Id));
                Program.TrCommEnt.Groups.Remove(group);
            }
            try
            {
                Program.TrCommEnt.SaveChanges();
            }
            catch (Exception exc)
            {
                // A refused save (e.g. a name another group has) keeps the window open, to be
                // corrected or cancelled.
                Alerts.Error(exc.GetBaseException());
                return;
            }
            Program.TrCommEnt.ReloadGroups();
            Close();
        }

        /// <summary>
        /// Cancel does not call SaveChanges, and takes the grid's edits (and a refused save's
        /// deletions) back out of the shared context, so no later save writes them.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            // ToList collects the entries first, because Reload changes the very states this
            // filter checks while the loop runs.
            foreach (var entry in Program.TrCommEnt.ChangeTracker.Entries().Where(en => (en.Entity is Group || en.Entity is Contact_group_map) && en.State != EntityState.Unchanged).ToList())
            {
                // Reload overwrites the entry's values with those in the store and marks it
                // Unchanged, which also undoes a pending deletion.
                entry.Reload();
            }
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowUserToAddRows is false and AutoGenerateColumns is false, so the grid can only edit
        /// or delete existing groups. The Id column is bound but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EditGroup));
            ok = new Button();
            cancel = new Button();
            groupGrid = new DataGridView();
            idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            obsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            groupBindingSource = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)groupGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupBindingSource).BeginInit();
            SuspendLayout();
            // 
            // ok
            // 
            ok.Anchor = AnchorStyles.Bottom;
            ok.Location = new System.Drawing.Point(58, 308);
            ok.Name = "ok";
            ok.Size = new System.Drawing.Size(75, 23);
            ok.TabIndex = 1;
            ok.Text = "O&K";
            ok.UseVisualStyleBackColor = true;
            ok.Click += new EventHandler(ok_Click);
            // 
            // cancel
            // 
            cancel.Anchor = AnchorStyles.Bottom;
            cancel.Location = new System.Drawing.Point(153, 308);
            cancel.Name = "cancel";
            cancel.Size = new System.Drawing.Size(75, 23);
            cancel.TabIndex = 2;
            cancel.Text = "Cancel";
            cancel.UseVisualStyleBackColor = true;
            cancel.Click += new EventHandler(cancel_Click);
            // 
            // groupGrid
            // 
            groupGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupGrid.AllowUserToAddRows = false;
            groupGrid.AutoGenerateColumns = false;
            groupGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            groupGrid.Columns.AddRange(new DataGridViewColumn[] {
                idDataGridViewTextBoxColumn,
                nameDataGridViewTextBoxColumn,
                obsDataGridViewTextBoxColumn});
            groupGrid.DataSource = groupBindingSource;
            groupGrid.Location = new System.Drawing.Point(6, 7);
            groupGrid.Name = "groupGrid";
            groupGrid.Size = new System.Drawing.Size(274, 278);
            groupGrid.TabIndex = 0;
            // 
            // idDataGridViewTextBoxColumn
            // 
            idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            idDataGridViewTextBoxColumn.HeaderText = "Id";
            idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            idDataGridViewTextBoxColumn.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "Name";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.Width = 60;
            // 
            // obsDataGridViewTextBoxColumn
            // 
            obsDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            obsDataGridViewTextBoxColumn.DataPropertyName = "Obs";
            obsDataGridViewTextBoxColumn.HeaderText = "Obs";
            obsDataGridViewTextBoxColumn.Name = "obsDataGridViewTextBoxColumn";
            // 
            // groupBindingSource
            // 
            groupBindingSource.DataSource = typeof(Group);
            // 
            // EditGroup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(287, 343);
            Controls.Add(groupGrid);
            Controls.Add(cancel);
            Controls.Add(ok);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "EditGroup";
            ShowInTaskbar = false;
            Text = "Edit groups";
            ((System.ComponentModel.ISupportInitialize)groupGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
