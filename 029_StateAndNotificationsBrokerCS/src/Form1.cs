/*
 * Shows device status in a list box and a message box. The constructor subscribes to changes of
 * the owner's email, and each change replaces the list with the new value. The menu handlers read
 * static SystemState properties on demand. Whatever view is in the list, either a menu click or an
 * email change clears it and fills it again.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Status;

namespace StateAndNotificationsBroker_CS
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Kept in a field for the form's lifetime, so the object that raises Changed stays
        /// referenced while the subscription is in use.
        /// </summary>
        SystemState sysState;

        public Form1()
        {
            InitializeComponent();
            MinimizeBox = false;
            sysState = new SystemState(SystemProperty.OwnerEmail, true);
            sysState.Changed += sysState_Changed;
        }

        /// <summary>
        /// Does the same as menuItemEmailOwner_Click, so a change replaces whatever the list was
        /// showing.
        /// </summary>
        void sysState_Changed(object sender, ChangeEventArgs args)
        {
            lstInfo.Items.Clear();
            lstInfo.Items.Add(SystemState.OwnerEmail);
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuItemInfo_Click(object sender, EventArgs e)
        {
            lstInfo.Items.Clear();
            lstInfo.Items.Add("Название оператора: " + SystemState.PhoneOperatorName);
            lstInfo.Items.Add("Наличие телефона: " + SystemState.PhoneRadioPresent);
            lstInfo.Items.Add("Наличие камеры: " + SystemState.CameraPresent);
            lstInfo.Items.Add("Ориентация экрана " + SystemState.DisplayRotation);
            lstInfo.Items.Add("Состояние ActiveSync6: " + SystemState.ActiveSyncStatus);
            lstInfo.Items.Add("Непрочитано SMS-сообщений: " + SystemState.MessagingSmsUnread);
            lstInfo.Items.Add("Телефон владельца: " + SystemState.OwnerPhoneNumber);
            lstInfo.Items.Add("Наличие GPRS: " + SystemState.PhoneGprsCoverage);
            // Negates PhoneNoSim, so the line reports whether a SIM card is present.
            lstInfo.Items.Add("Наличие SIM-карты: " + !SystemState.PhoneNoSim);
        }

        private void menuItemEmailOwner_Click(object sender, EventArgs e)
        {
            lstInfo.Items.Clear();
            lstInfo.Items.Add(SystemState.OwnerEmail);
        }

        private void menuItemBattery_Click(object sender, EventArgs e)
        {
            BatteryLevel bl = SystemState.PowerBatteryStrength;
            BatteryState bs = SystemState.PowerBatteryState;

            // If the level matches no case, the label is shown without a value.
            string msgLevel = "Уровень зарядки";
            switch (bl)
            {
                case BatteryLevel.VeryLow:
                    msgLevel = "Уровень зарядки: Очень низкий (0-20%)";
                    break;
                case BatteryLevel.Low:
                    msgLevel = "Уровень зарядки: Низкий (21-40%)";
                    break;
                case BatteryLevel.Medium:
                    msgLevel = "Уровень зарядки: Средний (41-60%)";
                    break;
                case BatteryLevel.High:
                    msgLevel = "Уровень зарядки: Высокий (61-80)";
                    break;
                case BatteryLevel.VeryHigh:
                    msgLevel = "Уровень зарядки: Очень высокий (81-100%)";
                    break;
            }

            // Normal is matched only by exact equality. The other states are tested as bit flags,
            // so several can be appended; for example, Charging plus Low gives "Заряжается Низкий
            // заряд ".
            string msgState = "Состояние батареи: ";
            if ((BatteryState.Normal) == bs) msgState += "Нормальное ";
            if ((BatteryState.NotPresent) == (bs & BatteryState.NotPresent)) msgState += "Батарея отсутствует ";
            if ((BatteryState.Charging) == (bs & BatteryState.Charging)) msgState += "Заряжается ";
            if ((BatteryState.Low) == (bs & BatteryState.Low)) msgState += "Низкий заряд ";
            if ((BatteryState.Critical) == (bs & BatteryState.Critical)) msgState += "Критическое";

            MessageBox.Show(msgLevel+"\n"+msgState);
        }
    }
}
