/*
 * Exercises the Outlook samples against a store kept as pim.xml in the device folder. The
 * constructor deletes the store before each test, so every test starts with no contacts,
 * appointments or messages. Contacts and Appointments open a new session on every access, so each
 * read reflects what the forms have written. Pickers and message boxes are answered through
 * Ui.Modal, and Pick chooses a list entry or cancels. Outgoing mail and SMS are read back from the
 * store's Outbox items as lookups of named values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.WindowsMobile.PocketOutlook;
using Xunit;

namespace Tests
{
    /// <summary>The Pocket Outlook store and the pickers: 001, 006, 024, 025, 026.</summary>
    public class OutlookTests
    {
        static readonly string Store = Path.Combine(Ui.DeviceDir, "pim.xml");

        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one. File.Delete
        /// does nothing when the file is absent.
        /// </summary>
        public OutlookTests() { File.Delete(Store); }

        /// <summary>
        /// A fresh session on each access, so every read sees the store as the forms left it.
        /// </summary>
        static ContactCollection Contacts { get { return new OutlookSession().Contacts.Items; } }
        static AppointmentCollection Appointments { get { return new OutlookSession().Appointments.Items; } }

        /// <summary>The outbox's messages, each as its named values.</summary>
        static ILookup<string, string>[] Outbox()
        {
            // No store file yet means no messages.
            if (!File.Exists(Store)) return new ILookup<string, string>[0];
            // Each Outbox item becomes a lookup from every v element's name attribute to its text.
            // The tests read each name with Single, which fails if a name is missing or repeated.
            return XDocument.Load(Store).Root.Elements("item").Where(i => (string)i.Attribute("folder") == "Outbox")
                .Select(i => i.Elements("v").ToLookup(v => (string)v.Attribute("name"), v => v.Value)).ToArray();
        }

        static void Click(Form f, string name)
        {
            // A control with this name may be a menu item or a button. Anything else makes the
            // cast or the click throw.
            object item = Ui.Get<object>(f, name);
            if (item is MenuItem) ((MenuItem)item).PerformClick(); else ((Button)item).PerformClick();
        }

        /// <summary>Answers a picker: OK on the list item named, Cancel when it is null.</summary>
        static Func<Form, string, DialogResult> Pick(string item)
        {
            return (f, text) =>
            {
                var list = Ui.Get<ListBox>(f, "list");
                // A dialog without a list, such as a plain message box, is simply accepted.
                if (list == null) return DialogResult.OK;
                if (item == null) return DialogResult.Cancel;
                // FindStringExact returns -1 for an unknown entry, which leaves nothing selected.
                list.SelectedIndex = list.FindStringExact(item);
                return DialogResult.OK;
            };
        }

        [Fact]
        public void AppointmentAddedTwiceGivesTwo()
        {
            var form = Ui.Show(new Appointment_CS.Form1());
            // Each click adds a new appointment instead of updating the existing one, so two
            // clicks give two.
            Click(form, "butAddAppointment");
            Click(form, "butAddAppointment");
            Assert.Equal(2, Appointments.Count);
            // The second appointment carries the sample's fixed subject, start time, three-minute
            // duration and reminder that both vibrates and repeats.
            Appointment a = Appointments[1];
            Assert.Equal("Встреча с тещей", a.Subject);
            Assert.Equal(new DateTime(2009, 3, 8, 22, 0, 0), a.Start);
            Assert.Equal(TimeSpan.FromMinutes(3), a.Duration);
            Assert.True(a.ReminderVibrate && a.ReminderRepeat);
            form.Close();
        }

        [Fact]
        public void ContactsAddListInfoDeleteExit()
        {
            var form = Ui.Show(new Contacts_CS.Form1());
            // With an empty store, listing contacts first adds one sample contact, as the single
            // FileAs shows.
            Click(form, "menuItemContactList");
            Assert.Equal("Матроскин, Кот", Contacts.Single().FileAs);
            // The add button stores a second contact, and listing again shows both in store order.
            Click(form, "butAddContact");
            Click(form, "menuItemContactList");
            var list = Ui.Get<ListBox>(form, "lstContacts");
            Assert.Equal(new[] { "Матроскин, Кот", "Гейтс, Билл" }, list.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(new DateTime(1955, 10, 28), Contacts[1].Birthday);

            // With no row selected, the info and delete buttons show nothing and remove nothing.
            list.SelectedIndex = -1;
            bool shown = false;
            Ui.Modal(() => { Click(form, "butGetInfo"); Click(form, "butDelContact"); }, (f, t) => { shown = true; return DialogResult.OK; });
            Assert.False(shown);
            Assert.Equal(2, Contacts.Count);

            list.SelectedIndex = 1;
            string card = null;
            // The info dialog's fields box shows the selected contact's details, including the
            // e-mail address.
            Ui.Modal(() => Click(form, "butGetInfo"), (f, t) => { card = Ui.Get<TextBox>(f, "fields").Text; return DialogResult.OK; });
            Assert.Contains("billgates@microsoft.com", card);
            // Deleting removes the selected contact from both the store and the list.
            Click(form, "butDelContact");
            Assert.Equal("Матроскин, Кот", Contacts.Single().FileAs);
            Assert.Equal(new[] { "Матроскин, Кот" }, list.Items.Cast<object>().Select(i => i.ToString()));
            Click(form, "menuItemExit");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ContactsWebPageChooserAndPicture()
        {
            var form = Ui.Show(new Contacts_CS.Form1());
            // With no contacts, the web page item shows nothing. Once a contact is added, it shows
            // that contact's web page.
            Assert.Empty(Ui.Modal(() => Click(form, "menuItemWebPage")));
            Click(form, "butAddContact");
            Assert.Equal(new[] { "http://www.microsoft.com/" }, Ui.Modal(() => Click(form, "menuItemWebPage")));
            // The contact chooser reports the picked name, and shows nothing when it is cancelled.
            Assert.Equal(new[] { "Гейтс, Билл" }, Ui.Modal(() => Click(form, "menuItemShowContacts"), Pick("Гейтс, Билл")));
            Assert.Empty(Ui.Modal(() => Click(form, "menuItemShowContacts"), Pick(null)));

            // Cancelling the contact pick stores no picture.
            Ui.Modal(() => Click(form, "butAddPicture"), Pick(null));
            Assert.DoesNotContain("Picture", File.ReadAllText(Store));
            // Two pickers open in turn and are told apart by their title: the picture picker gets
            // Flower.jpg and the contact picker gets the contact.
            Ui.Modal(() => Click(form, "butAddPicture"), (f, t) => Pick(f.Text == "Выбор рисунка" ? "Flower.jpg" : "Гейтс, Билл")(f, t));
            // The picture is stored in the contact as the Base64 of the file's bytes.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes("/My Documents/My Pictures/Flower.jpg")), File.ReadAllText(Store));
            form.Close();
        }

        [Fact]
        public void BirthdaysGoToTheCalendarOnce()
        {
            var form = Ui.Show(new Contacts_CS.Form1());
            // With no contacts, the birthday item gives a message. After a contact is added, it
            // adds one event, and a second run finds nothing new, so exactly one appointment
            // exists.
            Assert.Equal(new[] { "У вас нет контактов в Списке контактов!" }, Ui.Modal(() => Click(form, "menuItemBirthDay")));
            Click(form, "menuItemContactList");
            Click(form, "butAddContact");
            Assert.Equal(new[] { "Дни рождения добавлены в Календарь" }, Ui.Modal(() => Click(form, "menuItemBirthDay")));
            Assert.StartsWith("Нечего добавлять.", Ui.Modal(() => Click(form, "menuItemBirthDay")).Single());
            Appointment a = Appointments.Single();
            // The subject is the contact's first and last name with a fixed suffix appended, with
            // no space between them.
            Assert.Equal("Билл ГейтсДень Рождения", a.Subject);
            Assert.True(a.AllDayEvent);
            Assert.Equal(RecurrenceType.Yearly, a.RecurrencePattern.RecurrenceType);
            Assert.Equal(Month.October, a.RecurrencePattern.MonthOfYear);
            Assert.Equal(28, a.RecurrencePattern.DayOfMonth);
            // The event is all day, starts today and repeats yearly on the contact's birthday
            // month and day.
            Assert.Equal(DateTime.Today, a.Start);
            form.Close();
        }

        [Fact]
        public void PictureFromWindowsShownAndDrawn()
        {
            var form = Ui.Show(new SelectPictureDialogDemo.Form1());
            var label = Ui.Get<Label>(form, "lblSelectedPicture");
            var box = Ui.Get<PictureBox>(form, "picSelectedImage");
            // A picked picture's path goes to the label and its image to the picture box, whose
            // width tells the two files apart. Cancelling leaves both unchanged.
            Ui.Modal(() => Click(form, "butSelectPicture"), Pick("sunset.jpg"));
            Assert.Equal("Выбранный файл: \\Windows\\sunset.jpg", label.Text);
            Assert.Equal(64, box.Image.Width);
            Ui.Modal(() => Click(form, "butSelectPicture"), Pick(null));
            Assert.Equal("Выбранный файл: \\Windows\\sunset.jpg", label.Text);
            Ui.Modal(() => Click(form, "butSelectPicture"), Pick("tile.bmp"));
            Assert.Equal("Выбранный файл: \\Windows\\tile.bmp", label.Text);
            Assert.Equal(32, box.Image.Width);
            form.Close();
        }

        [Fact]
        public void EmailToChosenContactWithAttachment()
        {
            // A contact with an e-mail address is written straight to the store before the form
            // starts.
            new OutlookSession().Contacts.Items.Add(new Contact { FirstName = "Иван", LastName = "Петров", Email1Address = "ivan@example.org" });
            var form = Ui.Show(new SendEmail_CS.Form1());
            var key = Ui.Get<MenuItem>(form, "menuSoftKey1");
            var box = Ui.Get<TextBox>(form, "txtContact");
            // With no contact chosen, the soft key opens the picker. Cancelling keeps the box
            // empty and the contacts caption. A pick fills the box and changes the key to its send
            // caption, and Clear resets both without sending anything.
            Ui.Modal(() => key.PerformClick(), Pick(null));
            Assert.Equal(new[] { "", "Контакты" }, new[] { box.Text, key.Text });
            Ui.Modal(() => key.PerformClick(), Pick("Петров, Иван"));
            Assert.Equal(new[] { "Петров, Иван", "Послать" }, new[] { box.Text, key.Text });
            Click(form, "mnuClear");
            Assert.Equal(new[] { "", "Контакты" }, new[] { box.Text, key.Text });
            Assert.Empty(Outbox());

            Ui.Modal(() => key.PerformClick(), Pick("Петров, Иван"));
            // Pressing the key in send mode writes the mail to the Outbox and resets the form.
            key.PerformClick();
            Assert.Equal(new[] { "", "Контакты" }, new[] { box.Text, key.Text });
            var mail = Outbox().Single();
            // The named values are joined in a fixed order so that type, account, recipient,
            // subject, body and attachment path are checked in one assertion.
            Assert.Equal("E-mail ActiveSync ivan@example.org Поздравление Поздравляю с Днем Варенья! \\My Documents\\My Pictures\\Flower.jpg",
                string.Join(" ", new[] { "Type", "Account", "To", "Subject", "BodyText", "Attachment" }.Select(n => mail[n].Single())));
            // The attachment's content is stored as the Base64 of the picture file's bytes.
            Assert.Equal(File.ReadAllBytes("/My Documents/My Pictures/Flower.jpg"), Convert.FromBase64String(mail["AttachmentContent"].Single()));
            Click(form, "menuExit");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SmsToChosenContactsMobileAndTo456()
        {
            new OutlookSession().Contacts.Items.Add(new Contact { FirstName = "Иван", MobileTelephoneNumber = "+79161234567" });
            var form = Ui.Show(new SendSMS_CS.Form1());
            // Cancelling the picker sends nothing. A pick sends to the contact's mobile number
            // with a delivery report requested, and the second button sends a fixed text to 456
            // without one.
            Ui.Modal(() => Click(form, "butSendSMS"), Pick(null));
            Assert.Empty(Outbox());
            Ui.Modal(() => Click(form, "butSendSMS"), Pick("Иван"));
            Click(form, "butSendSMS2");
            Assert.Equal(new[] { "SMS +79161234567 Купи хлеба. Жена True", "SMS 456 Call me False" },
                Outbox().Select(m => string.Join(" ", new[] { "Type", "To", "Body", "RequestDeliveryReport" }.Select(n => m[n].Single()))));
            form.Close();
        }
    }
}
