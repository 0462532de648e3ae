/*
 * Gives a MenuPanel double-buffered, fully user-drawn painting so that its contents repaint
 * without flicker. Both constructors apply the same three styles.
 */
using System.Windows.Forms;

namespace ZendeVia.FunModule
{
    public class Newpanel : MenuPanel
    {
        public Newpanel()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// Used by the designer: registers the panel with the given container and then applies the
        /// same styles.
        /// </summary>
        public Newpanel(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
