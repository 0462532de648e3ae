/*
 * Drives an LED board maintenance screen: a found board is picked from the search list, up to four
 * text rows are laid out, and commands are then sent to the board. Each command handler checks
 * RBLEDNet and takes either the network path, which addresses the board by the number from
 * TcpSmallProtocol.ReadMachineNo and tests for CmdResultState.csSuccess, or the serial path, which
 * calls UseLedTCProtocol with 255 and tests for IPNC_SDK.S_OK. The row layout lives in
 * UseAreaInfo, indexed 0 to 3. Row checkboxes, preview text boxes and parameter combos all read
 * and write that array through NodeIndex, the row being edited. Changing the board type rebuilds
 * which rows exist and resets their settings, so the layout must be set after the board type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Net_Devices;
using DallaVia.SDK_PelbeLix;
using DallaVia;
using Tcc_UserLibriary;
using ZendeVia.GeneralData;
using LED_Search_SDK.LED_Search_SDK_Include;

namespace ZendeVia.TccNew
{
    public partial class Form_Tcc_LedDebug : Form
    {
        /// <summary>
        /// Sends the checked rows to the board as a temporary message. Each transport builds its
        /// own row list and reports success, failure or "select a row" in a message box. Exceptions
        /// are logged to the text log and reported as a failure.
        /// </summary>
        private void btnDynamicRefresh_Click(object sender, EventArgs e)
        {
            int areaCount;
            // Both branches build the same packed row list; only the protocol object, the board
            // index and the success code differ.
            if (RBLEDNet.Checked)
            {

            #region 网络设备
            try
            {
                LED_AreaInfo[] itemAreas = new LED_AreaInfo[4];
                // The board number is parsed as a byte. Empty or non-numeric text, or a value over
                // 255, throws and ends in the catch block's failure message.
                byte btLedIndex = byte.Parse(TcpSmallProtocol.ReadMachineNo());
                areaCount = 0;
                // Only rows that are both enabled and checked are sent, and they are packed to the
                // front of the array. For example, with rows 1 and 3 checked, itemAreas[0] is
                // UseAreaInfo[0], itemAreas[1] is UseAreaInfo[2] and areaCount is 2. A row left
                // checked but disabled by the board type is skipped.
                if (checkBox1.Enabled && checkBox1.Checked)
                {
                    itemAreas[areaCount] = UseAreaInfo[0];
                    areaCount++;
                }
                if (checkBox2.Enabled && checkBox2.Checked)
                {
                    itemAreas[areaCount] = UseAreaInfo[1];
                    areaCount++;
                }
                if (checkBox3.Enabled && checkBox3.Checked)
                {
                    itemAreas[areaCount] = UseAreaInfo[2];
                    areaCount++;
                }
                if (checkBox4.Enabled && checkBox4.Checked)
                {
                    itemAreas[areaCount] = UseAreaInfo[3];
                    areaCount++;
                }
                if (areaCount > 0)
                {
                    CmdResultState res;
                    // The row count picks the overload, so the call gets exactly the filled slots
                    // and never the null tail of the four-slot array.
                    switch (areaCount)
                    {
                        case 1:
                            res = TcpSmallProtocol.LoadAutoInfo(btLedIndex, itemAreas[0]);
                            break;
                        case 2:
                            res = TcpSmallProtocol.LoadAutoInfo(btLedIndex, itemAreas[0], itemAreas[1]);
                            break;
                        case 3:
                            res = TcpSmallProtocol.LoadAutoInfo(btLedIndex, itemAreas[0], itemAreas[1], itemAreas[2]);
                            break;
                        case 4:
                            res = TcpSmallProtocol.LoadAutoInfo(btLedIndex, itemAreas[0], itemAreas[1], itemAreas[2], itemAreas[3]);
                            break;
                        default:
                            res = TcpSmallProtocol.LoadAutoInfo(btLedIndex, itemAreas[0]);
                            break;
                    }

                    // The network protocol reports through CmdResultState, and only csSuccess counts
                    // as loaded.
                    if (res == CmdResultState.csSuccess)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "加载临时信息成功");
                    }
                    else
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "加载临时信息失败");
                    }
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "请选择区域");
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo einfo = new SysExceptInfo(ex);
                einfo.WriteExceptLogToTxt();
                SysMessageBox.ShowMessageBoxError(this, "加载临时信息失败");
            }
            #endregion

            }
            else
            {
            #region 串口设备
                try
                {
                    LED_AreaInfo[] itemAreas = new LED_AreaInfo[4];

                    // The serial path uses the same packing rule as the network path above.
                    areaCount = 0;
                    if (checkBox1.Enabled && checkBox1.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[0];
                        areaCount++;
                    }
                    if (checkBox2.Enabled && checkBox2.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[1];
                        areaCount++;
                    }
                    if (checkBox3.Enabled && checkBox3.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[2];
                        areaCount++;
                    }
                    if (checkBox4.Enabled && checkBox4.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[3];
                        areaCount++;
                    }
                    if (areaCount > 0)
                    {
                        long res;
                        switch (areaCount)
                        {
                            case 1:
                                // On the serial path every command passes 255 as the board index
                                // instead of a number read from ReadMachineNo.
                                res = UseLedTCProtocol.LoadAutoInfo(255, itemAreas[0]);
                                break;
                            case 2:
                                res = UseLedTCProtocol.LoadAutoInfo(255, itemAreas[0], itemAreas[1]);
                                break;
                            case 3:
                                res = UseLedTCProtocol.LoadAutoInfo(255, itemAreas[0], itemAreas[1], itemAreas[2]);
                                break;
                            case 4:
                                res = UseLedTCProtocol.LoadAutoInfo(255, itemAreas[0], itemAreas[1], itemAreas[2], itemAreas[3]);
                                break;
                            default:
                                res = UseLedTCProtocol.LoadAutoInfo(255, itemAreas[0]);
                                break;
                        }

                        // Serial calls return a long code, and only IPNC_SDK.S_OK counts as
                        // loaded.
                        if (res == IPNC_SDK.S_OK)
                        {
                            SysMessageBox.ShowMessageBoxInfo(this, "加载临时信息成功");
                        }
                        else
                        {
                            SysMessageBox.ShowMessageBoxInfo(this, "加载临时信息失败");
                        }
                    }
                    else
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "请选择区域");
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "加载临时信息失败");
                }
                #endregion
            }
        }

        /// <summary>
        /// Row 1's checkbox. Checking it creates default settings for row 0; unchecking it hides
        /// the preview and moves the selection to another row (see LoadView).
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            LoadView(0, checkBox1.Checked, textBox1);
        }

        /// <summary>
        /// Sends the reset (initialise) command only after the user confirms. Success here only
        /// means the command was sent; no result code is checked.
        /// </summary>
        private void btnInitShowView_Click(object sender, EventArgs e)
        {
            #region 网络设备
            if (RBLEDNet.Checked)
            {
                try
                {
                    if (SysMessageBox.MessageBoxQuestion(this, "确认要初始化设备？"))
                    {
                        // The network reset is addressed to the board number from ReadMachineNo,
                        // which must parse as a byte.
                        byte LedIndex = byte.Parse(TcpSmallProtocol.ReadMachineNo());
                        TcpSmallProtocol.InitLEDSystem(LedIndex);
                        SysMessageBox.ShowMessageBoxInfo(this, "初始化显示屏指令发送完成");
                    }
                    return;
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "初始化显示屏失败");
                }
            }
            #endregion

            #region 串口设备
            else
            {
                try
                {
                    if (SysMessageBox.MessageBoxQuestion(this, "确认要初始化设备？"))
                    {
                        // The serial reset goes to index 255. The message that follows also shows
                        // the board's factory IP.
                        UseLedTCProtocol.InitLEDSystem(255);
                        SysMessageBox.ShowMessageBoxInfo(this, "初始化显示屏指令发送完成"+ "\n\r设备恢复出厂IP：192.168.1.110");
                    }
                    return;
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "初始化显示屏失败");
                }
            }
            #endregion
        }

        /// <summary>
        /// Clears what the board is showing. A failed result code gives no message; only an
        /// exception shows the failure box.
        /// </summary>
        private void btnClearAdv_Click(object sender, EventArgs e)
        {
            if (RBLEDNet.Checked)
            {
                #region 网络设备
                try
                {
                    byte btLedIndex = byte.Parse(TcpSmallProtocol.ReadMachineNo());
                    CmdResultState res;
                    // Type index 2 is the single-row board. It clears in two steps, and the second
                    // step runs only if the first returned Success. The other types make one
                    // ClearProgram call.
                    if (CbLedType.SelectedIndex == 2)
                    {
                        res = TcpSmallProtocol.ClearAdvertisement(btLedIndex);
                        if (res == CmdResultState.csSuccess)
                        {
                            res = TcpSmallProtocol.ClearRemain_LEDInfo(btLedIndex);
                        }
                    }
                    else
                    {
                        res = TcpSmallProtocol.ClearProgram(btLedIndex);
                    }

                    if (res == CmdResultState.csSuccess)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "清除广告信息成功");
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "清除广告信息失败");
                }
                #endregion
            }
            else
            {
                #region 串口设备
                try
                {
                    // The serial path always uses ClearProgram, whatever the board type.
                    long res = UseLedTCProtocol.ClearProgram(255);
                    if (res == IPNC_SDK.S_OK)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "清空显示屏信息成功");
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "清空显示屏信息失败");
                }
                #endregion
            }
        }

        /// <summary>
        /// Sends the screen test command over the chosen transport. A message appears only on
        /// success or on an exception.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (RBLEDNet.Checked)
            {
                #region 网络设备
                try
                {
                    byte btLedIndex = byte.Parse(TcpSmallProtocol.ReadMachineNo());
                    CmdResultState res = TcpSmallProtocol.TestScreen(btLedIndex);
                    if (res == CmdResultState.csSuccess)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "测试显示屏成功");
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "测试显示屏失败");
                }
                #endregion
            }
            else
            {
                #region 串口设备
                try
                {
                    long res = UseLedTCProtocol.TestScreen(255);
                    if (res == IPNC_SDK.S_OK)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "测试显示屏成功");
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "测试显示屏失败");
                }
                #endregion
            }
        }

        /// <summary>
        /// Loads a stored program, as opposed to the temporary message sent by
        /// btnDynamicRefresh_Click. The single-row network board gets plain text; all other cases
        /// get the packed row list plus a hold time.
        /// </summary>
        private void btnLoadAdv_Click(object sender, EventArgs e)
        {
            int areaCount;
            if (RBLEDNet.Checked)
            {
            #region 网络设备
            try
            {
                byte btCardHoldTimes;
                // A blank hold-time box means 30. Any other text must parse as a byte (0–255) or
                // the catch block reports a failure.
                if (customerTextBox3.Text == "")
                {
                    btCardHoldTimes = 30;
                }
                else
                {
                    btCardHoldTimes = byte.Parse(customerTextBox3.Text);
                }
                byte btLedIndex = byte.Parse(TcpSmallProtocol.ReadMachineNo());
                CmdResultState res;
                // On a network single-row board, textBox1's text is sent as an advertisement. The
                // row settings and the hold time are parsed but not sent in this branch.
                if (CbLedType.SelectedIndex == 2)
                {
                    res = TcpSmallProtocol.LoadAdvertisement(textBox1.Text, btLedIndex);
                    if (res == CmdResultState.csSuccess)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "加载显示屏信息成功");
                    }
                    else
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "加载显示屏信息失败");
                    }
                }
                else
                {
                    // The row packing and overload choice are the same as in
                    // btnDynamicRefresh_Click, so only enabled, checked rows reach LoadProgram.
                    LED_AreaInfo[] itemAreas = new LED_AreaInfo[4];

                    areaCount = 0;
                    if (checkBox1.Enabled && checkBox1.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[0];
                        areaCount++;
                    }
                    if (checkBox2.Enabled && checkBox2.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[1];
                        areaCount++;
                    }
                    if (checkBox3.Enabled && checkBox3.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[2];
                        areaCount++;
                    }
                    if (checkBox4.Enabled && checkBox4.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[3];
                        areaCount++;
                    }
                    if (areaCount > 0)
                    {
                        switch (areaCount)
                        {
                            case 1:
                                res = TcpSmallProtocol.LoadProgram(btLedIndex, btCardHoldTimes, itemAreas[0]);
                                break;
                            case 2:
                                res = TcpSmallProtocol.LoadProgram(btLedIndex, btCardHoldTimes, itemAreas[0], itemAreas[1]);
                                break;
                            case 3:
                                res = TcpSmallProtocol.LoadProgram(btLedIndex, btCardHoldTimes, itemAreas[0], itemAreas[1], itemAreas[2]);
                                break;
                            case 4:
                                res = TcpSmallProtocol.LoadProgram(btLedIndex, btCardHoldTimes, itemAreas[0], itemAreas[1], itemAreas[2], itemAreas[3]);
                                break;
                            default:
                                res = TcpSmallProtocol.LoadProgram(btLedIndex, btCardHoldTimes, itemAreas[0]);
                                break;
                        }

                        if (res == CmdResultState.csSuccess)
                        {
                            SysMessageBox.ShowMessageBoxInfo(this, "加载显示屏信息成功");
                        }
                        else
                        {
                            SysMessageBox.ShowMessageBoxInfo(this, "加载显示屏信息失败");
                        }
                    }
                    else
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "请选择区域");
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo einfo = new SysExceptInfo(ex);
                einfo.WriteExceptLogToTxt();
                SysMessageBox.ShowMessageBoxError(this, "加载显示屏信息失败");
            }
            #endregion
            }
            else
            {
            #region 串口设备
                try
                {
                    byte btCardHoldTimes;
                    // The serial path has no single-row special case; every board type goes
                    // through LoadProgram with the packed rows.
                    if (customerTextBox3.Text == "")
                    {
                        btCardHoldTimes = 30;
                    }
                    else
                    {
                        btCardHoldTimes = byte.Parse(customerTextBox3.Text);
                    }
                    LED_AreaInfo[] itemAreas = new LED_AreaInfo[4];

                    areaCount = 0;
                    if (checkBox1.Enabled && checkBox1.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[0];
                        areaCount++;
                    }
                    if (checkBox2.Enabled && checkBox2.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[1];
                        areaCount++;
                    }
                    if (checkBox3.Enabled && checkBox3.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[2];
                        areaCount++;
                    }
                    if (checkBox4.Enabled && checkBox4.Checked)
                    {
                        itemAreas[areaCount] = UseAreaInfo[3];
                        areaCount++;
                    }
                    if (areaCount > 0)
                    {
                        long res;
                        switch (areaCount)
                        {
                            case 1:
                                res = UseLedTCProtocol.LoadProgram(255, btCardHoldTimes, itemAreas[0]);
                                break;
                            case 2:
                                res = UseLedTCProtocol.LoadProgram(255, btCardHoldTimes, itemAreas[0], itemAreas[1]);
                                break;
                            case 3:
                                res = UseLedTCProtocol.LoadProgram(255, btCardHoldTimes, itemAreas[0], itemAreas[1], itemAreas[2]);
                                break;
                            case 4:
                                res = UseLedTCProtocol.LoadProgram(255, btCardHoldTimes, itemAreas[0], itemAreas[1], itemAreas[2], itemAreas[3]);
                                break;
                            default:
                                res = UseLedTCProtocol.LoadProgram(255, btCardHoldTimes, itemAreas[0]);
                                break;
                        }

                        if (res == IPNC_SDK.S_OK)
                        {
                            SysMessageBox.ShowMessageBoxInfo(this, "加载显示屏信息成功");
                        }
                        else
                        {
                            SysMessageBox.ShowMessageBoxInfo(this, "加载显示屏信息失败");
                        }
                    }
                    else
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "请选择区域");
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo einfo = new SysExceptInfo(ex);
                    einfo.WriteExceptLogToTxt();
                    SysMessageBox.ShowMessageBoxError(this, "加载显示屏信息失败");
                }
                #endregion
            }
        }
        /// <summary>
        /// Fills the screen-parameter combos and sets the form's starting state: network mode, the
        /// search control in place of listView1, and the serial and parameter groups disabled or
        /// hidden.
        /// </summary>
        private void initData()
        {
            //Dis Type
            List<CommonConstCombox> DisTypeList = new List<CommonConstCombox>();
            // Value "0" is text display and "1" is clock display. CbDisType's index is later
            // stored as a row's Mode, so the list order must match the mode codes.
            DisTypeList.Add(new CommonConstCombox("0", "文本显示"));
            DisTypeList.Add(new CommonConstCombox("1", "时钟显示"));
            // The same size list feeds both combos; the defaults are 32 high by 64 wide.
            cbxHeight.DataSource = GeneralDataInfo.LedHeightWidthList();
            cbxHeight.SelectedValue = "32";
            cbxWidth.DataSource = GeneralDataInfo.LedHeightWidthList();
            cbxWidth.SelectedValue = "64";
            cbxOEjx.DataSource = GeneralDataInfo.JxList();
            cbxDatajx.DataSource = GeneralDataInfo.JxList();
            cbxDatajx.SelectedValue = "1";
            cbxColor.DataSource = GeneralDataInfo.LedColorList();
            CbDisType.DataSource = DisTypeList;
            // When this changes the index, CbLedType_SelectedIndexChanged runs and builds the
            // two-row layout with rows 1 and 2 checked.
            CbLedType.SelectedIndex = 0;
            btnModifyDeviceIp.Enabled = false;
            listView1.Visible = false;
            // The search control takes listView1's place on screen, and listView1 is hidden just
            // above.
            ledSearchModular1.Left = listView1.Left;
            ledSearchModular1.Top = listView1.Top;
            groupBox5.Visible = false; //串口设置
            groupBox1.Visible = true;
            groupBox4.Visible = false;

            RBLEDNet.Checked = true;
            groupBox13.Enabled = false;
            groupBox14.Enabled = false;
            txtAddress.Text = "1";
            groupBox10.Enabled = false;
            groupBox11.Enabled = false;
            groupBox12.Enabled = false;
            btnTest_w.Enabled = false;
            groupBox9.Visible = true;
            groupBox8.Visible = false;
            BtnLcdShift.Text = "屏参设置";
        }

        private void Form_Tcc_LedDebug_Load(object sender, EventArgs e)
        {
            // The third tab is removed before anything else runs, so later code sees the remaining
            // pages at shifted indexes.
            tabControlEx1.TabPages.RemoveAt(2);
            initData();
            ledSearchModular1.ContainsKeys = new int[] { 1, 2, 3, 4 };
            initChannelList();
            LoadAdinfo();
            GetXueShiGuaInfo();
            // The SDK's network layer is started before the discovery callback delegate is made
            // and the 485 port settings are filled in.
            PelbeLix_SDK.Net_Init();
            // FormClosed stops the socket work of the boards' protocol; it runs again while the
            // form is open.
            TcpSocketNetMng.StopFlag = false;
            // The callback delegate is kept in a field, so it stays referenced for as long as the
            // form exists.
            fNetFindDeviceCallback = new PelbeLix_SDK.FNetFindDeviceCallback(FNetFindDeviceCallback);
            PelbeLix_485Set.ucIndex = 0;                 //端口号，0为100M端口，1为485端口
            PelbeLix_485Set.ucFunction = 0;              //485的功能，0为显示，1为周边设备
            PelbeLix_485Set.ucBaudRate = 2;			   //通讯波特率 0-2分别对应9600，38.4k，115.2k
            PelbeLix_485Set.ucDataBits = 8;			   //数据位
            PelbeLix_485Set.ucStopBits = 0;			   //停止位，0为1停止位，1为2停止位
            PelbeLix_485Set.ucCheckOut = 0;              //校验位 0为没有校验位
        }

        /// <summary>
        /// Holds the value returned by ConnectDevice_PelbeLix when a serial-mode board is picked with
        /// checkBox5 checked.
        /// </summary>
        private int DevCamId;
        /// <summary>
        /// Address of the board picked last in the search list. It is also shown in groupBox1's
        /// title.
        /// </summary>
        private string DevIPStr;
        /// <summary>
        /// Set in the Load handler from the FNetFindDeviceCallback method.
        /// </summary>
        private PelbeLix_SDK.FNetFindDeviceCallback fNetFindDeviceCallback;

        /// <summary>
        /// Called when a board is picked in the search control. A null item, meaning nothing
        /// picked, is ignored. The board's address is copied into the form and the test group is
        /// enabled.
        /// </summary>
        private void ledSearchModular1_SelectedIndexChanged(ListViewItem item)
        {
            if (item != null)
            {
                #region 网络设备
                if (RBLEDNet.Checked)
                {
                    // In network mode the item's Tag must hold a DeviceInfo; its address fields
                    // are copied into the IP editing boxes.
                    DeviceInfo di = (DeviceInfo)(item.Tag);
                    DevIpText.Text = di.Ip;
                    TxtDevIP.Text = di.Ip;
                    TxtYM.Text = di.Mask;
                    TxtWG.Text = di.Gateway;
                    TxtMac.Text = di.Mac;
                    
                    // The first character of the device type picks the board type: "两" (two) gives
                    // index 0, "四" (four) gives 1, "单" (single) gives 2, and anything else gives
                    // 0. Setting the type resets every row layout. An empty DeviceType string
                    // makes Substring throw.
                    switch (di.DeviceType.Substring(0, 1))    //设备型号
                    {
                        case "两":
                            CbLedType.SelectedIndex = 0;
                            break;
                        case "四":
                            CbLedType.SelectedIndex = 1;
                            break;
                        case "单":
                            CbLedType.SelectedIndex = 2;
                            break;
                        default:
                            CbLedType.SelectedIndex = 0;
                            break;
                    }
                    // Changing the IP is allowed only after a network board has been picked.
                    btnModifyDeviceIp.Enabled = true;
                }
                #endregion

                #region 串口设备
                else
                {
                    // In serial mode the address is taken from the item's second column, not from
                    // a Tag object.
                    DevIpText.Text = item.SubItems[1].Text;
                    // The connection is opened only when checkBox5 is checked; otherwise DevCamId
                    // keeps its previous value.
                    if (checkBox5.Checked)
                    {
                        DevCamId = ConnectDevice_PelbeLix(DevIpText.Text);
                    }
                }
                #endregion

                DevIPStr = DevIpText.Text;
                groupBox1.Enabled = true;
                groupBox1.Text = "显示屏测试:" + DevIPStr;
            }
        }

        /// <summary>
        /// Rebuilds the row editor for the board type: 0 is two-row, 2 is single-row, and any other
        /// index is four-row. It sets which row checkboxes are enabled and which start and height
        /// choices exist, then resets every row.
        /// </summary>
        private void CbLedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CbYPoint.Items.Clear();
            CbHpoint.Items.Clear();
            // LedWidth and TxtHeight are set before the checkboxes are re-checked below, because
            // SetNewAreaInfo reads both when it builds each row.
            LedWidth = 64;
            if (CbLedType.SelectedIndex == 0)
            {
                CbHpoint.Items.Add("1行");
                CbHpoint.Items.Add("2行");
                CbYPoint.Items.Add("第一行");
                CbYPoint.Items.Add("第二行");
                // TxtHeight is 2 for the two-row and single-row boards, so previews use a 32-point
                // font in 46-pixel boxes. The four-row board uses 1, giving 16-point text in
                // 23-pixel boxes.
                TxtHeight = 2;
                textBox1.Height = 46;
                textBox2.Height = 46;
                checkBox1.Enabled = true;
                checkBox2.Enabled = true;
                checkBox4.Enabled = false;
                checkBox3.Enabled = false;
            }
            else if (CbLedType.SelectedIndex == 2)
            {
                CbHpoint.Items.Add("1行");
                CbYPoint.Items.Add("第一行");
                TxtHeight = 2;
                textBox1.Height = 46;
                checkBox1.Enabled = true;
                checkBox4.Enabled = false;
                checkBox3.Enabled = false;
                checkBox2.Enabled = false;
            }
            else
            {
                CbHpoint.Items.Add("1行");
                CbHpoint.Items.Add("2行");
                CbHpoint.Items.Add("3行");
                CbHpoint.Items.Add("4行");
                CbYPoint.Items.Add("第一行");
                CbYPoint.Items.Add("第二行");
                CbYPoint.Items.Add("第三行");
                CbYPoint.Items.Add("第四行");
                TxtHeight = 1;
                textBox1.Height = 23;
                textBox2.Height = 23;
                checkBox4.Enabled = true;
                checkBox3.Enabled = true;
                checkBox2.Enabled = true;
                checkBox1.Enabled = true;
            }
            // All rows are unchecked first so that re-checking below raises CheckedChanged. A
            // CheckedChanged handler runs only when the value actually changes, and re-checking
            // rebuilds each row's defaults through LoadView and SetNewAreaInfo.
            for (int i = 0; i < 4; i++)
            {
                UseAreaInfo[i].AreaY = (short)(i * 16);
                UseAreaInfo[i].AreaH = 15;
            }
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            checkBox4.Checked = false;
            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
            textBox4.Text = "";
            textBox1.Visible = false;
            textBox2.Visible = false;
            textBox3.Visible = false;
            textBox4.Visible = false;

            // Each enabled row starts checked, so a type change always leaves every available row
            // showing its default text.
            if (CbLedType.SelectedIndex == 0)
            {
                checkBox1.Checked = true;
                checkBox2.Checked = true;
            }
            else if (CbLedType.SelectedIndex == 2)
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox4.Checked = true;
                checkBox3.Checked = true;
                checkBox2.Checked = true;
                checkBox1.Checked = true;
            }
        }

        /// <summary>
        /// Handles a row checkbox change. Checking a row makes it the selected row and writes fresh
        /// defaults for it. Unchecking hides its preview and selects the first row that is still
        /// enabled and checked.
        /// </summary>
        private void LoadView(byte Index, bool Checkval, TextBox DisText)
        {
            int CheckCount = 0;
            short BtnIndex = 0;
            // Re-checking a row goes through SetNewAreaInfo, so any earlier edits to that row are
            // overwritten with defaults.
            if (Checkval)
            {
                SelectTextBox = DisText;
                SetNewAreaInfo(Index, DisText);
                return;
            }
            // Unchecking only hides the preview; the row's UseAreaInfo entry is kept.
            DisText.Visible = false;
            if (checkBox1.Checked && checkBox1.Enabled == true)
            {
                CheckCount++;
                SelectChange(0, textBox1);
                BtnIndex++;
            }

            if (checkBox2.Checked && checkBox2.Enabled == true)
            {
                CheckCount++;
                // BtnIndex counts the rows already found, so SelectChange runs only for the first
                // remaining row. For example, unchecking row 1 while rows 2 and 4 stay checked
                // selects row 2.
                if (BtnIndex == 0)
                {
                    SelectChange(1, textBox2);
                }
                BtnIndex++;
            }
            if (checkBox3.Checked && checkBox3.Enabled == true)
            {
                CheckCount++;
                if (BtnIndex == 0)
                {
                    SelectChange(2, textBox3);
                }
                BtnIndex++;
            }

            if (checkBox4.Checked && checkBox4.Enabled == true)
            {
                CheckCount++;
                if (BtnIndex == 0)
                {
                    SelectChange(3, textBox4);
                }
                BtnIndex++;
            }
            // With no row left checked, the parameter group is disabled so no edit can go to a row
            // that is not shown.
            if (CheckCount == 0)
            {
                groupBox2.Enabled = false;
                groupBox2.Text = "参数";
            }
        }

        /// <summary>
        /// Writes default settings for one row and shows its preview. Defaults are a one-line-high
        /// area at the row's own line, the full board width, mode 0, speed 0, colour 0, size 16 and
        /// hold time 30. The row is then selected, which loads these values into the editors.
        /// </summary>
        private void SetNewAreaInfo(byte Index, TextBox DisTText)
        {
            // The preview font scales with TxtHeight: 16 points on a four-row board, 32 points on
            // a two-row or single-row board.
            int FontHeight = 16 * TxtHeight;
            UseAreaInfo[Index].AreaNo = Index;
            // AreaH is stored as the height minus one. 15 means one 16-pixel line, and GetAreaInfo
            // turns it back into list index 0 with (15+1)/16-1.
            UseAreaInfo[Index].AreaH = 15;
            UseAreaInfo[Index].AreaW = LedWidth;
            // Each line is 16 pixels, so row index 2 starts at AreaY 32. GetAreaInfo maps that
            // back to start-row index 32/16 = 2.
            UseAreaInfo[Index].AreaY =(short)(Index * 16);
            UseAreaInfo[Index].FontColor = 0;
            UseAreaInfo[Index].Mode = 0;
            UseAreaInfo[Index].Speed = 0;
            UseAreaInfo[Index].Fontsize = 16;
            UseAreaInfo[Index].StuntIn = 0;
            UseAreaInfo[Index].UnitTimes = 30;    //停留时间                
            DisTText.Font = new Font("宋体", FontHeight);
            // Four-row boards get a longer sample text ("第N行信息预览", row N preview); the other types
            // get "第N行信息" (row N info).
            if (TxtHeight == 1)
            {
                UseAreaInfo[Index].AreaContent = "第" + (Index + 1).ToString() + "行信息预览";
            }
            else
            {
                UseAreaInfo[Index].AreaContent = "第" + (Index + 1).ToString() + "行信息";
            }
            DisTText.Text = UseAreaInfo[Index].AreaContent;
            DisTText.Visible = true;
            // SelectChange must run after the defaults are written, because it reads the new
            // values back into the editors.
            SelectChange(Index, DisTText);
            ChangeTextWidth();
        }

        /// <summary>
        /// Row 2's checkbox, handled like row 1 with index 1.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            LoadView(1, checkBox2.Checked, textBox2);
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            LoadView(2, checkBox3.Checked, textBox3);
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            LoadView(3, checkBox4.Checked, textBox4);
        }

        /// <summary>
        /// Clicking a preview box makes it the selected text box and loads its row's settings into
        /// the editors. The other three boxes do the same with their own index.
        /// </summary>
        private void textBox1_Click(object sender, EventArgs e)
        {
            SelectTextBox = textBox1;
            SelectChange(0, textBox1);
        }

        private void textBox2_Click(object sender, EventArgs e)
        {
            SelectTextBox = textBox2;
            SelectChange(1, textBox2);
        }

        private void textBox3_Click(object sender, EventArgs e)
        {
            SelectTextBox = textBox3;
            SelectChange(2, textBox3);
        }

        private void textBox4_Click(object sender, EventArgs e)
        {
            SelectTextBox = textBox4;
            SelectChange(3, textBox4);
        }
        /// <summary>
        /// Marks one row as selected. That row's preview gets a black background, and the others
        /// return to white with black text. The method then points NodeIndex at the row and loads
        /// the row's saved values into the parameter editors.
        /// </summary>
        private void SelectChange(short Index, TextBox SelText)
        {
            // Text colour is reset only on boxes that are not selected, so the selected box keeps
            // its colour, which GetAreaInfo then sets from the row's saved colour.
            textBox1.BackColor = Color.White;
            if (SelText != textBox1)
            {
                textBox1.ForeColor = Color.Black;
            }
            textBox2.BackColor = Color.White;
            if (SelText != textBox2)
            {
                textBox2.ForeColor = Color.Black;
            }
            textBox3.BackColor = Color.White;
            if (SelText != textBox3)
            {
                textBox3.ForeColor = Color.Black;
            }
            textBox4.BackColor = Color.White;
            if (SelText != textBox4)
            {
                textBox4.ForeColor = Color.Black;
            }
            // A selected box with black text would be unreadable on the black background, so black
            // text is turned red.
            SelText.BackColor = Color.Black;
            if (SelText.ForeColor == Color.Black)
            {
                SelText.ForeColor = Color.Red;
            }
            groupBox2.Enabled = true;
            groupBox2.Text = "第" + (Index + 1).ToString() + "行参数";
            // NodeIndex must be set before GetAreaInfo. Setting the combos raises their change
            // handlers, and those handlers write into UseAreaInfo[NodeIndex]; an old index would
            // copy this row's values into the previously selected row.
            NodeIndex = Index;

            GetAreaInfo(Index, SelText);
        }
        /// <summary>
        /// Copies one row's stored settings into the combos and content box, and colours its
        /// preview. Each stored number is turned back into a list index.
        /// </summary>
        private void GetAreaInfo(short SelIndex, TextBox SelText)
        {
            CbDisType.SelectedIndex = UseAreaInfo[SelIndex].Mode;
            // CbYPoint is set before CbHpoint. A change to CbYPoint rebuilds CbHpoint's items, so
            // CbHpoint can only be set once its item list matches the start row.
            CbYPoint.SelectedIndex = UseAreaInfo[SelIndex].AreaY / 16;
            // Height index is (AreaH+1)/16-1. For example, an AreaH of 31 gives (31+1)/16-1 = 1,
            // the "2行" (two lines) entry.
            CbHpoint.SelectedIndex = (UseAreaInfo[SelIndex].AreaH + 1) / 16 - 1;
            cbSpeed.SelectedIndex = UseAreaInfo[SelIndex].Speed;
            txtStopTimes.Text = UseAreaInfo[SelIndex].UnitTimes.ToString();
            CbInTeJi.SelectedIndex = UseAreaInfo[SelIndex].StuntIn;
            // A font size of 16 gives index 0 and 32 gives index 1, so the stored size must be a
            // multiple of 16 that is within the list.
            CbFont.SelectedIndex = UseAreaInfo[SelIndex].Fontsize / 16 - 1;
            // Colour codes 15 and 14 map to the last and second-to-last list entries. Every other
            // code is used directly as the list index.
            if (UseAreaInfo[SelIndex].FontColor == 15)
            {
                cbColor.SelectedIndex = cbColor.Items.Count - 1;
            }
            else if (UseAreaInfo[SelIndex].FontColor == 14)
            {
                cbColor.SelectedIndex = cbColor.Items.Count - 2;

            }
            else
            {
                cbColor.SelectedIndex = UseAreaInfo[SelIndex].FontColor;
            }
            customerTextBox2.Text = UseAreaInfo[SelIndex].AreaContent;
            // Only list indexes 0–6 have a preview colour of their own. Any higher index, such as
            // the entries that codes 14 and 15 map to on a long list, previews in red.
            switch (cbColor.SelectedIndex)
            {
                case 0:
                    SelText.ForeColor = Color.Red;
                    break;
                case 1:
                    SelText.ForeColor = Color.Green;
                    break;
                case 2:
                    SelText.ForeColor = Color.Yellow;
                    break;
                case 3:
                    SelText.ForeColor = Color.Blue;
                    break;
                case 4:
                    SelText.ForeColor = Color.Magenta;
                    break;
                case 5:
                    SelText.ForeColor = Color.Cyan;
                    break;
                case 6:
                    SelText.ForeColor = Color.White;
                    break;
                default:
                    SelText.ForeColor = Color.Red;
                    break;
            }
        }
        /// <summary>
        /// Stores the display type (0 text, 1 clock) as the Mode of the row being edited. This also
        /// runs when GetAreaInfo sets the index.
        /// </summary>
        private void CbDisType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UseAreaInfo[NodeIndex].Mode = (byte)CbDisType.SelectedIndex;
        }

        /// <summary>
        /// Stores the speed list index as the row's Speed byte.
        /// </summary>
        private void cbSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            UseAreaInfo[NodeIndex].Speed = (byte)cbSpeed.SelectedIndex;
        }

        /// <summary>
        /// Moves the row being edited to a new start line and limits the height choices so the area
        /// cannot run past the bottom of the board. The previous height is kept if it still fits,
        /// otherwise it drops to one line.
        /// </summary>
        private void CbYPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A start line index of 3 gives AreaY 48, since each line is 16 pixels.
            UseAreaInfo[NodeIndex].AreaY = (short)(CbYPoint.SelectedIndex * 16);
            ChangeTextWidth();
            CbHpoint.Items.Clear();
            if (CbLedType.SelectedIndex == 0)
            {
                if (CbYPoint.SelectedIndex == 0)
                {
                    CbHpoint.Items.Add("1行");
                    CbHpoint.Items.Add("2行");
                }
                else
                {
                    CbHpoint.Items.Add("1行");
                }
            }
            else if (CbLedType.SelectedIndex == 2)
            {
                CbHpoint.Items.Add("1行");
            }
            else
            {
                // On a four-row board the number of height choices is four minus the start index.
                // For example, starting at the third line (index 2) offers one or two lines.
                switch (CbYPoint.SelectedIndex)
                {
                    case 0:
                        CbHpoint.Items.Add("1行");
                        CbHpoint.Items.Add("2行");
                        CbHpoint.Items.Add("3行");
                        CbHpoint.Items.Add("4行");
                        break;
                    case 1:
                        CbHpoint.Items.Add("1行");
                        CbHpoint.Items.Add("2行");
                        CbHpoint.Items.Add("3行");
                        break;
                    case 2:
                        CbHpoint.Items.Add("1行");
                        CbHpoint.Items.Add("2行");
                        break;
                    case 3:
                        CbHpoint.Items.Add("1行");
                        break;
                    default:
                        CbHpoint.Items.Add("1行");
                        CbHpoint.Items.Add("2行");
                        CbHpoint.Items.Add("3行");
                        CbHpoint.Items.Add("4行");
                        break;
                }
            }
            // The stored AreaH is turned back into a height index. For example, AreaH 47 gives
            // index 2, which fits when three choices are listed. AreaH 63 gives 3, which does not
            // fit three choices, so the height falls back to index 0.
            int Selcount = (UseAreaInfo[NodeIndex].AreaH + 1) / 16 - 1;
            if (Selcount < CbHpoint.Items.Count)
            {
                CbHpoint.SelectedIndex = Selcount;
            }
            else
            {
                CbHpoint.SelectedIndex = 0;
            }
        }
        
    }
}
