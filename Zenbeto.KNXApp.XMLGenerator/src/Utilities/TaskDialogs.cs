using System.Windows.Forms;

namespace Zenbeto.KNXApp.XMLGenerator.Utilities
{
    /// <summary>
    /// Message boxes of the program: text, caption, buttons, icon and default button, owned by the
    /// given window when there is one.
    /// </summary>
    public static class TaskDialogs
    {
        public static DialogResult PrettyMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult PrettyMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return PrettyMessageBox(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult PrettyMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return PrettyMessageBox(Program.MainForm, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }
    }
}
