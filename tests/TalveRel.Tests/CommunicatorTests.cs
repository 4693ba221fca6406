/*
 * Exercises the Communicator's group, template, settings and sending forms in-process, reaching
 * their controls and private handlers by name through the Private helpers. Results are checked in
 * the Communicator database, through the shared Program.TrCommEnt or through fresh TrCommEntities
 * contexts that read what was saved. The constructor gives each test its own directory and
 * database, and points the log and message box there, so alerts collects every message shown.
 * Dispose releases the context and pooled connections before deleting that directory. The extern
 * alias keeps the Communicator's TalveRel namespace apart from the main program's, which Main
 * reaches as global::TalveRel.
 */
extern alias TRComm;

using LorsaRix.BbCsStandardLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MimeKit;
using UglyToad.PdfPig;
using Xunit;
using static TalveRel.Tests.Private;

namespace TalveRel.Tests
{
    using TRComm::TalveRel;

    /// <summary>
    /// TRCommunicator's main window jobs (groups, templates, mail settings) and sending, each test on
    /// a fresh Communicator database. The temporary HOME is the whole class's: the settings file's
    /// path is fixed at its first save.
    /// </summary>
    public class CommunicatorTests : IClassFixture<TempHome>, IDisposable
    {
        /// <summary>
        /// Per-test directory under the fixture's home; it holds both databases and the log and is
        /// deleted in Dispose.
        /// </summary>
        private readonly string dir;
        private readonly List<string> alerts = new List<string>();
        /// <summary>
        /// Anna has an email and Carl has none, so sending tests can check that contacts without an
        /// address get no mail. The same list fills the contacts database in Main and is handed to
        /// SendMessages.
        /// </summary>
        private readonly List<ContactListItem> contacts = new List<ContactListItem>
        {
            new ContactListItem { Guid = "g1", Firstname = "Anna", Lastname = "Berg", Email = "anna@example.test", Address = "Main St 1" },
            new ContactListItem { Guid = "g2", Firstname = "Carl", Lastname = "Dahl", Email = "", Address = "Sjövägen 2" },
        };

        public CommunicatorTests(TempHome home)
        {
            // A new GUID name keeps tests apart, even though they share the one temporary HOME.
            dir = Directory.CreateDirectory(Path.Combine(home.Home, Guid.NewGuid().ToString("N"))).FullName;
            CreateDB.Do(Path.Combine(dir, Program.DbFilename));
            // Set before the shared context is built, so TrCommEntities made from here on reach
            // this test's database file.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            Program.TrCommEnt = new TrCommEntities();
            Alerts.LogFile = Path.Combine(dir, "TRCommunicator.log");
            // Records the text and answers OK to every box, so no handler waits on a real dialog.
            Alerts.SetMessageBox((text, caption, buttons, icon) => { alerts.Add(text); return DialogResult.OK; });
        }

