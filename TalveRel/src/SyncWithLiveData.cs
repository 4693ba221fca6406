using LorsaRix.BbCsCloudServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TalveRel {
	class SyncWithLiveData : SyncBase {
		public SyncWithLiveData( bool logOff = true ) : base( logOff ) { }

		/// <summary>
		/// Synchronizes local contacts-database with Outlook (Microsoft) contacts. Conflict resolution strategy:
		/// if there is a conflict, the older value is overwriten by the newer one, logging operation in the modifications list.
		/// Merge logic:
		/// - Emails <= Merge existing ones from the client and the database into a list with unique values
		/// - Phones <= Merge both unique existing ones from the client and the database into a list.
		/// - Change date <= newer date from both parties.
		/// </summary>
		/// <param name="upToo">True to upload modifications to database, else changes stay only locally until sync</param>
		/// <param name="ignoreLocalDate">True to overwrite local data upon conflict resolution, else the newer change date wins.</param>
		/// <param name="modifications">Returns a list of modified elements</param>
		public async Task<bool> Sync( bool upToo, bool ignoreLocalDate, List<string> modifications ) {
			// Cleared first so the caller's list only holds the changes made by this run.
			modifications.Clear();
			MicrosoftServices service = null;
			LorsaRix.DbOperationsSqlite db = null;
			// Notifications stay off for the whole sync; the finally block turns them back on even
			// when the sync fails.
			Program.TrEnt.DisableNotifications();
			try {
				db = new LorsaRix.DbOperationsSqlite(Program.ConnString);
				db.Connect();
				// sincronizo asegurando que el default cloudtype sea Microsoft
				service = new MicrosoftServices(ClientInfoCollection<CloudType>.Get( CloudType.Microsoft ), ServiceTypes.OneDrive | ServiceTypes.AzureStorageAccount);

				SyncStartedAction?.Invoke();

				var liveContacts = await service.GetContacts();
				// limpiamos los ids de contactos que están en la lista local pero que fueron borrados o cambiados su id en la nube
				db.Execute("update contacts set live_id=null where live_id=''");
				// A local link whose id no longer comes back from the cloud is cleared. That row
				// is then handled later by the name match or by the upload step.
				foreach( var exLiveId in db.GetKeyVal<int>("select live_id, id from contacts where live_id is not null", -1) ) {
					// chequeando si el valor dentro de la lista live existe o no en el conjunto que se obtuvo de la nube
					if( liveContacts.All( x => x.Id != exLiveId.Key ) ) {
						// borramos el live_id ya que no es válido
						db.Execute( "update contacts set live_id=null where id=" + exLiveId.Value.ToString() );
					}
				}
				db.Execute( "reindex contacts" );
				// Loaded after the stale links are cleared, so no local row can match a cloud id
				// that no longer exists.
				var dbContacts = db.BuildFromMatrix<Contact>("select * from contacts");

				foreach( var p in liveContacts ) {
					// SingleOrDefault throws if two local rows share one live_id. The catch then
					// turns that into a false result.
					var dbc = dbContacts.SingleOrDefault( x => x.Live_id == p.Id );
					if( dbc != null ) {
						if( !dbc.Do_not_sync ) {
							// eligiendo de quién es la mano
							if( ignoreLocalDate || IsFirstOlder( dbc.Change_date, p.ChangeDate ) ) {
								db.Execute( SqlFormat( "update contacts set fname='{1}', lname='{2}', email='{3}', other_emails='{4}', mobile='{5}', phone='{6}', other_phones='{7}',  address='{8}', change_date='{9}', nick='{10}' where live_id='{0}'",
									p.Id, p.Fname, p.Lname, p.Email, p.OtherEmailsStr, p.Mobile, p.Phone, p.OtherPhonesStr, p.Address, p.ChangeDate, FirstNonEmpty( p.Nick, p.Organizations ) ) );
								modifications.Add( "↔↓  [contact] " + p.Lname + " " + p.Fname );
							}
							// Pushed up only when the cloud copy is older and was not just taken.
							else if( upToo && IsFirstOlder( p.ChangeDate, dbc.Change_date ) ) {
								p.Lname = dbc.Lname;
								p.Fname = dbc.Fname;
								p.Nick = dbc.Nick;
								p.Email = dbc.Email;
								p.OtherEmailsStr = dbc.Other_emails;
								p.Mobile = dbc.Mobile;
								p.Phone = dbc.Phone;
								p.OtherPhonesStr = dbc.Other_phones;
								p.Address = dbc.Address;
								p.Obs = dbc.Obs;
								p.ChangeDate = dbc.Change_date;
								await service.UpdateContact( p );
								modifications.Add( "↔↑  [contact] " + dbc.Lname + " " + dbc.Fname );
							}
						}
					} else {
						// esto es un nuevo contacto o fue renombrado de nombre o apellidos y lo linkeo
						int id = db.GetElement<int>( SqlFormat( "select id from contacts where fname='{0}' and lname='{1}' and (email='{2}' or mobile='{3}') and live_id is null", p.Fname, p.Lname, p.Email, p.Mobile ), -1 );
						if( id == -1 ) {
							// è un nuovo contacto
							db.Execute( SqlFormat( "insert into contacts (guid, live_id, fname, lname, email, other_emails, mobile, phone, other_phones, address, active, creation_date, change_date, nick, obs) values " +
								"('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{11}', '{12}', '{13}')",
								Guid.NewGuid(), p.Id, p.Fname, p.Lname, p.Email, p.OtherEmailsStr, p.Mobile, p.Phone, p.OtherPhonesStr, p.Address, 1, p.ChangeDate, FirstNonEmpty( p.Nick, p.Organizations ), p.Obs ) );
							modifications.Add( " +↓ [contact] " + p.Lname + " " + p.Fname );
						} else {
							// esto es un viejo contacto que tiene el live_id como nulo
							var row = db.GetRow("select * from contacts where id=" + id.ToString());
							// si el contacto tiene el do_not_sync = true, no se considera para sincronizar ni para actualizar
							if( string.Equals( row["Do_not_sync"], "true", StringComparison.OrdinalIgnoreCase ) )
								continue;
							// combinar los campos
							row["Other_emails"] = Merge( row["Other_emails"], p.OtherEmailsStr );
							// A differing cloud email is kept as an extra one, so nothing is lost.
							// It is added only if not already present.
							if( !string.IsNullOrEmpty( p.Email ) ) {
								// si en la lista de otros emails no está p.Email...
								if( string.IsNullOrEmpty( row["Email"] ) )
									row["Email"] = p.Email;
								else if( row["Email"] != p.Email && !row["Other_emails"].Contains( p.Email ) )
									row["Other_emails"] = row["Other_emails"] + Environment.NewLine + p.Email;
							}

							row["Other_phones"] = Merge( row["Other_phones"], p.OtherPhonesStr );
							if( !string.IsNullOrEmpty( p.Phone ) ) {
								// si en la lista de otros teléfonos no está p.Phone...
								if( string.IsNullOrEmpty( row["Phone"] ) )
									row["Phone"] = p.Phone;
								else if( row["Phone"] != p.Phone && !row["Other_phones"].Contains( p.Phone ) )
									row["Other_phones"] = row["Other_phones"] + Environment.NewLine + p.Phone;
							}
							if( !string.IsNullOrEmpty( p.Mobile ) ) {
								// si en la lista de otros teléfonos no está p.Mobile...
								if( string.IsNullOrEmpty( row["Mobile"] ) )
									row["Mobile"] = p.Mobile;
								else if( row["Mobile"] != p.Mobile && !row["Other_phones"].Contains( p.Mobile ) )
									row["Other_phones"] = row["Other_phones"] + Environment.NewLine + p.Mobile;
							}

							// Differing addresses are stacked on separate lines, since there is no
							// other-addresses field.
							if( !string.IsNullOrEmpty( p.Address ) ) {
								if( string.IsNullOrEmpty( row["Address"] ) )
									row["Address"] = p.Address;
								else if( row["Address"] != p.Address )
									row["Address"] = row["Address"] + Environment.NewLine + p.Address;
							}

							// The newer of both dates is kept. A missing cloud date counts as
							// MinValue, so the local date stays.
							var d = DateTime.Parse(row["Change_date"]);
							if( d < ( p.ChangeDate ?? DateTime.MinValue ) )
								d = p.ChangeDate.Value;
							db.Execute( SqlFormat( "update contacts set email='{1}', other_emails='{2}', mobile='{3}', phone='{4}', other_phones='{5}',  address='{6}', change_date='{7}', live_id='{8}' where id='{0}'",
								id, row["Email"], row["Other_emails"], row["Mobile"], row["Phone"], row["Other_phones"], row["Address"], d.ToString( "yyyy-MM-dd HH:mm:ss" ), p.Id ) );
							modifications.Add( "↔↓  [contact] " + p.Lname + " " + p.Fname );
						}
					}
				}

				// subiendo los contactos que no tienen el live id cargado
				if( upToo ) {
					// Runs after the linking pass, so rows linked there already have a live_id and
					// are not created again.
					foreach( var row in db.GetMatrix( "select * from contacts where (live_id is null or live_id='') and active=1 and do_not_sync=0 order by id" ) ) {
						var p = new CommonContact() {
							Lname = row["Lname"],
							Fname = row["Fname"],
							Nick = row["Nick"],
							Email = row["Email"],
							OtherEmailsStr = row["Other_emails"],
							Mobile = row["Mobile"],
							Phone = row["Phone"],
							OtherPhonesStr = row["Other_phones"],
							Address = row["Address"],
							Obs = row["Obs"]
						};
						var created = await service.CreateContact( p );
						// The cloud id is stored so the next sync links this row instead of
						// creating a duplicate.
						db.Execute( SqlFormat( "update contacts set live_id='{0}' where id={1}", created.Id, row["Id"] ) );
						modifications.Add( " +↑ [contact] " + row["Lname"] + " " + row["Fname"] );
					}
				}

				// limpiamos los ids de contactos que están en la lista local pero que fueron borrados o cambiados su id en la nube
				db.Execute( "update contacts set live_id=null where live_id=''" );
				db.Execute( "reindex contacts" );
				return true;
			} catch( System.Exception xcp ) {
				// Any failure is shown to the user and reported as false rather than thrown.
				LorsaRix.BbCsStandardLib.Alerts.Error( xcp );
				return false;
			} finally {
				// The connection is closed only if it was opened; the connection may have failed
				// before that.
				if( db != null && db.ConnectionState == System.Data.ConnectionState.Open )
					db.Disconnect();
				// The service may still be null if the failure came before it was created.
				if( logOffAfterSync && service != null )
					await service.SignOut();
				Program.TrEnt.EnableNotifications();
			}
		}
	}
}
