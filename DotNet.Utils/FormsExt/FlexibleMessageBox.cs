using System.Windows.Forms;

namespace DotNet.Utils.FormsExt
{
    /// <summary>Message box for texts of any length: shown through the WinForms message box.</summary>
    public static class FlexibleMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
