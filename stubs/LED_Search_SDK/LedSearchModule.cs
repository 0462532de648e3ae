/*
 * Stand-in for the LED_Search_SDK device-search library, outside code that is not here. It keeps
 * what the device-debugging form calls: the DeviceInfo record a found device carries in its list
 * item's Tag, and a search control that lists found devices and reports the one picked. A search
 * asks over the network in the boards' own protocol: every second until it is stopped, it
 * broadcasts the display protocol's address read (as LedTcpSmallProtocolMng.ReadMachineNo sends
 * it) by UDP to the board port 27001 on each network of this machine, and lists each board that
 * answers, with the mask, gateway and MAC of the network it answered on; the address read does
 * not tell a board's rows, so its type is named plainly. No board takes a new address.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LED_Search_SDK.LED_Search_SDK_Include;
using Net_Devices;

namespace LED_Search_SDK.LED_Search_SDK_Include
{
    /// <summary>
    /// A device found by a search: its network settings, MAC address and model name.
    /// </summary>
    public class DeviceInfo
    {
        public string Ip { get; set; }
        public string Mask { get; set; }
        public string Gateway { get; set; }
        public string Mac { get; set; }
        public string DeviceType { get; set; }
    }
}

namespace LED_Search_SDK
{
    /// <summary>
    /// Raised with the picked list row, or null when the selection is cleared.
    /// </summary>
    public delegate void SearchItemSelectedHandler(ListViewItem item);

    /// <summary>
    /// Device list with the search calls of the outside control. Rows hold number, IP, MAC, mask,
    /// gateway and model, and each row's Tag is its DeviceInfo.
    /// </summary>
    public class LedSearchModule : UserControl
    {
        private readonly ListView listView;

        public LedSearchModule()
        {
            listView = new ListView();
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.MultiSelect = false;
            listView.Columns.Add("序号", 40);
            listView.Columns.Add("IP", 100);
            listView.Columns.Add("MAC", 110);
            listView.Columns.Add("子网掩码", 100);
            listView.Columns.Add("网关", 100);
            listView.Columns.Add("设备类型", 80);
            listView.SelectedIndexChanged += listView_SelectedIndexChanged;
            Controls.Add(listView);
        }

        /// <summary>Raised when a row is picked in the list.</summary>
        public event SearchItemSelectedHandler SelectedIndexChanged;

        /// <summary>Device-type keys a search keeps; devices of other types are left out.</summary>
        public int[] ContainsKeys { get; set; }

        /// <summary>Which family of devices a search asks for.</summary>
        public int SearchAllInOne { get; set; }

        /// <summary>Set to end a running search.</summary>
        public bool StopFlag { get; set; }

        /// <summary>The rows found so far.</summary>
        public ListView.ListViewItemCollection Items
        {
            get { return listView.Items; }
        }

        /// <summary>Device-type key of a board that answers the address read: an LED board.</summary>
        private const int BoardKey = 1;
        /// <summary>The SearchAllInOne family of cameras, which boards are not.</summary>
        private const int CameraFamily = 1;
        private const int BoardPort = 27001;
        private Thread searchThread;

        /// <summary>
        /// StartSearch(false) clears the list and starts a search; StartSearch(true) stops it.
        /// </summary>
        public void StartSearch(bool stop)
        {
            StopFlag = stop;
            if (!stop)
            {
                listView.Items.Clear();
                if (searchThread == null || !searchThread.IsAlive)
                {
                    searchThread = new Thread(search) { IsBackground = true };
                    searchThread.Start();
                }
            }
        }

        private void search()
        {
            byte[] readAddress = Commu_Funs.CmdDataAddCRC16(new byte[] { 0xFF, 0xFE, 0xA5, 0xFF, 0x02, 0x00, 0x00, 0x00 });
            using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                client.EnableBroadcast = true;
                client.Client.ReceiveTimeout = 200;
                while (!StopFlag)
                {
                    UnicastIPAddressInformation[] networks = NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.OperationalStatus != OperationalStatus.Down)
                        .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                        .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork && a.IPv4Mask != null).ToArray();
                    foreach (UnicastIPAddressInformation network in networks)
                    {
                        try
                        {
                            client.Send(readAddress, readAddress.Length, new IPEndPoint(broadcast(network.Address, network.IPv4Mask), BoardPort));
                        }
                        catch (SocketException)
                        {
                            // a network that takes no broadcast: nothing answers on it
                        }
                    }
                    DateTime end = DateTime.Now.AddSeconds(1);
                    while (!StopFlag && DateTime.Now < end)
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] answer;
                        try
                        {
                            answer = client.Receive(ref from);
                        }
                        catch (SocketException)
                        {
                            continue;
                        }
                        if (answer.Length >= 8 && answer[0] == 0x5A && answer[1] == 0xFE && answer[2] == 0xFF && answer[3] == 0x02 && answer[4] == 0
                            && Commu_Funs.CheckDataCRC16(answer))
                        {
                            found(from.Address, networks.FirstOrDefault(n => inNetwork(from.Address, n)));
                        }
                    }
                }
            }
        }

        private static IPAddress broadcast(IPAddress address, IPAddress mask)
        {
            byte[] a = address.GetAddressBytes(), m = mask.GetAddressBytes();
            return new IPAddress(a.Select((b, i) => (byte)(b | ~m[i])).ToArray());
        }

        private static bool inNetwork(IPAddress address, UnicastIPAddressInformation network)
        {
            return broadcast(address, network.IPv4Mask).Equals(broadcast(network.Address, network.IPv4Mask));
        }

        /// <summary>Lists a board that answered, once, when the search asks for LED boards.</summary>
        private void found(IPAddress ip, UnicastIPAddressInformation network)
        {
            if (SearchAllInOne == CameraFamily || (ContainsKeys != null && !ContainsKeys.Contains(BoardKey)) || !IsHandleCreated)
            {
                return;
            }
            NetworkInterface card = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => network != null && n.GetIPProperties().UnicastAddresses.Any(a => a.Address.Equals(network.Address)));
            DeviceInfo info = new DeviceInfo
            {
                Ip = ip.ToString(),
                Mask = network != null ? network.IPv4Mask.ToString() : string.Empty,
                Gateway = card != null ? string.Join(",", card.GetIPProperties().GatewayAddresses.Select(g => g.Address.ToString())) : string.Empty,
                Mac = card != null ? string.Join("-", card.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) : string.Empty,
                DeviceType = "LED显示屏"
            };
            try
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (StopFlag || listView.Items.Cast<ListViewItem>().Any(item => ((DeviceInfo)item.Tag).Ip == info.Ip))
                    {
                        return;
                    }
                    ListViewItem row = new ListViewItem(new[] { (listView.Items.Count + 1).ToString(), info.Ip, info.Mac, info.Mask, info.Gateway, info.DeviceType });
                    row.Tag = info;
                    listView.Items.Add(row);
                });
            }
            catch (InvalidOperationException)
            {
                // the list was closed while the answer came
            }
        }

        /// <summary>Makes this control the receiver of search answers.</summary>
        public void RegisterCallBackFunction()
        {
            StopFlag = false;
        }

        /// <summary>
        /// Asks the device at ip to take the given mask and gateway. The boards a search finds
        /// here take no new network settings, so this returns false.
        /// </summary>
        public bool ModifyIp(string ip, int port, string mask, string gateway)
        {
            return false;
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchItemSelectedHandler handler = SelectedIndexChanged;
            if (handler != null)
            {
                handler(listView.SelectedItems.Count > 0 ? listView.SelectedItems[0] : null);
            }
        }
    }
}
