/*
 * Shows TalveRel's active contacts, read once from its SQLite database, next to the Communicator's
 * messages, settings and send history, which come from the shared Program.TrCommEnt context. The
 * group combo filters the contacts grid through Contact_group_map. Checked contacts can be added
 * to a group picked in DefineGroup, or passed to SendMessages with the chosen message. The form
 * subscribes to GroupsChanged and SentMessagesChanged, so a ReloadGroups or ReloadSentMessages
 * call on the context refreshes the group list or the history grid.
 */
using LorsaRix;
using LorsaRix.BbCsStandardLib;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Main window: TalveRel's contacts by group, the message templates, the mail settings and
    /// the sent messages.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// TalveRel's active contacts, read once; their Selected marks survive filtering.
        /// </summary>
        private readonly List<ContactListItem> contacts;
        private readonly Setting setting;

        public MainForm()
        {
            InitializeComponent();
            var db = new DbOperationsSqlite(Program.ContactsConnString);
            db.Connect();
            contacts = db.GetMatrix("select guid, fname, lname, nick, email, mobile, address from contacts where active=1 order by lname, fname")
                .Select(r => new ContactListItem
                {
                    Guid = r["Guid"],
                    Firstname = r["Fname"],
                    Lastname = r["Lname"],
                    Nickname = r["Nick"],
                    // SendMessages skips the mail of a contact whose address is ""
                    Email = r["Email"] ?? "",
                    Mobile = r["Mobile"],
                    Address = r["Address"]
                }).ToList();
            // The contacts are not read again while the form is open, so changes made in TalveRel
            // after this point are not shown.
            db.Disconnect();

            // Loading fills Messages.Local, and the binding list over it follows that collection,
            // so a message added in newMessage_Click appears in the grid without a reload.
            Program.TrCommEnt.Messages.Load();
            messagesGrid.DataSource = Program.TrCommEnt.Messages.Local.ToBindingList();
            // Single throws unless the Settings table holds exactly one row, and the form then
            // fails to open.
            setting = Program.TrCommEnt.Settings.Single();
            mail.Text = setting.Mail;
            header.Text = setting.Header;
            footer.Text = setting.Footer;
            smtpServer.Text = setting.Smtp_server;
            smtpPort.Text = setting.Smtp_port?.ToString();
            smtpUser.Text = setting.Smtp_user;
            smtpPass.Text = setting.Smtp_pass;
            smtpSsl.Checked = setting.Smtp_ssl ?? false;

            Program.TrCommEnt.GroupsChanged += LoadGroups;
            Program.TrCommEnt.SentMessagesChanged += LoadSentMessages;
            LoadGroups();
            LoadMessageCombo();
            LoadSentMessages();
        }

        private void LoadGroups()
        {
            // The handler is detached while the data source is replaced and the selection cleared,
            // so those changes don't each trigger a filter; FilterContacts then runs once.
            groupCombo.SelectedIndexChanged -= groupCombo_SelectedIndexChanged;
            groupCombo.DataSource = Program.TrCommEnt.Groups.OrderBy(g => g.Name).ToList();
            // Index -1 means no group, which FilterContacts treats as showing all contacts.
            groupCombo.SelectedIndex = -1;
            groupCombo.SelectedIndexChanged += groupCombo_SelectedIndexChanged;
            FilterContacts();
        }

        private void LoadMessageCombo()
        {
            // Messages whose Id is still 0, such as ones added but not yet saved, are left out.
            messageCombo.DataSource = Program.TrCommEnt.Messages.Local.Where(m => m.Active && m.Id > 0).OrderBy(m => m.Name).ToList();
        }

        /// <summary>
        /// Shows the contacts of the chosen group, or all of them when no group is chosen.
        /// </summary>
        private void FilterContacts()
        {
            // With no group selected, SelectedValue is not a long, so the else branch shows every
            // contact.
            if (groupCombo.SelectedValue is long groupId)
            {
                var guids = new HashSet<string>(Program.TrCommEnt.Contact_group_map.Where(m => m.Group_id == groupId).Select(m => m.Contact_guid));
                contactsGrid.DataSource = contacts.Where(c => guids.Contains(c.Guid)).ToList();
            }
            else
            {
                contactsGrid.DataSource = contacts.ToList();
            }
        }

        private void LoadSentMessages()
        {
            // ToDictionary throws if two contacts share a Guid.
            var names = contacts.ToDictionary(c => c.Guid, c => c.Name);
            var messages = Program.TrCommEnt.Messages.ToDictionary(m => m.Id, m => m.Name);
            var types = Program.TrCommEnt.Message_types.ToDictionary(t => t.Id, t => t.Name);
            // ToList runs the query before the projection, so the dictionary lookups run in
            // memory. A contact missing from the active list shows its guid instead of a name. An
            // unknown message or type id throws KeyNotFoundException.
            historyGrid.DataSource = Program.TrCommEnt.Message_history.OrderByDescending(h => h.Regdate).ToList()
                .Select(h => new
                {
                    Date = h.Regdate,
                    Contact = names.TryGetValue(h.Contact_guid, out string n) ? n : h.Contact_guid,
                    Message = messages[h.Message_id],
                    Type = types[h.Message_type_id]
                }).ToList();
        }

        private void groupCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterContacts();
        }

        private void groupLabel_DoubleClick(object sender, EventArgs e)
        {
            groupCombo.SelectedIndex = -1;
        }

        private void addToGroup_Click(object sender, EventArgs e)
        {
            // EndEdit commits a pending checkbox edit, so Selected reflects the last click.
            contactsGrid.EndEdit();
            // All checked contacts are used, including ones hidden by the current group filter.
            var selected = contacts.Where(c => c.Selected).ToList();
            using (var frm = new DefineGroup())
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Contacts already in the group are skipped, so no duplicate map rows are added.
                var members = new HashSet<string>(Program.TrCommEnt.Contact_group_map.Where(m => m.Group_id == frm.GroupId).Select(m => m.Contact_guid));
                foreach (var c in selected.Where(c => !members.Contains(c.Guid)))
                {
                    Program.TrCommEnt.Contact_group_map.Add(new Contact_group_map { Contact_guid = c.Guid, Group_id = frm.GroupId });
                }
                Program.TrCommEnt.SaveChanges();
                // Refiltering shows the new members when the target group is the one being viewed.
                FilterContacts();
            }
        }

        private void editGroups_Click(object sender, EventArgs e)
        {
            new EditGroup(this).Show();
        }

        private void send_Click(object sender, EventArgs e)
        {
            if (!(messageCombo.SelectedValue is long msgId))
            {
                Alerts.Error("Choose a saved, active message first");
                return;
            }
            contactsGrid.EndEdit();
            // All checked contacts are passed, whether or not the current filter shows them.
            using (var frm = new SendMessages(msgId, contacts.Where(c => c.Selected).ToList()))
            {
                frm.ShowDialog(this);
            }
        }

        private void newMessage_Click(object sender, EventArgs e)
        {
            Program.TrCommEnt.Messages.Add(new Message { Msg = "Dear {NAME},", Active = true });
        }

        private void saveMessages_Click(object sender, EventArgs e)
        {
            // The cell being edited is committed first; otherwise SaveChanges would miss it.
            messagesGrid.EndEdit();
            Program.TrCommEnt.SaveChanges();
            // The combo is rebuilt because newly saved messages now have an Id and can be chosen.
            LoadMessageCombo();
        }

        private void saveSettings_Click(object sender, EventArgs e)
        {
            setting.Mail = mail.Text;
            setting.Header = header.Text;
            setting.Footer = footer.Text;
            setting.Smtp_server = smtpServer.Text;
            // Text that is not a whole number, such as "25x" or "", is stored as a null port.
            setting.Smtp_port = int.TryParse(smtpPort.Text, out int port) ? port : (int?)null;
            setting.Smtp_user = smtpUser.Text;
            setting.Smtp_pass = smtpPass.Text;
            setting.Smtp_ssl = smtpSsl.Checked;
            Program.TrCommEnt.SaveChanges();
        }
    }
}
