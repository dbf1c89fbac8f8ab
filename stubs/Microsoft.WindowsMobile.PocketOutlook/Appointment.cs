// Stand-in for the phone's Pocket Outlook calendar: Appointment, its RecurrencePattern and
// AppointmentCollection, kept in the store (PimStore.cs).
using System;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    /// <summary>
    /// The real RecurrenceType also has daily, weekly, monthly and other kinds; this stub defines
    /// only these two.
    /// </summary>
    public enum RecurrenceType
    {
        NoRecurrence,
        Yearly,
    }

    public enum Month
    {
        January = 1, February, March, April, May, June, July, August, September, October, November, December
    }

    public class Appointment : PimItem
    {
        public Appointment() : base("Appointments") { }

        internal Appointment(StoredItem data) : base(data.Folder) { Data = data; }

        public string Subject { get { return GetText("Subject"); } set { SetText("Subject", value); } }
        public DateTime Start { get { return Get("Start", DateTime.MinValue); } set { Set("Start", value); } }
        public TimeSpan Duration { get { return Get("Duration", TimeSpan.Zero); } set { Set("Duration", value); } }
        public bool AllDayEvent { get { return Get("AllDayEvent", false); } set { Set("AllDayEvent", value); } }
        public bool ReminderVibrate { get { return Get("ReminderVibrate", false); } set { Set("ReminderVibrate", value); } }
        public bool ReminderRepeat { get { return Get("ReminderRepeat", false); } set { Set("ReminderRepeat", value); } }
        public int ReminderMinutesBeforeStart { get { return Get("ReminderMinutesBeforeStart", 0); } set { Set("ReminderMinutesBeforeStart", value); } }

        /// <summary>The appointment's recurrence; its values are the appointment's own.</summary>
        public RecurrencePattern RecurrencePattern { get { return new RecurrencePattern(this); } }
    }

    public class RecurrencePattern
    {
        readonly Appointment owner;

        internal RecurrencePattern(Appointment owner) { this.owner = owner; }

        public RecurrenceType RecurrenceType
        {
            get { return owner.Get("RecurrenceType", RecurrenceType.NoRecurrence); }
            set { owner.Set("RecurrenceType", value); }
        }

        public Month MonthOfYear { get { return owner.Get("MonthOfYear", (Month)0); } set { owner.Set("MonthOfYear", value); } }
        public int DayOfMonth { get { return owner.Get("DayOfMonth", 0); } set { owner.Set("DayOfMonth", value); } }
    }

    public class AppointmentCollection : PimItemCollection<Appointment>
    {
        internal AppointmentCollection(bool read) : base("Appointments", read ? (Func<StoredItem, Appointment>)(d => new Appointment(d)) : null) { }

        public AppointmentCollection Restrict(string condition)
        {
            var found = new AppointmentCollection(false);
            found.Keep(this, condition);
            return found;
        }
    }
}
