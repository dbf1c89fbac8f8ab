// Stand-in for the phone's Pocket Outlook session (OutlookSession and its folders): each
// folder's Items is read from the shared store (PimStore.cs) when asked for.
using System;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public ContactFolder Contacts { get { return new ContactFolder(); } }

        public AppointmentFolder Appointments { get { return new AppointmentFolder(); } }

        /// <summary>The store is written at each change, so nothing is left to release (twice is harmless).</summary>
        public void Dispose() { }
    }

    public class ContactFolder
    {
        internal ContactFolder() { }

        public ContactCollection Items { get { return new ContactCollection(true); } }
    }

    public class AppointmentFolder
    {
        internal AppointmentFolder() { }

        public AppointmentCollection Items { get { return new AppointmentCollection(true); } }
    }
}
