/*
 * The progress dialog of long jobs (authorising vehicles, downloading lists, importing, reading
 * offline records): its Worker runs doProgessEvent when the dialog shows; each ReportProgress moves
 * progressBar to the reported value, shows LabelStr and calls doUpdateViewEvent; when the job
 * returns, doRefreshData runs and the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// The caller sets the delegates and can adjust progressBar (it is public) before showing the
    /// form. The Shown handler then starts the worker.
    /// </summary>
    public class Form_Progress : Form
    {
        public ProgressBar progressBar;
        private Label labelInfo;
        public BackgroundWorker Worker;
        /// <summary>
        /// Runs on the worker thread. doUpdateViewEvent and doRefreshData run on the UI thread,
        /// from the ProgressChanged and RunWorkerCompleted handlers.
        /// </summary>
        public Progess doProgessEvent;
        public RefreshData doRefreshData;
        public UpdateView doUpdateViewEvent;

        public Form_Progress()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 进度说明，由工作线程设置，在下一次进度报告时显示
        /// </summary>
        public string LabelStr { get; set; }

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.labelInfo = new Label();
            this.Worker = new BackgroundWorker();
            this.SuspendLayout();
            this.labelInfo.Location = new System.Drawing.Point(20, 15);
            this.labelInfo.Size = new System.Drawing.Size(440, 40);
            this.progressBar.Location = new System.Drawing.Point(20, 60);
            this.progressBar.Size = new System.Drawing.Size(440, 23);
            this.Worker.WorkerReportsProgress = true;
            this.Worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            this.Worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            this.Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            this.ClientSize = new System.Drawing.Size(480, 100);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.progressBar);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(Form_Progress_Shown);
            this.ResumeLayout(false);
        }

        private void Form_Progress_Shown(object sender, EventArgs e)
        {
            this.Worker.RunWorkerAsync();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (doProgessEvent != null)
            {
                // A null doProgessEvent leaves the worker with nothing to do, so the dialog closes
                // almost at once.
                e.Result = doProgessEvent();
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Out-of-range values are skipped, not clamped. With the default Maximum of 100, a
            // report of 120 leaves the bar where it was but still updates the label.
            if (e.ProgressPercentage >= progressBar.Minimum && e.ProgressPercentage <= progressBar.Maximum)
            {
                progressBar.Value = e.ProgressPercentage;
            }
            // LabelStr is read only here. Text set after the last ReportProgress never appears.
            labelInfo.Text = LabelStr;
            if (doUpdateViewEvent != null)
            {
                doUpdateViewEvent();
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The job's exception is written to the text log. doRefreshData still runs and the
                // dialog still closes.
                Db_Models.SysExceptInfo exceptInfo = new Db_Models.SysExceptInfo(e.Error);
                exceptInfo.WriteExceptLogToTxt();
            }
            if (doRefreshData != null)
            {
                doRefreshData();
            }
            this.Close();
        }
    }
}
