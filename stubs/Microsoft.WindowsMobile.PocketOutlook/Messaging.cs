// Stand-in for the phone's messaging classes (EmailMessage, SmsMessage, Recipient,
// Attachment): Send puts the whole message (recipients, text, attachments with their
// content, delivery report) into the store's outbox (PimStore.cs), an e-mail under the
// account named; the transport itself (ActiveSync, the phone radio) is the device's.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class Recipient
    {
        public Recipient(string address) { Address = address; }

        public string Address { get; private set; }
    }

    public class RecipientCollection
    {
        internal readonly List<Recipient> items = new List<Recipient>();

        internal RecipientCollection() { }

        public void Add(Recipient recipient) { items.Add(recipient); }

        /// <summary>Each address into the outbox item.</summary>
        internal void Store(StoredItem item)
        {
            foreach (Recipient r in items)
                item.Add("To", r.Address);
        }
    }

    /// <summary>A file on the device, sent with its content.</summary>
    public class Attachment
    {
        public Attachment(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }

    public class AttachmentCollection
    {
        internal readonly List<Attachment> items = new List<Attachment>();

        internal AttachmentCollection() { }

        public void Add(Attachment attachment) { items.Add(attachment); }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string BodyText { get; set; }
        public RecipientCollection To { get; } = new RecipientCollection();
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        /// <summary>Queues the message in the outbox of the e-mail account named (e.g. ActiveSync).</summary>
        public void Send(string account)
        {
            var item = new StoredItem("Outbox");
            item.Add("Type", "E-mail");
            item.Add("Account", account);
            To.Store(item);
            item.Set("Subject", Subject);
            item.Set("BodyText", BodyText);
            foreach (Attachment a in Attachments.items)
            {
                item.Add("Attachment", a.FileName);
                item.Add("AttachmentContent", Convert.ToBase64String(File.ReadAllBytes(PimStore.LocalPath(a.FileName))));
            }
            PimStore.Save(item);
        }
    }

    public class SmsMessage
    {
        public SmsMessage() { }

        public SmsMessage(string to, string body)
        {
            To.Add(new Recipient(to));
            Body = body;
        }

        public RecipientCollection To { get; } = new RecipientCollection();
        public string Body { get; set; }
        public bool RequestDeliveryReport { get; set; }

        /// <summary>Queues the message for the phone radio.</summary>
        public void Send()
        {
            var item = new StoredItem("Outbox");
            item.Add("Type", "SMS");
            To.Store(item);
            item.Set("Body", Body);
            item.Add("RequestDeliveryReport", RequestDeliveryReport.ToString());
            PimStore.Save(item);
        }
    }
}
