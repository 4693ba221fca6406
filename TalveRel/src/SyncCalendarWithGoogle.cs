/*
 * Keeps local events and their alarms in step with one named remote calendar through Entity
 * Framework. Sync builds the frequency map first, then walks every remote event and either links
 * it to a local event, updates it, or adds it. When upToo is set, it also pushes newer local
 * changes and uploads unlinked local events. The frequencies field is shared state: FromGoogle and
 * ToGoogle throw unless BuildFrequencyList has run. Change dates on the two sides decide the
 * direction of each copy, and alarms marked Do_not_sync are skipped.
 */
using LorsaRix.BbCsCloudServices;
using LorsaRix.BbCsStandardLib;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace TalveRel {

	/// <summary>
	/// Don't call msg boxes!
	/// Don't use the Application object
	/// </summary>
	class SyncCalendarWithGoogle : SyncBase {
		/// <summary>
		/// Maps each remote recurrence type to the local Frequency row whose Name matches it, and
		/// is rebuilt at the start of every Sync.
		/// </summary>
		private Dictionary<RecurrenceType, Frequency> frequencies;

		public SyncCalendarWithGoogle(bool logOff = true)
			: base(logOff) {
		}

		/// <summary>
		/// Returns false after passing any exception to Alerts.Error, and true otherwise.
		/// modifications must not be null, since it is cleared before the try; it then gets one
		/// line for each event added or updated, in either direction.
		/// </summary>
		public async Task<bool> Sync(bool upToo, List<string> modifications) {
			modifications.Clear();
			GoogleServices service = null;
			TalveRelEntities db = null;
			// Notifications stay off for the whole run, including an error return, because the
			// finally block turns them back on.
			Program.TrEnt.DisableNotifications();
			try {
				db = new TalveRelEntities();
				BuildFrequencyList(db);
				// Events created from remote ones need a type, so the type named by the
				// TypeForImportedEvents setting is fetched or created. It is saved at once, so
				// that new events can refer to it later in the run.
				var calendarEventType = db.Event_types.SingleOrDefault(x => x.Name == Properties.Settings.Default.TypeForImportedEvents);
				if (calendarEventType == null) {
					calendarEventType = new Event_types {
						Name = Properties.Settings.Default.TypeForImportedEvents,
						Obs = "Auto-created for events imported from external calendars",
					};
					db.Event_types.Add(calendarEventType);
					db.SaveChanges(true);
				}

				//connect, get google calendar
				service = new GoogleServices(ClientInfoCollection<CloudType>.Get(CloudType.Google)
					, ServiceTypes.GoogleCalendar
					| ServiceTypes.GoogleGeneralInfo
					| ServiceTypes.GoogleContacts);

				if (SyncStartedAction != null)
					SyncStartedAction();

				// If no calendar has this name, SingleOrDefault returns null and the calendar is
				// created.
				var myCalId = (await service.GetCalendarList()).SingleOrDefault(x => x.Name == myCalName)?.Id;
				// A null or empty id means no calendar of that name was found, so one is created;
				// its Id is used for every later event call.
				var myCal = string.IsNullOrEmpty(myCalId)
					? await service.CreateCalendar(new CommonCalendar { Name = myCalName })
					: await service.GetCalendar(myCalId);
				List<CommonEvent> googleEvents = await service.GetEvents(myCal.Id);

				//cleaning up
				db.Database.ExecuteSqlCommand("update events set google_event_id=null where google_event_id=''");
				// Empty ids were first set to null. Any local id with no matching remote event is
				// then cleared, so the event counts as unlinked and, with upToo, is uploaded again
				// as a new remote event.
				foreach (var ev in db.Events.Where(x => x.Google_event_id != null)) {
					if (googleEvents.All(x => x.Id != ev.Google_event_id)) {
						ev.Google_event_id = null;
					}
				}
				db.SaveChanges(true);

				db.Database.ExecuteSqlCommand("reindex alarms");
				db.Database.ExecuteSqlCommand("reindex events");

				//GET
				foreach (var googleEvent in googleEvents) {
					// A stored remote id is the first way to match; SingleOrDefault throws if two
					// local events share the same id.
					var localEvent = db.Events.SingleOrDefault(x => x.Google_event_id == googleEvent.Id);
					if (localEvent != null) {
						if (localEvent.Alarm.Do_not_sync)
							continue;

						// The older side loses. If the local date is older, the remote data is
						// copied down. If the remote date is older, and upToo is set and the alarm
						// is active, the local data is pushed up. If the dates are equal, nothing
						// happens.
						if (IsFirstOlder(localEvent.Alarm.Change_date, googleEvent.ChangeDate)) {
							FromGoogle(localEvent, googleEvent);
							db.SaveChanges(true);
							modifications.Add(string.Format("{0} {1} {2:f}", updatedDn, localEvent.Name, localEvent.Alarm.Start_date));
						}
						else if (upToo == true
							&& localEvent.Alarm.Active == true
							&& IsFirstOlder(googleEvent.ChangeDate, localEvent.Alarm.Change_date)) {
							//push local
							ToGoogle(localEvent, googleEvent);
							var updated = await service.UpdateEvent(myCal.Id, googleEvent);
							// Storing the date returned by the server makes both sides equal, so
							// the next run leaves this event alone.
							localEvent.Alarm.Change_date = updated.ChangeDate;
							db.SaveChanges(true);
							modifications.Add(string.Format("{0} {1} {2:f}", updatedUp, localEvent.Name, localEvent.Alarm.Start_date));
						}
					}
					else {
						//googleEvent exists locally with different id?
						var convertedGoogleEvent = new Event();
						// For an unlinked remote event, a throwaway converted copy supplies the
						// name and next occurrence. Those values are used to look for a matching
						// local event that has no link yet. The next occurrence may already have
						// been moved past now by FromGoogle.
						FromGoogle(convertedGoogleEvent, googleEvent);
						localEvent = db.Events.SingleOrDefault(x => x.Name == convertedGoogleEvent.Name
							&& x.Alarm.Next_occurrence == convertedGoogleEvent.Alarm.Next_occurrence);
						if (localEvent != null) {
							// When the remote event is newer, it overwrites the local match, which
							// also sets the link. Otherwise only the remote id is stored, and the
							// local data is kept.
							if (IsFirstOlder(localEvent.Alarm.Change_date, googleEvent.ChangeDate)) {
								FromGoogle(localEvent, googleEvent);
								modifications.Add(string.Format("{0} {1} {2:f}", updatedDn, localEvent.Name, localEvent.Alarm.Start_date));
							}
							else {
								//get remote id
								localEvent.Google_event_id = googleEvent.Id;
							}
							db.SaveChanges(true);
						}
						else {
							// With no match at all, a new event with the import type is created,
							// and FromGoogle gives it a fresh alarm.
							localEvent = new Event {
								Event_types = calendarEventType,
							};
							FromGoogle(localEvent, googleEvent);
							db.Events.Add(localEvent);
							db.SaveChanges(false);
							modifications.Add(string.Format("{0} {1} {2:f}", addedDn, localEvent.Name, localEvent.Alarm.Start_date));
						}
					}

				}

				//PUSH active and not synched local events, only if user wants so, creating new ones only and deleting nothing
				if (upToo) {
					// Only active, syncable events without a remote id are uploaded. Each one is
					// saved as soon as its remote id comes back, so a failure partway leaves the
					// earlier uploads linked. Nothing is deleted on either side.
					foreach (var localEvent in db.Events.Where(x => x.Alarm.Active == true && x.Alarm.Do_not_sync == false && string.IsNullOrEmpty(x.Google_event_id))) {
						var googleEvent = new CommonEvent();
						ToGoogle(localEvent, googleEvent);
						var created = await service.CreateEvent(myCal.Id, googleEvent);
						localEvent.Google_event_id = created.Id;
						db.SaveChanges(true);
						modifications.Add(string.Format("{0} {1} {2:f}", addedUp, localEvent.Name, localEvent.Alarm.Start_date));
					}
				}
				db.Database.ExecuteSqlCommand("reindex alarms");
				db.Database.ExecuteSqlCommand("reindex events");
			}
			catch (Exception xcp) {
				Alerts.Error(xcp);
				return false;
			}
			finally {
				// Signing out depends on logOffAfterSync, the flag from the constructor that
				// SyncBase keeps.
				db.Dispose();
				if (service != null) {
					if (logOffAfterSync)
						await service.SignOut();
				}
				Program.TrEnt.EnableNotifications();
			}
			return true;
		}

		/// <summary>
		/// Reuses the dictionary across runs and maps each Frequency row by its exact Name. An
		/// unknown name throws NotImplementedException. Two rows mapping to the same recurrence
		/// make Add throw. Either exception ends Sync through its catch.
		/// </summary>
		private void BuildFrequencyList(TalveRelEntities db) {
			if (frequencies == null)
				frequencies = new Dictionary<RecurrenceType, Frequency>();
			else
				frequencies.Clear();
			foreach (var frequency in db.Frequencies) {
				RecurrenceType recurrence;
				switch (frequency.Name) {
					case "one time":
						recurrence = RecurrenceType.Once;
						break;
					case "daily":
						recurrence = RecurrenceType.Daily;
						break;
					case "monthly":
						recurrence = RecurrenceType.Monthly;
						break;
					case "yearly":
						recurrence = RecurrenceType.Yearly;
						break;
					case "workdays":
						recurrence = RecurrenceType.WorkingDay;
						break;
					case "weekly":
						recurrence = RecurrenceType.Weekly;
						break;
					case "Easter-yearly":
						recurrence = RecurrenceType.Easter;
						break;
					case "OrthodoxEaster-yearly":
						recurrence = RecurrenceType.OrthodoxEaster;
						break;
					default:
						throw new NotImplementedException("db frequency " + frequency.Name + " not known");
				}
				frequencies.Add(recurrence, frequency);
			}
		}

		/// <summary>
		/// Overwrites the local event from the remote one. It creates the alarm only when it is
		/// missing, taking its start and creation dates from the remote event. A remote recurrence
		/// with no local Frequency row makes the dictionary lookup throw KeyNotFoundException.
		/// </summary>
		private void FromGoogle(Event local, CommonEvent remote) {
			if (frequencies == null)
				throw new InvalidOperationException("Frequency list: frequencies must be built before this call");
			if (local == null)
				throw new ArgumentNullException("local");
			if (remote == null)
				throw new ArgumentNullException("remote");

			if (local.Alarm == null) {
				local.Alarm = new Alarm {
					Guid = Guid.NewGuid().ToString(),
					Active = true,
					Start_date = remote.StartDate,
					Creation_date = remote.CreationDate
				};
			}
			// The notes are taken unless they hold only the event type's name.
			if (!string.Equals(local.Event_types?.Name.Trim(new[] { ' ', '\r', '\n', '\t' }), remote.Obs?.Trim(new[] { ' ', '\r', '\n', '\t' }), StringComparison.CurrentCultureIgnoreCase)) {
				local.Alarm.Obs = remote.Obs;
			}
			local.All_day = remote.AllDay;
			local.Google_event_id = remote.Id;
			local.Name = remote.Name;
			local.Alarm.Change_date = remote.ChangeDate;
			Frequency freq = frequencies[remote.Frequency.Recurrence];
			local.Alarm.Frequency = freq;
			local.Alarm.Step = remote.Frequency.Step;
			local.Alarm.End_date = remote.Frequency.End;
			local.Alarm.Day_of_week = remote.Frequency.DayOfWeek;
			local.Alarm.Pos_in_month = remote.Frequency.WeekOfMonth;
			// A lead time of zero means none was set, so the frequency's default is used; a
			// non-zero lead time is kept.
			if (local.Alarm.Alarm_lead_time == 0) {
				local.Alarm.Alarm_lead_time = freq.Default_alarm_lead_time;
			}

			local.Alarm.Next_occurrence = remote.StartDate;
			// The alarm fires lead-time minutes before the occurrence: a start at 10:00 with 30
			// minutes gives 09:30. A start already in the past is then moved on by
			// SetNextOccurrence.
			local.Alarm.Alarm_date = local.Alarm.Next_occurrence.AddMinutes(-local.Alarm.Alarm_lead_time);
			if (local.Alarm.Next_occurrence < DateTime.Now)
				local.Alarm.SetNextOccurrence();

		}

		private void ToGoogle(Event local, CommonEvent remote) {
			if (frequencies == null)
				throw new InvalidOperationException("Frequency list: frequencies must be built before this call");
			if (local == null)
				throw new ArgumentNullException("local");
			if (remote == null)
				throw new ArgumentNullException("remote");

			remote.Name = local.Name;
			// With empty local notes this gives the type name plus a newline. After trimming, that
			// equals the type name, so FromGoogle will not copy it back as notes.
			remote.Obs = local.Event_types.Name + Environment.NewLine + local.Alarm.Obs;
			remote.ChangeDate = local.Alarm.Change_date;
			remote.CreationDate = local.Alarm.Creation_date;
			remote.AllDay = local.All_day;
			// All-day events start and end on the same value. Timed events last one hour, so a
			// 14:00 start ends at 15:00.
			if (local.All_day) {
				remote.EndDate = remote.StartDate = local.Alarm.Next_occurrence;
			}
			else {
				remote.StartDate = local.Alarm.Next_occurrence;
				remote.EndDate = local.Alarm.Next_occurrence.AddHours(1d);
			}
			// One-time and any Easter-named frequency go up as a single all-day occurrence.
			if (local.Alarm.Frequency.Name == "one time" || local.Alarm.Frequency.Name.ToLowerInvariant().Contains("easter")) {
				remote.Frequency.Recurrence = RecurrenceType.Once;
				//that's because google has no recurrence mode for dates like easter, so we force an isolated event
				remote.Frequency.AllDay = true;
			}
			else {
				// Workdays go up as plain daily recurrence. Other frequencies are found by Id in
				// the map, and Single throws if no entry matches.
				if (local.Alarm.Frequency.Name == "workdays") {
					remote.Frequency.Recurrence = RecurrenceType.Daily;
				}
				else {
					remote.Frequency.Recurrence = frequencies.Single(x => x.Value.Id == local.Alarm.Frequency_id).Key;
				}
				remote.Frequency.AllDay = local.All_day;
				remote.Frequency.End = local.Alarm.End_date;
				remote.Frequency.Step = local.Alarm.Step;
				remote.Frequency.DayOfWeek = local.Alarm.Day_of_week;
				remote.Frequency.WeekOfMonth = local.Alarm.Pos_in_month;
				// Yearly recurrence takes its month from the next occurrence, so an occurrence in
				// March gives 3.
				if (local.Alarm.Frequency.Name == "yearly")
					remote.Frequency.MonthOfYear = local.Alarm.Next_occurrence.Month;
			}
		}

	}//o--

}//+++
