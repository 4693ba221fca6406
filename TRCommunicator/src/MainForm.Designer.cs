using LorsaRix.BbCsWinFormLib;
using System.Windows.Forms;

namespace TalveRel
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabs;
        private TabPage contactsPage;
        private TabPage messagesPage;
        private TabPage settingsPage;
        private TabPage sentPage;
        private DblClickLabel groupLabel;
        private ComboBox groupCombo;
        private DataGridView contactsGrid;
        private Button addToGroup;
        private Button editGroups;
        private DblClickLabel messageLabel;
        private ComboBox messageCombo;
        private Button send;
        private DataGridView messagesGrid;
        private Button newMessage;
        private Button saveMessages;
        private TextBox mail;
        private TextBox header;
        private TextBox footer;
        private TextBox smtpServer;
        private TextBox smtpPort;
        private TextBox smtpUser;
        private TextBox smtpPass;
        private CheckBox smtpSsl;
        private Button saveSettings;
        private DataGridView historyGrid;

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

        private static DataGridViewColumn Column(DataGridViewColumn col, string property, string header, bool readOnly)
        {
            col.DataPropertyName = property;
            col.HeaderText = header;
            col.Name = property;
            col.ReadOnly = readOnly;
            return col;
        }

        private void InitializeComponent()
        {
            tabs = new TabControl();
            contactsPage = new TabPage();
            messagesPage = new TabPage();
            settingsPage = new TabPage();
            sentPage = new TabPage();
            groupLabel = new DblClickLabel();
            groupCombo = new ComboBox();
            contactsGrid = new DataGridView();
            addToGroup = new Button();
            editGroups = new Button();
            messageLabel = new DblClickLabel();
            messageCombo = new ComboBox();
            send = new Button();
            messagesGrid = new DataGridView();
            newMessage = new Button();
            saveMessages = new Button();
            mail = new TextBox();
            header = new TextBox();
            footer = new TextBox();
            smtpServer = new TextBox();
            smtpPort = new TextBox();
            smtpUser = new TextBox();
            smtpPass = new TextBox();
            smtpSsl = new CheckBox();
            saveSettings = new Button();
            historyGrid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)contactsGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)messagesGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)historyGrid).BeginInit();
            SuspendLayout();
            // 
            // tabs: docked left, so the MDI children (EditGroup) open in the area on the right
            // 
            tabs.Controls.AddRange(new Control[] { contactsPage, messagesPage, settingsPage, sentPage });
            tabs.Dock = DockStyle.Left;
            tabs.Name = "tabs";
            tabs.Size = new System.Drawing.Size(620, 560);
            // 
            // contactsPage
            // 
            contactsPage.Size = new System.Drawing.Size(612, 534);
            contactsPage.Controls.AddRange(new Control[] { groupLabel, groupCombo, contactsGrid, addToGroup, editGroups, messageLabel, messageCombo, send });
            contactsPage.Name = "contactsPage";
            contactsPage.Text = "Contacts";
            groupLabel.AutoSize = true;
            groupLabel.Location = new System.Drawing.Point(8, 11);
            groupLabel.Name = "groupLabel";
            groupLabel.Text = "Group";
            groupLabel.DoubleClick += new System.EventHandler(groupLabel_DoubleClick);
            groupCombo.DisplayMember = "Name";
            groupCombo.ValueMember = "Id";
            groupCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            groupCombo.Location = new System.Drawing.Point(60, 8);
            groupCombo.Name = "groupCombo";
            groupCombo.Size = new System.Drawing.Size(200, 21);
            contactsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            contactsGrid.AllowUserToAddRows = false;
            contactsGrid.AllowUserToDeleteRows = false;
            contactsGrid.AutoGenerateColumns = false;
            contactsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            contactsGrid.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewCheckBoxColumn { FillWeight = 20 }, "Selected", "", false),
                Column(new DataGridViewTextBoxColumn(), "NameWithNick", "Name", true),
                Column(new DataGridViewTextBoxColumn(), "Email", "E-mail", true),
                Column(new DataGridViewTextBoxColumn(), "Mobile", "Mobile", true),
                Column(new DataGridViewTextBoxColumn(), "AddressLine", "Address", true)});
            contactsGrid.Location = new System.Drawing.Point(8, 36);
            contactsGrid.Name = "contactsGrid";
            contactsGrid.Size = new System.Drawing.Size(596, 440);
            addToGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            addToGroup.Location = new System.Drawing.Point(8, 484);
            addToGroup.Name = "addToGroup";
            addToGroup.Size = new System.Drawing.Size(140, 23);
            addToGroup.Text = "&Add selected to group";
            addToGroup.Click += new System.EventHandler(addToGroup_Click);
            editGroups.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            editGroups.Location = new System.Drawing.Point(154, 484);
            editGroups.Name = "editGroups";
            editGroups.Size = new System.Drawing.Size(90, 23);
            editGroups.Text = "&Edit groups";
            editGroups.Click += new System.EventHandler(editGroups_Click);
            messageLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            messageLabel.AutoSize = true;
            messageLabel.Location = new System.Drawing.Point(262, 489);
            messageLabel.Name = "messageLabel";
            messageLabel.Text = "Message";
            messageCombo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            messageCombo.DisplayMember = "Name";
            messageCombo.ValueMember = "Id";
            messageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            messageCombo.Location = new System.Drawing.Point(320, 485);
            messageCombo.Name = "messageCombo";
            messageCombo.Size = new System.Drawing.Size(190, 21);
            send.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            send.Location = new System.Drawing.Point(520, 484);
            send.Name = "send";
            send.Size = new System.Drawing.Size(75, 23);
            send.Text = "&Send";
            send.Click += new System.EventHandler(send_Click);
            // 
            // messagesPage: the templates, edited in place
            // 
            messagesPage.Size = new System.Drawing.Size(612, 534);
            messagesPage.Controls.AddRange(new Control[] { messagesGrid, newMessage, saveMessages });
            messagesPage.Name = "messagesPage";
            messagesPage.Text = "Messages";
            messagesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // rows are added by the New button: Mono's grid loses the row typed into its own new row
            messagesGrid.AllowUserToAddRows = false;
            messagesGrid.AutoGenerateColumns = false;
            messagesGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            messagesGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            messagesGrid.Columns.AddRange(new DataGridViewColumn[] {
                Column(new DataGridViewTextBoxColumn { FillWeight = 40 }, "Name", "Name", false),
                Column(new DataGridViewTextBoxColumn { DefaultCellStyle = { WrapMode = DataGridViewTriState.True } }, "Msg", "Message ({NAME} is the contact's name)", false),
                Column(new DataGridViewCheckBoxColumn { FillWeight = 20 }, "Active", "Active", false)});
            messagesGrid.Location = new System.Drawing.Point(8, 8);
            messagesGrid.Name = "messagesGrid";
            messagesGrid.Size = new System.Drawing.Size(596, 468);
            newMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            newMessage.Location = new System.Drawing.Point(8, 484);
            newMessage.Name = "newMessage";
            newMessage.Size = new System.Drawing.Size(75, 23);
            newMessage.Text = "&New";
            newMessage.Click += new System.EventHandler(newMessage_Click);
            saveMessages.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            saveMessages.Location = new System.Drawing.Point(89, 484);
            saveMessages.Name = "saveMessages";
            saveMessages.Size = new System.Drawing.Size(75, 23);
            saveMessages.Text = "Sa&ve";
            saveMessages.Click += new System.EventHandler(saveMessages_Click);
            // 
            // settingsPage: the single Settings row
            // 
            settingsPage.Name = "settingsPage";
            settingsPage.Text = "Settings";
            int y = 10;
            foreach (var (caption, box, height) in new (string, TextBox, int)[] {
                ("Sender address", mail, 20), ("Header", header, 60), ("Footer", footer, 60), ("SMTP server", smtpServer, 20),
                ("Port", smtpPort, 20), ("User", smtpUser, 20), ("Password", smtpPass, 20) })
            {
                settingsPage.Controls.Add(new DblClickLabel { AutoSize = true, Location = new System.Drawing.Point(8, y + 3), Text = caption });
                box.Location = new System.Drawing.Point(110, y);
                box.Multiline = height > 20;
                box.Size = new System.Drawing.Size(300, height);
                settingsPage.Controls.Add(box);
                y += height + 8;
            }
            smtpPass.UseSystemPasswordChar = true;
            smtpSsl.AutoSize = true;
            smtpSsl.Location = new System.Drawing.Point(110, y);
            smtpSsl.Name = "smtpSsl";
            smtpSsl.Text = "Use SSL";
            saveSettings.Location = new System.Drawing.Point(110, y + 30);
            saveSettings.Name = "saveSettings";
            saveSettings.Size = new System.Drawing.Size(75, 23);
            saveSettings.Text = "Sa&ve";
            saveSettings.Click += new System.EventHandler(saveSettings_Click);
            settingsPage.Controls.AddRange(new Control[] { smtpSsl, saveSettings });
            // 
            // sentPage: Message_history
            // 
            sentPage.Controls.Add(historyGrid);
            sentPage.Name = "sentPage";
            sentPage.Text = "Sent messages";
            historyGrid.AllowUserToAddRows = false;
            historyGrid.AllowUserToDeleteRows = false;
            historyGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            historyGrid.Dock = DockStyle.Fill;
            historyGrid.Name = "historyGrid";
            historyGrid.ReadOnly = true;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(920, 560);
            Controls.Add(tabs);
            IsMdiContainer = true;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "TalveRel Communicator";
            ((System.ComponentModel.ISupportInitialize)contactsGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)messagesGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)historyGrid).EndInit();
            ResumeLayout(false);
        }
    }
}
