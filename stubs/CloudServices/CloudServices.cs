// Stand-in for GoogleServices and MicrosoftServices of LorsaRix.BbCsCloudServices (Google contacts
// and calendar, Outlook contacts). Each provider's data is kept as XML files in its folder of the
// cloud folder (see CloudClient.cs); signing in always succeeds and signing out ends only the session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace LorsaRix.BbCsCloudServices
{
	/// <summary>
	/// The online address book of a provider
	/// </summary>
	public abstract class ContactServices
	{
		protected readonly string folder;

		protected ContactServices(ClientInfo client)
		{
			folder = CloudFolder.Get(client.Provider.ToString());
		}

		private string ContactsFile => Path.Combine(folder, "contacts.xml");

		public async Task<List<CommonContact>> GetContacts()
		{
			return CloudFolder.Load<CommonContact>(ContactsFile);
		}

		/// <summary>
		/// Stores the contact under a new id and returns it
		/// </summary>
		public virtual async Task<CommonContact> CreateContact(CommonContact contact)
		{
			var contacts = CloudFolder.Load<CommonContact>(ContactsFile);
			contact.Id = Guid.NewGuid().ToString("N");
			contacts.Add(contact);
			CloudFolder.Save(ContactsFile, contacts);
			return contact;
		}

		/// <summary>
		/// Replaces the stored contact of the same id; throws when there is none
		/// </summary>
		public virtual async Task UpdateContact(CommonContact contact)
		{
			var contacts = CloudFolder.Load<CommonContact>(ContactsFile);
			contacts[contacts.FindIndex(x => x.Id == contact.Id)] = contact;
			CloudFolder.Save(ContactsFile, contacts);
		}

		public Task SignOut()
		{
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Google contacts and calendars
	/// </summary>
	public class GoogleServices : ContactServices
	{
		public GoogleServices(ClientInfo client, ServiceTypes services)
			: base(client)
		{
		}

		private string CalendarsFile => Path.Combine(folder, "calendars.xml");

		private string EventsFile(string calendarId) => Path.Combine(folder, "events-" + calendarId + ".xml");

		public async Task<List<CommonCalendar>> GetCalendarList()
		{
			return CloudFolder.Load<CommonCalendar>(CalendarsFile);
		}

		/// <summary>
		/// Stores the calendar under a new id and returns it
		/// </summary>
		public async Task<CommonCalendar> CreateCalendar(CommonCalendar calendar)
		{
			var calendars = CloudFolder.Load<CommonCalendar>(CalendarsFile);
			calendar.Id = Guid.NewGuid().ToString("N");
			calendars.Add(calendar);
			CloudFolder.Save(CalendarsFile, calendars);
			return calendar;
		}

		/// <summary>
		/// The calendar of this id; throws when there is none
		/// </summary>
		public async Task<CommonCalendar> GetCalendar(string id)
		{
			return CloudFolder.Load<CommonCalendar>(CalendarsFile).Single(x => x.Id == id);
		}

		public async Task<List<CommonEvent>> GetEvents(string calendarId)
		{
			return CloudFolder.Load<CommonEvent>(EventsFile(calendarId));
		}

		/// <summary>
		/// Stores the event in the calendar under a new id and returns it
		/// </summary>
		public async Task<CommonEvent> CreateEvent(string calendarId, CommonEvent ev)
		{
			var events = CloudFolder.Load<CommonEvent>(EventsFile(calendarId));
			ev.Id = Guid.NewGuid().ToString("N");
			events.Add(ev);
			CloudFolder.Save(EventsFile(calendarId), events);
			return ev;
		}

		/// <summary>
		/// Replaces the stored event of the same id, stamping its change date as the server does;
		/// throws when there is none
		/// </summary>
		public async Task<CommonEvent> UpdateEvent(string calendarId, CommonEvent ev)
		{
			var events = CloudFolder.Load<CommonEvent>(EventsFile(calendarId));
			ev.ChangeDate = DateTime.Now;
			events[events.FindIndex(x => x.Id == ev.Id)] = ev;
			CloudFolder.Save(EventsFile(calendarId), events);
			return ev;
		}
	}

	/// <summary>
	/// Outlook contacts
	/// </summary>
	public class MicrosoftServices : ContactServices
	{
		public MicrosoftServices(ClientInfo client, ServiceTypes services)
			: base(client)
		{
		}

		/// <summary>
		/// Stores the contact under a new id, stamping its change date as the server does, and
		/// returns it
		/// </summary>
		public override Task<CommonContact> CreateContact(CommonContact contact)
		{
			contact.ChangeDate = DateTime.Now;
			return base.CreateContact(contact);
		}

		/// <summary>
		/// Replaces the stored contact of the same id, stamping its change date as the server does;
		/// throws when there is none
		/// </summary>
		public override Task UpdateContact(CommonContact contact)
		{
			contact.ChangeDate = DateTime.Now;
			return base.UpdateContact(contact);
		}
	}
}
