using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SystemTime_CS
{
    public partial class Form1 : Form
    {

/// <summary>
/// Field order and 16-bit width must match the native SYSTEMTIME; the sequential layout keeps this
/// order for marshalling.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        // Объявляем функции для работы с системным временем
        [DllImport("coredll.dll")]
        static extern void GetSystemTime(ref SYSTEMTIME lpSystemTime);
        /// <summary>
        /// Takes UTC fields, like GetSystemTime, so values read by one can be written back by the
        /// other.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern uint SetSystemTime(ref SYSTEMTIME lpSystemTime);

        // Метод получения времени
        private void GetTime()
        {
            // экземпляр класса SYSTEMTIME
            SYSTEMTIME time = new SYSTEMTIME();
            // передаём в него системное время
            GetSystemTime(ref time);
            // получаем текущее местное время
            DateTime dt = new DateTime(time.wYear, time.wMonth, time.wDay, time.wHour, time.wMinute, time.wSecond, DateTimeKind.Utc).ToLocalTime();
            // выводим её пользователю
            MessageBox.Show("Текущее время: " + dt.Hour + ":" + dt.Minute.ToString());
        }

        // Метод вычисления нового времени
        private void SetTime()
        {
            // экземпляр класса SYSTEMTIME
            SYSTEMTIME time = new SYSTEMTIME();
            // передает в него системное время
            GetSystemTime(ref time);
            // меняем час
            DateTime next = new DateTime(time.wYear, time.wMonth, time.wDay, time.wHour, time.wMinute, time.wSecond, time.wMilliseconds, DateTimeKind.Utc).AddHours(1);
            // AddHours carries past midnight into day, month and year, e.g. 23:40 on 31 December
            // becomes 00:40 on 1 January, so all four are copied back; whole hours leave minutes
            // and seconds unchanged.
            time.wYear = (ushort)next.Year;
            time.wMonth = (ushort)next.Month;
            time.wDay = (ushort)next.Day;
            time.wHour = (ushort)next.Hour;
            // записываем новое системное время
            SetSystemTime(ref time);
            // выводим пользователю время, местное
            DateTime shown = next.ToLocalTime();
            MessageBox.Show("Новое время: " + shown.Hour + ":" + shown.Minute.ToString());
        }

        public Form1()
        {
            InitializeComponent();
            // убираем кнопку свернуть окно
            MinimizeBox = false;
        }

        // кнопка получения времени
        private void butGetTime_Click(object sender, EventArgs e)
        {
            GetTime();
        }

        // кнопка вычисления времени
        private void butSetTime_Click(object sender, EventArgs e)
        {
            SetTime();
        }
    }
}
