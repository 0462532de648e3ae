/*
 * The members of the device-debugging form that its other parts use and none declares: the
 * constructor, the row layout being edited (UseAreaInfo, NodeIndex, SelectTextBox, TxtHeight,
 * LedWidth), the address check MyRegEx, the camera's 485 settings, the selected payment box (item)
 * and lane list (infoList), the PlayXueShiGua flag read by GetXueShiGuaInfo, and the three protocol
 * objects, each made for the device picked last (DevIPStr). Also the two buttons of the LED tab
 * that had no handler: the search toggle, written like the other tabs' search buttons and like the
 * stop steps the form already takes for it, and the button that shows the IP panel.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Db_Models;
using DallaVia;
using DallaVia.SDK_PelbeLix;
using Net_Devices;

namespace ZendeVia.TccNew
{
    public partial class Form_Tcc_LedDebug : Form
    {
        public Form_Tcc_LedDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Settings of the up to four rows of the board, indexed 0 to 3.
        /// </summary>
        private LED_AreaInfo[] UseAreaInfo = new LED_AreaInfo[4];
        /// <summary>
        /// The row being edited; the parameter combos write into UseAreaInfo[NodeIndex].
        /// </summary>
        private short NodeIndex = 0;
        /// <summary>
        /// Preview box of the row being edited.
        /// </summary>
        private TextBox SelectTextBox = null;
        /// <summary>
        /// Preview scale of the board type: 1 for the four-row board, 2 for the others.
        /// </summary>
        private int TxtHeight = 2;
        /// <summary>
        /// Board width in pixels, given to every row.
        /// </summary>
        private short LedWidth = 64;
        /// <summary>
        /// A dotted IPv4 address, each part 0 to 255; checks the IP, mask and gateway boxes.
        /// </summary>
        private Regex MyRegEx = new Regex(@"^(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)(\.(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)){3}$");
        /// <summary>
        /// 485 port settings given to a camera on connection; filled in the Load handler.
        /// </summary>
        private PelbeLix_SDK.T_RS485Setup PelbeLix_485Set;
        /// <summary>
        /// The payment box selected in listView2, or null.
        /// </summary>
        private ListViewItem item = null;
        /// <summary>
        /// Lanes offered for binding a payment box.
        /// </summary>
        private List<Tcc_ChannelInfo> infoList = null;
        /// <summary>
        /// Device addresses of the running search; the search buttons clear it when a search starts.
        /// </summary>
        private List<string> ipList = new List<string>();
        /// <summary>
        /// The PlayXueShiGua general parameter, handed to the LED protocol objects.
        /// </summary>
        private bool PlayXueShiGua = false;

        private LedTcpSmallProtocolMng tcpSmallProtocol = null;
        private LedTCSmallProtocolMng tcpLEDTCProtocol = null;
        private LedTcpSmallProtocolMng tcpLcdProtocol = null;

        /// <summary>
        /// LED board on the network, at DevIPStr on the board port 27001. Made again when another
        /// board has been picked since.
        /// </summary>
        private LedTcpSmallProtocolMng TcpSmallProtocol
        {
            get
            {
                if (tcpSmallProtocol == null || tcpSmallProtocol.DeviceIP != DevIPStr)
                {
                    tcpSmallProtocol = new LedTcpSmallProtocolMng(DevIPStr, 27001, PlayXueShiGua);
                }
                return tcpSmallProtocol;
            }
        }

        /// <summary>
        /// LED board behind the camera at DevIPStr; when the camera was connected (checkBox5), the
        /// commands go through its connection DevCamId.
        /// </summary>
        private LedTCSmallProtocolMng UseLedTCProtocol
        {
            get
            {
                if (tcpLEDTCProtocol == null || tcpLEDTCProtocol.DeviceIP != DevIPStr)
                {
                    tcpLEDTCProtocol = new LedTCSmallProtocolMng(DevIPStr, PlayXueShiGua);
                }
                if (checkBox5.Checked && DevCamId >= 0)
                {
                    tcpLEDTCProtocol.PelbeLixCamId = DevCamId;
                }
                return tcpLEDTCProtocol;
            }
        }

        /// <summary>
        /// LCD screen at DevIPStr, on the port its media is sent to (9991).
        /// </summary>
        private LedTcpSmallProtocolMng UseLcdProtocol
        {
            get
            {
                if (tcpLcdProtocol == null || tcpLcdProtocol.DeviceIP != DevIPStr)
                {
                    tcpLcdProtocol = new LedTcpSmallProtocolMng(DevIPStr, 9991, PlayXueShiGua);
                }
                return tcpLcdProtocol;
            }
        }

        /// <summary>
        /// Reads the PlayXueShiGua general parameter: "1" turns it on, empty leaves it off.
        /// </summary>
        private void GetXueShiGuaInfo()
        {
            PlayXueShiGua = false;
            String ss = Tcc_GeneralParams.GetTccGeneralParam("PlayXueShiGua");
            if (ss.Length > 0 && int.Parse(ss) == 1)
            {
                PlayXueShiGua = true;
            }
        }

        /// <summary>
        /// Starts a search of the LED tab's search control, or stops the running one; the caption
        /// tells which, as the tab-change and camera-mode handlers expect.
        /// </summary>
        private void btnSearchDevice_Click(object sender, EventArgs e)
        {
            if (btnSearchDevice.Text == "搜索设备")
            {
                groupBox1.Enabled = false;
                btnModifyDeviceIp.Enabled = false;
                ledSearchModular1.StartSearch(false);
                btnSearchDevice.Text = "停止搜索";
            }
            else
            {
                btnSearchDevice.Enabled = false;
                ledSearchModular1.StartSearch(true);
                btnSearchDevice.Text = "搜索设备";
                btnSearchDevice.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the panel that changes the picked board's IP (BTFixIP).
        /// </summary>
        private void btnModifyDeviceIp_Click(object sender, EventArgs e)
        {
            groupBox4.Visible = true;
        }
    }
}
