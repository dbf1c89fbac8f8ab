// Stand-in for the phone's Pocket Outlook contacts: Contact, ContactCollection,
// ContactProperty and the contact's own card (ShowDialog), kept in the store (PimStore.cs).
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    /// <summary>
    /// Only two members are defined in this stub; the library's ContactProperty enumeration has
    /// members for many more contact fields.
    /// </summary>
    public enum ContactProperty
    {
        FileAs,
        WebPage,
    }

    public class Contact : PimItem
    {
        public Contact() : base("Contacts") { }

        internal Contact(StoredItem data) : base(data.Folder) { Data = data; }

        public string FirstName { get { return GetText("FirstName"); } set { SetText("FirstName", value); } }
        public string LastName { get { return GetText("LastName"); } set { SetText("LastName", value); } }
        public string CompanyName { get { return GetText("CompanyName"); } set { SetText("CompanyName", value); } }
        public string Email1Address { get { return GetText("Email1Address"); } set { SetText("Email1Address", value); } }
        public string MobileTelephoneNumber { get { return GetText("MobileTelephoneNumber"); } set { SetText("MobileTelephoneNumber", value); } }

        /// <summary>Unset: file time 0 (1 January 1601).</summary>
        public DateTime Birthday
        {
            get { return Get("Birthday", DateTime.FromFileTimeUtc(0)); }
            set { Set("Birthday", value); }
        }

        public Uri WebPage
        {
            get { string page = GetText("WebPage"); return page == null ? null : new Uri(page); }
            set { SetText("WebPage", value == null ? null : value.ToString()); }
        }

        /// <summary>The name the contact is filed and listed under; unset: "Last, First".</summary>
        public string FileAs
        {
            get
            {
                string fileAs = GetText("FileAs");
                if (fileAs != null)
                    return fileAs;
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                    return LastName + ", " + FirstName;
                return (LastName ?? "") + (FirstName ?? "");
            }
            set { SetText("FileAs", value); }
        }

        public ContactProperties Properties { get { return new ContactProperties(this); } }

        /// <summary>The picture file's content, kept with the contact once it is updated.</summary>
        public void SetPicture(string fileName)
        {
            SetText("Picture", Convert.ToBase64String(File.ReadAllBytes(PimStore.LocalPath(fileName))));
        }

        internal Image Picture
        {
            get
            {
                string picture = GetText("Picture");
                return picture == null ? null : Image.FromStream(new MemoryStream(Convert.FromBase64String(picture)));
            }
        }

        /// <summary>Writes the contact's changed values to the store.</summary>
        public void Update() { PimStore.Save(Data); }

        public void Delete()
        {
            PimStore.Delete(Data.Id);
            Data.Id = 0;
        }

        /// <summary>Shows the contact's card: its fields and picture.</summary>
        public void ShowDialog()
        {
            using (var card = new ContactCard(this))
                card.ShowDialog();
        }

        public override string ToString() { return FileAs; }
    }

    /// <summary>A contact's values by ContactProperty; an unset one is empty text.</summary>
    public class ContactProperties
    {
        readonly Contact contact;

        internal ContactProperties(Contact contact) { this.contact = contact; }

        public object this[ContactProperty property]
        {
            get { return typeof(Contact).GetProperty(property.ToString()).GetValue(contact, null) ?? string.Empty; }
        }
    }

    public class ContactCollection : PimItemCollection<Contact>
    {
        internal ContactCollection(bool read) : base("Contacts", read ? (Func<StoredItem, Contact>)(d => new Contact(d)) : null) { }

        /// <summary>
        /// This stub accepts only a single "[Property] = value" or "[Property] &lt;&gt; value"
        /// condition, as Keep parses it; the library's Restrict also takes other comparisons and
        /// AND/OR joins.
        /// </summary>
        public ContactCollection Restrict(string condition)
        {
            var found = new ContactCollection(false);
            found.Keep(this, condition);
            return found;
        }
    }

    /// <summary>The contact's card that ShowDialog opens.</summary>
    internal class ContactCard : Form
    {
        internal TextBox fields;
        PictureBox picture;

        public ContactCard(Contact c)
        {
            Text = c.FileAs;
            ClientSize = new Size(240, 268);
            MinimizeBox = false;
            StartPosition = FormStartPosition.Manual;
            Location = Application.OpenForms.Count == 0 ? Point.Empty : Application.OpenForms[Application.OpenForms.Count - 1].Location;
            picture = new PictureBox { Location = new Point(4, 4), Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom, Image = c.Picture };
            var name = new Label { Text = c.FileAs, Location = new Point(72, 4), Size = new Size(164, 64), Font = new Font(Font, FontStyle.Bold) };
            fields = new TextBox { Location = new Point(4, 72), Size = new Size(232, 160), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            fields.Text = string.Join("\r\n", new[] {
                "Имя: " + c.FirstName,
                "Фамилия: " + c.LastName,
                "Организация: " + c.CompanyName,
                "Эл. почта: " + c.Email1Address,
                "Мобильный: " + c.MobileTelephoneNumber,
                "День рождения: " + (c.Birthday == DateTime.FromFileTimeUtc(0) ? "" : c.Birthday.ToString("d", CultureInfo.CurrentCulture)),
                "Веб-страница: " + c.WebPage });
            var ok = new Button { Text = "OK", Location = new Point(80, 238), Size = new Size(80, 26), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { picture, name, fields, ok });
            AcceptButton = ok;
            ActiveControl = ok;
        }
    }
}
