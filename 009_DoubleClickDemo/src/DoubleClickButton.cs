/*
 * Raises a DoubleClick event from ordinary button clicks by comparing each click's tick count with
 * the previous click's, using the system double-click time as the limit.
 */
using System;
using System.Windows.Forms;

public class DoubleClickButton : System.Windows.Forms.Button
{
    public event EventHandler DoubleClick;
        
    private int previousClick = System.Windows.Forms.SystemInformation.DoubleClickTime;

    protected override void OnClick(EventArgs e)
    {
        int currentTick = System.Environment.TickCount;
        // Any click within the window fires, so three quick clicks raise two events.
        bool doubleClickFlag =
            currentTick - previousClick <=
            System.Windows.Forms.SystemInformation.DoubleClickTime;
        
        if (doubleClickFlag)
        {
            if (this.DoubleClick != null) this.DoubleClick(this, EventArgs.Empty);
        }
        
        // Updated on every click, whether or not the event fired.
        previousClick = currentTick;
        base.OnClick(e);
    }

    protected virtual void OnDoubleClick(EventArgs e)
    {
        if (this.DoubleClick != null) this.DoubleClick(this, e);
    }
}
