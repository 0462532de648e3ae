/*
 * Lets an operator drive two kinds of lane equipment from one form. The first is a display that
 * gets four lines of text and a media file, has them cleared, and has its IP and operating
 * parameters read or written through UseLcdProtocol. The second is a list of small payment devices
 * kept in the Tcc_AlipayPosInfo table and driven through the TWParkDev calls. Long display jobs
 * run on worker threads and report through ShowMsg, which marshals text to the UI and re-enables
 * the form when it sees the final message. The payment-device handlers all act on the shared field
 * item, the selected ListView row, whose columns hold the open handle and the device settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Net_Devices;
using Tcc_UserLibriary;
using System.Threading;
using DallaVia;
using Db_Services;
using Db_Models;
using System.Net.Sockets;
using Helpers;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Newtonsoft.Json;


namespace ZendeVia.TccNew
{
    public partial class Form_Tcc_LedDebug : Form
    {
        //LED广告视频加载线程
        private void DownVideoThread()
        {
            // Runs on a worker thread, so every status update goes through ShowMsg rather than
            // touching controls directly.
            string sendStr = "";
            string retStr = "";

            // The XML save at the end always writes all five text boxes, checked or not, once the
            // sends finish. The result of each send does not affect the save. An exception skips
            // the save, but the closing "下载完成" message is still posted.
            try
            {
                //加载LED文字
                for (int linec = 1; linec < 5; linec++)
                {
                    // sendStr is reset on every pass, so a line whose checkbox is cleared leaves
                    // it empty and the length test below skips sending for that line.
                    sendStr = "";
                    switch (linec)
                    {
                        // Each case builds a JSON object whose key names the display line and
                        // whose value is the box text, escaped by the JSON serializer.
                        case 1: if (Lcd1checkBox.Checked) { sendStr = JsonConvert.SerializeObject(new { key = "lineone", value = TxtLcd1Note.Text }); ShowMsg("正在加载第1行文字..."); } break;
                        case 2: if (Lcd2checkBox.Checked) { sendStr = JsonConvert.SerializeObject(new { key = "linetwo", value = TxtLcd2Note.Text }); ShowMsg("正在加载第2行文字..."); } break;
                        case 3: if (Lcd3checkBox.Checked) { sendStr = JsonConvert.SerializeObject(new { key = "linethree", value = TxtLcd3Note.Text }); ShowMsg("正在加载第3行文字..."); } break;
                        case 4: if (Lcd4checkBox.Checked) { sendStr = JsonConvert.SerializeObject(new { key = "linefour", value = TxtLcd4Note.Text }); ShowMsg("正在加载第4行文字..."); } break;
                    }

                    if (sendStr.Length > 0)
                    {
                        // Only the exact reply "OK" counts as success; any other reply is reported
                        // as a failure for that line, and the loop moves on to the next line.
                        retStr = UseLcdProtocol.WriteLCDLoadNote(sendStr);
                        if (retStr.Equals("OK")) ShowMsg("加载第" + linec + "行文字成功");
                        else ShowMsg("加载第" + linec + "行文字失败");

                        // Waits half a second after each line actually sent, so consecutive
                        // commands to the display are spaced apart; skipped lines add no delay.
                        Thread.Sleep(500);
                    }
                }

                //加载LED视频
                if (Lcd5checkBox.Checked)
                {
                    ShowMsg("正在加载多媒体...");
                    // The media is sent from the path typed in TxtLcd5Note to the address held in
                    // DevIPStr, through a different protocol class than the text lines.
                    retStr = LedTcpSmallProtocolMng.WriteVideoToLCDByFile(TxtLcd5Note.Text, DevIPStr, 9991);
                    if (retStr.Equals("OK")) ShowMsg("加载多媒体成功");
                    else ShowMsg("加载多媒体失败");

                    Thread.Sleep(500);
                }

                #region 下载完毕的后续处理
                //将广告信息写到XML中去
                DB_ConnectMng.SetAdvertisingToXml(TxtLcd1Note.Text.Trim(), TxtLcd2Note.Text.Trim(), TxtLcd3Note.Text.Trim(), TxtLcd4Note.Text.Trim(), TxtLcd5Note.Text.Trim());
                #endregion
            }
            catch (Exception ex)
            {
                ShowMsg(ex.ToString());
            }

            // This exact text is what ShowMsg watches for to re-enable the form and show the
            // completion box, so changing the wording here breaks that step.
            ShowMsg("下载完成");

        }
        /// <summary>
        /// Fills the five text boxes from the values stored under the keys LCDadvertising1 to
        /// LCDadvertising5. These are the same five values DownVideoThread saves, so the boxes show
        /// what was last loaded.
        /// </summary>
        private void LoadAdinfo()
        {
            string readStr = "";

            // Any exception is swallowed, so boxes filled before the failure keep their new text
            // and the rest keep whatever they held.
            try
            { 
                //加载广告信息
                for (int linec = 1; linec < 6; linec++)
                {
                    //获取指定的AppValue值
                    readStr = String.Format("LCDadvertising{0}", linec);

                    // linec runs 1 to 5, so each key maps to one box; for example, pass 3 reads
                    // "LCDadvertising3" into TxtLcd3Note.
                    switch (linec)
                    {
                        case 1:
                            TxtLcd1Note.Text = DB_ConnectMng.GetAdvertisingFromXml(readStr); break;

                        case 2:
                            TxtLcd2Note.Text = DB_ConnectMng.GetAdvertisingFromXml(readStr); break;

                        case 3:
                            TxtLcd3Note.Text = DB_ConnectMng.GetAdvertisingFromXml(readStr); break;

                        case 4:
                            TxtLcd4Note.Text = DB_ConnectMng.GetAdvertisingFromXml(readStr); break;

                        case 5:
                            TxtLcd5Note.Text = DB_ConnectMng.GetAdvertisingFromXml(readStr); break;
                    
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void BtnLcdLcear_Click(object sender, EventArgs e)
        {
            DialogResult tbRet;

            // Cancel is the default button, so pressing Enter does not start the clear.
            tbRet = MessageBox.Show(               //MessageBox类的Show()方法
            "确定要清空指定设备的广告信息？",                               //第一个参数是内容
            "清空确认",                                //第二个参数是标题
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);
            if (tbRet == DialogResult.OK)
            {

                // The form stays disabled until ClearVideoThread posts "清空完成", which ShowMsg turns
                // back into Enabled = true.
                this.Enabled = false;
                Thread clearThread = new Thread(new ThreadStart(ClearVideoThread));
                // Marked as background so an unfinished clear does not keep the process alive
                // after the form closes.
                clearThread.IsBackground = true;
                clearThread.Start();
            }
        }
        #region 清空
        /// <summary>
        /// Unlike loading, clearing ignores the checkboxes: all four text lines get an empty value,
        /// then the picture and the video are cleared in turn.
        /// </summary>
        private void ClearVideoThread()
        {
            string sendStr = "";
            string retStr = "";

            try
            {
                //清空LED文字
                for (int linec = 1; linec < 5; linec++)
                {

                    ShowMsg("正在清空第" + linec + "行文字...");
                    switch (linec)
                    {
                        // Same key per line as in loading, with an empty value in place of the
                        // text.
                        case 1: sendStr = "{\"key\":\"lineone\",\"value\":\"\"}"; break;
                        case 2: sendStr = "{\"key\":\"linetwo\",\"value\":\"\"}"; break;
                        case 3: sendStr = "{\"key\":\"linethree\",\"value\":\"\"}"; break;
                        case 4: sendStr = "{\"key\":\"linefour\",\"value\":\"\"}"; break;
                    }

                    retStr = UseLcdProtocol.WriteLCDLoadNote(sendStr);
                    if (retStr.Equals("OK")) ShowMsg("清空第" + linec + "行文字成功");
                    else ShowMsg("清空第" + linec + "行文字失败");

                    Thread.Sleep(500);
                }

                //清空广告图片
                ShowMsg("正在清空图片...");
                // The argument selects what is cleared: 1 for the picture here and 2 for the video
                // below, as the status messages state.
                retStr = UseLcdProtocol.WriteLCDClearPic(1);
                if (retStr.Equals("OK")) ShowMsg("清空图片成功");
                else ShowMsg("清空图片失败");

                Thread.Sleep(500);

                //清空LED视频
                ShowMsg("正在清空视频...");
                retStr = UseLcdProtocol.WriteLCDClearPic(2);
                if (retStr.Equals("OK")) ShowMsg("清空视频成功");
                else ShowMsg("清空视频失败");

                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                ShowMsg(ex.ToString());
            }

            // Reached after success or after a caught exception, so the form is always re-enabled
            // once the thread finishes.
            ShowMsg("清空完成");

        }
        #endregion 清空

        private void BtnLcdIpSet_Click(object sender, EventArgs e)
        {
            // All three fields must match MyRegEx before the confirmation is shown; the first one
            // that fails stops the handler with its own message.
            if (!MyRegEx.IsMatch(TxtDevIp_Lcd.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "IP地址填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtMask_Lcd.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "掩码填写错误");
                return;
            }
            if (!MyRegEx.IsMatch(TxtGateway_Lcd.Text))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "网关填写错误");
                return;
            }

            DialogResult tbRet;

            tbRet = MessageBox.Show(               //MessageBox类的Show()方法
            "确定要修改设备的IP地址？",                               //第一个参数是内容
            "设置确认",                                //第二个参数是标题
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);
            // Only an explicit Cancel aborts; the dialog offers only OK and Cancel.
            if (tbRet == DialogResult.Cancel) return;

            // Builds the JSON by hand in the order ip, gateway, mask, inserting the box texts as
            // they stand.
            string sendStr = "{\"ip\":\"" + TxtDevIp_Lcd.Text + "\"";
            sendStr += ",\"gateway\":\"" + TxtGateway_Lcd.Text + "\"";
            sendStr += ",\"mask\":\"" + TxtMask_Lcd.Text + "\"";
            sendStr += "}";

            try
            {
                // Runs on the UI thread, so the form does not respond until the display answers.
                string retStr = UseLcdProtocol.WriteLCDIpInfo(sendStr);
                if (retStr.Equals("OK")) SysMessageBox.ShowMessageBoxInfo(this, "设置设备IP成功");
                else SysMessageBox.ShowMessageBoxError(this, "设置设备IP失败");
            }
            catch (Exception err)
            {
                SysMessageBox.ShowMessageBoxError(this, err.ToString());
            }
        }
        private void BtnLcdWriteP_Click(object sender, EventArgs e)
        {
            string retStr;
            LCD_ParamerInfo tmpParam;

            // The button is disabled for the duration of the call. Every exception from the call
            // is caught, so it is always re-enabled at the end.
            BtnLcdWriteP.Enabled = false;
            // Blank fields are filled in the form itself before use: channel and camera port
            // become "0" and the picture interval becomes "10", so the user sees the values that
            // were sent.
            if (TxtChannelNo.Text.Length == 0)
            {
                TxtChannelNo.Text = "0";
            }
            if (TxtCamPort.Text.Length == 0)
            {
                TxtCamPort.Text = "0";
            }
            if (TxtPicTimes.Text.Length == 0)
            {
                TxtPicTimes.Text = "10";
            }

            //填写内容
            tmpParam = new LCD_ParamerInfo();
            tmpParam.parkid = TxtParkID.Text;
            tmpParam.channelid = TxtChannelNo.Text;
            tmpParam.cameraip = TxtLcdCamIP.Text;
            tmpParam.cameraport = TxtCamPort.Text;
            tmpParam.pictimeinterval = TxtPicTimes.Text;
            // The combo box index is sent as the numeric setting, so the order of items in each
            // combo box must match the values the display expects. An empty selection gives -1.
            tmpParam.fourGmodel = int.Parse(Cb4Gmode.SelectedIndex.ToString());
            tmpParam.exportmodel = int.Parse(CbOutMode.SelectedIndex.ToString());

            tmpParam.publicid = TxtLcdGZH.Text;
            tmpParam.version = int.Parse(CbSdkHttp.SelectedIndex.ToString());

            tmpParam.show = int.Parse(CbLcdDgmode.SelectedIndex.ToString());

            try
            {
                retStr = UseLcdProtocol.WriteLCDparamer(tmpParam);
                if (retStr.Equals("OK")) SysMessageBox.ShowMessageBoxInfo(this, "设置设备参数成功");
                else SysMessageBox.ShowMessageBoxError(this, "设置设备参数失败");
            }
            catch (Exception err)
            {
                SysMessageBox.ShowMessageBoxError(this, err.ToString());
            }

            BtnLcdWriteP.Enabled = true;
        }
        private void BtnLcdReadP_Click(object sender, EventArgs e)
        {
            try
            {
                BtnLcdReadP.Enabled = false;
       
                LCD_ParamerInfo tmpParam = new LCD_ParamerInfo();
                // tmpParam is filled in place; on a false return nothing on the form changes.
                if (UseLcdProtocol.ReadLCDparamer(ref tmpParam))
                {
                    TxtParkID.Text = tmpParam.parkid;

                    TxtChannelNo.Text = tmpParam.channelid.ToString();

                    TxtLcdCamIP.Text = tmpParam.cameraip;
                    TxtCamPort.Text = tmpParam.cameraport.ToString();
                    TxtPicTimes.Text = tmpParam.pictimeinterval.ToString();

                    // Each combo box has two states: a value of 0 selects index 0 and any other
                    // value selects index 1.
                    if (tmpParam.fourGmodel == 0) Cb4Gmode.SelectedIndex = 0; 
                    else Cb4Gmode.SelectedIndex = 1;
                    if (tmpParam.exportmodel == 0) CbOutMode.SelectedIndex = 0; 
                    else CbOutMode.SelectedIndex = 1;

                    TxtLcdGZH.Text = tmpParam.publicid;
                    if (tmpParam.show == 0) CbLcdDgmode.SelectedIndex = 0;
                    else CbLcdDgmode.SelectedIndex = 1;
                    if (tmpParam.version == 0) CbSdkHttp.SelectedIndex = 0;
                    else CbSdkHttp.SelectedIndex = 1;

                    SysMessageBox.ShowMessageBoxInfo(this, "读取设备参数成功");
                }
                else
                {
                    SysMessageBox.ShowMessageBoxError(this, "读取设备参数失败");
                }
            }
            catch (Exception err)
            {
                SysMessageBox.ShowMessageBoxError(this, err.ToString());
            }

            BtnLcdReadP.Enabled = true;
        }
        /// <summary>
        /// Can be called from any thread. BeginInvoke queues the update on the UI thread without
        /// waiting, and the lock only serialises the queuing.
        /// </summary>
        public void ShowMsg(string msgStr)
        {
            lock (msg_lock)
            {
                MethodInvoker InvokerDelegate = delegate
                    {
                        this.LbLcdText.Text = msgStr;
                        //如果是加载广告信息
                        if (msgStr.Equals("下载完成"))
                        {
                            this.Enabled = true;
                            SysMessageBox.ShowMessageBoxInfo(this, "加载广告完成");
                        }
                        if (msgStr.Equals("清空完成"))
                        {
                            this.Enabled = true;
                            SysMessageBox.ShowMessageBoxInfo(this, "清空广告完成");
                        }

                    };

                this.BeginInvoke(InvokerDelegate);
            }
        }


        #region 小蓝盒
        /// <summary>
        /// Must run before initAliPos, which reads infoList to turn each device's channel id into a
        /// channel name. The service is disposed even if reading or binding throws.
        /// </summary>
        private void initChannelList()
        {
            Tcc_ChannelInfoService tcc_ChannelInfoService = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
            if (tcc_ChannelInfoService != null)
            {
                try
                {
                    this.infoList = tcc_ChannelInfoService.ReadAllInfoList();
                    ConstItemDataMng.InitComboBox(this.cbxChannel, this.infoList, "ChannelID", "ChannelName");
                }
                finally
                {
                    tcc_ChannelInfoService.Dispose();
                }
            }
        }
        /// <summary>
        /// Rebuilds the device list from the table. Column 0 holds the device handle and starts at
        /// "0", which every action reads as not yet opened. Column 2 shows the fixed 5566.
        /// </summary>
        private void initAliPos()
        {
            listView2.Items.Clear();
            DataTable datable = SqlHelper.ExecuteDataTable(Db_Services.Db_Manager.SqlConnectString, "select * from Tcc_AlipayPosInfo", new SqlParameter[0]);
            if (datable != null && datable.Rows.Count > 0)
            {
                ListViewItem listViewItem = null;
                string text = "";
                foreach (DataRow dataRow in datable.Rows)
                {
                    if (this.infoList != null)
                    {
                        // Each row's channelid is parsed as a Guid, and text that is not a Guid
                        // throws here. A channel not found in infoList leaves the name column
                        // blank.
                        Tcc_ChannelInfo tcc_ChannelInfo = this.infoList.FirstOrDefault((Tcc_ChannelInfo p) => p.ChannelID == Guid.Parse(dataRow["channelid"].ToString()));
                        if (tcc_ChannelInfo != null)
                        {
                            text = tcc_ChannelInfo.ChannelName;
                        }
                        else
                        {
                            text = "";
                        }
                    }
                    listViewItem = new ListViewItem(new string[]
                    {
                        "0",
                        dataRow["ip"].ToString(),
                        "5566",
                        dataRow["mask"].ToString(),
                        dataRow["gateway"].ToString(),
                        dataRow["voice"].ToString(),
                        text,
                        dataRow["version"].ToString(),
                        dataRow["seriano"].ToString(),
                        dataRow["carsensor"].ToString()
                    });
                    // The raw channelid is kept in Tag so the selection handler can put the
                    // channel combo box back on the bound lane.
                    listViewItem.Tag = dataRow["channelid"];
                    this.listView2.Items.Add(listViewItem);
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            string text = this.txtIp.Text;
            // Input under five characters is rejected; longer text is used as it stands.
            if (text.Length < 5)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请输入设备的IP地址");
            }
            else
            {
                string text2 = text.Substring(0, text.LastIndexOf('.') + 1) + "1";
                ListViewItem listViewItem = new ListViewItem(new string[]
                {
                    "0",
                    text,
                    "5566",
                    "255.255.255.0",
                    text2,
                    "10",
                    "未设置",
                    "未知",
                    "未知",
                    "1"
                });
                // A new device is bound to no lane, so its Tag and its stored channelid are both
                // Guid.Empty.
                listViewItem.Tag = Guid.Empty;
                // The IP is the key for the table: the duplicate check, the update and the delete
                // all match on it.
                if (SqlHelper.ExecuteScalar<int>(Db_Services.Db_Manager.SqlConnectString, "select count(1) from Tcc_AlipayPosInfo where ip=@ip", new SqlParameter[]
                {
                    new SqlParameter("@ip", text)
                }) > 0)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "该设备已经存在，请勿重复添加");
                }
                else
                {
                    // The insert names no columns, so the parameter order must match the column
                    // order of Tcc_AlipayPosInfo.
                    int num = SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, "insert into Tcc_AlipayPosInfo values(@ip,@mask,@gateway,@voice,@channelid,@version,@seriano,@carsensor)", new SqlParameter[]
                    {
                        new SqlParameter("@ip", this.txtIp.Text),
                        new SqlParameter("@mask", "255.255.255.0"),
                        new SqlParameter("@gateway", text2),
                        new SqlParameter("@voice", (object)10),
                        new SqlParameter("@channelid", Guid.Empty),
                        new SqlParameter("@version", ""),
                        new SqlParameter("@seriano", ""),
                        new SqlParameter("@carsensor", "1")
                    });
                    // The row joins the list only if the insert changed a row, so the list and the
                    // table stay in step.
                    if (num > 0)
                    {
                        this.listView2.Items.Add(listViewItem);
                    }
                }
            }
        }
        private void btnRemoveDevice_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                int num = 0;
                // Column 0 is the handle; an open device is closed first, and the row is deleted
                // only if the close returns 0 or the device was never opened.
                int num2 = int.Parse(this.item.SubItems[0].Text);
                if (num2 > 0)
                {
                    num = EPayClient.sdk.TWParkDev.TWClose(num2);
                }
                // If the close fails, nothing is deleted, the row stays and no message is shown.
                if (num == 0)
                {
                    SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, "delete from Tcc_AlipayPosInfo where ip=@ip", new SqlParameter[]
                    {
                        new SqlParameter("@ip", this.item.SubItems[1].Text)
                    });
                    this.listView2.Items.Remove(this.item);
                    this.lblDevice.Text = "";
                    this.item = null;
                    return;
                }
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请先选择要移除的设备");
            }
        }
        /// <summary>
        /// Keeps the shared field item in step with the selection. Every device action reads item,
        /// so with no selection they do nothing, apart from remove, which asks for a selection.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count > 0)
            {
                this.item = this.listView2.SelectedItems[0];
                this.txtNetIp.Text = this.item.SubItems[1].Text;
                this.txtNetMask.Text = this.item.SubItems[3].Text;
                this.txtNetGateway.Text = this.item.SubItems[4].Text;
                // Tag holds either Guid.Empty or the raw channelid from the table, so it is read
                // through ToString and Guid.Parse.
                this.cbxChannel.SelectedValue = Guid.Parse(this.item.Tag.ToString());
                this.lblDevice.Text = "当前设备：" + this.item.SubItems[1].Text;
                // Column 9 holds the car-sensor flag as "1" or something else, and only "1" ticks
                // the box.
                this.chkSensen.Checked = this.item.SubItems[9].Text.Equals("1");
                if (this.item.SubItems[5].Text.Length > 0)
                {
                    this.trackBar1.Value = int.Parse(this.item.SubItems[5].Text);
                    return;
                }
                // An empty volume column falls back to 10, the same value given to new devices.
                this.trackBar1.Value = 10;
                return;
            }
            else
            {
                this.item = null;
            }
        }
        private void btnSetnet_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                // The new address is sent through the current handle in column 0 using the values
                // in the edit boxes; the row changes only if the call returns 0.
                int num = EPayClient.sdk.TWParkDev.TWSetIPInfo(int.Parse(this.item.SubItems[0].Text), this.txtNetIp.Text, 5566, this.txtNetGateway.Text, this.txtNetMask.Text);
                if (num == 0)
                {
                    // After a change of address an open handle is closed and column 0 is set back
                    // to "0", so the other actions ask for the device to be opened again.
                    if (int.Parse(this.item.SubItems[0].Text) > 0)
                    {
                        num = EPayClient.sdk.TWParkDev.TWClose(int.Parse(this.item.SubItems[0].Text));
                        if (num == 0)
                        {
                            this.item.SubItems[0].Text = "0";
                        }
                    }
                    SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, "update Tcc_AlipayPosInfo set ip=@newip,mask=@mask,gateway=@gateway where ip=@ip", new SqlParameter[]
                    {
                        new SqlParameter("@ip", this.item.SubItems[1].Text),
                        new SqlParameter("@newip", this.txtNetIp.Text),
                        new SqlParameter("@mask", this.txtNetMask.Text),
                        new SqlParameter("@gateway", this.txtNetGateway.Text)
                    });
                    this.item.SubItems[1].Text = this.txtNetIp.Text;
                    this.item.SubItems[3].Text = this.txtNetMask.Text;
                    this.item.SubItems[4].Text = this.txtNetGateway.Text;
                    SysMessageBox.ShowMessageBoxInfo(this, "设置网络参数成功");
                    return;
                }
                SysMessageBox.ShowMessageBoxInfo(this, "设置网络参数失败,错误码：" + num);
            }
        }
        private void btnSetVoice_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                // The volume and the car-sensor flag go to the device first. The table is updated
                // only when the device accepts them (return 0), so the stored values follow the
                // device.
                int num = EPayClient.sdk.TWParkDev.TWSetVolume(int.Parse(this.item.SubItems[0].Text), this.trackBar1.Value, this.chkSensen.Checked ? 1 : 0);
                if (num == 0)
                {
                    int num2 = SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, "update Tcc_AlipayPosInfo set voice=@voice,carsensor=@carsensor where ip=@ip", new SqlParameter[]
                    {
                        new SqlParameter("@ip", this.item.SubItems[1].Text),
                        new SqlParameter("@voice", this.trackBar1.Value),
                        new SqlParameter("@carsensor", this.chkSensen.Checked ? 1 : 0)
                    });
                    if (num2 > 0)
                    {
                        this.item.SubItems[5].Text = this.trackBar1.Value.ToString();
                        this.item.SubItems[9].Text = this.chkSensen.Checked ? "1" : "0";
                    }
                    SysMessageBox.ShowMessageBoxInfo(this, "设置成功");
                    return;
                }
                SysMessageBox.ShowMessageBoxInfo(this, "设置失败,错误码：" + num);
            }
        }
        private void btnSetChannel_Click(object sender, EventArgs e)
        {
            if (this.cbxChannel.SelectedValue != null && this.item != null)
            {
                // The count covers every device, so a lane already bound to any device, even the
                // selected one, blocks the binding.
                if (SqlHelper.ExecuteScalar<int>(Db_Services.Db_Manager.SqlConnectString, "select count(1) from Tcc_AlipayPosInfo where channelid=@channelid", new SqlParameter[]
                {
                    new SqlParameter("@channelid", this.cbxChannel.SelectedValue)
                }) > 0)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "该车道已经绑定小蓝盒，请勿重复绑定");
                    return;
                }
                int num = SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, "update Tcc_AlipayPosInfo set channelid=@channelid where ip=@ip", new SqlParameter[]
                {
                    new SqlParameter("@ip", this.item.SubItems[1].Text),
                    new SqlParameter("@channelid", this.cbxChannel.SelectedValue)
                });
                // Column 6 and Tag change only after the table update succeeds, so the list
                // matches what is stored.
                if (num > 0)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "设置成功");
                    this.item.SubItems[6].Text = this.cbxChannel.Text;
                    this.item.Tag = this.cbxChannel.SelectedValue;
                }
            }
        }
        private void btnReadStatus_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                if (int.Parse(this.item.SubItems[0].Text) > 0)
                {
                    // num starts at 1, so the status reads "故障" unless the device reports 0; the
                    // second value is not used here.
                    int num = 1;
                    int num2 = -1;
                    int num3 = EPayClient.sdk.TWParkDev.TWGetStatus(int.Parse(this.item.SubItems[0].Text), ref num, ref num2);
                    if (num3 == 0)
                    {
                        this.txtStatus.Text = ((num == 0) ? "正常" : "故障");
                        return;
                    }
                    SysMessageBox.ShowMessageBoxInfo(this, "获取设备状态失败,错误码：" + num3);
                    return;
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "请先打开设备");
                }
            }
        }
        /// <summary>
        /// Returns an empty string when no open device is selected or the call fails. On success it
        /// also writes the serial number into column 8 of the row.
        /// </summary>
        private string readSeraiNo()
        {
            string text = string.Empty;
            if (this.item != null && int.Parse(this.item.SubItems[0].Text) > 0)
            {
                // num is passed by reference as the buffer size, and its value after the call is
                // used as the string length. The buffer is freed on both paths.
                int num = 32;
                IntPtr intPtr = Marshal.AllocHGlobal(num);
                int num2 = EPayClient.sdk.TWParkDev.TWGetSerialNum(int.Parse(this.item.SubItems[0].Text), intPtr, ref num);
                if (num2 == 0)
                {
                    text = Marshal.PtrToStringAnsi(intPtr, num);
                    this.item.SubItems[8].Text = text;
                }
                Marshal.FreeHGlobal(intPtr);
            }
            return text;
        }
        /// <summary>
        /// Same pattern as readSeraiNo with a 256-byte buffer, writing the version into column 7.
        /// </summary>
        private string readVersion()
        {
            string text = string.Empty;
            if (this.item != null && int.Parse(this.item.SubItems[0].Text) > 0)
            {
                int num = 256;
                IntPtr intPtr = Marshal.AllocHGlobal(num);
                int num2 = EPayClient.sdk.TWParkDev.TWGetAppVersion(int.Parse(this.item.SubItems[0].Text), intPtr, ref num);
                if (num2 == 0)
                {
                    text = Marshal.PtrToStringAnsi(intPtr, num);
                    this.item.SubItems[7].Text = text;
                }
                Marshal.FreeHGlobal(intPtr);
            }
            return text;
        }
        /// <summary>
        /// Does the same device call as readSeraiNo but shows the result in a text box and a
        /// message instead of changing the row.
        /// </summary>
        private void btnReadSeriaNo_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                if (int.Parse(this.item.SubItems[0].Text) > 0)
                {
                    int num = 32;
                    IntPtr intPtr = Marshal.AllocHGlobal(num);
                    int num2 = EPayClient.sdk.TWParkDev.TWGetSerialNum(int.Parse(this.item.SubItems[0].Text), intPtr, ref num);
                    if (num2 == 0)
                    {
                        this.txtSeriaNo.Text = Marshal.PtrToStringAnsi(intPtr, num);
                        SysMessageBox.ShowMessageBoxInfo(this, "获取序列号成功");
                    }
                    else
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "获取序列号失败,错误码：" + num2);
                    }
                    Marshal.FreeHGlobal(intPtr);
                    return;
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "请先打开设备");
                }
            }
        }
        /// <summary>
        /// Does the same call as readVersion, showing the result in a text box.
        /// </summary>
        private void btnReadVersion_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                if (int.Parse(this.item.SubItems[0].Text) > 0)
                {
                    int num = 256;
                    IntPtr intPtr = Marshal.AllocHGlobal(num);
                    int num2 = EPayClient.sdk.TWParkDev.TWGetAppVersion(int.Parse(this.item.SubItems[0].Text), intPtr, ref num);
                    if (num2 == 0)
                    {
                        this.txtVersion.Text = Marshal.PtrToStringAnsi(intPtr, num);
                        SysMessageBox.ShowMessageBoxInfo(this, "获取版本号成功");
                    }
                    else
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "获取版本号失败,错误码：" + num2);
                    }
                    Marshal.FreeHGlobal(intPtr);
                    return;
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "请先打开设备");
                }
            }
        }
        /// <summary>
        /// The payment call blocks until the device answers, so it runs on its own thread to keep
        /// the form responsive.
        /// </summary>
        private void btnScanAndPay_Click(object sender, EventArgs e)
        {
            if (this.item != null && int.Parse(this.item.SubItems[0].Text) > 0)
            {
                Thread thread = new Thread(new ThreadStart(this.pay));
                thread.Start();
                return;
            }
            SysMessageBox.ShowMessageBoxInfo(this, "请先打开设备");
        }
        /// <summary>
        /// Runs off the UI thread and reads the shared item directly. It pays only when the status
        /// call returns 0 and the device reports status 0; otherwise it returns without a message.
        /// </summary>
        private void pay()
        {
            int num = -1;
            int num2 = -1;
            int num3 = EPayClient.sdk.TWParkDev.TWGetStatus(int.Parse(this.item.SubItems[0].Text), ref num, ref num2);
            if (num3 == 0 && num == 0)
            {
                int num4 = 256;
                IntPtr intPtr = Marshal.AllocHGlobal(num4);
                int num5 = EPayClient.sdk.TWParkDev.TWScanAndPay(int.Parse(this.item.SubItems[0].Text), 1, "粤A12345", 0, intPtr, ref num4, 30000);
       
                // The reply buffer is read whatever the result, but the order number is shown only
                // when the payment call returns 0.
                string value = Marshal.PtrToStringAnsi(intPtr, num4);
                Marshal.FreeHGlobal(intPtr);
                if (num5 == 0)
                {
                    MessageBox.Show("支付成功,订单号：" + value);
                    return;
                }
                MessageBox.Show("支付出错,错误码：" + num5);
            }
        }
        /// <summary>
        /// Reset and cancel follow the same checks as status reading: a selected row, then an open
        /// handle, and the result code is reported either way.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                if (int.Parse(this.item.SubItems[0].Text) > 0)
                {
                    int num = EPayClient.sdk.TWParkDev.TWReset(int.Parse(this.item.SubItems[0].Text));
                    if (num == 0)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "复位成功");
                        return;
                    }
                    SysMessageBox.ShowMessageBoxInfo(this, "复位失败,错误码：" + num);
                    return;
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "请先打开设备");
                }
            }
        }
        /// <summary>
        /// Sends the cancel to the selected device's open handle. A return of 0 counts as success,
        /// and any other value is shown as the error code.
        /// </summary>
        private void btnCancelPay_Click(object sender, EventArgs e)
        {
            if (this.item != null)
            {
                if (int.Parse(this.item.SubItems[0].Text) > 0)
                {
                    int num = EPayClient.sdk.TWParkDev.TWCancel(int.Parse(this.item.SubItems[0].Text));
                    if (num == 0)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "取消支付成功");
                        return;
                    }
                    SysMessageBox.ShowMessageBoxInfo(this, "取消支付失败，错误码：" + num);
                    return;
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "请先打开设备");
                }
            }
        }
        #endregion
    }
}
