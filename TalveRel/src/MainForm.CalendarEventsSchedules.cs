/*
 * Fills and edits the calendar, event, schedule and log pages of the main form. LoadMonth attaches
 * each event and schedule that fires in a month to the DateItem for its day, and the calendar
 * handlers use those attached objects through SelectOneAlarm to edit, delete or acknowledge them.
 * LoadEvents, LoadSchedules and LoadLogs build deferred queries of grid rows, which EventFilter,
 * ScheduleFilter and LogFilter narrow and bind. State is shared through loadedYM,
 * monthCalendar.Dates, statusLabelTxt (keyed by page name), filtersEnabled and the remembered sort
 * columns. The load methods must run before their filter methods, which do nothing while
 * filtersEnabled is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;
using Pabo.Calendar;

namespace TalveRel
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public sealed partial class MainForm : Form
	{

		/// <summary>
		/// Builds one mailto URI holding the address of every selected row and hands it to the
		/// shell, which opens the default mail client.
		/// </summary>
		private void sendemailToSelectedContactsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (contactDataGrid.SelectedCells.Count == 0)
			{
				Alerts.Error("Nothing selected");
				return;
			}

			// Rows whose address was already added
			List<int> addedRows = new List<int>();
			// mailto string
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("mailto:");
			// Several selected cells can lie in one row, so rows are tracked by index. For
			// example, cells in rows 2, 2 and 5 give "mailto:a;b;" with two addresses.
			foreach (DataGridViewCell c in contactDataGrid.SelectedCells)
			{
				if (addedRows.Contains(c.RowIndex))
				{
					continue;
				}
				else
				{
					addedRows.Add(c.RowIndex); // remember this row
					s.AppendFormat("{0};", ((ContactFields)c.OwningRow.DataBoundItem).Email);
				}
			}
			// At least one cell is selected, so at least one "address;" was appended and there is
			// always a trailing separator to drop.
			s.Remove(s.Length - 1, 1);    // Remove last ;
			System.Diagnostics.Process.Start(s.ToString());
		}

		/// <summary>
		/// Adds calendar items for a month at most once, then always recounts the month for the
		/// status label. Without the loadedYM check, each revisit would append every alarm's text
		/// to its days again.
		/// </summary>
		private void LoadMonth(int year, int month)
		{
			if (!loadedYM.Contains(year, month))
			{
				// Events
				foreach (Event e in Program.TrEnt.Events.OrderBy(ev => ev.Name))
				{
					// Day numbers within this month on which the alarm fires; an alarm that does
					// not fire this month adds nothing.
					List<int> days = e.Alarm.DayOfAlarm(year, month);
					if (days.Count == 0)
					{
						continue;
					}

					string text = e.Name;
					if (!e.All_day)
					{
						// Timed events show the time of their next occurrence, so every day of the
						// month shows the same time.
						text = e.Name + " (" + e.Alarm.Next_occurrence.ToString("t", Program.CrtCulture) + ")";
					}

					foreach (int i in days)
					{
						// Each date keeps a single DateItem. A second alarm on that date is
						// appended as a new text line and added to the same AttachedObjList, which
						// the edit, delete and acknowledge handlers read.
						int idx = monthCalendar.Dates.IndexOf(new DateTime(year, month, i));
						if (idx > -1)
						{
							DateItem di = monthCalendar.Dates[idx];
							di.Text += System.Environment.NewLine + text;
							monthCalendar.Dates[idx].AttachedObjList.Add(e);
						}
						else
						{
							DateItem nd = new DateItem(year, month, i)
							{
								Pattern = mcDayInfoRecurrence.None,
								Text = text
							};
							nd.AttachedObjList.Add(e);
							monthCalendar.Dates.Add(nd);
						}
					}
				}

				// Schedules
				if (Properties.Settings.Default.ShowSchedulesInCalendar)
				{
					// Schedules are marked with a leading "*". They are blue only when they create
					// the day's item; when appended to an existing item they take that item's
					// colour.
					foreach (Schedule sc in Program.TrEnt.Schedules.OrderBy(sc => sc.Description))
					{
						List<int> days = sc.Alarm.DayOfAlarm(year, month);
						if (days.Count == 0)
						{
							continue;
						}

						foreach (int i in days)
						{
							int idx = monthCalendar.Dates.IndexOf(new DateTime(year, month, i));
							if (idx > -1)
							{
								DateItem di = monthCalendar.Dates[idx];
								di.Text += System.Environment.NewLine + "*" + sc.Description;
								monthCalendar.Dates[idx].AttachedObjList.Add(sc);
							}
							else
							{
								DateItem nd = new DateItem(year, month, i)
								{
									Pattern = mcDayInfoRecurrence.None,
									Text = "*" + sc.Description,
									TextColor = System.Drawing.Color.Blue
								};
								nd.AttachedObjList.Add(sc);
								monthCalendar.Dates.Add(nd);
							}
						}
					}
				}
				// Recorded only after both passes, so a month with no alarms still counts as
				// loaded.
				loadedYM.Add(year, month);
			}
			// Status label update
			int n = monthCalendar.Dates.Cast<DateItem>().Where(i => i.Date.Year == year && i.Date.Month == month).Sum(di => di.AttachedObjList.Count);
			statusLabelTxt[this.calendarPage.Name] = string.Format("{0} alarms in current month", n);
			SetRecCntStatusLabel();
		}

		/// <summary>
		/// Clearing the cache along with the items makes every other month rebuild on its next
		/// MonthChanged, not only the month shown.
		/// </summary>
		private void ReloadMonth(int year, int month)
		{
			loadedYM.Clear();
			monthCalendar.Dates.Clear();
			LoadMonth(year, month);
			monthCalendar.Refresh();
		}

		private void monthCalendar_FooterDoubleClick(object sender, ClickEventArgs e)
		{
			// SelectDate follows the current selection mode, so the mode is forced to One to
			// select just today and is then restored.
			var oldMode = monthCalendar.SelectionMode;
			monthCalendar.SelectionMode = mcSelectionMode.One;
			monthCalendar.SelectDate(DateTime.Now);
			monthCalendar.SelectionMode = oldMode;
		}

		private void monthCalendar_DayGotFocus(object sender, DayEventArgs e)
		{
			// The day arrives as a string and is parsed with the current culture. When no items
			// exist for it, the tooltip is left unchanged.
			DateItem[] dil = monthCalendar.GetDateInfo(DateTime.Parse(e.Date));
			if (dil != null)
			{
				// Joins the text of all items for the day, one per line. TrimEnd drops the final
				// newline.
				string text = dil.Aggregate("", (current, di) => current + (di.Text + System.Environment.NewLine));
				if (text != "")
				{
					toolTip.SetToolTip(monthCalendar, text.TrimEnd());
				}
				else
				{
					toolTip.RemoveAll();
				}
			}
		}

		void monthCalendar_DayDoubleClick(object sender, DayClickEventArgs e)
		{
			DateTime d = DateTime.Parse(e.Date);
			// Days of neighbouring months shown in the grid are ignored.
			if (d.Month == monthCalendar.ActiveMonth.Month)
			{
				monthCalendar.SelectDate(d);
				EditCalendarDay(monthCalendar.GetDateInfo(d));
			}
		}

		private void iCalendarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var importerForm = new ICsImporterForm();
			importerForm.ShowDialog();
			importerForm.Dispose();
		}

		private void monthCalendar_MonthChanged(object sender, MonthChangedEventArgs e)
		{
			LoadMonth(e.Year, e.Month);
		}

		private void calendarEditDay_Click(object sender, EventArgs e)
		{
			if (monthCalendar.SelectedDates == null || monthCalendar.SelectedDates.Count == 0)
			{
				Alerts.Error("Nothing selected");
			}
			else
			{
				EditCalendarDay(monthCalendar.GetDateInfo(monthCalendar.SelectedDates[0]));
			}
		}

		/// <summary>
		/// When the day has no attached alarm, this offers a new event on the selected date, or now
		/// if nothing is selected. Otherwise it opens the editor for whichever id was chosen; if
		/// both stay null, nothing opens.
		/// </summary>
		private void EditCalendarDay(DateItem[] dil)
		{
			long? evId;
			long? schedId;
			if (!SelectOneAlarm(dil, out evId, out schedId))
			{
				if (Alerts.Ask("No alarms to edit, add a new event?"))
				{
					var dt = DateTime.Now;
					if (monthCalendar.SelectedDates != null && monthCalendar.SelectedDates.Count > 0)
					{
						dt = monthCalendar.SelectedDates[0].Date;
					}
					var eef = new EditEvent(dt);
					eef.ShowDialog();
					eef.Dispose();
				}
			}
			else
			{
				if (evId != null)
				{
					EditEvent(evId.Value);
				}

				if (schedId != null)
				{
					EditSchedule(schedId.Value);
				}
			}
		}

		private void calendarAddEvent_Click(object sender, EventArgs e)
		{
			var dt = DateTime.Now;
			if (monthCalendar.SelectedDates != null && monthCalendar.SelectedDates.Count > 0)
			{
				dt = monthCalendar.SelectedDates[0].Date;
			}

			var eef = new EditEvent(dt);
			eef.ShowDialog();
			eef.Dispose();
		}

		private void calendarAddSchedule_Click(object sender, EventArgs e)
		{
			var dt = DateTime.Now;
			if (monthCalendar.SelectedDates != null && monthCalendar.SelectedDates.Count > 0)
			{
				dt = monthCalendar.SelectedDates[0].Date;
			}

			var esf = new EditSchedule(dt);
			esf.ShowDialog();
			esf.Dispose();
		}

		/// <summary>
		/// Only the first DateItem of the day is inspected. With one attached object, it is taken
		/// directly; with more, the SelectAlarm dialog chooses. The method returns true whenever
		/// the attached list exists, including when it is empty, and in that case both outputs stay
		/// null.
		/// </summary>
		private static bool SelectOneAlarm(DateItem[] dil, out long? selectedEvent, out long? selectedSchedule)
		{
			selectedSchedule = selectedEvent = null;
			if (dil == null || dil.Length == 0)
			{
				return false;
			}

			if (dil[0].AttachedObjList != null)
			{
				if (dil[0].AttachedObjList.Count == 1)
				{
					var o = dil[0].AttachedObjList[0];
					if (o is Event)
					{
						selectedEvent = ((Event)o).Alarm_id;
					}
					else if (o is Schedule)
					{
						selectedSchedule = ((Schedule)o).Alarm_id;
					}
					else
					{
						// Only Event and Schedule objects are ever attached by LoadMonth.
						throw new ArgumentException("Event or Schedule expected instead of " + o.GetType());
					}
				}
				else if (dil[0].AttachedObjList.Count > 1)
				{
					var sa = new SelectAlarm(dil[0].AttachedObjList);
					sa.ShowDialog();
					selectedEvent = sa.SelectedEvent;
					selectedSchedule = sa.SelectedSchedule;
					sa.Dispose();
				}

				return true;
			}

			return false;
		}

		private void calendarDelete_Click(object sender, EventArgs e)
		{
			if (monthCalendar.SelectedDates == null || monthCalendar.SelectedDates.Count == 0)
			{
				Alerts.Error("Nothing selected");
				return;
			}

			long? eventToDelete;
			long? scheduleToDelete;
			// The Alarm row is removed, found through the alarm id, and its name is shown first
			// for confirmation. Single throws unless exactly one match exists.
			if (!SelectOneAlarm(monthCalendar.GetDateInfo(monthCalendar.SelectedDates[0]),
				out eventToDelete, out scheduleToDelete))
			{
				Alerts.Error("No alarms to delete");
				return;
			}

			if (eventToDelete != null)
			{
				Event ev = Program.TrEnt.Events.Where(ee => ee.Alarm_id == eventToDelete.Value).Single();
				if (Alerts.Ask("Do you want to delete \"" + ev.Name + "\""))
				{
					Program.TrEnt.Alarms.Remove(ev.Alarm);
					Program.TrEnt.SaveChanges(true);
				}
			}
			if (scheduleToDelete != null)
			{
				Schedule schedule = Program.TrEnt.Schedules.Where(s => s.Alarm_id == scheduleToDelete.Value).Single();
				if (Alerts.Ask("Do you want to delete \"" + schedule.Description + "\""))
				{
					Program.TrEnt.Alarms.Remove(schedule.Alarm);
					Program.TrEnt.SaveChanges(true);
				}
			}
		}

		private void calendarAck_Click(object sender, EventArgs e)
		{
			if (monthCalendar.SelectedDates == null || monthCalendar.SelectedDates.Count == 0)
			{
				Alerts.Error("Nothing selected");
				return;
			}

			long? eventToAck;
			long? scheduleToAck;
			if (!SelectOneAlarm(monthCalendar.GetDateInfo(monthCalendar.SelectedDates[0]),
				out eventToAck, out scheduleToAck))
			{
				Alerts.Error("No alarm selected");
				return;
			}
			string msg = "";
			// An event takes precedence over a schedule, so at most one alarm is acknowledged.
			if (eventToAck != null)
			{
				Event ev = Program.TrEnt.Events.Where(ee => ee.Alarm_id == eventToAck.Value).Single();
				// All-day events show only the long date ("D"); others show full date and time
				// ("F").
				if (!Alerts.Ask("'" + ev.Name + "' will be triggered in " +
					(ev.All_day ? ev.Alarm.Next_occurrence.ToString("D", Program.CrtCulture) :
						ev.Alarm.Next_occurrence.ToString("F", Program.CrtCulture)) +
						", do you want to set the next occurrence?"))
				{
					return;
				}

				// After advancing, an alarm that is still active reports its new date. An inactive
				// one is removed when Autodelete is set, and is otherwise left deactivated.
				DateTime nextOcc = ev.Alarm.SetNextOccurrence();
				if (ev.Alarm.Active)
				{
					msg = "Next occurrence: " + (ev.All_day ? nextOcc.ToString("D", Program.CrtCulture) : nextOcc.ToString("F", Program.CrtCulture));
				}
				else if (ev.Alarm.Autodelete)
				{
					Program.TrEnt.Alarms.Remove(ev.Alarm);
					msg = "Event deleted";
				}
				else
				{
					msg = "Event deactivated";
				}

				Program.TrEnt.SaveChanges(true);
			}
			else if (scheduleToAck != null)
			{
				Schedule schedule = Program.TrEnt.Schedules.Where(s => s.Alarm_id == scheduleToAck.Value).Single();
				if (!Alerts.Ask("'" + schedule.Description + "' will be triggered in " + schedule.Alarm.Next_occurrence.ToString("F", Program.CrtCulture) +
					", do you want to set the next occurrence?"))
				{
					return;
				}

				DateTime nextOcc = schedule.Alarm.SetNextOccurrence();
				if (schedule.Alarm.Active)
				{
					msg = "Next occurrence: " + nextOcc.ToString("F", Program.CrtCulture);
				}
				else if (schedule.Alarm.Autodelete)
				{
					Program.TrEnt.Alarms.Remove(schedule.Alarm);
					msg = "Application schedule deleted";
				}
				else
				{
					msg = "Application schedule deactivated";
				}

				Program.TrEnt.SaveChanges(true);
			}
			// msg stays empty when neither id was chosen, so no message is shown then.
			if (msg != "")
			{
				Alerts.Info(msg, false);
			}
		}

		/// <summary>
		/// The query is deferred, so it runs again on each enumeration, including each Count and
		/// ToList in EventFilter. Rows are ordered by next occurrence.
		/// </summary>
		private void LoadEvents()
		{
			eventFields =
				from e in Program.TrEnt.Events.OrderBy(e => e.Alarm.Next_occurrence)
				select new EventFields
				{
					// The row id is the alarm id, which delete and edit use to find the Alarm.
					Id = e.Alarm_id,
					Name = e.Name,
					NextOcc = e.Alarm.Next_occurrence,
					CalculateAge = e.Calc_age,
					StartDate = e.Alarm.Start_date,
					EventType = e.Event_types.Name,
					Obs = e.Alarm.Obs,
					Active = e.Alarm.Active,
				};
		}

		private void eventDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			EditEvent();
		}


		/// <summary>
		/// Stores the sort so that EventFilter can restore it after replacing the grid's data
		/// source.
		/// </summary>
		private void eventDataGrid_Sorted(object sender, EventArgs e)
		{
			lastEventGridSortColumn = eventDataGrid.SortedColumn;
			lastEventGridSortOrder = eventDataGrid.SortOrder;
		}

		private void EventFilter()
		{
			if (!filtersEnabled)
			{
				return;
			}

			var filtered = eventFields;

			// The name match is a case-insensitive substring. The type match below is a
			// case-insensitive exact name.
			if (eventName.Text.Length > 0)
			{
				filtered = filtered.Where(e => e.Name.ToLower().Contains(eventName.Text.ToLower()));
			}
			if (eventAllTypesCheckBox.Checked == false)
			{
				filtered = filtered.Where(e => e.EventType.ToLower() == eventTypeFilter.Text.ToLower());
			}

			// Index 0 of the active selector shows active events; any other index shows inactive
			// ones.
			filtered = filtered.Where(e => e.Active == (eventActive.SelectedIndex == 0));

			// Mono's grid throws when its current row lies past the end of the new, shorter list.
			eventBindingSource.Position = 0;
			eventBindingSource.DataSource = filtered.ToList();

			statusLabelTxt[this.eventPage.Name] =
				string.Format("{0} events shown from a total of {1}", filtered.Count(), eventFields.Count());
			SetRecCntStatusLabel();

			// Rebinding loses the grid's sort, so the last user sort is applied again.
			if (lastEventGridSortColumn != null && lastEventGridSortOrder != SortOrder.None)
			{
				eventDataGrid.Sort(lastEventGridSortColumn, lastEventGridSortOrder == SortOrder.Ascending
					? System.ComponentModel.ListSortDirection.Ascending
					: System.ComponentModel.ListSortDirection.Descending);
			}
		}

		private void eventAllTypesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The type list only matters when "all types" is unchecked.
			eventTypeFilter.Enabled = !eventAllTypesCheckBox.Checked;
			EventFilter();
		}

		private void eventTypeFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			EventFilter();
		}

		private void deleteEvent_Click(object sender, EventArgs e)
		{
			if (eventBindingSource.Current == null)
			{
				Alerts.Error("Nothing selected");
				return;
			}
			if (Alerts.Ask("Do you want to delete \"" + ((EventFields)eventBindingSource.Current).Name + "\""))
			{
				// Looks up the Alarm whose id equals the row id and removes it.
				Program.TrEnt.Alarms.Remove(Program.TrEnt.Alarms.Where(a =>
					a.Id == ((EventFields)eventBindingSource.Current).Id).Single());
				Program.TrEnt.SaveChanges(true);
			}
		}

		private void addEvent_Click(object sender, EventArgs e)
		{
			var eef = new EditEvent();
			eef.ShowDialog();
			eef.Dispose();
		}

		private void editEvent_Click(object sender, EventArgs e)
		{
			EditEvent();
		}

		private void EditEvent()
		{
			if (eventBindingSource.Current == null)
			{
				Alerts.Error("Nothing selected");
			}
			else
			{
				EditEvent(((EventFields)eventBindingSource.Current).Id);
			}
		}

		/// <summary>
		/// Internal-frequency alarms open a modal editor. Other events use modeless owned editors,
		/// one per alarm: an editor already open for this id is brought forward instead of opening
		/// a second one.
		/// </summary>
		private void EditEvent(long eid)
		{
			var isInternal =
				Program.TrEnt.Alarms.Where(a => a.Id == eid).Select(a => a.Frequency.Internal).Single();

			if (isInternal)
			{
				// Easter is any other internal event
				var eeef = new EditEvent_Easter(eid);
				eeef.ShowDialog();
				eeef.Dispose();
			}
			else
			{
				// The scan covers only forms added with AddOwnedForm, so modal editors are never
				// found here.
				foreach (var frm in OwnedForms)
				{
					var form = frm as EditEvent;
					if (form != null && form.Event.Alarm_id == eid)
					{
						frm.Activate();
						return;
					}
				}

				var eef = new EditEvent(eid);
				AddOwnedForm(eef);
				eef.Show();
			}
		}

		private void nameFilter_TextChanged(object sender, EventArgs e)
		{
			EventFilter();
		}

		private void activeEvent_SelectedIndexChanged(object sender, EventArgs e)
		{
			EventFilter();
		}

		private void eventNameLabel_DoubleClick(object sender, System.EventArgs e)
		{
			// Clears the name filter with one double-click on its label.
			eventName.Text = "";
		}

		/// <summary>
		/// Acknowledges the event in the grid's current row, with the same rules as the calendar
		/// acknowledgement.
		/// </summary>
		private void AcknowledgeEvent()
		{
			if (eventBindingSource.Current == null)
			{
				Alerts.Error("Nothing selected");
				return;
			}

			// The grid row holds only projected fields, so the entity is fetched again by alarm id
			// to change it.
			Event e = Program.TrEnt.Events.Where(ee => ee.Alarm_id == ((EventFields)eventBindingSource.Current).Id).Single();

			if (Alerts.Ask("'" + e.Name + "' will be triggered in " + (e.All_day ?
				e.Alarm.Next_occurrence.ToString("D", Program.CrtCulture) :
				e.Alarm.Next_occurrence.ToString("F", Program.CrtCulture)) +
					", do you want to set the next occurrence?"))
			{
				DateTime nextOcc = e.Alarm.SetNextOccurrence();
				string msg;
				if (e.Alarm.Active)
				{
					msg = "Next occurrence: " + (e.All_day ?
						nextOcc.ToString("D", Program.CrtCulture) :
						nextOcc.ToString("F", Program.CrtCulture));
				}
				else if (e.Alarm.Autodelete)
				{
					Program.TrEnt.Alarms.Remove(e.Alarm);
					msg = "Event deleted";
				}
				else
				{
					msg = "Event deactivated";
				}

				Program.TrEnt.SaveChanges(true);
				Alerts.Info(msg, false);
			}
		}

		/// <summary>
		/// Deferred like the events query. The command and its arguments are joined with a space so
		/// that the description filter can search both.
		/// </summary>
		private void LoadSchedules()
		{
			scheduleFields =
				from e in Program.TrEnt.Schedules.OrderBy(e => e.Alarm.Next_occurrence)
				select new ScheduleFields
				{
					Id = e.Alarm_id,
					Descr = e.Description,
					NextOcc = e.Alarm.Next_occurrence,
					Command = e.Command + " " + e.Arguments,
					Obs = e.Alarm.Obs,
					Active = e.Alarm.Active,
				};
		}

		private void scheduleDataGrid_Sorted(object sender, EventArgs e)
		{
			lastScheduleGridSortColumn = scheduleDataGrid.SortedColumn;
			lastScheduleGridSortOrder = scheduleDataGrid.SortOrder;
		}

		private void ScheduleFilter()
		{
			if (!filtersEnabled)
			{
				return;
			}

			var filtered = scheduleFields;
			// Lowercased once and matched as a substring against both the description and the
			// command line.
			string descrLower = scheduleDescription.Text.ToLower();
			if (descrLower.Length > 0)
			{
				filtered = filtered.Where(s => s.Descr.ToLower().Contains(descrLower) || s.Command.ToLower().Contains(descrLower));
			}

			// Index 0 shows active schedules; any other index shows inactive ones.
			filtered = filtered.Where(e => e.Active == (scheduleActive.SelectedIndex == 0));

			// Mono's grid throws when its current row lies past the end of the new, shorter list.
			scheduleBindingSource.Position = 0;
			scheduleBindingSource.DataSource = filtered.ToList();

			statusLabelTxt[this.schedulePage.Name] =
				string.Format("{0} schedules shown from a total of {1}", filtered.Count(), scheduleFields.Count());
			SetRecCntStatusLabel();

			if (lastScheduleGridSortColumn != null && lastScheduleGridSortOrder != SortOrder.None)
			{
				scheduleDataGrid.Sort(lastScheduleGridSortColumn, lastScheduleGridSortOrder == SortOrder.Ascending
					? System.ComponentModel.ListSortDirection.Ascending
					: System.ComponentModel.ListSortDirection.Descending);
			}
		}

		private void scheduleDescription_TextChanged(object sender, EventArgs e)
		{
			ScheduleFilter();
		}

		private void scheduleActive_SelectedIndexChanged(object sender, EventArgs e)
		{
			ScheduleFilter();
		}

		private void scheduleAdd_Click(object sender, EventArgs e)
		{
			var esf = new EditSchedule();
			esf.ShowDialog();
			esf.Dispose();
		}

		private void EditSchedule()
		{
			if (scheduleBindingSource.Current == null)
			{
				Alerts.Error("Nothing selected");
			}
			else
			{
				EditSchedule(((ScheduleFields)scheduleBindingSource.Current).Id);
			}
		}

		/// <summary>
		/// Unlike events, schedules have no internal variant. An open editor for the same alarm is
		/// reused, or a new modeless owned editor is created.
		/// </summary>
		private void EditSchedule(long sid)
		{
			foreach (var frm in OwnedForms)
			{
				var form = frm as EditSchedule;
				if (form != null && form.Schedule.Alarm_id == sid)
				{
					frm.Activate();
					return;
				}
			}

			var esf = new EditSchedule(sid);
			AddOwnedForm(esf);
			esf.Show();
		}

		private void scheduleEdit_Click(object sender, EventArgs e)
		{
			EditSchedule();
		}

		private void scheduleDelete_Click(object sender, EventArgs e)
		{
			if (scheduleBindingSource.Current == null)
			{
				Alerts.Error("Nothing selected");
				return;
			}
			if (Alerts.Ask("Do you want to delete \"" + ((ScheduleFields)scheduleBindingSource.Current).Descr + "\""))
			{
				// Removes the Alarm whose id equals the schedule row's id.
				Program.TrEnt.Alarms.Remove(Program.TrEnt.Alarms.Where(a =>
					a.Id == ((ScheduleFields)scheduleBindingSource.Current).Id).Single());
				Program.TrEnt.SaveChanges(true);
			}
		}

		private void scheduleDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			EditSchedule();
		}

		private void schedDescrLabel_DoubleClick(object sender, System.EventArgs e)
		{
			scheduleDescription.Text = "";
		}

		private void AcknowledgeSchedule()
		{
			if (scheduleBindingSource.Current == null)
			{
				Alerts.Error("Nothing selected");
				return;
			}

			// The entity is fetched again by alarm id so that its Alarm can be advanced or
			// removed.
			Schedule schedule = Program.TrEnt.Schedules.Where(s =>
				s.Alarm_id == ((ScheduleFields)scheduleBindingSource.Current).Id).Single();

			if (Alerts.Ask("'" + schedule.Description + "' will be triggered in " +
					schedule.Alarm.Next_occurrence.ToString("F", Program.CrtCulture) +
					", do you want to set the next occurrence?"))
			{
				DateTime nextOcc = schedule.Alarm.SetNextOccurrence();
				string msg;
				if (schedule.Alarm.Active)
				{
					msg = "Next occurrence: " + nextOcc.ToString("F", Program.CrtCulture);
				}
				else if (schedule.Alarm.Autodelete)
				{
					Program.TrEnt.Alarms.Remove(schedule.Alarm);
					msg = "Application schedule deleted";
				}
				else
				{
					msg = "Application schedule deactivated";
				}

				Program.TrEnt.SaveChanges(true);
				Alerts.Info(msg, false);
			}
		}

		private void logDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			EditLog();
		}

		/// <summary>
		/// Reuses an owned log editor open for the same entry, otherwise opens a new modeless owned
		/// one.
		/// </summary>
		private void EditLog()
		{
			if (logBindingSource.Current == null)
			{
				Alerts.Error("Nothing selected");
			}
			else
			{
				foreach (var frm in OwnedForms)
				{
					var form = frm as EditLog;
					if (form != null && form.Log.Id == ((LogFields)logBindingSource.Current).Id)
					{
						frm.Activate();
						return;
					}
				}

				var elf = new EditLog(((LogFields)logBindingSource.Current).Id);
				AddOwnedForm(elf);
				elf.Show();
			}
		}

		private void LoadLogs()
		{
			// Logs are selected by Change_date between both pickers (inclusive) but ordered by
			// Date.
			logFields =
				from l in Program.TrEnt.Logs.Where(l => l.Change_date >= logDateFrom.Value && l.Change_date <= logDateTo.Value).OrderBy(l => l.Date)
				select new LogFields
				{
					Id = l.Id,
					Txt = l.Txt,
					Date = l.Date
				};
		}
		private void LogFilter()
		{
			if (!filtersEnabled)
			{
				return;
			}

			var filtered = logFields;

			if (logText.Text.Length > 0)
			{
				string txt = logText.Text.ToLower();
				// The match is a case-insensitive substring of the log text.
				filtered = filtered.Where(ev => ev.Txt.ToLower().Contains(txt));
			}

			// Mono's grid throws when its current row lies past the end of the new, shorter list.
			logBindingSource.Position = 0;
			logBindingSource.DataSource = filtered.ToList();

			statusLabelTxt[this.logPage.Name] =
				string.Format("{0} log entries shown from a total of {1}", filtered.Count(), logFields.Count());
			SetRecCntStatusLabel();

			// Selects the first cell of the last row, the latest by Date, so the newest entries
			// scroll into view.
			if (logDataGrid.RowCount > 1)
			{
				logDataGrid.CurrentCell = logDataGrid.Rows[logDataGrid.RowCount - 1].Cells[0];
			}
		}
	}
}
