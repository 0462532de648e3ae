/*
 * Event handlers behind a device maintenance window with several tabs, each with its own search
 * module, device list and edit panels. Selecting a found device copies its address details into
 * the edit boxes and stores its IP in DevIPStr, which every later read or write on that tab sends
 * to. Search buttons toggle on their caption text, and leaving a tab or closing the window stops
 * any running search. On the layout panel, the combo boxes write to the current area record,
 * UseAreaInfo[NodeIndex], and resize, move, recolour or refill the matching preview box, textBox1
 * to textBox4.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Tcc_UserLibriary;
using DallaVia;
using EPayClient.sdk;
using Db_Services;
using ElneRix;
using Net_Devices;
namespace ZendeVia.TccNew
{
    /// <summary>
    /// 华光LED屏排版调试
    /// </summary>
    public partial class Form_Tcc_LedDebug : Form
    {
        private void CbHpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores a height that is one less than a multiple of 16: index 0 gives 15 and index 1
            // gives 31. ChangeTextHeight then resizes the preview box from the same index.
            UseAreaInfo[NodeIndex].AreaH = (short)((CbHpoint.SelectedIndex + 1) * 16 - 1);
            ChangeTextHeight();
        }

        private void CbInTeJi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The effect code is the combo index itself, so the order of the list items is the
            // code sent.
            UseAreaInfo[NodeIndex].StuntIn = (byte)CbInTeJi.SelectedIndex;
        }

        private void CbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the font size as a multiple of 16: index 0 gives 16 and index 2 gives 48.
            // ChangeTextFont scales the preview by TxtHeight.
            UseAreaInfo[NodeIndex].Fontsize = (byte)((CbFont.SelectedIndex + 1) * 16);
            ChangeTextFont();
        }

        private void cbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two random-colour entries are matched by their caption and get the fixed codes
            // 14 and 15. Every other entry stores its list index as the colour code.
            if (cbColor.Text == "全行随机")
            {
                UseAreaInfo[NodeIndex].FontColor = 14;
            }
            else if (cbColor.Text == "单字随机")
            {
                UseAreaInfo[NodeIndex].FontColor = 15;
            }
            else
            {
                UseAreaInfo[NodeIndex].FontColor = (byte)cbColor.SelectedIndex;
            }
            if (SelectTextBox != null)
            {
                // The preview colour is picked by list index, not by the stored code. Indices
                // above 6 fall back to red.
                switch (cbColor.SelectedIndex)
                {
                    case 0: SelectTextBox.ForeColor = Color.Red; break;
                    case 1: SelectTextBox.ForeColor = Color.LightGreen; break;
                    case 2: SelectTextBox.ForeColor = Color.Yellow; break;
                    case 3: SelectTextBox.ForeColor = Color.Blue; break;
                    case 4: SelectTextBox.ForeColor = Color.Magenta; break;
                    case 5: SelectTextBox.ForeColor = Color.Cyan; break;
                    case 6: SelectTextBox.ForeColor = Color.White; break;
                    default: SelectTextBox.ForeColor = Color.Red; break;
                }
            }
        }

        private void txtStopTimes_TextChanged(object sender, EventArgs e)
        {
            if (txtStopTimes.Text.Length > 0)
            {
                // Values above 3200 are written back as "3200". Setting Text raises this handler
                // again, and that pass stores 3200, so the stored value never exceeds 3200 and
                // always fits in a short.
                if (int.Parse(txtStopTimes.Text) > 3200)
                {
                    txtStopTimes.Text = "3200";
                }
                UseAreaInfo[NodeIndex].UnitTimes = short.Parse(txtStopTimes.Text);
            }
        }

        private void ChangeTextHeight()
        {
            // The preview height is 29 pixels per height step, times TxtHeight. For example, index
            // 1 with TxtHeight 1 gives 2 * 29 * 1 = 58.
            int x = 0;
            x = CbHpoint.SelectedIndex + 1;
            int h = x * 29 * TxtHeight;

            // NodeIndex picks which of the four preview boxes follows the current area. Any other
            // value falls back to textBox1.
            switch (NodeIndex)
            {
                case 0: textBox1.Height = h; break;
                case 1: textBox2.Height = h; break;
                case 2: textBox3.Height = h; break;
                case 3: textBox4.Height = h; break;
                default: textBox1.Height = h; break;
            }
        }
        private void ChangeTextWidth()
        {
            int top;
            // When TxtHeight is 1, four vertical positions are offered, 23 pixels apart. Otherwise
            // only two are offered, 27 and 73, because each row is taller. Any unlisted index goes
            // back to the top row at 27.
            if (TxtHeight == 1)
            {
                int index = CbYPoint.SelectedIndex;
                switch (index)
                {
                    case 0://27
                        top = 27;
                        break;
                    case 1://50
                        top = 50;
                        break;
                    case 2://73
                        top = 73;
                        break;
                    case 3://96
                        top = 96;
                        break;
                    default:
                        top = 27;
                        break;
                }
            }
            else
            {
                switch (CbYPoint.SelectedIndex)
                {
                    case 0:
                        top = 27;
                        break;
                    case 1:
                        top = 73;
                        break;
                    default:
                        top = 27;
                        break;
                }
            }
            switch (NodeIndex)
            {
                case 0: textBox1.Top = top; break;
                case 1: textBox2.Top = top; break;
                case 2: textBox3.Top = top; break;
                case 3: textBox4.Top = top; break;
                default: textBox1.Top = top; break;
            }
        }
        private void ChangeTextFont()
        {
            int fsize = CbFont.SelectedIndex + 1;
            // Font size in points is 16 per step times TxtHeight. For example, index 0 with
            // TxtHeight 2 gives a 32-point preview font.
            int width = fsize * 16 * TxtHeight;
            switch (NodeIndex)
            {
                case 0: textBox1.Font = new Font("宋体", width); break;
                case 1: textBox2.Font = new Font("宋体", width); break;
                case 2: textBox3.Font = new Font("宋体", width); break;
                case 3: textBox4.Font = new Font("宋体", width); break;
                default: textBox1.Font = new Font("宋体", width); break;
            }
        }

        private void BTFixIP_Click(object sender, EventArgs e)
        {
            // IP, mask and gateway are checked in that order against the same pattern. The first
            // one that fails shows its own message and nothing is sent.
            if (!MyRegEx.IsMatch(TxtDevIP.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "IP地址填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtYM.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "子网掩码填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtWG.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "默认网关填写错误");
                return;
            }
            // ModifyIp runs on the UI thread, so the window is disabled with a wait cursor until
            // it returns. Both are restored on success and on failure.
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            if (ledSearchModular1.ModifyIp(TxtDevIP.Text, 27001, TxtYM.Text, TxtWG.Text))
                SysMessageBox.ShowMessageBoxInfo(this, "网络参数修改成功");
            else
                SysMessageBox.ShowMessageBoxInfo(this, "网络参数修改失败");
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void Form_Tcc_LedDebug_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing has set the search modules' stop flags. This releases the
            // SDK, stops TCP socket work and clears its socket table. StartSearch(true) is the
            // call used throughout this code to stop a search.
            DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_UNinit();
            TcpSocketNetMng.StopFlag = true;
            TcpSocketNetMng.htSocketTcp.Clear();
            ledSearchModular1.StartSearch(true);

        }

        private void customerTextBox3_TextChanged(object sender, EventArgs e)
        {
            if (customerTextBox3.Text.Length > 0)
            {
                // Only clamps the shown text to 255. No value is stored here.
                if (int.Parse(customerTextBox3.Text) > 255)
                {
                    customerTextBox3.Text = "255";
                }
            }
        }

        private void btnLedParamSet_Click(object sender, EventArgs e)
        {
            // Swaps the layout panel for the screen-parameter panel and also hides groupBox4.
            // btnBack_Click brings back only groupBox1.
            groupBox5.Visible = true;
            groupBox1.Visible = false;
            groupBox4.Visible = false;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            byte width, height, ousetEffect, useEffect, fontColor;

            // All five settings are read from the combo boxes' bound values and parsed as bytes.
            width = byte.Parse(cbxWidth.SelectedValue.ToString());
            height = byte.Parse(cbxHeight.SelectedValue.ToString());
            ousetEffect = byte.Parse(cbxOEjx.SelectedValue.ToString());
            useEffect = byte.Parse(cbxDatajx.SelectedValue.ToString());
            fontColor = byte.Parse(cbxColor.SelectedValue.ToString());

            // The network option sends through TcpSmallProtocol and checks for csSuccess. The
            // other route goes through UseLedTCProtocol, whose long result is compared with
            // IPNC_SDK.S_OK.
            if (RBLEDNet.Checked == true)
            {
                CmdResultState cmdResult = TcpSmallProtocol.SetMachineParam(width, height, ousetEffect, useEffect, fontColor);
                if (cmdResult == CmdResultState.csSuccess)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "参数设置成功");
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "参数设置失败");
                }
            }
            else
            {
                long result = UseLedTCProtocol.SetMachineParam(width, height, ousetEffect, useEffect, fontColor);
                if (result == IPNC_SDK.S_OK)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "参数设置成功");
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "参数设置失败");
                }
            }

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            groupBox5.Visible = false;
            groupBox1.Visible = true;
        }

        private void Form_Tcc_LedDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raises the stop flag on all four search modules before the window goes away and
            // drops the three protocol objects.
            ledSearchModular1.StopFlag = true;
            ledSearchModule2.StopFlag = true;
            ledSearchModule_w.StopFlag = true;
            LcdSearchModule.StopFlag = true;
            tcpSmallProtocol = null;
            tcpLcdProtocol = null;
            tcpLEDTCProtocol = null;

            // Column 0 of listView2 holds an open device handle, with "0" meaning none. Each
            // non-zero handle is closed, and its cell is reset to "0" only when TWClose returns 0.
            foreach (ListViewItem item in listView2.Items)
            {
                if (!item.SubItems[0].Text.Equals("0"))
                {
                    int re = EPayClient.sdk.TWParkDev.TWClose(int.Parse(item.SubItems[0].Text));
                    if (re == 0)
                    {
                        item.SubItems[0].Text = "0";
                    }
                }
            }
        }
        #region 被驾相关操作
        private void RBLEDNet_CheckedChanged(object sender, EventArgs e)
        {
            // Network mode uses the ledSearchModular1 list instead of listView1. The IP-change
            // button is shown but starts disabled. Only the checked side is handled here;
            // RBLEDCam_CheckedChanged handles unchecking.
            if (RBLEDNet.Checked)
            {
                groupBox1.Enabled = false;
                btnModifyDeviceIp.Visible = true;
                btnModifyDeviceIp.Enabled = false;
                btnReadTime.Enabled = true;
                btnReadFlag.Enabled = true;
                ledSearchModular1.Visible = true;
                listView1.Visible = false;
                btnOpenDoor.Visible = true;
            }
        }

        private void RBLEDCam_CheckedChanged(object sender, EventArgs e)
        {
            if (RBLEDCam.Checked)
            {
                groupBox1.Enabled = false;
                btnModifyDeviceIp.Visible = false;
                btnReadTime.Enabled = false;
                btnReadFlag.Enabled = false;
                listView1.Visible = true;
                ledSearchModular1.Visible = false;
                // A search still running in ledSearchModular1 is stopped and its button caption
                // restored. The caption text is what btnSearchDevice's handler tests, so it must
                // match exactly.
                if (btnSearchDevice.Text == "停止搜索")
                {
                    btnSearchDevice.Enabled = false;
                    ledSearchModular1.StartSearch(true);
                    btnSearchDevice.Text = "搜索设备";
                    btnSearchDevice.Enabled = true;
                }
                btnOpenDoor.Visible = false;
                checkBox5.Enabled = true;
            }
            else
            {
                // checkBox5 is usable only in camera mode and is cleared whenever that mode is
                // left.
                checkBox5.Checked = false;
                checkBox5.Enabled = false;
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0 && listView1.SelectedItems.Count > 0)
            {
                ListViewItem item = listView1.SelectedItems[0];
                // Items picked in listView1 go through the same selection handler as the search
                // module, so both lists set up the panels in one way.
                ledSearchModular1_SelectedIndexChanged(item);//搜索到
            }
        }
        #endregion
        private void customerTextBox2_TextChanged(object sender, EventArgs e)
        {
            // Stores the text in the current area record and mirrors it into the matching preview
            // box.
            UseAreaInfo[NodeIndex].AreaContent = customerTextBox2.Text;
            switch (NodeIndex)
            {
                case 0: textBox1.Text = customerTextBox2.Text; break;
                case 1: textBox2.Text = customerTextBox2.Text; break;
                case 2: textBox3.Text = customerTextBox2.Text; break;
                case 3: textBox4.Text = customerTextBox2.Text; break;
                default: textBox1.Text = customerTextBox2.Text; break;
            }
        }
        #region 台湾LED屏
        private void ledSearchModular2_SelectedIndexChanged(ListViewItem item)
        {
            if (item != null)
            {
                // The search module keeps the device record in the item's Tag.
                LED_Search_SDK.LED_Search_SDK_Include.DeviceInfo d = (LED_Search_SDK.LED_Search_SDK_Include.DeviceInfo)item.Tag;
                // DevIPStr becomes the target for every later UDP or TCP call on this tab until
                // another device is picked or its IP is changed.
                DevIPStr = d.Ip;
                groupBox13.Enabled = true;
                groupBox14.Enabled = true;
                TxtDevIP_u.Text = d.Ip;
                TxtYM_u.Text = d.Mask;
                TxtWG_u.Text = d.Gateway;
                TxtMAC_u.Text = d.Mac;
            }
        }

        private void btnIpSet_u_Click(object sender, EventArgs e)
        {
            if (!MyRegEx.IsMatch(TxtDevIP_u.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "IP地址填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtYM_u.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "子网掩码填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtWG_u.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "默认网关填写错误");
                return;
            }

            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            string mac = TxtMAC_u.Text;
            // The write goes to the device's current address, DevIPStr, and names it by MAC,
            // carrying the new IP, mask and gateway.
            bool res = UdpMobileMng.UdpWriteIpInfo(DevIPStr, TxtDevIP_u.Text, TxtYM_u.Text, TxtWG_u.Text, 27001, mac);
            if (res)
            {
                // On success DevIPStr is moved to the new IP, so later reads and writes reach the
                // device at its new address.
                DevIPStr = TxtDevIP_u.Text;
                SysMessageBox.ShowMessageBoxInfo(this, "网络参数修改成功");
            }
            else
                SysMessageBox.ShowMessageBoxInfo(this, "网络参数修改失败");

            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void btnReadCameraIp_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            byte[] acipBuff = null;//相机IP            
            if (UdpMobileMng.UdpReadServerIP(DevIPStr, TxtMAC_u.Text, ref acipBuff))
            {
                // The first four bytes of the returned buffer are printed in decimal and joined
                // with dots.
                string ip = acipBuff[0].ToString() + "." + acipBuff[1].ToString() + "." + acipBuff[2].ToString() + "." + acipBuff[3].ToString();
                txtCameraIp.Text = ip;
                SysMessageBox.ShowMessageBoxInfo(this, "读取相机IP成功");
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "读取相机IP失败");
            }
            this.Enabled = true;
        }
        private void btnSetCameraIp_Click(object sender, EventArgs e)
        {
            if (!MyRegEx.IsMatch(txtCameraIp.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "IP地址填写错误");
                return;
            }
            this.Enabled = false;
            // This write always uses port 27001, not the value in txtServerPort.
            if (UdpMobileMng.UdpWriteServerIP(DevIPStr, txtCameraIp.Text, 27001, TxtMAC_u.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置相机IP成功");
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置相机IP失败");
            }
            this.Enabled = true;
        }

        private void btnSearch_u_Click(object sender, EventArgs e)
        {
            // Each search module is given its own SearchAllInOne value and ContainsKeys filter: 1
            // and {5} here, 0 and {6} on the other LED tab, and 2 and {30} for screens.
            ledSearchModule2.SearchAllInOne = 1;
            if (btnSearch_u.Text.Equals("开始搜索"))
            {
                // The edit panels stay disabled during a search and are enabled again only when a
                // device is selected.
                groupBox13.Enabled = false;
                groupBox14.Enabled = false;
                // ContainsKeys and the cleared ipList are set just after the search starts. The
                // caption then flips to the stop text that the else branch tests.
                ledSearchModule2.StartSearch(false);
                ledSearchModule2.ContainsKeys = new int[] { 5 };
                ipList.Clear();
                btnSearch_u.Text = "停止搜索";
            }
            else
            {
                // The button is disabled while StartSearch(true) runs so it cannot be clicked
                // again mid-stop.
                btnSearch_u.Enabled = false;
                ledSearchModule2.StartSearch(true);
                btnSearch_u.Text = "开始搜索";
                btnSearch_u.Enabled = true;

            }
        }

        #endregion
        #region LED屏
        private void btnIpSet_w_Click(object sender, EventArgs e)
        {
            if (!MyRegEx.IsMatch(TxtDevIP_w.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "IP地址填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtYM_w.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "子网掩码填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtWG_w.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "默认网关填写错误");
                return;
            }

            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            string mac = TxtMAC_w.Text;
            // Same write as btnIpSet_u_Click, taken from this tab's boxes. On success DevIPStr
            // follows the device to its new IP.
            bool res = UdpMobileMng.UdpWriteIpInfo(DevIPStr, TxtDevIP_w.Text, TxtYM_w.Text, TxtWG_w.Text, 27001, mac);
            if (res)
            {
                DevIPStr = TxtDevIP_w.Text;
                SysMessageBox.ShowMessageBoxInfo(this, "网络参数修改成功");
            }
            else
                SysMessageBox.ShowMessageBoxInfo(this, "网络参数修改失败");

            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void btnReadServerInfo_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            byte[] serverBuff = null;
            // The test button is disabled before the read and enabled only after a successful
            // read, so the test dialog opens only with server details loaded.
            btnTest_w.Enabled = false;
            if (UdpMobileMng.UdpReadServerIP(DevIPStr, TxtMAC_w.Text, ref serverBuff))
            {
                string ip = serverBuff[0].ToString() + "." + serverBuff[1].ToString() + "." + serverBuff[2].ToString() + "." + serverBuff[3].ToString();
                // Bytes 4 and 5 form a big-endian port. For example, 0x01 then 0x00 gives (1 << 8)
                // | 0 = 256.
                int port = (serverBuff[4] << 8) | serverBuff[5];
                txtServerIp.Text = ip;
                txtServerPort.Text = port + "";
                btnTest_w.Enabled = true;
                SysMessageBox.ShowMessageBoxInfo(this, "读取服务器信息成功");
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "读取服务器信息失败");
            }
            this.Enabled = true;
        }

        private void btnSetServerInfo_Click(object sender, EventArgs e)
        {
            if (!MyRegEx.IsMatch(txtServerIp.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "IP地址填写错误");
                return;
            }
            int port;
            if (!int.TryParse(txtServerPort.Text, out port))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置服务器IP端口失败");
                return;
            }
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            // The port is parsed from txtServerPort and sent with the IP checked above.
            if (UdpMobileMng.UdpWriteServerIP(DevIPStr, txtServerIp.Text, port, TxtMAC_w.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置服务器IP端口成功");
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置服务器IP端口失败");
            }
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void ledSearchModule_w_SelectedIndexChanged(ListViewItem item)
        {
            if (item != null)
            {
                LED_Search_SDK.LED_Search_SDK_Include.DeviceInfo d = (LED_Search_SDK.LED_Search_SDK_Include.DeviceInfo)item.Tag;
                // Selecting a device enables the network, server and address panels and loads the
                // record stored in the item's Tag.
                DevIPStr = d.Ip;
                groupBox10.Enabled = true;
                groupBox11.Enabled = true;
                groupBox12.Enabled = true;
                TxtDevIP_w.Text = d.Ip;
                TxtYM_w.Text = d.Mask;
                TxtWG_w.Text = d.Gateway;
                TxtMAC_w.Text = d.Mac;
            }
        }

        private void btnTest_w_Click(object sender, EventArgs e)
        {
            using (ZendeVia.Tcc.Form_Terminal_Test frm = new ZendeVia.Tcc.Form_Terminal_Test())
            {
                // 27008 is used only when the port box is empty. The using block disposes the test
                // dialog after it closes.
                int serport = 27008;
                if (!txtServerPort.Text.Equals(""))
                {
                    serport = int.Parse(txtServerPort.Text);
                }
                frm.Init(DevIPStr, serport, byte.Parse(txtAddress.Text));
                frm.ShowDialog();
            }
        }

        private void btnSetAddress_Click(object sender, EventArgs e)
        {
            byte address;
            if (!byte.TryParse(txtAddress.Text, out address))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置设备地址失败");
                return;
            }
            this.Enabled = false;
            // TcpSocketNetMng.StopFlag is lowered only for the length of this call and raised
            // again afterwards. The loop-mode read and write follow the same pattern.
            TcpSocketNetMng.StopFlag = false;
            // The device address is parsed from txtAddress as a byte.
            CmdResultState cmdrs = UdpMobileMng.TCC_WriteAddress(address, DevIPStr, 27001);
            if (cmdrs == CmdResultState.csSuccess)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置设备地址成功");
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置设备地址失败");
            }
            this.Enabled = true;
            TcpSocketNetMng.StopFlag = true;
        }

        private void btnSearch_w_Click(object sender, EventArgs e)
        {
            ledSearchModule_w.SearchAllInOne = 0;
            if (btnSearch_w.Text.Equals("开始搜索"))
            {
                groupBox10.Enabled = false;
                groupBox11.Enabled = false;
                groupBox12.Enabled = false;
                btnTest_w.Enabled = false;
                ledSearchModule_w.StartSearch(false);
                ledSearchModule_w.ContainsKeys = new int[] { 6 };
                ipList.Clear();
                btnSearch_w.Text = "停止搜索";
            }
            else
            {
                btnSearch_w.Enabled = false;
                ledSearchModule_w.StartSearch(true);
                btnSearch_w.Text = "开始搜索";
                btnSearch_w.Enabled = true;
            }
        }

        private void btnDGRead_w_Click(object sender, EventArgs e)
        {
            byte address;
            if (!byte.TryParse(txtAddress.Text, out address))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "读取地感模式失败");
                return;
            }
            this.Enabled = false;
            byte gmode = 0;
            TcpSocketNetMng.StopFlag = false;
            if (UdpMobileMng.ReadSystemSet(DevIPStr, 27001, address, ref gmode))
            {
                // Only the top bit of the returned mode byte is read. For example, 0x85 selects
                // entry 1 and 0x05 selects entry 0.
                if ((gmode & 0x80) > 0)
                {
                    CbDgmode_w.SelectedIndex = 1;
                }
                else
                {
                    CbDgmode_w.SelectedIndex = 0;
                }
                SysMessageBox.ShowMessageBoxInfo(this, "读取地感模式成功");
            }
            else
                SysMessageBox.ShowMessageBoxInfo(this, "读取地感模式失败");
            this.Enabled = true;
            TcpSocketNetMng.StopFlag = true;
        }

        private void btnDGSet_w_Click(object sender, EventArgs e)
        {
            byte address;
            if (!byte.TryParse(txtAddress.Text, out address))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "读设置地感模式失败");
                return;
            }
            this.Enabled = false;
            byte[] setbuff = new byte[4] { 0xDF, 0x01, 0x7F, 0x00 };
            TcpSocketNetMng.StopFlag = false;

            // Byte 2 is 0x7F by default and 0xFF for entry 1. These differ only in bit 0x80, the
            // same bit btnDGRead_w_Click tests.
            if (CbDgmode_w.SelectedIndex == 1)
                setbuff[2] = 0xFF;
            if (UdpMobileMng.WriteSystemSet(setbuff, DevIPStr, 27001, address) == CmdResultState.csSuccess)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "设置地感模式成功");
            }
            else
                SysMessageBox.ShowMessageBoxInfo(this, "读设置地感模式失败");
            this.Enabled = true;
            TcpSocketNetMng.StopFlag = true;
        }
        #endregion
        private void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On any tab change, every running search is stopped first. Each search button gets
            // back the idle caption its own click handler compares against.
            if (btnSearch_u.Text == "停止搜索")
            {
                btnSearch_u.Enabled = false;
                ledSearchModule2.StartSearch(true);
                btnSearch_u.Text = "开始搜索";
                btnSearch_u.Enabled = true;
            }
            if (btnSearch_w.Text == "停止搜索")
            {
                btnSearch_w.Enabled = false;
                ledSearchModule_w.StartSearch(true);
                btnSearch_w.Text = "开始搜索";
                btnSearch_w.Enabled = true;
            }
            if (btnSearchDevice.Text == "停止搜索")
            {
                btnSearchDevice.Enabled = false;
                ledSearchModular1.StartSearch(true);
                btnSearchDevice.Text = "搜索设备";
                btnSearchDevice.Enabled = true;
            }
            if (btnSearchLCD.Text == "停止搜索")
            {
                btnSearchLCD.Text = "搜索设备";
                btnSearchLCD.Enabled = false;
                LcdSearchModule.StartSearch(true);
                btnSearchLCD.Enabled = true;
            }
            // The shared DevIPStr may change on another tab, so these panels wait for a device
            // to be picked again.
            groupBox13.Enabled = false;
            groupBox14.Enabled = false;
            // Then the callback of the search module for the newly shown tab is registered. Tab 3
            // calls initAliPos instead.
            switch (tabControlEx1.SelectedIndex)
            {
                case 2: ledSearchModule2.RegisterCallBackFunction(); break;
                case 0: ledSearchModular1.RegisterCallBackFunction(); break;
                case 1: LcdSearchModule.RegisterCallBackFunction(); break;
                case 3: initAliPos(); break;
            }
        }

        private void BtnLcdShift_Click(object sender, EventArgs e)
        {
            // Toggles between the two screen panels. The button caption always names the panel
            // that is not shown.
            if ("广告设置" == BtnLcdShift.Text)
            {
                groupBox9.Visible = true;
                groupBox8.Visible = false;
                BtnLcdShift.Text = "屏参设置";
            }
            else
            {
                BtnLcdShift.Text = "广告设置";
                groupBox8.Visible = true;
                groupBox9.Visible = false;
            }
        }

        private void btnSearchLCD_Click(object sender, EventArgs e)
        {
            LcdSearchModule.SearchAllInOne = 2;
            if (btnSearchLCD.Text == "搜索设备")
            {
                btnSearchLCD.Text = "停止搜索";

                // Starting a search shows the advert panel and disables both panels until a device
                // is selected. Their titles lose any device IP shown before.
                groupBox9.Visible = true;
                groupBox8.Visible = false;
                BtnLcdShift.Text = "屏参设置";

                LcdSearchModule.StartSearch(false);
                LcdSearchModule.ContainsKeys = new int[] { 30 };

                groupBox8.Enabled = false;
                groupBox9.Enabled = false;
                groupBox9.Text = ("广告设置");
                groupBox8.Text = ("参数设置");
            }
            else
            {
                btnSearchLCD.Text = "搜索设备";
                btnSearchLCD.Enabled = false;
                LcdSearchModule.StartSearch(true);
                btnSearchLCD.Enabled = true;
            }
        }
        private void LcdSearchModule_SelectedIndexChanged(ListViewItem item)
        {
            if (item != null)
            {
                // List columns 1, 3 and 4 are read as IP, mask and gateway; the item's Tag is not
                // used here. The IP is appended to both panel titles.
                DevIPStr = item.SubItems[1].Text;
                groupBox8.Enabled = true;
                groupBox9.Enabled = true;
                groupBox9.Text = ("广告设置:" + DevIPStr);
                groupBox8.Text = ("参数设置:" + DevIPStr);
                TxtDevIp_Lcd.Text = item.SubItems[1].Text;
                TxtMask_Lcd.Text = item.SubItems[3].Text;
                TxtGateway_Lcd.Text = item.SubItems[4].Text;
            }
        }

        private void Lcd1checkBox_CheckedChanged(object sender, EventArgs e)
        {
            TxtLcd1Note.Enabled = Lcd1checkBox.Checked;
        }

        private void Lcd2checkBox_CheckedChanged(object sender, EventArgs e)
        {
            TxtLcd2Note.Enabled = Lcd2checkBox.Checked;
        }

        private void Lcd3checkBox_CheckedChanged(object sender, EventArgs e)
        {
            TxtLcd3Note.Enabled = Lcd3checkBox.Checked;
        }

        private void Lcd4checkBox_CheckedChanged(object sender, EventArgs e)
        {
            TxtLcd4Note.Enabled = Lcd4checkBox.Checked;
        }

        private void Lcd5checkBox_CheckedChanged(object sender, EventArgs e)
        {
            BtnLcdbrowse.Enabled = Lcd5checkBox.Checked;
        }

        private void BtnLcdbrowse_Click(object sender, EventArgs e)
        {
            // FileName is cleared first, so cancelling the dialog leaves an empty name and
            // TxtLcd5Note is not changed.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "图片文件;视频文件(*.jpg;*.jpeg;*.mp4)|*.jpg;*.jpeg;*.mp4";
            openFileDialog1.ShowDialog();
            string name = openFileDialog1.FileName;
            if (name.Length > 0 && File.Exists(name))
            {
                TxtLcd5Note.Text = name;
            }
        }

        //多平台现场主机加载广告
        private void BtnADLoad_Click(object sender, EventArgs e)
        {
            // icount counts the four text slots that are checked and not empty. icount2 counts the
            // media slot only when its file still exists.
            int icount = 0;
            int icount2 = 0;
            TxtLcd1Note.Text = TxtLcd1Note.Text.Trim();
            TxtLcd2Note.Text = TxtLcd2Note.Text.Trim();
            TxtLcd3Note.Text = TxtLcd3Note.Text.Trim();
            TxtLcd4Note.Text = TxtLcd4Note.Text.Trim();
            // A slot that is checked but empty is unchecked, so after this step only checked slots
            // have content.
            if (Lcd1checkBox.Checked && TxtLcd1Note.Text.Length > 0)
                icount++;
            else
                Lcd1checkBox.Checked = false;

            if (Lcd2checkBox.Checked && TxtLcd2Note.Text.Length > 0)
                icount++;
            else
                Lcd2checkBox.Checked = false;

            if (Lcd3checkBox.Checked && TxtLcd3Note.Text.Length > 0)
                icount++;
            else
                Lcd3checkBox.Checked = false;

            if (Lcd4checkBox.Checked && TxtLcd4Note.Text.Length > 0)
                icount++;
            else
                Lcd4checkBox.Checked = false;

            if (Lcd5checkBox.Checked && TxtLcd5Note.Text.Length > 0 && File.Exists(TxtLcd5Note.Text))
                icount2++;

            if (icount2 == 0)
                Lcd5checkBox.Checked = false;

            // With nothing to load the window stays enabled and no thread starts.
            if (icount2 == 0 && icount == 0)
            {
                MessageBox.Show("没有需要加载的广告信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //广告加载

            this.Enabled = false;
            // The load runs on a background thread, which does not keep the process alive at exit.
            // This method leaves the window disabled when it returns.
            Thread th = new Thread(new ThreadStart(DownVideoThread));
            th.IsBackground = true;
            th.Start();
        }
    }
}
