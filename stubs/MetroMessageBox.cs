// Stand-in for the MetroFramework (MetroModernUI) library, which the package registry does not serve:
// only the call the program makes, handed on to System.Windows.Forms.MessageBox.
using System.Windows.Forms;

namespace MetroFramework
{
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, title, buttons, icon);
        }
    }
}
