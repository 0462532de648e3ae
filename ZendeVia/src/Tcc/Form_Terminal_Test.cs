/*
 * The terminal test Form_Tcc_LedDebug opens (LED tab, after the terminal's server was read): it
 * sends the terminal at its IP and address the entry voice through the board protocol
 * (LedTcpSmallProtocolMng on the terminal's port 27001) and shows the result, and shows the last
 * data the terminal sent to the server port (UdpMobileMng keeps it in MobileManager.MobileList).
 */
using System;
using System.Windows.Forms;
using DallaVia;
using Net_Devices;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// Tests one terminal. Init records its IP, its address and the server port. The send button
    /// plays the entry voice through the board protocol. The read button shows the last data stored
    /// for that IP in MobileManager.MobileList.
    /// </summary>
    public class Form_Terminal_Test : Form
    {
        private Label lblDevice;
        private Button btnTest;
        private Button btnRead;
        private TextBox txtResult;

        private string devIp = string.Empty;
        private int serverPort;
        private byte address;

        public Form_Terminal_Test()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDevice = new Label();
            this.btnTest = new Button();
            this.btnRead = new Button();
            this.txtResult = new TextBox();
            this.SuspendLayout();
            this.lblDevice.Location = new System.Drawing.Point(15, 15);
            this.lblDevice.Size = new System.Drawing.Size(330, 20);
            this.lblDevice.Name = "lblDevice";
            this.btnTest.Location = new System.Drawing.Point(15, 45);
            this.btnTest.Size = new System.Drawing.Size(100, 28);
            this.btnTest.Text = "发送测试";
            this.btnTest.Name = "btnTest";
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            this.btnRead.Location = new System.Drawing.Point(125, 45);
            this.btnRead.Size = new System.Drawing.Size(100, 28);
            this.btnRead.Text = "读取上传数据";
            this.btnRead.Name = "btnRead";
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            this.txtResult.Location = new System.Drawing.Point(15, 85);
            this.txtResult.Size = new System.Drawing.Size(330, 120);
            this.txtResult.Multiline = true;
            this.txtResult.ReadOnly = true;
            this.txtResult.Name = "txtResult";
            this.ClientSize = new System.Drawing.Size(360, 220);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtResult);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "终端测试";
            this.ResumeLayout(false);
        }

        public void Init(string devIp, int serverPort, byte address)
        {
            this.devIp = devIp;
            this.serverPort = serverPort;
            this.address = address;
            this.lblDevice.Text = "设备：" + devIp + "  地址：" + address + "  服务器端口：" + serverPort;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The board protocol always uses port 27001 here; serverPort is used only in the text
            // this form shows.
            LedTcpSmallProtocolMng protocol = new LedTcpSmallProtocolMng(devIp, 27001, false);
            // The raw result is cast to CmdResultState, so anything other than csSuccess is shown
            // as a failure together with its state name.
            CmdResultState res = (CmdResultState)protocol.PlaySoundLskIn(address);
            txtResult.Text = res == CmdResultState.csSuccess ? "测试成功" : "测试失败：" + res;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            MobileData data;
            // The lookup is made under MobileManager.TelLock, so it does not overlap code that
            // holds the same lock.
            lock (MobileManager.TelLock)
            {
                data = (MobileData)MobileManager.MobileList[devIp];
            }
            // A null entry means no data is stored for this IP, and the message names the server
            // port that was expected to receive it.
            txtResult.Text = data == null ? "端口" + serverPort + "未收到该设备的数据" : data.ReceiveData;
        }
    }
}
