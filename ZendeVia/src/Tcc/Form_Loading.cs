/*
 * The loading dialog shown while online monitoring opens: its Worker runs doLoadingEvent, whose
 * progress reports step the bar round, and the dialog closes when the event returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// The constructor only creates the controls. init must run before the form is shown, because
    /// init lays out the controls, wires the worker and starts it on Shown.
    /// </summary>
    public class Form_Loading : Form
    {
        private ProgressBar progressBar;
        private Label labelTitle;
        /// <summary>
        /// Public so the caller can call Worker.ReportProgress from inside doLoadingEvent.
        /// </summary>
        public BackgroundWorker Worker;
        /// <summary>
        /// Must be set before the form is shown. If it is null, the worker finishes at once and the
        /// dialog closes.
        /// </summary>
        public doLoadingEvent doLoadingEvent;

        public string Title
        {
            get { return this.labelTitle.Text; }
            set { this.labelTitle.Text = value; }
        }

        public Form_Loading()
        {
            this.labelTitle = new Label();
            this.progressBar = new ProgressBar();
            this.Worker = new BackgroundWorker();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void init()
        {
            this.SuspendLayout();
            this.labelTitle.Location = new System.Drawing.Point(20, 15);
            this.labelTitle.Size = new System.Drawing.Size(360, 20);
            this.progressBar.Location = new System.Drawing.Point(20, 45);
            this.progressBar.Size = new System.Drawing.Size(360, 20);
            // Progress values above this maximum are shown as a full bar by the ProgressChanged
            // handler.
            this.progressBar.Maximum = 6;
            this.Worker.WorkerReportsProgress = true;
            this.Worker.DoWork += delegate (object sender, DoWorkEventArgs e)
            {
                if (doLoadingEvent != null)
                {
                    // Runs on a background thread, so doLoadingEvent should not touch controls. It
                    // reports progress through Worker.ReportProgress instead.
                    e.Result = doLoadingEvent();
                }
            };
            this.Worker.ProgressChanged += delegate (object sender, ProgressChangedEventArgs e)
            {
                // ProgressChanged is raised on the thread that started the worker, the UI thread
                // here, so the bar can be set directly.
                this.progressBar.Value = Math.Min(e.ProgressPercentage, this.progressBar.Maximum);
            };
            // The dialog closes however the work ends, including when doLoadingEvent throws.
            this.Worker.RunWorkerCompleted += delegate { this.Close(); };
            this.ClientSize = new System.Drawing.Size(400, 85);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.progressBar);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            // Starting on Shown rather than in init means the work begins only once the dialog is
            // on screen.
            this.Shown += delegate { this.Worker.RunWorkerAsync(); };
            this.ResumeLayout(false);
        }
    }
}
