/*
 * Keeps the contacts table in step with remote contacts through parameterised SQL on a
 * DbOperationsSqlite connection. Links to remote contacts that no longer exist are cleared first.
 * Each remote contact is then matched by stored id and copied in the direction of the newer change
 * date. An unlinked remote contact is merged into a local row with the same name and email or
 * mobile, or else inserted. With upToo, active unlinked rows are finally created remotely.
 * Notifications and sign-out follow the same try/finally pattern as the calendar sync.
 */
using LorsaRix;
using LorsaRix.BbCsCloudServices;
using LorsaRix.BbCsStandardLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace TalveRel {

	/// <summary>
	/// Don't call msg boxes!
	/// Don't use the Application object
	/// </summary>
	class SyncContactWithGoogle : SyncBase {

		public SyncContactWithGoogle(bool logOff = true)
			: base(logOff) {
		}

		/// <summary>
		/// ignoreLocalDate copies every linked remote contact down, whatever the dates are. Returns
		/// false after reporting any exception, and true otherwise.
		/// </summary>
		public async Task<bool> Sync(bool upToo, bool ignoreLocalDate, List<string> modifications) {
			modifications.Clear();
			GoogleServices service = null;
			DbOperationsSqlite db = null;
			Program.TrEnt.DisableNotifications();
			try {
				db = new DbOperationsSqlite(Program.ConnString);
				db.Connect();
				// GetElement returns this sentinel when no row has the remote id, so change_date
				// equal to it means the contact is not linked locally.
				var nullDate = new DateTime(1900, 01, 01);

				service = new GoogleServices(ClientInfoCollection<CloudType>.Get(CloudType.Google),
				  ServiceTypes.GoogleContacts |
				  ServiceTypes.GoogleCalendar |
				  ServiceTypes.GoogleGeneralInfo);

				if (SyncStartedAction != null)
					SyncStartedAction();

				var googleContacts = await service.GetContacts();
				db.Execute("update contacts set google_id=null where google_id=''");
				// Reads google_id/id pairs. Each pair whose remote id is missing from the fetched
				// list is unlinked by its local id.
				foreach (var exGoogleId in db.GetKeyVal<int>("select google_id, id from contacts where google_id is not null", -1)) {
					if (googleContacts.All(x => x.Id != exGoogleId.Key)) {
						db.Execute($"update contacts set google_id=null where id={exGoogleId.Value}");
					}
				}
				db.Execute("reindex contacts");
				foreach (var contact in googleContacts) {
					// The same parameter set serves the change-date lookup, the do_not_sync check
					// and the row fetch below.
					var googleIdParam = new Dictionary<string, object> { { "@googleId", contact.Id } };
					var localChangeDate = db.GetElement<DateTime>("select change_date from contacts where google_id=@googleId", nullDate, googleIdParam);
					if (localChangeDate != nullDate) {
						//locally present
						if (db.GetElement<bool>("select do_not_sync from contacts where google_id=@googleId", false, googleIdParam) == true)
							continue;
						if (ignoreLocalDate || IsFirstOlder(localChangeDate, contact.ChangeDate)) {
							// Dates are written as yyyy-MM-dd HH:mm:ss, so fractions of a second
							// are dropped: 10:15:30.7 is stored as 10:15:30.
							db.Execute("update contacts set fname=@fname, "
								+ "lname=@lname, email=@email, other_emails=@otherEmails, "
								+ "mobile=@mobile, phone=@phone, other_phones=@otherPhones, "
								+ " address=@address, change_date=@changeDate, "
								+ "obs=@obs, nick=@nick, web=@web, digital_ids=@digitalIds, important_dates=@importantDates "
								+ "where google_id=@googleId",
								new Dictionary<string, object> {
									{ "@googleId", contact.Id }, { "@fname", contact.Fname }, { "@lname", contact.Lname },
									{ "@email", contact.Email }, { "@otherEmails", contact.OtherEmailsStr },
									{ "@mobile", contact.Mobile }, { "@phone", contact.Phone }, { "@otherPhones", contact.OtherPhonesStr },
									{ "@address", contact.Address }, { "@changeDate", contact.ChangeDate?.ToString("yyyy-MM-dd HH:mm:ss") },
									{ "@obs", contact.Obs }, { "@nick", contact.Nick }, { "@web", contact.Web },
									{ "@digitalIds", contact.DigitalIds }, { "@importantDates", contact.ImportantDates } });
							modifications.Add("↔↓  [contact] " + contact.Lname + " " + contact.Fname);
						}
						if (upToo) {
							// When the remote contact is older, every synced field and the change
							// date are taken from the stored row and sent up. The date text is
							// read back with DateTime.Parse.
							if (IsFirstOlder(contact.ChangeDate, localChangeDate)) {
								var locContact = db.GetRow("select * from contacts where google_id=@googleId", googleIdParam);

								contact.Lname = locContact["Lname"];
								contact.Fname = locContact["Fname"];
								contact.Nick = locContact["Nick"];
								contact.Address = locContact["Address"];
								contact.Obs = locContact["Obs"];
								contact.Mobile = locContact["Mobile"];
								contact.Phone = locContact["Phone"];
								contact.OtherPhonesStr = locContact["Other_phones"];
								contact.Email = locContact["Email"];
								contact.OtherEmailsStr = locContact["Other_emails"];
								contact.Web = locContact["Web"];
								contact.DigitalIds = locContact["Digital_ids"];
								contact.ImportantDates = locContact["Important_dates"];
								contact.ChangeDate = DateTime.Parse(locContact["Change_date"]);

								await service.UpdateContact(contact);
								modifications.Add("↔↑  [contact] " + locContact["Lname"] + " " + locContact["Fname"]);
							}
						}
					}
					else {
						//not locally present
						var localId = db.GetElement<int>("select id from contacts where fname=@fname and lname=@lname and (email=@email or mobile=@mobile) and google_id is null"
							, -1, new Dictionary<string, object> {
								{ "@fname", contact.Fname }, { "@lname", contact.Lname },
								{ "@email", contact.Email }, { "@mobile", contact.Mobile } });
						// -1 is the default returned when no unlinked row matches the name
						// together with the email or mobile. A new row is then inserted, active,
						// with a fresh guid and both dates set to the remote change date.
						if (localId == -1) {
							db.Execute("insert into contacts (guid, google_id, fname, "
								+ "lname, email, other_emails, "
								+ "mobile, phone, other_phones, "
								+ " address, active, "
								+ " creation_date, change_date, "
								+ " obs, nick, web, digital_ids, important_dates) "
								+ "values (@guid, @googleId, @fname, "
									+ "@lname, @email, @otherEmails, "
									+ "@mobile, @phone, @otherPhones, "
									+ "@address, @active, "
									+ "@changeDate, @changeDate, "
									+ "@obs, @nick, @web, @digitalIds, @importantDates)",
								new Dictionary<string, object> {
									{ "@guid", Guid.NewGuid().ToString() }, { "@googleId", contact.Id }, { "@fname", contact.Fname },
									{ "@lname", contact.Lname }, { "@email", contact.Email }, { "@otherEmails", contact.OtherEmailsStr },
									{ "@mobile", contact.Mobile }, { "@phone", contact.Phone }, { "@otherPhones", contact.OtherPhonesStr },
									{ "@address", contact.Address }, { "@active", 1 },
									{ "@changeDate", contact.ChangeDate?.ToString("yyyy-MM-dd HH:mm:ss") },
									{ "@obs", contact.Obs }, { "@nick", contact.Nick }, { "@web", contact.Web },
									{ "@digitalIds", contact.DigitalIds }, { "@importantDates", contact.ImportantDates } });
							modifications.Add(" +↓ [contact] " + contact.Lname + " " + contact.Fname);
						}
						else {
							//local contact with same person
							var row = db.GetRow("select * from contacts where id=" + localId.ToString());
							// do_not_sync is read as text here, so only a value equal to true,
							// ignoring case, skips the merge.
							if (string.Equals(row["Do_not_sync"], "true", StringComparison.OrdinalIgnoreCase))
								continue;

							//other emails
							row["Other_emails"] = SyncBase.Merge(row["Other_emails"], contact.OtherEmailsStr);
							if (!string.IsNullOrEmpty(contact.Email)) {
								if (string.IsNullOrEmpty(row["Email"])) {
									row["Email"] = contact.Email;
								} else if (row["Email"] != contact.Email && !row["Other_emails"].Contains(contact.Email)) {
									row["Other_emails"] += Environment.NewLine + contact.Email;
								}
							}

							//other phones
							row["Other_phones"] = SyncBase.Merge(row["Other_phones"], contact.OtherPhonesStr);
							// Phone and mobile follow the same rule as email. Both overflow into
							// Other_phones when they differ from the stored value.
							if (!String.IsNullOrEmpty(contact.Phone)) {
								if (string.IsNullOrEmpty(row["Phone"])) {
									row["Phone"] = contact.Phone;
								} else if (row["Phone"] != contact.Phone && !row["Other_phones"].Contains(contact.Phone)) {
									row["Other_phones"] += Environment.NewLine + contact.Phone;
								}
							}
							if (!String.IsNullOrEmpty(contact.Mobile)) {
								if (string.IsNullOrEmpty(row["Mobile"])) {
									row["Mobile"] = contact.Mobile;
								} else if (row["Mobile"] != contact.Mobile && !row["Other_phones"].Contains(contact.Mobile)) {
									row["Other_phones"] += Environment.NewLine + contact.Mobile;
								}
							}

							//addresses
							string addr = contact.Address;
							// Addresses are appended on a new line whenever they differ, with no
							// check for containment.
							if (!string.IsNullOrEmpty(addr)) {
								if (string.IsNullOrEmpty(row["Address"])) {
									row["Address"] = addr;
								} else if (row["Address"] != addr) {
									row["Address"] += Environment.NewLine + addr;
								}
							}

							// The merged row keeps the later of the two change dates.
							DateTime existDT = DateTime.Parse(row["Change_date"]);
							if (contact.ChangeDate.HasValue && existDT < contact.ChangeDate.Value)
								existDT = contact.ChangeDate.Value;

							// Only the merged contact fields, the change date and the new link are
							// written. Name, notes and the other fields of the local row stay as
							// they were.
							db.Execute("update contacts set "
								+ "email=@email, other_emails=@otherEmails, "
								+ "mobile=@mobile, phone=@phone, other_phones=@otherPhones, "
								+ "address=@address, change_date=@changeDate, google_id=@googleId "
								+ "where id=@id",
								new Dictionary<string, object> {
									{ "@id", localId }, { "@email", row["Email"] }, { "@otherEmails", row["Other_emails"] },
									{ "@mobile", row["Mobile"] }, { "@phone", row["Phone"] }, { "@otherPhones", row["Other_phones"] },
									{ "@address", row["Address"] }, { "@changeDate", existDT.ToString("yyyy-MM-dd HH:mm:ss") },
									{ "@googleId", contact.Id } });
							modifications.Add("↔↓  [contact] " + contact.Lname + " " + contact.Fname);
						}
					}
				}
				//(almost) complete up
				if (upToo) {
					// Each uploaded row gets its remote id stored right away, in order of id. Rows
					// already linked during this run are no longer matched by the query.
					foreach (var row in db.GetMatrix("select * from contacts where (google_id is null or google_id='') and active=1 and do_not_sync=0 order by id")) {//in push mode we're sure it's constent, one per person
						var googleContact = new CommonContact {
							Lname = row["Lname"],
							Fname = row["Fname"],
							Nick = row["Nick"],
							Address = row["Address"],
							Obs = row["Obs"],
							Mobile = row["Mobile"],
							Phone = row["Phone"],
							OtherPhonesStr = row["Other_phones"],
							Email = row["Email"],
							OtherEmailsStr = row["Other_emails"],
							Web = row["Web"],
							DigitalIds = row["Digital_ids"],
							ImportantDates = row["Important_dates"],
							ChangeDate = DateTime.Parse(row["Change_date"])
						};
						var created = await service.CreateContact(googleContact);
						db.Execute($"update contacts set google_id=@googleId where id={row["Id"]}", new Dictionary<string, object> { { "@googleId", created.Id } });
						modifications.Add(" +↑ [contact] " + row["Lname"] + " " + row["Fname"]);
					}
				}
				// Empty ids are set to null again so that they are not kept as links.
				db.Execute("update contacts set google_id=null where google_id=''");
				db.Execute("reindex contacts");
			}
			catch (Exception xcp) {
				Alerts.Error(xcp);
				return false;
			}
			finally {
				// The connection is closed only if it was created and is still open.
				if (db != null && db.ConnectionState == ConnectionState.Open) {
					db.Disconnect();
				}
				if (service != null) {
					if (logOffAfterSync)
						await service.SignOut();
				}
				Program.TrEnt.EnableNotifications();
			}
			return true;
		}

	}//o--

}//+++
