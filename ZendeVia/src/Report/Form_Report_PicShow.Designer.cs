namespace ZendeVia.Report
{
    partial class Form_Report_PicShow
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbxInImage = new System.Windows.Forms.PictureBox();
            this.pbxOutImage = new System.Windows.Forms.PictureBox();
            this.pbxCaptureImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxInImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOutImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCaptureImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxInImage
            // 
            this.pbxInImage.Location = new System.Drawing.Point(  0,   0);
            this.pbxInImage.Name = "pbxInImage";
            this.pbxInImage.Size = new System.Drawing.Size(502, 397);
            this.pbxInImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxInImage.TabIndex = 0;
            this.pbxInImage.TabStop = false;
            this.pbxInImage.Click += new System.EventHandler(this.pbxOutImage_Click);
            this.pbxInImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxInImage_MouseDown);
            // 
            // pbxOutImage
            // 
            this.pbxOutImage.Location = new System.Drawing.Point(505,   0);
            this.pbxOutImage.Name = "pbxOutImage";
            this.pbxOutImage.Size = new System.Drawing.Size(502, 397);
            this.pbxOutImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxOutImage.TabIndex = 1;
            this.pbxOutImage.TabStop = false;
            this.pbxOutImage.Click += new System.EventHandler(this.pbxOutImage_Click);
            this.pbxOutImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxInImage_MouseDown);
            // 
            // pbxCaptureImage
            // 
            this.pbxCaptureImage.Location = new System.Drawing.Point(0, 400);
            this.pbxCaptureImage.Name = "pbxCaptureImage";
            this.pbxCaptureImage.Size = new System.Drawing.Size(502, 397);
            this.pbxCaptureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxCaptureImage.TabIndex = 2;
            this.pbxCaptureImage.TabStop = false;
            this.pbxCaptureImage.Click += new System.EventHandler(this.pbxOutImage_Click);
            this.pbxCaptureImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxInImage_MouseDown);
            // 
            // Form_Report_PicShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 400);
            this.Controls.Add(this.pbxCaptureImage);
            this.Controls.Add(this.pbxOutImage);
            this.Controls.Add(this.pbxInImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Report_PicShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "大图预览";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbxInImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOutImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCaptureImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxInImage;
        private System.Windows.Forms.PictureBox pbxOutImage;
        private System.Windows.Forms.PictureBox pbxCaptureImage;
    }
}
