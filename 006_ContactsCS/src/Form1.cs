using System;
using Microsoft.WindowsMobile.PocketOutlook; //Контакты
using Microsoft.WindowsMobile.Forms; //Контакты
using System.Windows.Forms;


namespace Contacts_CS
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();

            // With MinimizeBox off, the title button closes the form instead of hiding it.
            MinimizeBox = false;

        }

        private void butAddContact_Click(object sender, EventArgs e)
        {
//Объявляем новый контаут - переменной опредяем его тип
            Contact contact = new Contact();
//создаем соеденение с Outlook
            using (OutlookSession session = new OutlookSession())
            {
//подключаем полученную информацию к созданному контакту
                contact.FirstName = "Билл";
                contact.LastName = "Гейтс";
                contact.Email1Address = "billgates@microsoft.com";
                contact.Birthday = new DateTime(1955, 10, 28);
                contact.CompanyName = "Microsoft";
                contact.WebPage = new Uri("http://www.microsoft.com");
//Добавляем новый контакт в контакты Outlook
                session.Contacts.Items.Add(contact);
            }
        }

        private void butGetInfo_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so there is nothing to show.
            if (lstContacts.SelectedIndex < 0)
                return;
//создаем соеденение с Outlook
            using (OutlookSession session = new OutlookSession())
            {
//обращаемся к контактам и отображаем в читаемой форме
                session.Contacts.Items[lstContacts.SelectedIndex].ShowDialog();
            }
        }

        private void butDelContact_Click(object sender, EventArgs e)
        {
            // Without a selection there is nothing to delete.
            if (lstContacts.SelectedIndex < 0)
                return;
//создаем соеденение с Outlook
            using (OutlookSession session = new OutlookSession())
            {
//удаляем выбранный контакт
                session.Contacts.Items[lstContacts.SelectedIndex].Delete();
                // The list shows the store again, so each row keeps the index of its contact.
                this.lstContacts.DataSource = session.Contacts.Items;
            }
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuItemWebPage_Click(object sender, EventArgs e)
        {
//создаем соеденение с Outlook
            using (OutlookSession session = new OutlookSession())
            {
                // Without contacts there is no first one to show.
                if (session.Contacts.Items.Count < 1)
                    return;
//обращаемся к первому контакту и получаем ссылку на веб-сайт
                string webpage = Convert.ToString(session.Contacts.Items[0].Properties[ContactProperty.WebPage]);
//отображаем ссылку
                MessageBox.Show(webpage);
            }
        }

        private void menuItemContactList_Click(object sender, EventArgs e)
        {
//Объявляем новый контаут - переменной опредяем его тип
            Contact contact = new Contact();
//создаем соеденение с Outlook
            using (OutlookSession session = new OutlookSession())
            {
//если контактов нет, то добавляем информацию
                if (session.Contacts.Items.Count < 1)
                {
                    //подключаем полученную информацию к созданному контакту
                    contact.FirstName = "Кот";
                    contact.LastName = "Матроскин";
                    //Добавляем новый контакт в контакты Outlook
                    session.Contacts.Items.Add(contact);
                }
//Список контактов с именем и фамилией
                this.lstContacts.DataSource = session.Contacts.Items;
            }
        }

        private void menuItemShowContacts_Click(object sender, EventArgs e)
        {
//Объявляем диалоговый объект класса Microsoft.WindowsMobile.Forms.ChooseContactDialog
            ChooseContactDialog ccDialog = new ChooseContactDialog();
//Задаем свойство чтобы пользователь не смог создать контакты из данного объекта
            ccDialog.HideNew = true;
//выбираем из контактов только указанную информацию
            ccDialog.RequiredProperties = new ContactProperty[] {
				ContactProperty.FileAs
			};
//при запуске окна, если нажата кнопка Ок, то выводится окно с именем
            if (DialogResult.OK == ccDialog.ShowDialog())
                MessageBox.Show(ccDialog.SelectedContactName, "Выбранный контакт");
        }

        private void butAddPicture_Click(object sender, EventArgs e)
        {
//Объявляем диалоговый объект класса Microsoft.WindowsMobile.Forms.ChooseContactDialog
            ChooseContactDialog ccDialog = new ChooseContactDialog();
//Объявляем объект класса SelectPictureDialog
            SelectPictureDialog PDialog = new SelectPictureDialog();
//Объявляем объект класса Contact
            Contact contact = new Contact();
//создаем соеденение с Outlook
            using (OutlookSession session = new OutlookSession())
            {
//если кнопка ok нажата в обоих диалогах, то
                if (DialogResult.OK == ccDialog.ShowDialog() && DialogResult.OK == PDialog.ShowDialog())
                {
//берем выбранный контакт
                    contact = ccDialog.SelectedContact;
//Добавляем картинку к контакту и обновляем его
                    contact.SetPicture(PDialog.FileName);
                    // The picture is saved to the store only when Update is called.
                    contact.Update();
                }
            }
        }

        private void menuItemBirthDay_Click(object sender, EventArgs e)
        {
            bool changeFlag = false;
//создаем соеденение с Outlook
            using (OutlookSession session = new OutlookSession())
            {
//с помощью даты фильтруем контакты на день рождения
                DateTime BirthOrigin = System.DateTime.FromFileTimeUtc(0);
                // The date part is formatted with the current culture's short date pattern, so the
                // filter text follows the device's regional settings.
                string BirthdayDateString = BirthOrigin.Date.ToString("d") + " " + BirthOrigin.TimeOfDay.ToString();
                string condition = "[Birthday] <> " + BirthdayDateString;
                // Only contacts whose Birthday differs from file time zero are kept, and only they
                // get a reminder.
                ContactCollection contacts = session.Contacts.Items.Restrict(condition);
//если контактов нет, то выводим сообщение
                if (contacts.Count == 0)
                {
                    MessageBox.Show("У вас нет контактов в Списке контактов!");
                    return;
                }
//добавляем дни рождения найденных контактов в календарь
                foreach (Contact contact in contacts)
                    if (AddToCalendar(session, contact.FirstName + ' ' + contact.LastName, contact.Birthday, "День Рождения")) changeFlag = true;
                if (changeFlag)
                {
                    MessageBox.Show("Дни рождения добавлены в Календарь");
                }
                else
                {
                    MessageBox.Show("Нечего добавлять. Возможно, даты дни рождений уже добавлены в календарь.");
                }
            }
        }
//добавление в календарь
        private bool AddToCalendar(OutlookSession outlooksession, String name, DateTime bDay, String occasion)
        {
//с помощью переменной даем название событию из календаря
            String subject = name + occasion;
//ищем уже существующие события с таким названием
            AppointmentCollection existing = outlooksession.Appointments.Items.Restrict(string.Format("[Subject] = \"{0}\"", subject));
//если такое событие присутствует в календаре, то оно не добавляется
            if (existing.Count != 0)
            {
                // False means no event was added because the subject already exists.
                return false;
            }
//Обьявляем переменную события
            Appointment appt = new Appointment();
//добавляем событие
            appt.Subject = subject;
//дата события
            appt.AllDayEvent = true;
            // The event recurs yearly on the birth month and day; the birth year is not used.
            appt.RecurrencePattern.RecurrenceType = RecurrenceType.Yearly;
            appt.RecurrencePattern.MonthOfYear = (Month)bDay.Month;
            appt.RecurrencePattern.DayOfMonth = bDay.Day;
            // The series starts today, so no past occurrences are created.
            appt.Start = DateTime.Today;
            // The reminder fires 120 minutes before the start of the all-day event.
            appt.ReminderMinutesBeforeStart = 120;
//включаем информации о событии в календарь
            outlooksession.Appointments.Items.Add(appt);
            return true;
        }
    }
}
