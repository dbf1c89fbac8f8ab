/*
 * Sends SMS messages through Pocket Outlook from two buttons: one lets the user pick a contact and
 * texts that contact's mobile number with a delivery report, the other sends a fixed body to a
 * fixed recipient.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace SendSMS_CS
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
   
   public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MinimizeBox = false;
		}

      private void butSendSMS_Click(object sender, System.EventArgs e)
      {
			ChooseContactDialog ccd = new ChooseContactDialog();
			ccd.Title = "Выберите получателя";
			if (ccd.ShowDialog()==DialogResult.OK)
			{
				SmsMessage SendSMS = new SmsMessage(ccd.SelectedContact.MobileTelephoneNumber, "Купи хлеба. Жена");
				SendSMS.RequestDeliveryReport = true;
				SendSMS.Send();
			}                  
			// Runs whether or not the user confirmed the dialog, but is skipped if ShowDialog or
			// Send throws.
			ccd.Dispose();
      }

      private void butSendSMS2_Click(object sender, System.EventArgs e)
      {
			// No delivery report is requested for this message.
			SmsMessage SendSMS2 = new SmsMessage();
			SendSMS2.To.Add(new Recipient("456")); 
			SendSMS2.Body="Call me"; 
			SendSMS2.Send();
      }
   }
}
