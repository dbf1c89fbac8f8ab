/*
 * Shows a form whose only button builds a Pocket Outlook appointment with a fixed subject, start
 * and duration, and saves it to the device calendar through a short-lived Outlook session.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Appointment_CS
{
    public class Form1 : Form
    {
        private MainMenu mainMenu1;
        private Button butAddAppointment;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            this.MinimizeBox = false;
        }

        private void butAddAppointment_Click(object sender, EventArgs e)
        {
            Appointment a = new Appointment();
            a.Subject = "Встреча с тещей";
            a.Start = new DateTime(2009, 3, 8, 22, 0, 0);
            // TimeSpan(hours, minutes, seconds) gives 0 h 3 min 0 s, so the appointment lasts
            // three minutes.
            a.Duration = new System.TimeSpan(0, 3, 0);
            a.ReminderVibrate = true; //оповещать с помощью вибрации
            a.ReminderRepeat = true; //повторять сигнал напоминания

            // The using block disposes the session even if Add throws.
            using (OutlookSession session = new OutlookSession()) 
            {
                session.Appointments.Items.Add(a);
                session.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent leaves components null, so this branch is skipped and
            // base.Dispose still releases the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.butAddAppointment = new Button();
            this.SuspendLayout();
            // 
            // butAddAppointment
            // 
            this.butAddAppointment.Location = new Point(18, 50);
            this.butAddAppointment.Name = "butAddAppointment";
            this.butAddAppointment.Size = new Size(196, 28);
            this.butAddAppointment.TabIndex = 0;
            this.butAddAppointment.Text = "Добавить встречу";
            this.butAddAppointment.Click += new EventHandler(this.butAddAppointment_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.butAddAppointment);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Встречи";
            this.ResumeLayout(false);
        }
    }
}
