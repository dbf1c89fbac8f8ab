// Stand-in for the device's MessageWindow (Microsoft.WindowsCE.Forms) and for the window
// side of coredll.dll's SendMessage: the combo box and edit messages the parts send are
// answered from the real WinForms control behind the window handle.
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class MessageWindow
    {
        /// <summary>Sends the message to its window and puts the window's answer in Result.</summary>
        public static void SendMessage(ref Message m)
        {
            m.Result = WindowMessages.Send(m.HWnd, m.Msg, m.WParam, m.LParam);
        }
    }

    /// <summary>The window messages the parts send, answered as the device's controls answer them.</summary>
    internal static class WindowMessages
    {
        const int CB_ERR = -1;
        const int CB_FINDSTRING = 0x14C;
        const int CB_SHOWDROPDOWN = 0x14F;
        const int CB_GETDROPPEDSTATE = 0x157;
        const int CB_GETDROPPEDWIDTH = 0x15F;
        const int CB_SETDROPPEDWIDTH = 0x160;
        const int EM_GETLINECOUNT = 0xBA;

        /// <summary>
        /// Entry of coredll's SendMessage (stubs/native/message.c, through Mono's embedding API).
        /// A string in lParam arrives as the desktop marshalling passes it: UTF-8.
        /// </summary>
        static int NativeSend(IntPtr hWnd, int msg, int wParam, IntPtr lParam)
        {
            return (int)Send(hWnd, msg, (IntPtr)wParam, lParam);
        }

        internal static IntPtr Send(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            Control control = Control.FromHandle(hWnd);
            int w = unchecked((int)wParam.ToInt64());
            if (control is ComboBox combo)
                switch (msg)
                {
                    case CB_SETDROPPEDWIDTH:
                        combo.DropDownWidth = w;
                        return (IntPtr)combo.DropDownWidth;
                    case CB_GETDROPPEDWIDTH:
                        return (IntPtr)combo.DropDownWidth;
                    case CB_SHOWDROPDOWN:
                        combo.DroppedDown = w != 0;
                        return (IntPtr)1;
                    case CB_GETDROPPEDSTATE:
                        return (IntPtr)(combo.DroppedDown ? 1 : 0);
                    case CB_FINDSTRING:
                        return (IntPtr)FindString(combo, Utf8(lParam));
                }
            if (control is TextBoxBase box && msg == EM_GETLINECOUNT)
                // From the first line to the text's end's, as the box wraps them; an empty box has
                // one line. (Mono numbers the lines from 1, .NET from 0: the difference holds for both.)
                return (IntPtr)(box.GetLineFromCharIndex(box.TextLength) - box.GetLineFromCharIndex(0) + 1);
            return IntPtr.Zero;
        }

        /// <summary>The first item whose text begins with text, ignoring case; CB_ERR when none does.</summary>
        static int FindString(ComboBox combo, string text)
        {
            for (int i = 0; i < combo.Items.Count; i++)
                if (combo.GetItemText(combo.Items[i]).StartsWith(text, StringComparison.OrdinalIgnoreCase))
                    return i;
            return CB_ERR;
        }

        static string Utf8(IntPtr p)
        {
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0)
                n++;
            byte[] bytes = new byte[n];
            Marshal.Copy(p, bytes, 0, n);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