        public void Dispose()
        {
            // The context is disposed first and the SQLite pools are cleared next, because pooled
            // connections can keep the database file open and stop the recursive delete.
            Program.TrCommEnt.Dispose();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Invokes the form's private OK handler directly, with a null sender.
        /// </summary>
        private static void Ok(Form form) => Call(form, "ok_Click", null, EventArgs.Empty);

        /// <summary>
        /// The main window as Program.Main builds it, over a TalveRel database that holds the
        /// fixture's contacts; its grids bind as on Show.
        /// </summary>
        private MainForm Main()
        {
            string contactsDb = Path.Combine(dir, "TalveRel8.db");
            global::TalveRel.CreateDB.Create(contactsDb, false);
            var db = new LorsaRix.DbOperationsSqlite(LorsaRix.DbOperationsSqlite.BuildConnectionString(contactsDb));
            db.Connect();
            foreach (var c in contacts)
                db.Execute("insert into contacts (guid, fname, lname, email, address) values (@guid, @fname, @lname, @email, @address)",
                    new Dictionary<string, object> { { "@guid", c.Guid }, { "@fname", c.Firstname }, { "@lname", c.Lastname }, { "@email", c.Email }, { "@address", c.Address } });
            db.Disconnect();
            // MainForm reads contacts from this connection string, so it has to be set before the
            // form is constructed.
            Program.ContactsConnString = LorsaRix.DbOperationsSqlite.BuildConnectionString(contactsDb, true);
            return new MainForm { BindingContext = new BindingContext() };
        }

        /// <summary>
        /// Runs the handler, which shows DefineGroup modally; the dialog is answered from the modal
        /// loop's first idle time through its own OK: a new group of this name, or (null) the first
        /// existing one.
        /// </summary>
        private static void AddToGroup(MainForm main, string newGroup)
        {
            // The answer is registered before the click, because the handler blocks in the modal
            // dialog until it closes.
            OnDialog<DefineGroup>(dlg =>
            {
                Get<RadioButton>(dlg, newGroup == null ? "existingGroup" : "newGroup").Checked = true;
                Get<TextBox>(dlg, "groupName").Text = newGroup ?? "";
                Ok(dlg);
            });
            Click(main, "addToGroup_Click");
        }

        /// <summary>
        /// Visible row texts of the NameWithNick column, last name first, for example "Berg Anna".
        /// </summary>
        private static string[] Shown(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NameWithNick"].FormattedValue.ToString()).ToArray();

        [Fact]
        public void AddsTickedContactsToANewOrAnExistingGroup()
        {
            using (var main = Main())
            {
                var grid = Get<DataGridView>(main, "contactsGrid");
                grid.Rows[0].Cells["Selected"].Value = true;
                AddToGroup(main, "Family");
                // Single also checks that the first add created exactly one group.
                var family = Program.TrCommEnt.Groups.Single();
                Assert.Equal("Family", family.Name);
                // Carl is ticked, then hidden by showing the group; his tick still counts.
                grid.Rows[1].Cells["Selected"].Value = true;
                // Choosing the group filters the grid to its members, which hides Carl.
                Get<ComboBox>(main, "groupCombo").SelectedValue = family.Id;
                Assert.Equal(new[] { "Berg Anna" }, Shown(grid));
                // With null, the existing-group choice is taken; Family is then the only group.
                AddToGroup(main, null);
                Assert.Equal(new[] { "Berg Anna", "Dahl Carl" }, Shown(grid));
                // Sorted, because the order in which the map rows come back is not fixed.
                Assert.Equal(new[] { "g1", "g2" }, Program.TrCommEnt.Contact_group_map.Where(m => m.Group_id == family.Id).Select(m => m.Contact_guid).OrderBy(g => g));
            }
        }

        private static EditGroup EditGroups(MainForm main)
        {
            Click(main, "editGroups_Click");
            // The handler opens EditGroup as an MDI child of the main window; Single also requires
            // that it is the only one open.
            return main.MdiChildren.OfType<EditGroup>().Single();
        }

        /// <summary>
        /// Names the first row's group and, when asked, deletes the second row with the Delete key.
        /// </summary>
        private static EditGroup Edit(EditGroup edit, string name, bool deleteSecond)
        {
            var grid = Get<DataGridView>(edit, "groupGrid");
            grid.Rows[0].Cells["nameDataGridViewTextBoxColumn"].Value = name;
            if (deleteSecond)
            {
                grid.Rows[1].Selected = true;
                // Delete-key processing removes the selected row, as a user's keypress would.
                Call(grid, "ProcessDeleteKey", Keys.Delete);
            }
            return edit;
        }

        [Fact]
        public void EditGroupsDropsEditsWithCancelRefusesATakenNameAndSavesARenameAndADeletionWithOk()
        {
            // Saved in an earlier session: the shared context tracks no membership.
            using (var db = new TrCommEntities())
            {
                // A separate context writes here, so Program.TrCommEnt has not loaded these rows
                // when the form opens.
                db.Groups.Add(new Group { Name = "Family" });
                db.Contact_group_map.Add(new Contact_group_map { Contact_guid = "g1", Group = new Group { Name = "Friends" } });
                db.SaveChanges();
            }
            using (var main = Main())
            {
                // The rename and the deletion are made and then cancelled.
                Click(Edit(EditGroups(main), "Kin", true), "cancel_Click");
                // Saving from the main window afterwards would write any edits still pending in
                // the shared context, so the unchanged names below show that the cancel discarded
                // them.
                Click(main, "saveSettings_Click");
                using (var db = new TrCommEntities())
                    Assert.Equal(new[] { "Family", "Friends" }, db.Groups.Select(g => g.Name).OrderBy(n => n));
                // A name another group has is refused; the window stays open to be corrected.
                var edit = Edit(EditGroups(main), "Friends", false);
                // Row 0 is renamed to Friends, which the other row already uses: one alert, and
                // the child window stays open.
                Ok(edit);
                Assert.Single(alerts);
                // The same window is corrected: row 0 becomes Kin, row 1 is deleted, and OK closes
                // it.
                Ok(Edit(edit, "Kin", true));
                Assert.Empty(main.MdiChildren);
            }
            using (var db = new TrCommEntities())
            {
                // Only Kin is left. The map row was Friends', so the renamed row was Family and
                // the deleted one was Friends.
                Assert.Equal("Kin", db.Groups.Single().Name);
                // Deleting Friends also removed its membership of g1.
                Assert.Empty(db.Contact_group_map);
            }
        }

        [Fact]
        public void MessagesTabSavesNewAndChangedTemplates()
        {
            using (var main = Main())
            {
                var grid = Get<DataGridView>(main, "messagesGrid");
                Click(main, "newMessage_Click");
                grid.Rows[0].Cells["Name"].Value = "Welcome";
                Click(main, "saveMessages_Click");
                // The combo offers saved templates; the new row got its name from the grid.
                Assert.Equal(new[] { "Welcome" }, Get<ComboBox>(main, "messageCombo").Items.Cast<Message>().Select(m => m.Name));

                grid.Rows[0].Cells["Active"].Value = false;
                Click(main, "saveMessages_Click");
                // After Active is cleared and saved, the combo no longer lists the template.
                Assert.Empty(Get<ComboBox>(main, "messageCombo").Items);
            }
            using (var db = new TrCommEntities())
            {
                var m = db.Messages.Single();
                // The text was never typed, so "Dear {NAME}," is the text the form gives a new
                // template.
                Assert.Equal(new object[] { "Welcome", "Dear {NAME},", false }, new object[] { m.Name, m.Msg, m.Active });
            }
        }

        [Fact]
        public void SettingsTabSavesTheMailSettings()
        {
            using (var main = Main())
            {
                var values = new[] { ("mail", "club@example.test"), ("header", "Club header"), ("footer", "Club footer"),
                    ("smtpServer", "smtp.example.test"), ("smtpPort", "587"), ("smtpUser", "club"), ("smtpPass", "secret") };
                foreach (var (box, text) in values)
                    Get<TextBox>(main, box).Text = text;
                Get<CheckBox>(main, "smtpSsl").Checked = true;
                Click(main, "saveSettings_Click");
            }
            using (var db = new TrCommEntities())
            {
                var s = db.Settings.Single();
                // The port text "587" is stored as the number 587, and the checkbox as Smtp_ssl.
                Assert.Equal(new object[] { "club@example.test", "Club header", "Club footer", "smtp.example.test", 587, "club", "secret", true },
                    new object[] { s.Mail, s.Header, s.Footer, s.Smtp_server, s.Smtp_port, s.Smtp_user, s.Smtp_pass, s.Smtp_ssl });
            }
        }

        [Fact]
        public void DefineGroupRefusesEmptyAndDuplicateNamesAndSavesANewGroup()
        {
            // Friends is saved first, so it is a taken name.
            Program.TrCommEnt.Groups.Add(new Group { Name = "Friends" });
            Program.TrCommEnt.SaveChanges();
            int reloads = 0;
            Program.TrCommEnt.GroupsChanged += () => reloads++;
            // An empty name and a taken name are each refused: the dialog keeps DialogResult.None
            // and shows one alert, two in all.
            foreach (var name in new[] { "", "Friends" })
            {
                using (var frm = new DefineGroup())
                {
                    Get<RadioButton>(frm, "newGroup").Checked = true;
                    Get<TextBox>(frm, "groupName").Text = name;
                    Ok(frm);
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                }
            }
            Assert.Equal(2, alerts.Count);
            using (var frm = new DefineGroup())
            {
                Get<RadioButton>(frm, "newGroup").Checked = true;
                Get<TextBox>(frm, "groupName").Text = "Family";
                Ok(frm);
                // GroupId points at the newly saved group.
                Assert.Equal("Family", Program.TrCommEnt.Groups.Single(g => g.Id == frm.GroupId).Name);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // Only the successful save raised GroupsChanged; the two refusals did not.
            Assert.Equal(1, reloads);
        }

        private SendMessages Sender(string msg, bool email, bool pdf, string pdfFolder = "")
        {
            // The template is saved so that it has an Id for SendMessages to load.
            var m = new Message { Name = "Greeting", Msg = msg, Active = true };
            Program.TrCommEnt.Messages.Add(m);
            Program.TrCommEnt.SaveChanges();
            var frm = new SendMessages(m.Id, contacts);
            // Printing is off in every sender, so only the email and PDF choices of each test run.
            Get<CheckBox>(frm, "print").Checked = false;
            Get<CheckBox>(frm, "sendEmail").Checked = email;
            Get<CheckBox>(frm, "savePdf").Checked = pdf;
            Get<TextBox>(frm, "pdfFolder").Text = pdfFolder;
            return frm;
        }

        private void SetSmtp(string server, int? port, string mail)
        {
            // Edits the single settings row. The fixed header and footer are what the PDF test
            // later finds on the page.
            var s = Program.TrCommEnt.Settings.Single();
            s.Smtp_server = server;
            s.Smtp_port = port;
            s.Mail = mail;
            s.Header = "Club header";
            s.Footer = "Club footer";
            Program.TrCommEnt.SaveChanges();
        }

        /// <summary>
        /// Contact GUIDs of the history rows whose message type has the given name, for example
        /// "email" or "save_pdf".
        /// </summary>
        private string[] History(string type) =>
            (from h in Program.TrCommEnt.Message_history
             join t in Program.TrCommEnt.Message_types on h.Message_type_id equals t.Id
             where t.Name == type
             select h.Contact_guid).ToArray();

        /// <summary>
        /// A local SMTP server that keeps the mails it gets. (netDumbster can't take a mail with an
        /// attachment under Mono: it reads the attachment's ContentId, which Mono leaves null.)
        /// </summary>
        private sealed class SmtpSink : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free loopback port, which Port reads back once the
            /// listener is started.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<MimeMessage> Mails = new List<MimeMessage>();
            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            public SmtpSink()
            {
                listener.Start();
                // Clients are accepted and served one after another on a pool thread. The catch
                // lets the loop end quietly on the SocketException a blocked accept throws once
                // Dispose stops the listener.
                Task.Run(() => { try { while (true) Serve(listener.AcceptTcpClient()); } catch (SocketException) { } });
            }

            private void Serve(TcpClient client)
            {
                using (client)
                using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    // The 220 greeting has to come first, because an SMTP client waits for it
                    // before sending commands.
                    writer.WriteLine("220 sink");
                    StringBuilder data = null;
                    for (string line; (line = reader.ReadLine()) != null && line != "QUIT";)
                    {
                        if (data == null)
                        {
                            // Outside a DATA block every command gets 250, so EHLO, MAIL and RCPT
                            // are accepted. DATA gets 354 and starts collecting the message.
                            data = line == "DATA" ? new StringBuilder() : null;
                            writer.WriteLine(data == null ? "250 OK" : "354 Go on");
                        }
                        else if (line != ".")
                            data.Append(line).Append("\r\n");
                        else
                        {
                            // A lone "." ends the message. It is parsed with MimeKit and kept, and
                            // 250 tells the client it was accepted.
                            Mails.Add(MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(data.ToString()))));
                            data = null;
                            writer.WriteLine("250 OK");
                        }
                    }
                    // The reply to QUIT before the connection is closed.
                    writer.WriteLine("221 Bye");
                }
            }

