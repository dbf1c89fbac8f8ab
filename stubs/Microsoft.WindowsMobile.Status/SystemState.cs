// Stands in for the phone's State and Notifications Broker (Microsoft.WindowsMobile.Status):
// the device's state is a Name=Value file, state.txt, in the runtime device folder
// (DEVICE_DIR, default /var/tmp/wm-device), seeded by stubs/device/setup. A SystemState
// watches one property there and raises Changed on the UI thread when its value changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Status
{
    /// <summary>The device state that a SystemState can watch; each name is a key of the state file.</summary>
    public enum SystemProperty
    {
        ConnectionsCount,
        OwnerEmail,
    }

    /// <summary>Battery charge level.</summary>
    public enum BatteryLevel
    {
        VeryLow,
        Low,
        Medium,
        High,
        VeryHigh,
    }

    /// <summary>Battery state; the flags combine (e.g. "Charging, Low" in the state file).</summary>
    [Flags]
    public enum BatteryState
    {
        Normal = 0,
        NotPresent = 1,
        Charging = 2,
        Low = 4,
        Critical = 8,
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs args);

    public class ChangeEventArgs : EventArgs
    {
        internal ChangeEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        /// <summary>The watched property's value after the change, typed as its SystemState property.</summary>
        public object NewValue { get; }
    }

    public class SystemState
    {
        readonly SystemProperty property;
        readonly Timer timer;
        object value;

        /// <summary>Raised on the thread that made this SystemState when the property's value changes.</summary>
        public event ChangeEventHandler Changed;

        public SystemState(SystemProperty property) : this(property, true)
        {
        }

        /// <summary>Watches the property (both parts ask to be notified).</summary>
        public SystemState(SystemProperty property, bool notify)
        {
            this.property = property;
            value = Current();
            // A WinForms timer ticks on the thread that started it, i.e. the UI thread.
            timer = new Timer { Interval = 250 };
            timer.Tick += Poll;
            timer.Start();
        }

        void Poll(object sender, EventArgs e)
        {
            object now = Current();
            if (Equals(now, value))
                return;
            value = now;
            Changed?.Invoke(this, new ChangeEventArgs(now));
        }

        object Current()
        {
            return typeof(SystemState).GetProperty(property.ToString(), BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
        }

        public static int ConnectionsCount => Read<int>("ConnectionsCount");
        public static string OwnerEmail => Read<string>("OwnerEmail");
        public static string OwnerPhoneNumber => Read<string>("OwnerPhoneNumber");
        public static string PhoneOperatorName => Read<string>("PhoneOperatorName");
        public static bool PhoneRadioPresent => Read<bool>("PhoneRadioPresent");
        public static bool PhoneGprsCoverage => Read<bool>("PhoneGprsCoverage");
        public static bool PhoneNoSim => Read<bool>("PhoneNoSim");
        public static bool CameraPresent => Read<bool>("CameraPresent");
        /// <summary>Screen rotation in degrees.</summary>
        public static int DisplayRotation => Read<int>("DisplayRotation");
        public static int ActiveSyncStatus => Read<int>("ActiveSyncStatus");
        public static int MessagingSmsUnread => Read<int>("MessagingSmsUnread");
        public static BatteryLevel PowerBatteryStrength => Read<BatteryLevel>("PowerBatteryStrength");
        public static BatteryState PowerBatteryState => Read<BatteryState>("PowerBatteryState");

        /// <summary>The state file's value for name, or the type's default where the file lacks it.</summary>
        static T Read<T>(string name)
        {
            string text;
            if (!Values().TryGetValue(name, out text))
                return default(T);
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), text, true);
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        static Dictionary<string, string> Values()
        {
            var values = new Dictionary<string, string>();
            string dir = Environment.GetEnvironmentVariable("DEVICE_DIR");
            string path = Path.Combine(string.IsNullOrEmpty(dir) ? "/var/tmp/wm-device" : dir, "state.txt");
            if (!File.Exists(path))
                return values;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#"))
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return values;
        }
    }
}
