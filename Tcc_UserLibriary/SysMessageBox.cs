using System.Windows.Forms;

namespace Tcc_UserLibriary
{
    /// <summary>
    /// The program's message boxes: one caption and icon per kind of message.
    /// </summary>
    public static class SysMessageBox
    {
        private const string Caption = "系统提示";

        public static void ShowMessageBoxInfo(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowMessageBoxStop(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void ShowMessageBoxWarning(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowMessageBoxError(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>True when the user answers Yes.</summary>
        public static bool MessageBoxQuestion(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