            public void Dispose() => listener.Stop();
        }

        [Fact]
        public void SendsOneMailWithTheAttachmentPerContactWithAnAddress()
        {
            using (var server = new SmtpSink())
            {
                SetSmtp("localhost", server.Port, "club@example.test");
                // Eva has an email but no address, so two of the three contacts can be mailed.
                contacts.Add(new ContactListItem { Guid = "g3", Firstname = "Eva", Lastname = "Ek", Email = "eva@example.test" });
                string invite = Path.Combine(dir, "invite.txt");
                File.WriteAllText(invite, "Party on Friday at eight, bring a dish.");
                int sent = 0;
                // Counts the event for the whole run: one for the run, not one per mail.
                Program.TrCommEnt.SentMessagesChanged += () => sent++;
                using (var frm = Sender("Hello {NAME}!", true, false))
                {
                    Get<TextBox>(frm, "attachment").Text = invite;
                    Ok(frm);
                }
                var mails = server.Mails;
                // One mail each, in list order; Carl is skipped because his email is empty.
                Assert.Equal(new[] { "anna@example.test", "eva@example.test" }, mails.Select(m => m.To.Mailboxes.Single().Address));
                Assert.Equal("Greeting", mails[0].Subject);
                // {NAME} is replaced by last name then first name.
                Assert.Contains("Hello Berg Anna!", mails[0].TextBody);
                foreach (var mail in mails)
                {
                    var received = new MemoryStream();
                    ((MimePart)mail.Attachments.Single()).Content.DecodeTo(received);
                    Assert.Equal(File.ReadAllBytes(invite), received.ToArray());
                }
                Assert.Equal(new[] { "g1", "g3" }, History("email"));
                Assert.Equal(1, sent);
            }
        }

