/*
 * 设备搜索: the device dialog's search button opens it to look for a device on the network and
 * copy back the IP the user picks (SelectIp, read when ShowDialog returns OK). The search goes
 * through the LED_Search_SDK search control; it runs for SearchSeconds, then the dialog lists what
 * answered, or says that no device was found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LED_Search_SDK;
using LED_Search_SDK.LED_Search_SDK_Include;
using Tcc_UserLibriary;

namespace ZendeVia.Tcc
{
    public class Form_Tcc_DeviceSearch : Form
    {
        /// <summary>
        /// IP of the device picked in the list; empty until the user confirms a row.
        /// </summary>
        public string SelectIp = string.Empty;

        /// <summary>
        /// Which family of devices the search control asks for (0 controllers and screens, 1 cameras,
        /// 2 a lane's other devices).
        /// </summary>
        protected int SearchFamily = 0;
        protected int SearchSeconds = 3;

        protected LedSearchModule searchModule;
        private Button btSearch;
        private Button btOk;
        private Button btCancel;
        private Label labelState;
        private Timer timerSearch;

        public Form_Tcc_DeviceSearch()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.searchModule = new LedSearchModule();
            this.btSearch = new Button();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.labelState = new Label();
            this.timerSearch = new Timer();
            this.SuspendLayout();

            this.searchModule.Location = new Point(12, 12);
            this.searchModule.Size = new Size(560, 260);

            this.labelState.Location = new Point(12, 285);
            this.labelState.Size = new Size(250, 23);
            this.labelState.Text = "";

            this.btSearch.Location = new Point(300, 282);
            this.btSearch.Size = new Size(80, 27);
            this.btSearch.Text = "搜索";
            this.btSearch.Click += new EventHandler(this.btSearch_Click);

            this.btOk.Location = new Point(396, 282);
            this.btOk.Size = new Size(80, 27);
            this.btOk.Text = "确定";
            this.btOk.Click += new EventHandler(this.btOk_Click);

            this.btCancel.Location = new Point(492, 282);
            this.btCancel.Size = new Size(80, 27);
            this.btCancel.Text = "取消";
            this.btCancel.DialogResult = DialogResult.Cancel;

            this.timerSearch.Tick += new EventHandler(this.timerSearch_Tick);

            this.ClientSize = new Size(584, 321);
            this.Controls.Add(this.searchModule);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.CancelButton = this.btCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设备搜索";
            this.ResumeLayout(false);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            this.btSearch.Enabled = false;
            this.labelState.Text = "正在搜索设备...";
            this.searchModule.SearchAllInOne = this.SearchFamily;
            this.searchModule.RegisterCallBackFunction();
            this.searchModule.StartSearch(false);
            this.timerSearch.Interval = this.SearchSeconds * 1000;
            this.timerSearch.Start();
        }

        /// <summary>
        /// Ends the search and reports how many devices answered.
        /// </summary>
        private void timerSearch_Tick(object sender, EventArgs e)
        {
            this.timerSearch.Stop();
            this.searchModule.StartSearch(true);
            this.btSearch.Enabled = true;
            if (this.searchModule.Items.Count == 0)
            {
                this.labelState.Text = "未搜索到设备";
            }
            else
            {
                this.labelState.Text = "搜索到 " + this.searchModule.Items.Count + " 台设备";
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            ListViewItem selected = null;
            foreach (ListViewItem item in this.searchModule.Items)
            {
                if (item.Selected)
                {
                    selected = item;
                    break;
                }
            }
            if (selected == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "请选择一台设备！");
                return;
            }
            DeviceInfo info = selected.Tag as DeviceInfo;
            this.SelectIp = info != null ? info.Ip : selected.SubItems[1].Text;
            this.DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            this.timerSearch.Stop();
            this.searchModule.StartSearch(true);
            base.OnFormClosing(e);
        }
    }
}
