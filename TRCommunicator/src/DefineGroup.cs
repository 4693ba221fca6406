/*
 * Lets the user pick an existing group from the shared context Program.TrCommEnt, or create and
 * save a new one, and then exposes the result through GroupId and GroupName. The constructor fills
 * the combo with the groups sorted by name. When there are none, it leaves only the new-group
 * choice open. ok_Click takes one of two paths depending on the checked radio button. Both paths
 * end by setting DialogResult to OK, while a failed name check returns early and leaves the dialog
 * open.
 */
using LorsaRix.BbCsWinFormLib;
using System;
using System.Linq;
using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Form used to select an existing group or create a new one.
    /// </summary>
    public class DefineGroup : Form
    {
        private System.ComponentModel.IContainer components;
        private Button ok;
        private Button cancel;
        private TextBox obs;
        private DblClickLabel label15;
        private TextBox groupName;
        private DblClickLabel label16;
        private ComboBox groupCombo;
        private RadioButton existingGroup;
        private RadioButton newGroup;
        /// <summary>
        /// A design-time binding typed to Group, which the constructor replaces with a real list
        /// when any groups exist.
        /// </summary>
        private BindingSource groupBindingSource;

        /// <summary>
        /// Group id.
        /// </summary>
        public long GroupId { get; private set; }
        /// <summary>
        /// Group name.
        /// </summary>
        public string GroupName { get; private set; }

        /// <summary>
        /// Create a new instance of the class.
        /// </summary>
        public DefineGroup()
        {
            InitializeComponent();
            // ToList queries the store once, so the combo shows a sorted snapshot taken when the
            // dialog opens.
            var groups = Program.TrCommEnt.Groups.OrderBy(g => g.Name).ToList();
            if (groups.Any())
            {
                groupCombo.DataSource = groups;
                // Selecting the first item means SelectedValue already holds an Id if OK is
                // pressed without touching the combo.
                groupCombo.SelectedIndex = 0;
            }
            else
            {
                // With an empty list the existing-group path can't be chosen, so ok_Click never
                // reads SelectedValue from an empty combo.
                existingGroup.Enabled = groupCombo.Enabled = false;
                newGroup.Checked = true;
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (existingGroup.Checked)
            {
                // ValueMember is "Id", so SelectedValue is the selected group's Id property.
                GroupId = (long)groupCombo.SelectedValue;
                GroupName = groupCombo.Text;
            }
            else
            {
                if (groupName.Text.Length == 0)
                {
                    LorsaRix.BbCsStandardLib.Alerts.Error("Must give a name to the new group");
                    return;
                }
                // The duplicate check runs against the store before anything is added, so a clash
                // adds nothing to the context.
                if (Program.TrCommEnt.Groups.Where(g => g.Name == groupName.Text).Count() > 0)
                {
                    LorsaRix.BbCsStandardLib.Alerts.Error("Group with this name already exists");
                    return;
                }

                var group = new Group
                {
                    Name= groupName.Text,
                    Obs = obs.Text
                };
                Program.TrCommEnt.Groups.Add(group);
                Program.TrCommEnt.SaveChanges();
                // Read only after SaveChanges, so GroupId holds the key of the row as saved.
                GroupId = group.Id;
                GroupName = groupName.Text;
                Program.TrCommEnt.ReloadGroups();
            }
            // Set here, not on the button: under Mono a button's DialogResult closes the dialog
            // even when the handler refuses.
            DialogResult = DialogResult.OK;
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
        /// The Cancel button carries DialogResult.Cancel, while OK carries none, so OK ends the
        /// dialog only through ok_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DefineGroup));
            ok = new Button();
            cancel = new Button();
            obs = new TextBox();
            label15 = new DblClickLabel();
            groupName = new TextBox();
            label16 = new DblClickLabel();
            groupCombo = new ComboBox();
            groupBindingSource = new BindingSource(components);
            existingGroup = new RadioButton();
            newGroup = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)groupBindingSource).BeginInit();
            SuspendLayout();
            // 
            // ok
            // 
            ok.Location = new System.Drawing.Point(124, 208);
            ok.Name = "ok";
            ok.Size = new System.Drawing.Size(75, 23);
            ok.TabIndex = 7;
            ok.Text = "OK";
            ok.UseVisualStyleBackColor = true;
            ok.Click += new EventHandler(ok_Click);
            // 
            // cancel
            // 
            cancel.DialogResult = DialogResult.Cancel;
            cancel.ImeMode = ImeMode.NoControl;
            cancel.Location = new System.Drawing.Point(229, 208);
            cancel.Name = "cancel";
            cancel.Size = new System.Drawing.Size(75, 23);
            cancel.TabIndex = 8;
            cancel.Text = "Cancel";
            cancel.UseVisualStyleBackColor = true;
            cancel.Click += new EventHandler(cancel_Click);
            // 
            // obs
            // 
            obs.Location = new System.Drawing.Point(124, 144);
            obs.MaxLength = 100;
            obs.Name = "obs";
            obs.Size = new System.Drawing.Size(310, 20);
            obs.TabIndex = 6;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.ImeMode = ImeMode.NoControl;
            label15.Location = new System.Drawing.Point(127, 128);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(69, 13);
            label15.TabIndex = 5;
            label15.Text = "Observations";
            // 
            // groupName
            // 
            groupName.Location = new System.Drawing.Point(124, 105);
            groupName.MaxLength = 200;
            groupName.Name = "groupName";
            groupName.Size = new System.Drawing.Size(153, 20);
            groupName.TabIndex = 4;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ImeMode = ImeMode.NoControl;
            label16.Location = new System.Drawing.Point(127, 89);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(35, 13);
            label16.TabIndex = 3;
            label16.Text = "Name";
            // 
            // groupCombo
            // 
            groupCombo.Anchor = AnchorStyles.Top;
            groupCombo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            groupCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            groupCombo.DataSource = groupBindingSource;
            groupCombo.DisplayMember = "Name";
            groupCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            groupCombo.FormattingEnabled = true;
            groupCombo.Location = new System.Drawing.Point(124, 32);
            groupCombo.Name = "groupCombo";
            groupCombo.Size = new System.Drawing.Size(153, 21);
            groupCombo.TabIndex = 2;
            groupCombo.ValueMember = "Id";
            // 
            // groupBindingSource
            // 
            groupBindingSource.DataSource = typeof(Group);
            // 
            // existingGroup
            // 
            existingGroup.AutoSize = true;
            existingGroup.Checked = true;
            existingGroup.Location = new System.Drawing.Point(26, 34);
            existingGroup.Name = "existingGroup";
            existingGroup.Size = new System.Drawing.Size(91, 17);
            existingGroup.TabIndex = 0;
            existingGroup.TabStop = true;
            existingGroup.Text = "Existing group";
            existingGroup.UseVisualStyleBackColor = true;
            // 
            // newGroup
            // 
            newGroup.AutoSize = true;
            newGroup.Location = new System.Drawing.Point(26, 124);
            newGroup.Name = "newGroup";
            newGroup.Size = new System.Drawing.Size(77, 17);
            newGroup.TabIndex = 1;
            newGroup.Text = "New group";
            newGroup.UseVisualStyleBackColor = true;
            // 
            // DefineGroup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(453, 243);
            Controls.Add(newGroup);
            Controls.Add(existingGroup);
            Controls.Add(groupCombo);
            Controls.Add(obs);
            Controls.Add(label15);
            Controls.Add(groupName);
            Controls.Add(label16);
            Controls.Add(cancel);
            Controls.Add(ok);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DefineGroup";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Create / Modify group";
            ((System.ComponentModel.ISupportInitialize)groupBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
