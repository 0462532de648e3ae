/*
 * The exit dialog's keyboard hook: OutForm installs it while it is open and is told of every key
 * released anywhere in the program (scanners type into whatever has the focus), then removes it.
 * Here it hooks the program's own message loop (Application.AddMessageFilter), which sees key
 * releases in every window of the program; there is no system-wide hook on this platform.
 */
using System.Windows.Forms;

namespace DallaVia
{
    public class HotKeyApiClass : IMessageFilter
    {
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYUP = 0x0105;
        private bool installed;

        /// <summary>Raised for each key released while the hook is installed.</summary>
        public event KeyEventHandler OnKeyUp;

        public void InstallHook()
        {
            if (!this.installed)
            {
                Application.AddMessageFilter(this);
                this.installed = true;
            }
        }

        public void UnInstallHook()
        {
            if (this.installed)
            {
                Application.RemoveMessageFilter(this);
                this.installed = false;
            }
        }

        /// <summary>Passes every message on; key releases are reported first.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP) && this.OnKeyUp != null)
            {
                Keys key = (Keys)(int)(long)m.WParam & Keys.KeyCode;
                this.OnKeyUp(this, new KeyEventArgs(key | Control.ModifierKeys));
            }
            return false;
        }
    }
}
