// Stand-in for the provider-neutral items of LorsaRix.BbCsCloudServices (contacts, calendars and
// events as Google's and Microsoft's services hand them over).
using System;

namespace LorsaRix.BbCsCloudServices
{
	/// <summary>
	/// A contact of an online address book
	/// </summary>
	public class CommonContact
	{
		public string Id { get; set; }
		public string Fname { get; set; }
		public string Lname { get; set; }
		public string Nick { get; set; }
		public string Email { get; set; }
		public string OtherEmailsStr { get; set; }
		public string Mobile { get; set; }
		public string Phone { get; set; }
		public string OtherPhonesStr { get; set; }
		public string Address { get; set; }
		public string Organizations { get; set; }
		public string Obs { get; set; }
		public string Web { get; set; }
		public string DigitalIds { get; set; }
		public string ImportantDates { get; set; }
		public DateTime? ChangeDate { get; set; }
	}

	/// <summary>
	/// An online calendar
	/// </summary>
	public class CommonCalendar
	{
		public string Id { get; set; }
		public string Name { get; set; }
	}

	/// <summary>
	/// How an event repeats
	/// </summary>
	public enum RecurrenceType
	{
		Once,
		Daily,
		Weekly,
		Monthly,
		Yearly,
		WorkingDay,
		Easter,
		OrthodoxEaster
	}

	/// <summary>
	/// Recurrence rule of an event
	/// </summary>
	public class CommonFrequency
	{
		public RecurrenceType Recurrence { get; set; }
		public int Step { get; set; }
		public DateTime? End { get; set; }
		public int? DayOfWeek { get; set; }
		public int? WeekOfMonth { get; set; }
		public bool AllDay { get; set; }
		public int MonthOfYear { get; set; }
	}

	/// <summary>
	/// An event of an online calendar
	/// </summary>
	public class CommonEvent
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Obs { get; set; }
		public bool AllDay { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public DateTime CreationDate { get; set; }
		public DateTime? ChangeDate { get; set; }
		public CommonFrequency Frequency { get; set; }

		public CommonEvent()
		{
			Frequency = new CommonFrequency();
		}
	}
}
