/*
 * Shows a dialog that delivers one stored message to a set of contacts by email, by printing and
 * by saving PDF files, in any mix of the three. The constructor loads the message and the
 * last-used options. ok_Click checks the chosen options, then builds the SMTP client, the
 * attachment and the report document once. It walks the contacts, puts each contact's name into
 * the text, and records every action in the message history as it happens. Afterwards it frees the
 * shared resources, stores the options in user settings and closes the form.
 */
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;
using Stampa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TalveRel {
    /// <summary>
    /// Dialog for sending one message; the browse and attach buttons only fill the text boxes that
    /// ok_Click later reads.
    /// </summary>
    public class SendMessages : Form {
        /// <summary>
        /// Id of the message being sent; it is written into each history row.
        /// </summary>
        readonly long msgId;
        readonly IEnumerable<ContactListItem> contactList;
        /// <summary>
        /// Message text as stored, before the {NAME} replacement made for each contact.
        /// </summary>
        readonly string message;
        private System.ComponentModel.IContainer components = null;
        private Button ok;
        private Button cancel;
        private CheckBox print;
        private CheckBox sendEmail;
        private CheckBox savePdf;
        private DblClickLabel label1;
        private DblClickLabel label2;
        private DblClickLabel msgName;
        private DblClickLabel nrOfContacts;
        private DblClickLabel label4;
        private TextBox pdfFolder;
        private Button browse;
        private FolderBrowserDialog folderBrowserDialog;
        private TextBox subject;
        private DblClickLabel label3;
        private DblClickLabel label5;
        private TextBox attachment;
        private Button attach;
        private OpenFileDialog openFileDialog;

        

        /// <summary>
        /// Loads the message by id with Single, so an id that matches no message or several throws
        /// before the form is shown. The subject starts as the message name, and the checkboxes and
        /// folder are restored from user settings.
        /// </summary>
        public SendMessages(long messageId, IEnumerable<ContactListItem> clst) {
            InitializeComponent();
            msgId = messageId;
            contactList = clst;

            var msg = Program.TrCommEnt.Messages.Where(m => m.Id == msgId).Single();
            msgName.Text = msg.Name;
            nrOfContacts.Text = clst.Count().ToString();
            subject.Text = msg.Name;
            message = msg.Msg;
            print.Checked = Properties.Settings.Default.DoPrintMsg;
            sendEmail.Checked = Properties.Settings.Default.DoEmailMsg;
            savePdf.Checked = Properties.Settings.Default.DoSavePdf;
            pdfFolder.Text = Properties.Settings.Default.PdfFolder;
            this.StartPosition = FormStartPosition.CenterParent;
        }


        /// <summary>
        /// Adds one history row for a contact and action type and saves at once, so each finished
        /// action is stored before the next contact is handled.
        /// </summary>
        void RegMsgHist(string guid, long msgTypeId) {
            Program.TrCommEnt.Message_history.Add(new Message_history {
                Contact_guid = guid,
                Message_id = msgId,
                Message_type_id = msgTypeId,
                Regdate = DateTime.Now
            });
            Program.TrCommEnt.SaveChanges();
        }


        private void ok_Click(object sender, EventArgs e) {
            // Every check below returns before anything is sent, printed or saved, so a rejected
            // click leaves the form open with its input.
            if(!sendEmail.Checked && !print.Checked && !savePdf.Checked) {
                Alerts.Error("At least one action must be checked");
                return;
            }

            // Single expects exactly one settings row; none or several throws here.
            Setting setting = Program.TrCommEnt.Settings.Single();
            if(sendEmail.Checked) {
                // An empty server, an empty From address or a missing port blocks email; user and
                // password are optional.
                if(setting.Smtp_server == "" || !setting.Smtp_port.HasValue ||setting.Mail == "") {
                    Alerts.Error("Must set Server, Port and From address");
                    return;
                }
                // An empty attachment path means no attachment; a non-empty one must name an
                // existing file.
                if(attachment.Text != "" && !File.Exists(attachment.Text)) {
                    Alerts.Error("Invalid attachment");
                    return;
                }
            }
            if(savePdf.Checked) {
                if(pdfFolder.Text == "") {
                    Alerts.Error("Select a folder first");
                    return;
                }
                if(!Directory.Exists(pdfFolder.Text)) {
                    Alerts.Error("Folder not exists");
                    return;
                }
            }

            // Maps message type names to ids. The loop later looks up "email", "print" and
            // "save_pdf", so each must exist as a type name, or the lookup throws inside the try.
            Dictionary<string, long> msgTypeIds = new Dictionary<string, long>();
            foreach(var msgType in Program.TrCommEnt.Message_types) {
                msgTypeIds[msgType.Name] = msgType.Id;
            }
            


            SmtpClient smtpClient = null;
            Stampa.ReportDocument doc = null;
            Hashtable parameters = null;
            // Date stamp shared by every PDF name in this run; for example, a contact named Ann
            // Lee gives AnnLee_ followed by the yyyyMMdd digits.
            string ts = DateTime.Now.ToString("yyyyMMdd");
            Attachment att = null;
            Bitmap logo = null;
            if(sendEmail.Checked) {
                smtpClient = new SmtpClient(setting.Smtp_server, setting.Smtp_port.Value) {
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false
                };
                // Credentials are set only when both user and password are non-empty; otherwise
                // none are sent, since UseDefaultCredentials is false.
                if(setting.Smtp_user != "" && setting.Smtp_pass != "") {
                    smtpClient.Credentials = new NetworkCredential(setting.Smtp_user, setting.Smtp_pass);
                }
                // A null SSL setting leaves EnableSsl at the client's default.
                if(setting.Smtp_ssl.HasValue) {
                    smtpClient.EnableSsl = setting.Smtp_ssl.Value;
                }
                // One attachment object is built here and added to every message in the loop, its
                // stream rewound before each, so every message carries the whole file.
                if(attachment.Text != "") {
                    att = new Attachment(attachment.Text, "application/octet-stream");
                    ContentDisposition disposition = att.ContentDisposition;
                    disposition.CreationDate = System.IO.File.GetCreationTime(attachment.Text);
                    disposition.ModificationDate = System.IO.File.GetLastWriteTime(attachment.Text);
                    disposition.ReadDate = System.IO.File.GetLastAccessTime(attachment.Text);
                }
            }
            // One report document and one parameter table serve every contact; Message and Address
            // are overwritten for each contact.
            if(print.Checked || savePdf.Checked) {
                doc = new Stampa.ReportDocument();
                doc.setXML(System.IO.Path.Combine(AppInfo.GetInstance().ExeDirectory, "template.xml"));
                parameters = new Hashtable();
                parameters["Footer"] = setting.Footer;
                parameters["Header"] = setting.Header;

                // The logo is optional; the bitmap stays open until after the loop and is disposed
                // there.
                if(File.Exists(Program.LogoPath)) {
                    logo = new Bitmap(Program.LogoPath);
                    doc.AddPicture("logo", logo, true);
                }
            }
            // The print dialog is shown once for the whole run. Cancelling it turns printing off,
            // and that unchecked state is what gets saved to the settings afterwards.
            if(print.Checked) {
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = doc;
                DialogResult result = printDialog.ShowDialog();
                if(result != DialogResult.OK) {
                    print.Checked = false;
                }
            }
            // Set by the progress window's cancel event or by a failure; it stops the loop and
            // suppresses the Done message.
            bool cancelReq = false;
            Wait wait = new Wait(contactList.Count(), true);
            wait.CancelRequestEvent += () => { cancelReq = true; };
            wait.Start();
            try {
                foreach(var c in contactList) {
                    // Checked before each contact, so a cancel takes effect only after the current
                    // contact's actions finish.
                    if(cancelReq) {
                        wait.Stop();
                        Alerts.Warning("Cancelled", false);
                        break;
                    }
                    wait++;
                    // Every {NAME} in the text becomes the contact's Name.
                    string msg = Regex.Replace(message, "{NAME}", c.Name);
                    // Contacts with an empty email get no mail, but they still get printed and
                    // saved letters.
                    if(sendEmail.Checked && c.Email != "") {
                        MailMessage mm = new MailMessage(setting.Mail, c.Email, subject.Text, msg);
                        if(att != null) {
                            att.ContentStream.Position = 0;
                            mm.Attachments.Add(att);
                        }
                        smtpClient.Send(mm);
                        RegMsgHist(c.Guid, msgTypeIds["email"]);
                    }
                    if(print.Checked || savePdf.Checked) {                    
                        parameters["Message"] = msg;
                        // The address block is last name, then first name, with the address on the
                        // next line.
                        parameters["Address"] = c.Lastname + " " + c.Firstname + Environment.NewLine + c.Address;
                        doc.SetParameters(parameters);
                        if(print.Checked) {
                            doc.Print();
                            RegMsgHist(c.Guid, msgTypeIds["print"]);
                        }
                        if(savePdf.Checked) {
                            // The path is the folder, a separator, the contact name stripped to
                            // word characters, hyphens, underscores and dots, then _ and the date
                            // stamp. Two contacts whose names strip to the same text map to the
                            // same path.
                            doc.SerializeToPdfFile(string.Format("{0}{1}{2}_{3}.pdf", pdfFolder.Text, Path.DirectorySeparatorChar, Regex.Replace(c.Name, @"[^\w\-_\.]", "", RegexOptions.IgnoreCase), ts));
                            RegMsgHist(c.Guid, msgTypeIds["save_pdf"]);
                        }
                    }
                }
            } catch(Exception exc) {
                // A failed delivery or letter ends the run as a cancel does; those already made
                // stay recorded.
                wait.Stop();
                Alerts.Error(exc);
                cancelReq = true;
            }
            // Reached after completion, after a cancel and after a failure, so the disposals below
            // run on all three paths.
            wait.Stop();
            att?.Dispose();
            smtpClient?.Dispose();
            logo?.Dispose();
            // Options are saved even after a cancel or a failure.
            Properties.Settings.Default.DoPrintMsg = print.Checked;
            Properties.Settings.Default.DoEmailMsg = sendEmail.Checked;
            Properties.Settings.Default.DoSavePdf = savePdf.Checked;
            Properties.Settings.Default.PdfFolder = pdfFolder.Text;
            Properties.Settings.Default.Save();
            // Called after every run, including cancelled and failed ones.
            Program.TrCommEnt.ReloadSentMessages();
            if(!cancelReq) {
                Alerts.Info("Done", false);
            }
            // The form closes after any run that got past validation, whatever the outcome.
            Close();

        }

        private void browse_Click(object sender, EventArgs e) {
            if(folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                pdfFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void cancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void attach_Click(object sender, EventArgs e) {
            if(openFileDialog.ShowDialog() == DialogResult.OK) {
                attachment.Text = openFileDialog.FileName;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. ControlBox is off, so the window has no close box and is left
        /// through OK or Cancel.
        /// </summary>
        private void InitializeComponent() {
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.print = new System.Windows.Forms.CheckBox();
            this.sendEmail = new System.Windows.Forms.CheckBox();
            this.savePdf = new System.Windows.Forms.CheckBox();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.msgName = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.nrOfContacts = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.pdfFolder = new System.Windows.Forms.TextBox();
            this.browse = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.subject = new System.Windows.Forms.TextBox();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.attachment = new System.Windows.Forms.TextBox();
            this.attach = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(147, 251);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 15;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(249, 251);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 16;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // print
            // 
            this.print.AutoSize = true;
            this.print.Location = new System.Drawing.Point(17, 98);
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(47, 17);
            this.print.TabIndex = 5;
            this.print.Text = "Print";
            this.print.UseVisualStyleBackColor = true;
            // 
            // sendEmail
            // 
            this.sendEmail.AutoSize = true;
            this.sendEmail.Location = new System.Drawing.Point(17, 188);
            this.sendEmail.Name = "sendEmail";
            this.sendEmail.Size = new System.Drawing.Size(78, 17);
            this.sendEmail.TabIndex = 9;
            this.sendEmail.Text = "Send email";
            this.sendEmail.UseVisualStyleBackColor = true;
            // 
            // savePdf
            // 
            this.savePdf.AutoSize = true;
            this.savePdf.Location = new System.Drawing.Point(17, 124);
            this.savePdf.Name = "savePdf";
            this.savePdf.Size = new System.Drawing.Size(101, 17);
            this.savePdf.TabIndex = 6;
            this.savePdf.Text = "Save as PDF to";
            this.savePdf.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Send or generate message";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(132, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // msgName
            // 
            this.msgName.Location = new System.Drawing.Point(154, 17);
            this.msgName.Name = "msgName";
            this.msgName.Size = new System.Drawing.Size(303, 23);
            this.msgName.TabIndex = 1;
            this.msgName.Text = "label3";
            this.msgName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nrOfContacts
            // 
            this.nrOfContacts.Location = new System.Drawing.Point(154, 50);
            this.nrOfContacts.Name = "nrOfContacts";
            this.nrOfContacts.Size = new System.Drawing.Size(54, 23);
            this.nrOfContacts.TabIndex = 3;
            this.nrOfContacts.Text = "label3";
            this.nrOfContacts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(215, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "selected contacts";
            // 
            // pdfFolder
            // 
            this.pdfFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.pdfFolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.pdfFolder.Location = new System.Drawing.Point(123, 122);
            this.pdfFolder.Name = "pdfFolder";
            this.pdfFolder.Size = new System.Drawing.Size(278, 20);
            this.pdfFolder.TabIndex = 7;
            // 
            // browse
            // 
            this.browse.Location = new System.Drawing.Point(407, 121);
            this.browse.Name = "browse";
            this.browse.Size = new System.Drawing.Size(50, 23);
            this.browse.TabIndex = 8;
            this.browse.Text = "browse";
            this.browse.UseVisualStyleBackColor = true;
            this.browse.Click += new System.EventHandler(this.browse_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // subject
            // 
            this.subject.Location = new System.Drawing.Point(123, 172);
            this.subject.Name = "subject";
            this.subject.Size = new System.Drawing.Size(278, 20);
            this.subject.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(123, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Subject";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(123, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Attachment";
            // 
            // attachment
            // 
            this.attachment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.attachment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.attachment.Location = new System.Drawing.Point(123, 211);
            this.attachment.Name = "attachment";
            this.attachment.Size = new System.Drawing.Size(278, 20);
            this.attachment.TabIndex = 13;
            // 
            // attach
            // 
            this.attach.Location = new System.Drawing.Point(407, 209);
            this.attach.Name = "attach";
            this.attach.Size = new System.Drawing.Size(50, 23);
            this.attach.TabIndex = 14;
            this.attach.Text = "browse";
            this.attach.UseVisualStyleBackColor = true;
            this.attach.Click += new System.EventHandler(this.attach_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "All files|*.*";
            // 
            // SendMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(471, 286);
            this.ControlBox = false;
            this.Controls.Add(this.attach);
            this.Controls.Add(this.attachment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.subject);
            this.Controls.Add(this.browse);
            this.Controls.Add(this.pdfFolder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nrOfContacts);
            this.Controls.Add(this.msgName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.savePdf);
            this.Controls.Add(this.sendEmail);
            this.Controls.Add(this.print);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SendMessages";
            this.ShowInTaskbar = false;
            this.Text = "SendMessages";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
