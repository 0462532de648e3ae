/*
 * Shows up to three photos (entry, exit, capture) in a modal, always-on-top window. Stored paths
 * are relative to ImageHelper.CUR_IMAGEHEAD. init loads whichever files exist and hides the rest,
 * resizing the window to match. A right-click on any picture closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tcc_UserLibriary.CommFun;
using System.IO;
using DallaVia;

namespace ZendeVia.Report
{
    public partial class Form_Report_PicShow : Form
    {
        //入场拍照图片路径缓存
        private string inImage;
        //出场拍照图片路径缓存
        private string outImage;
        /// <summary>
        /// Capture photo path cache.
        /// </summary>
        private string captureImage;

        //按钮操作变量，用来判断哪个按钮被点击
        private MouseButtons MyMouseBT;

        #region 公共属性

        public Form_Report_PicShow()
        {
            InitializeComponent();
            Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// A null path combines to the folder alone, which File.Exists rejects, so that picture is
        /// hidden.
        /// </summary>
        public string InImage
        {
            get
            {
                return Path.Combine(ImageHelper.CUR_IMAGEHEAD,(inImage == null ? "" : inImage));
            }
            set
            {
                inImage = value;
            }
        }

        public string OutImage
        {
            get
            {
                return Path.Combine(ImageHelper.CUR_IMAGEHEAD, (outImage == null ? "" : outImage));
            }
            set
            {
                outImage = value;
            }
        }

        public string CaptureImage
        {
            get
            {
                return Path.Combine(ImageHelper.CUR_IMAGEHEAD, (captureImage == null ? "" : captureImage));
            }
            set
            {
                captureImage = value;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Set the image properties before calling, because init reads them once.
        /// </summary>
        public void ShowForm()
        {
            init();
            this.ShowDialog();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Each missing side photo takes 502 plus 10 from the width. Capture sits at y 400, just
        /// below the 400-high client area, so adding its 397 height makes it visible.
        /// </summary>
        private void init()
        {
            if (File.Exists(this.InImage))
            {
                this.pbxInImage.Load(this.InImage);
            }
            else
            {
                this.pbxInImage.Image = null;
                this.pbxInImage.Visible = false;
                this.pbxOutImage.Left = 0;
                this.Width -= this.pbxInImage.Width + 10;
            }
            if (File.Exists(this.OutImage))
            {
                this.pbxOutImage.Load(this.OutImage);
            }
            else
            {
                this.pbxOutImage.Image = null;
                this.pbxOutImage.Visible = false;
                this.pbxInImage.Left = 0;
                this.Width -= this.pbxOutImage.Width + 10;
            }

            if (File.Exists(this.CaptureImage))
            {
                this.pbxCaptureImage.Load(this.CaptureImage);
                this.Height += this.pbxCaptureImage.Height;
            }
            else
            {
                this.pbxCaptureImage.Image = null;
                this.pbxCaptureImage.Visible = false;
            }            
        }

        #endregion

        /// <summary>
        /// Click carries no button information, so MouseDown records it first for
        /// pbxOutImage_Click.
        /// </summary>
        private void pbxInImage_MouseDown(object sender, MouseEventArgs e)
        {
            MyMouseBT = e.Button;
        }

        /// <summary>
        /// Shared by all three pictures; a left click does nothing.
        /// </summary>
        private void pbxOutImage_Click(object sender, EventArgs e)
        {
            if (MyMouseBT == MouseButtons.Right)
            {
                this.Close();
            }
        }
    }
}
