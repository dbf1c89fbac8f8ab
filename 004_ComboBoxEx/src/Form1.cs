/*
 * Shows how to drive a Windows CE combo box with raw Win32 messages. Buttons set the drop-down
 * width and open or close the list, a menu item reports whether the list is open, and typing
 * selects a matching item. Most messages are sent as a Message built for comboBox1's handle
 * through MessageWindow.SendMessage.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace ComboBoxEx
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// This coredll import takes a string lParam directly; CB_FINDSTRING needs it because
        /// Message.Create takes lParam only as an IntPtr.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SendMessage")]
        internal static extern int SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);
        // Comboboxmessages
        const int CB_GETDROPPEDWIDTH = 0x0000015f;
        const int CB_SETDROPPEDWIDTH = 0x00000160;
        const int CB_SHOWDROPDOWN = 0x0000014f;
        /// <summary>
        /// These are wParam values for CB_SHOWDROPDOWN: nonzero opens the list and zero closes it.
        /// </summary>
        const int OPEN = 1;
        const int CLOSE = 0;
        const int CB_GETDROPPEDSTATE = 0x00000157;
        const int CB_FINDSTRING = 0x0000014c;

        public Form1()
        {
            InitializeComponent();
            // With MinimizeBox off, the Windows CE title bar shows an OK button that closes the
            // form instead of minimizing it.
            this.MinimizeBox = false;
        }

        private void SetDropDownWidth(IntPtr handle, int width) 
        {
            // The width in pixels goes in wParam, for example 230 from the button handler; lParam
            // is unused.
            Message m = Message.Create(comboBox1.Handle, CB_SETDROPPEDWIDTH, (IntPtr)width, IntPtr.Zero);
            MessageWindow.SendMessage(ref m);   
        }

        private int GetDropDownWidth(ComboBox cbox)
        {
            Message m = Message.Create(comboBox1.Handle, CB_GETDROPPEDWIDTH, IntPtr.Zero, IntPtr.Zero);
            MessageWindow.SendMessage(ref m);  
            // The control returns the current list width in Result.
            return (int)m.Result;
        }

        private bool DroppedState(ComboBox cbox)
        {
            Message m = Message.Create(cbox.Handle, CB_GETDROPPEDSTATE, IntPtr.Zero, IntPtr.Zero);
            MessageWindow.SendMessage(ref m);  
            // CB_GETDROPPEDSTATE returns nonzero while the list is shown.
            if (m.Result == IntPtr.Zero)return false;
            return true;
        }

        private void butSetWidthCB_Click(object sender, EventArgs e)
        {
            SetDropDownWidth(comboBox1.Handle, 230);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            comboBox1.Items.Add("Рыжик");
            comboBox1.Items.Add("Васька");
            comboBox1.Items.Add("Мурзик");
            comboBox1.Items.Add("КотСОченьДлиннымИменем");
            MessageBox.Show("Длина ComboBox равна: " + GetDropDownWidth(this.comboBox1).ToString());
        }

        private void butShowDrop_Click(object sender, EventArgs e)
        {
            Message m = Message.Create(comboBox1.Handle, CB_SHOWDROPDOWN, (IntPtr)OPEN, IntPtr.Zero);
            MessageWindow.SendMessage(ref m);  
        }

        private void butHideDrop_Click(object sender, EventArgs e)
        {
            Message m = Message.Create(comboBox1.Handle, CB_SHOWDROPDOWN, (IntPtr)CLOSE, IntPtr.Zero);
            MessageWindow.SendMessage(ref m); 
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuItemCheckState_Click(object sender, EventArgs e)
        {
            if (DroppedState(comboBox1) == true) this.lbInfo.Text = "Список открыт"; 
            else this.lbInfo.Text = "Список скрыт";              
        }

        private void txtTest_TextChanged(object sender, EventArgs e)
        {
            // With wParam -1 the search covers every item from the start. It returns the index of
            // the first item whose text begins with the typed text, ignoring case, or -1 if
            // nothing matches, which clears the selection.
            comboBox1.SelectedIndex = SendMessage(comboBox1.Handle, CB_FINDSTRING, -1, txtTest.Text);
        }
    }
}
