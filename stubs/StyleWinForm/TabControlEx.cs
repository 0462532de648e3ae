/*
 * Stand-in for StyleWinForm.TabControls.TabControlEx, an outside styled tab control that no package
 * registry serves. It is a plain TabControl that keeps the colour and close-button settings the
 * forms give it (ArrowColor, BaseColor, BorderColor, ShowClose) and draws its tab headers with
 * them; everything else is the framework's TabControl.
 */
using System.Drawing;
using System.Windows.Forms;

namespace StyleWinForm.TabControls
{
    public class TabControlEx : TabControl
    {
        private Color baseColor = Color.FromArgb(166, 222, 255);
        private Color borderColor = Color.FromArgb(23, 169, 254);
        private Color arrowColor = Color.FromArgb(0, 79, 125);
        private bool showClose;

        public TabControlEx()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>Fill colour of the selected tab header.</summary>
        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; Invalidate(); }
        }

        /// <summary>Colour of the tab header outlines.</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>Colour of the scroll arrows and the close mark.</summary>
        public Color ArrowColor
        {
            get { return arrowColor; }
            set { arrowColor = value; Invalidate(); }
        }

        /// <summary>Whether each tab header shows a close mark.</summary>
        public bool ShowClose
        {
            get { return showClose; }
            set { showClose = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }
            Rectangle r = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            Color fill = selected && baseColor.A > 0 ? baseColor : SystemColors.Control;
            using (Brush b = new SolidBrush(fill))
            {
                e.Graphics.FillRectangle(b, r);
            }
            using (Pen p = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, r, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (showClose)
            {
                using (Pen p = new Pen(arrowColor))
                {
                    int x = r.Right - 10, y = r.Top + 4;
                    e.Graphics.DrawLine(p, x, y, x + 5, y + 5);
                    e.Graphics.DrawLine(p, x, y + 5, x + 5, y);
                }
            }
            base.OnDrawItem(e);
        }
    }
}
