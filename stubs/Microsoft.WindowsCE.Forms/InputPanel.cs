// Stand-in for the device's InputPanel (Microsoft.WindowsCE.Forms): the soft keyboard, a
// panel 80 pixels high along the bottom of the screen, shown while Enabled.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        const int PanelHeight = 80;
        bool enabled;

        /// <summary>Raised when the panel is shown or hidden.</summary>
        public event EventHandler EnabledChanged;

        /// <summary>Whether the panel is shown.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == enabled)
                    return;
                enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Where the panel lies on the screen.</summary>
        public Rectangle Bounds
        {
            get
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                return new Rectangle(screen.Left, screen.Bottom - PanelHeight, screen.Width, PanelHeight);
            }
        }
    }
}
