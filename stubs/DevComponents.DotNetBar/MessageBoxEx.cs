// Stand-in for the DevComponents DotNetBar message box (a commercial WinForms suite that can't be had).
// Shows a plain WinForms message box where a user interface is running on the calling thread (a WinForms
// UI thread is STA); where none is (a service's worker or request thread), it fails as a modal dialog
// fails in a service with no user.
using System;
using System.Threading;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool topMost)
        {
            return Show(owner, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
                throw new InvalidOperationException("Showing a modal dialog box when no user interface is running is not a valid operation: " + text);
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
