/*
 * Shows a lane picture enlarged. OutForm and UpdateForm call ShowBigImage from a picture box's
 * double click, passing the box; the form shows the box's image (or its background image) scaled
 * to fit, and closes on a click or Esc.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DallaVia
{
    public class BigImageForm : Form
    {
        private PictureBox pictureBig;

        public BigImageForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// sender is the PictureBox that was double-clicked. A box with no picture opens nothing.
        /// </summary>
        public static void ShowBigImage(object sender)
        {
            PictureBox box = sender as PictureBox;
            if (box == null)
            {
                return;
            }
            Image image = box.Image ?? box.BackgroundImage;
            if (image == null)
            {
                return;
            }
            using (BigImageForm form = new BigImageForm())
            {
                form.pictureBig.Image = image;
                form.ShowDialog(box.FindForm());
            }
        }

        /// <summary>
        /// Reads a picture file into memory, so the file is not kept open; null when the path is
        /// empty, missing or not a picture.
        /// </summary>
        internal static Image LoadImage(string fileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    return Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName)));
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        private void InitializeComponent()
        {
            this.pictureBig = new PictureBox();
            this.SuspendLayout();
            this.pictureBig.Dock = DockStyle.Fill;
            this.pictureBig.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBig.BackColor = Color.Black;
            this.pictureBig.Click += delegate { this.Close(); };
            this.Controls.Add(this.pictureBig);
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            this.ClientSize = new Size(screen.Width * 4 / 5, screen.Height * 4 / 5);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;
            this.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) this.Close(); };
            this.Text = "图片";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