        [Fact]
        public void AnUnreachableMailServerIsShownAndTheRunEndsWithTheWaitGoneAndTheOptionsSaved()
        {
            // A port that was just free is closed again, so connections to it are refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            SetSmtp("localhost", port, "club@example.test");
            // A PDF folder is filled in even though PDF is off; the test checks below that this
            // option is still saved.
            using (var frm = Sender("Hi", true, false, dir))
            {
                Ok(frm);
            }
            // The only alert is the connection error, not the "Done" message.
            Assert.NotEqual("Done", Assert.Single(alerts));
            Assert.Empty(Application.OpenForms.OfType<LorsaRix.BbCsWinFormLib.Wait>());
            // Reload reads the settings file again, so this checks what was written to disk, not
            // the in-memory value.
            TRComm::TalveRel.Properties.Settings.Default.Reload();
            Assert.Equal(dir, TRComm::TalveRel.Properties.Settings.Default.PdfFolder);
        }

        [Fact]
        public void SavesOnePdfPerContact()
        {
            // No server and no sender address, which is allowed because email is off.
            SetSmtp("", 25, "");
            string pdfDir = Directory.CreateDirectory(Path.Combine(dir, "pdf")).FullName;
            using (var frm = Sender("Dear {NAME}, welcome.", false, true, pdfDir))
            {
                Ok(frm);
            }
            var files = Directory.GetFiles(pdfDir).OrderBy(f => f).ToArray();
            // Each file name starts with last name and first name followed by "_"; nine characters
            // cover both names.
            Assert.Equal(new[] { "BergAnna_", "DahlCarl_" }, files.Select(f => Path.GetFileName(f).Substring(0, 9)));
            // After sorting, files[1] is Carl's.
            using (var pdf = PdfDocument.Open(files[1]))
            {
                // Words are joined with single spaces, so phrases of several words match as
                // consecutive words on the page.
                string text = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
                foreach (var part in new[] { "Club header", "Club footer", "Dahl Carl", "Sjövägen 2", "Dear Dahl Carl, welcome." })
                    Assert.Contains(part, text);
            }
            Assert.Equal(new[] { "g1", "g2" }, History("save_pdf").OrderBy(g => g));
        }

        [Theory]
        [InlineData("no action", "At least one action must be checked")]
        [InlineData("no server", "Must set Server, Port and From address")]
        [InlineData("absent attachment", "Invalid attachment")]
        [InlineData("no pdf folder", "Select a folder first")]
        [InlineData("absent pdf folder", "Folder not exists")]
        public void RefusesToSendWithoutWhatTheActionNeeds(string missing, string error)
        {
            // The server name is empty only in the "no server" case.
            SetSmtp(missing == "no server" ? "" : "localhost", 25, "club@example.test");
            bool pdf = missing.Contains("pdf");
            string folder = missing == "absent pdf folder" ? Path.Combine(dir, "absent") : "";
            // Email is on unless a PDF case or "no action" is being tested; "no action" leaves
            // every action off.
            using (var frm = Sender("Hi", !pdf && missing != "no action", pdf, folder))
            {
                if (missing == "absent attachment")
                    Get<TextBox>(frm, "attachment").Text = Path.Combine(dir, "absent.txt");
                Ok(frm);
            }
            // Exactly one alert, with the expected text, and no history row: nothing was sent or
            // saved.
            Assert.Equal(new[] { error }, alerts);
            Assert.Empty(Program.TrCommEnt.Message_history);
        }
    }
}
