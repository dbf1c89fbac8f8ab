// Stand-in for the phone's contact picker (Microsoft.WindowsMobile.Forms.ChooseContactDialog):
// lists the contacts of the Pocket Outlook store that have the required properties; unless
// HideNew, a new contact can be entered there, and it is stored and chosen.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Microsoft.WindowsMobile.Forms
{
    /// <summary>
    /// The real ChooseContactDialog can also pick a single property of a contact and report it in
    /// SelectedProperty. This stub has no such member and always picks a whole contact.
    /// </summary>
    public class ChooseContactDialog : System.ComponentModel.Component
    {
        public bool HideNew { get; set; }
        public ContactProperty[] RequiredProperties { get; set; }
        public string Title { get; set; }
        public Contact SelectedContact { get; private set; }
        public string SelectedContactName { get { return SelectedContact == null ? null : SelectedContact.FileAs; } }

        /// <summary>OK once a contact is chosen; Cancel (and nothing chosen) otherwise.</summary>
        public DialogResult ShowDialog()
        {
            ContactCollection all;
            using (var session = new OutlookSession())
                all = session.Contacts.Items;
            var required = RequiredProperties ?? new ContactProperty[0];
            Contact[] shown = all.Where(c => required.All(p => c.Properties[p].ToString().Length > 0)).ToArray();
            using (var chooser = new ContactChooser(Title ?? "Выбор контакта", shown, !HideNew))
            {
                DialogResult result = chooser.ShowDialog();
                SelectedContact = result == DialogResult.OK ? chooser.Chosen : null;
                return SelectedContact == null ? DialogResult.Cancel : DialogResult.OK;
            }
        }
    }

    internal class ContactChooser : PickerForm
    {
        internal ListBox list;
        internal Contact created;

        public ContactChooser(string title, Contact[] contacts, bool canCreate)
            : base(title)
        {
            list = AddList(contacts);
            AddOkCancel(4, 84, 236);
            var create = new Button { Text = "Новый", Location = new Point(164, 236), Size = new Size(72, 26), Visible = canCreate };
            create.Click += delegate
            {
                using (var form = new NewContactForm())
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        created = form.Contact;
                        using (var session = new OutlookSession())
                            session.Contacts.Items.Add(created);
                        DialogResult = DialogResult.OK;
                    }
            };
            Controls.Add(create);
        }

        internal Contact Chosen { get { return created ?? list.SelectedItem as Contact; } }
    }

    /// <summary>A new contact's name, mobile number and e-mail address.</summary>
    internal class NewContactForm : PickerForm
    {
        internal TextBox first, last, mobile, email;

        public NewContactForm()
            : base("Новый контакт")
        {
            first = Field("Имя", 0);
            last = Field("Фамилия", 1);
            mobile = Field("Мобильный", 2);
            email = Field("Эл. почта", 3);
            AddOkCancel(40, 128, 190);
        }

        TextBox Field(string label, int row)
        {
            Controls.Add(new Label { Text = label, Location = new Point(4, 32 + row * 36), Size = new Size(84, 24) });
            var box = new TextBox { Location = new Point(92, 30 + row * 36), Size = new Size(144, 24) };
            Controls.Add(box);
            return box;
        }

        internal Contact Contact
        {
            get
            {
                return new Contact { FirstName = Value(first), LastName = Value(last), MobileTelephoneNumber = Value(mobile), Email1Address = Value(email) };
            }
        }

        static string Value(TextBox box) { return box.Text.Length == 0 ? null : box.Text; }
    }
}
