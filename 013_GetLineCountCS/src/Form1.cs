using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace GetLineCount_CS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Edit-control message; the reply counts lines as the box wraps them, not only
        /// newline breaks, and an empty box still reports 1.
        /// </summary>
        const int EM_GETLINECOUNT = 0x00BA;

        public Form1()
        {
            InitializeComponent();
            this.MinimizeBox = false;
        }

        /// <summary>
        /// Compact Framework's P/Invoke target for SendMessage is coredll.dll rather than
        /// user32.dll.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern int SendMessage(IntPtr hwnd, int msg, int wParam, int lParam);


        private void butGetNumber_Click(object sender, EventArgs e)
        {
            // узнаем общее число строчек в TextBox
            int i = SendMessage(textBox1.Handle, EM_GETLINECOUNT, 0, 0);

            // выводим информацию в статусную строку
            sbInfo.Text = "Число строк: " + i.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
