/*
 * Stand-in for the LED_Search_SDK device-search library, outside code that is not here. It keeps
 * what the device-debugging form calls: the DeviceInfo record a found device carries in its list
 * item's Tag, and a search control that lists found devices and reports the one picked. With no
 * vendor search protocol and no device on this machine, a search finds no device, and changing a
 * device's address reaches none.
 */
using System;
using System.Windows.Forms;
using LED_Search_SDK.LED_Search_SDK_Include;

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

        /// <summary>
        /// StartSearch(false) clears the list and starts a search; StartSearch(true) stops it. No
        /// device answers here, so the list stays empty.
        /// </summary>
        public void StartSearch(bool stop)
        {
            StopFlag = stop;
            if (!stop)
            {
                listView.Items.Clear();
            }
        }

        /// <summary>Makes this control the receiver of search answers.</summary>
        public void RegisterCallBackFunction()
        {
            StopFlag = false;
        }

        /// <summary>
        /// Asks the device at ip to take the given mask and gateway. Only a device listed by a
        /// search can be changed, and none is found here, so this returns false.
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
