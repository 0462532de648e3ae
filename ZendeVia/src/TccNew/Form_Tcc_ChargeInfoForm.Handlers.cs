/*
 * Event handlers for the parking fee rule editor, which has two tabs. Tab 0 holds standard rules
 * (lvChargeInfo, ChargeGroup 0, links in Tcc_UserAreaCharge) and tab 1 holds overtime rules
 * (lvChargeInfo_C, ChargeGroup 1, links in Tcc_UserAreaCharge_C). Mode radios show their group box
 * in the spot of the standard box and store the mode number from their Tag in the shared
 * chargeType field. The overtime tab toggles add mode through addFlagC, saves by rewriting the
 * rule and its one area/card link, and deletes links before the rule. curItemInfo and curItemInfoC
 * hold the rule in focus, and SetChargeRule pushes curItemInfo to every gate device in the chosen
 * area.
 */
namespace ZendeVia.TccNew
{
    using Db_Models;
    using Db_Services;
    using Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ElneRix;
    using DallaVia;
    using ZendeVia.Tcc;
    using Tcc_UserLibriary;
    using Tcc_UserLibriary.CustomerTextBox;
    using Tcc_UserLibriary.CustomerTreeView;
    using Tcc_UserLibriary.Singleton;

    public partial class Form_Tcc_ChargeInfoForm : Form
    {
        #region 计费标准 按时间段

        /// <summary>
        /// Hides gbxByTime on every change and reshows it, moved onto gbx_standrd's location, only
        /// while rdoByTime is checked; unchecking leaves chargeType for the newly checked radio to
        /// set. The cap box, isFeeMoney and labels 52 and 54 are shown and enabled only while
        /// rdoByCount is unchecked.
        /// </summary>
        private void rdoByTime_CheckedChanged(object sender, EventArgs e)
        {
            gbxByTime.Visible = false;
            if (rdoByTime.Checked)
            {
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;//不按次就显示
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;
                gbxByTime.Visible = true;
                gbxByTime.Location = gbx_standrd.Location;
                chargeType = Int32.Parse(rdoByTime.Tag.ToString());
            }
        }
        #endregion

        #region 超时计费 一日计费

        /// <summary>
        /// Overtime standard mode: gbx_standrd_C is hidden on any change and shown again only while
        /// rdoStandrdC is checked. It is not moved, because the other overtime modes place their
        /// boxes at its location. The Tag must hold an integer string or Int32.Parse throws.
        /// </summary>
        private void rdoStandrdC_CheckedChanged(object sender, EventArgs e)
        {
            gbx_standrd_C.Visible = false;
            if (rdoStandrdC.Checked)
            {
                txtMaxMoney_C.Enabled = !rdoByCountC.Checked;
                isFreeMoney_C.Visible = !rdoByCountC.Checked;//不按次就显示
                txtMaxMoney_C.Visible = !rdoByCountC.Checked;
                label7.Visible = !rdoByCountC.Checked;
                label9.Visible = !rdoByCountC.Checked;
                gbx_standrd_C.Visible = true;
                chargeType = Int32.Parse(rdoStandrdC.Tag.ToString());
            }
        }
        #endregion

        #region 超时计费 按次
        /// <summary>
        /// Inside this branch rdoByCountC is checked, so every !rdoByCountC.Checked line is false:
        /// the overtime cap box, isFreeMoney_C and labels 7 and 9 are hidden and disabled.
        /// btnSave_C_Click reads txtMaxMoney_C.Enabled to skip its cap prompt for this mode.
        /// </summary>
        private void rdoByCountC_CheckedChanged(object sender, EventArgs e)
        {
            gbxByCount_C.Visible = false;
            if (rdoByCountC.Checked)
            {
                txtMaxMoney_C.Enabled = !rdoByCountC.Checked;
                isFreeMoney_C.Visible = !rdoByCountC.Checked;//不按次就显示
                txtMaxMoney_C.Visible = !rdoByCountC.Checked;
                label7.Visible = !rdoByCountC.Checked;
                label9.Visible = !rdoByCountC.Checked;
                gbxByCount_C.Visible = true;
                gbxByCount_C.Location = gbx_standrd_C.Location;
                chargeType = Int32.Parse(rdoByCountC.Tag.ToString());
            }
        }
        #endregion

        #region 超时计费 日夜计费
        /// <summary>
        /// Day/night overtime mode: gbxByDayAndNight_C is hidden on every change and, when checked,
        /// moved onto gbx_standrd_C's spot and shown; the cap controls are shown whenever
        /// rdoByCountC is unchecked.
        /// </summary>
        private void rdoByDayAndNightC_CheckedChanged(object sender, EventArgs e)
        {
            gbxByDayAndNight_C.Visible = false;
            if (rdoByDayAndNightC.Checked)
            {
                txtMaxMoney_C.Enabled = !rdoByCountC.Checked;
                isFreeMoney_C.Visible = !rdoByCountC.Checked;//不按次就显示
                txtMaxMoney_C.Visible = !rdoByCountC.Checked;
                label7.Visible = !rdoByCountC.Checked;
                label9.Visible = !rdoByCountC.Checked;
                gbxByDayAndNight_C.Visible = true;
                gbxByDayAndNight_C.Location = gbx_standrd_C.Location;
                chargeType = Int32.Parse(rdoByDayAndNightC.Tag.ToString());
            }

        }
        #endregion

        #region 超时计费 按时间计费
        /// <summary>
        /// Time-unit overtime mode, following the same hide, move, show and chargeType steps as the
        /// other overtime radios.
        /// </summary>
        private void rdoByTimeC_CheckedChanged(object sender, EventArgs e)
        {
            gbxByTime_C.Visible = false;
            if (rdoByTimeC.Checked)
            {
                txtMaxMoney_C.Enabled = !rdoByCountC.Checked;
                isFreeMoney_C.Visible = !rdoByCountC.Checked;//不按次就显示
                txtMaxMoney_C.Visible = !rdoByCountC.Checked;

                label7.Visible = !rdoByCountC.Checked;
                label9.Visible = !rdoByCountC.Checked;
                gbxByTime_C.Visible = true;
                gbxByTime_C.Location = gbx_standrd_C.Location;
                chargeType = Int32.Parse(rdoByTimeC.Tag.ToString());
            }
        }
        #endregion

        #region 下载收费标准
        /// <summary>
        /// 下载收费标准
        /// </summary>
        private void SetChargeRule()
        {
            // Collects the channels returned for sign "02" and keeps those whose AreaID matches
            // the area picked in cbxArea; each matching device then gets its own success or
            // failure message.
            List<Tcc_ChannelInfo> channelList = ChannelDataService.ReadInfoListByInOutSign("02");
            channelList = channelList.Where(p => p.AreaID == (Guid)cbxArea.SelectedValue).ToList();
            // With no matching channel nothing is sent and no message appears.
            if (channelList.Count() > 0)
            {
                Tcc_DeviceInfo deviceInfo;
                // Each channel has its own try, so an exception while reading or sending to one
                // device is written to the text log and shown as that channel's failure, and the
                // later channels are still tried.
                foreach (Tcc_ChannelInfo channelInfo in channelList)
                {
                    try
                    {
                        deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceMain);
                        SetChargeRule(deviceInfo, channelInfo);
                    }
                    catch (Exception ex)
                    {
                        SysExceptInfo _Except = new SysExceptInfo(ex);
                        _Except.WriteExceptLogToTxt();
                        Tcc_UserLibriary.SysMessageBox.ShowMessageBoxInfo(this, string.Format("{0}收费标准下载失败", channelInfo.ChannelName));
                    }
                }
            }
        }
        /// <summary>
        /// Sends curItemInfo, the standard-tab rule, to one device for the card type chosen in
        /// cbxCardType. Codes found in charForRule are skipped without a message; the test is a
        /// substring search on the semicolon-joined string.
        /// </summary>
        private void SetChargeRule(Tcc_DeviceInfo deviceInfo, Tcc_ChannelInfo channelInfo)
        {
            string charForRule = "33;34;35;3A";
            string cardCode = cbxCardType.SelectedValue.ToString();

            if (charForRule.IndexOf(cardCode) < 0)
            {
                // The card code is hex text, so for example "1A" becomes 26 before it goes to the
                // SDK.
                int cardType = System.Convert.ToInt32(cardCode, 16);
                DallaVia.White_List_SDK.payload_man_charge_rule chargeRule = new DallaVia.White_List_SDK.payload_man_charge_rule();
                // A zero-filled buffer the size of the struct is converted into the struct, so
                // every field starts at zero and only chargeRule is then filled from the rule's
                // type and parameters.
                byte[] bytePaper = new byte[System.Runtime.InteropServices.Marshal.SizeOf(chargeRule)];//BUFFGER缓存
                chargeRule = (DallaVia.White_List_SDK.payload_man_charge_rule)DallaVia.Sdk_F.ByteToStruct.ByteToChargeRuleRecord(bytePaper);
                //构造傻瓜付结构体参数
                chargeRule.chargeRule = PayRuleConvert.GetChargeParam(curItemInfo.ChargeType, curItemInfo.ChargeParam);
                //下载收费标准到设备
                int IReturnValue = DallaVia.White_List_SDK.WHITE_LIST_API_SetChargeRule(deviceInfo.DeviceIP, cardType, ref chargeRule);
                // Only S_OK counts as success; any other return code shows the failure message,
                // and there is no retry.
                if (IReturnValue == DallaVia.IPNC_SDK.S_OK)
                {
                    Tcc_UserLibriary.SysMessageBox.ShowMessageBoxInfo(this, string.Format("{0}收费标准下载成功", channelInfo.ChannelName));
                }
                else
                {
                    Tcc_UserLibriary.SysMessageBox.ShowMessageBoxInfo(this, string.Format("{0}收费标准下载失败", channelInfo.ChannelName));
                }
            }
        }
        #endregion

        #region 订阅TEXTBOX keypress 事件
        /// <summary>
        /// Walks the control tree recursively and hooks the digits-only filter onto every control
        /// whose exact type is CustomerTextBox; subclasses are not matched and a matched box's own
        /// children are not visited. Each call adds another subscription, so calling it twice on
        /// one container attaches the filter twice.
        /// </summary>
        private void setKeyPressEvent(Control ctrl)
        {
            foreach (Control con in ctrl.Controls)
            {
                if (con.GetType() == typeof(CustomerTextBox))
                {
                    con.KeyPress += new KeyPressEventHandler(txtMaxMoney_KeyPress);
                }
                else
                {
                    setKeyPressEvent(con);
                }
            }
        }
        #endregion

        #region 只允许输入数字

        /// <summary>
        /// 8 is backspace and 48 to 57 are '0' to '9', so only digits and backspace get through;
        /// setting Handled drops the key, which also rejects a decimal point or minus sign. Text
        /// set from code is not filtered.
        /// </summary>
        private void txtMaxMoney_KeyPress(object sender, KeyPressEventArgs e)//控制文本框只允许输入数字
        {
            if (e.KeyChar != 8)
            {
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region 超时添加，编辑，删除，保存，
        /// <summary>
        /// Toggles the overtime tab between browse and add mode using addFlagC. Entering add mode
        /// clears the form, disables the list so a click cannot replace the rule being built,
        /// enables save and relabels the button. Cancelling re-enables the list and makes its first
        /// item curItemInfoC again; with an empty list curItemInfoC keeps what it held.
        /// </summary>
        private void btnAdd_C_Click(object sender, EventArgs e)//添加
        {
            if (addFlagC)
            {
                addFlagC = false;
                lvChargeInfo_C.Enabled = true;
                if (lvChargeInfo_C.Items != null && lvChargeInfo_C.Items.Count > 0)
                {
                    lvChargeInfo_C.Items[0].Selected = true;
                    curItemInfoC = (Tcc_ChargeInfo)lvChargeInfo_C.Items[0].Tag;
                }
                btnAdd_C.Text = "添加";
            }
            else
            {
                addFlagC = true;
                btnSave_C.Enabled = true;//添加状态下保存按钮可用
                lvChargeInfo_C.Enabled = false;
                _curItemInfoC = null;
                clearFormC();
                btnAdd_C.Text = "取消";
            }
        }

        private void btnSave_C_Click(object sender, EventArgs e)//保存
        {
            // Area and card type are checked first, since both are cast and stored in the link row
            // written below.
            if (cbxArea_C.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "收费区域不能为空");
                return;
            }
            if (cbxCardType_C.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "收费车类型不能为空");
                return;
            }
            ChargeMoneyClass cmc = new ChargeMoneyClass();
            Tcc_GeneralInfoService.GetTccGeneralList();
            DateTime inTime = DateTime.Now;
            // The test stay runs from now to one minute short of a day later, e.g. 10:00 today to
            // 09:59 tomorrow, so dm is what the rule charges for the longest stay within one day.
            DateTime outTime = inTime.AddDays(1).AddMinutes(-1);
            decimal dm = cmc.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, curItemInfoC.ChargeParam, Tcc_UserLibriary.CommFun.DateFormat.getNowFormatTime(), inTime, outTime);
            string tm = txtMaxMoney_C.Text;
            // -1 marks an empty cap box; the warning below then fires only if dm were below -1.
            decimal tdm = -1;

            if (!tm.Equals(""))
            {
                tdm = decimal.Parse(tm);
                // When MoneyDecimal is 1 the typed cap is divided by ten, so "240" becomes 24.0
                // before it is compared with dm.
                if (DallaVia.Tcc_GeneralParams.MoneyDecimal == 1)
                {
                    tdm = tdm / 10;
                }
            }
            // A cap above what the rule can ever charge is only a warning: the user may save
            // anyway, and the question is skipped for the per-count mode, where the cap box is
            // disabled.
            if (dm < tdm)
            {
                if (txtMaxMoney_C.Enabled)//只有不按次才判断
                {
                    if (!SysMessageBox.MessageBoxQuestion(this, "最大收费金额大于实际最大收费金额，是否继续保存？"))
                    {
                        return;
                    }
                }
            }
            // Link rows whose rule no longer exists are deleted before the duplicate check runs,
            // so that check does not see them.
            DeleteUnUseInfo(1);
            // A non-null result stops the save with a warning before any row is written.
            if (dataUserAreaChargeCProvide.ReadOneInfo(curItemInfoC.ChargeID, (string)cbxCardType_C.SelectedValue, (Guid)cbxArea_C.SelectedValue) != null)//修改或添加时，判断是否已存在该车类
            {
                SysMessageBox.ShowMessageBoxWarning(this, "相同车类不能在同一区域存在多个收费标准，请选择其他车辆类型或者车场区域");
                return;
            }
            // The rule row is written before its links, and the links are replaced, not merged:
            // every row for this ChargeID is deleted and one new row for the chosen area and card
            // type is added.
            dataProvide.OptOneDataInfo(DataOptType.Update, curItemInfoC);
            List<Tcc_UserAreaCharge_C> uacList = dataUserAreaChargeCProvide.ReadInfoListByChargeID(curItemInfoC.ChargeID);
            if (uacList.Count > 0)
            {
                dataUserAreaChargeCProvide.OptBatchDataInfo(DataOptType.Delete, uacList.AsQueryable());//如果不清除原有数据，那相同收费标准不同车类，下次在修改时，无法加载出收费车类
            }
            Tcc_UserAreaCharge_C userareac = new Tcc_UserAreaCharge_C();
            userareac.AreaID = (Guid)cbxArea_C.SelectedValue;
            userareac.CardTypeCode = (string)cbxCardType_C.SelectedValue;
            userareac.ChargeID = curItemInfoC.ChargeID;
            dataUserAreaChargeCProvide.OptOneDataInfo(DataOptType.Insert, userareac);
            SysMessageBox.ShowMessageBoxInfo(this, "计费规则保存成功！");
            ////过刷新列表
            chargeList_C = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 1).ToList();
            // The overtime list is rebuilt from the database filtered to ChargeGroup 1, so it
            // shows the rule as stored.
            initListView(1, chargeList_C);
            // After an add, the form leaves add mode the same way the cancel branch of
            // btnAdd_C_Click does; an edit keeps the current selection and only writes its log
            // entry.
            if (addFlagC)
            {
                addFlagC = false;
                lvChargeInfo_C.Enabled = true;
                //写入系统日志
                Report_SysLogService.SaveSysOptLog(string.Format("添加超时计费规则:{0}", curItemInfoC.ChargeName));
                if (lvChargeInfo_C.Items.Count > 0)
                {
                    lvChargeInfo_C.Items[0].Selected = true;
                    curItemInfoC = (Tcc_ChargeInfo)lvChargeInfo_C.Items[0].Tag;
                }

                btnAdd_C.Text = "添加";
            }
            else
            {
                //写入系统日志
                Report_SysLogService.SaveSysOptLog(string.Format("修改超时计费规则信息:{0}", curItemInfoC.ChargeName));
            }

            // The delete context menu is attached only once the list has items; tsmDelete_Click
            // removes it again when the list empties.
            if (lvChargeInfo_C.Items.Count > 0)
            {
                lvChargeInfo_C.ContextMenuStrip = cbxDel;
            }
        }
        /// <summary>
        /// Ccc 0 selects the standard link table, any other value the overtime table; either way,
        /// rows whose ChargeID is no longer in Tcc_ChargeInfo are deleted. Any exception, including
        /// a failed connection, is swallowed, so the caller continues as if the cleanup ran.
        /// </summary>
        private void DeleteUnUseInfo(int Ccc)
        {
            try
            {
                string sql = "";
                if (Ccc == 0)
                {
                    sql = "delete from Tcc_UserAreaCharge ";
                }
                else
                {
                    sql = "delete from Tcc_UserAreaCharge_C ";
                }
                sql += "where ChargeID not in(select ChargeID from Tcc_ChargeInfo)";
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, sql);
            }
            catch
            {
            }
        }
        private void btnCancel_C_Click(object sender, EventArgs e)//取消
        {
            this.Close();
        }

        /// <summary>
        /// Opens the fee test dialog modally for the current overtime rule; nothing happens when no
        /// rule is set or its ChargeID is Guid.Empty.
        /// </summary>
        private void btnTestCharge_C_Click(object sender, EventArgs e)//计费测试
        {
            if (curItemInfoC != null && curItemInfoC.ChargeID != Guid.Empty)
            {
                Form_Tcc_ChargeTest frm = new Form_Tcc_ChargeTest();
                frm.ChargeInfo = curItemInfoC;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Resets the overtime fields to defaults. The cap and free time are always reset, but mode
        /// fields are reset only for the mode whose radio is checked. Only direct children of
        /// panel2, gbxDayC and gbxNightC are visited.
        /// </summary>
        private void clearFormC()//清除数据
        {
            this.txtMaxMoney_C.Text = "24";
            this.txtFeeTime_C.Text = "0";
            this.isFreeMoney_C.Checked = false;
            if (rdoStandrdC.Checked)
            {
                foreach (Control ctrl in panel2.Controls)
                {
                    if (ctrl.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = ctrl as CustomerTextBox;
                        txt.Clear();
                    }
                }
            }
            if (rdoByCountC.Checked)
            {
                // Per-count default: the second hour-limit radio, which enables the hours box,
                // with 24 hours and a zero single fee.
                this.rdoTwoC.Checked = true;
                this.txtHourCountC.ReadOnly = false;
                this.txtHourCountC.Text = "24";
                txtOneMoneyC.Text = "0";
            }
            if (rdoByDayAndNightC.Checked)
            {
                foreach (Control ctrl in gbxDayC.Controls)
                {
                    if (ctrl.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = ctrl as CustomerTextBox;
                        txt.Clear();
                    }
                }
                foreach (Control ctrl in gbxNightC.Controls)
                {
                    if (ctrl.GetType() == typeof(CustomerTextBox))
                    {
                        CustomerTextBox txt = ctrl as CustomerTextBox;
                        txt.Clear();
                    }
                }
            }

            if (rdoByTimeC.Checked)
            {
                this.txtTimeUnitC.Text = "15";
                this.txtTimeUnitMoneyC.Text = "25";
                this.txtTimeFirstMoneyC.Text = "0";
                this.txtTimeFirstHourC.Text = "0";
                this.txtTimeFirstMinusC.Text = "0";
                this.txtTimeOtherMoneyC.Text = "0";
            }

        }
        #endregion

        #region 切换显示提示信息

        /// <summary>
        /// Shows the right-click hint for the list on the newly selected tab, but only when that
        /// list has items; index 1 is the overtime list, index 0 the standard list, and any other
        /// tab hides both hints. The hint lasts 2000 ms about a tenth across and halfway down the
        /// list, e.g. Left 10, Width 300, Top 20, Height 200 gives X 40, Y 120.
        /// </summary>
        private void tb2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tb2.SelectedIndex == 1)
            {
                if (lvChargeInfo_C.Items.Count > 0)
                {
                    int X, Y; //坐标
                    X = lvChargeInfo_C.Left + lvChargeInfo_C.Width / 10;
                    Y = lvChargeInfo_C.Top + lvChargeInfo_C.Height / 2;
                    toolTip1.Hide(lvChargeInfo);//隐藏普通提示框
                    toolTip1.Show("选中收费规则右键可删除", lvChargeInfo_C, X, Y, 2000);
                }
            }
            else if (tb2.SelectedIndex == 0)
            {
                if (lvChargeInfo.Items.Count > 0)
                {
                    int X, Y; //坐标
                    X = lvChargeInfo.Left + lvChargeInfo.Width / 10;
                    Y = lvChargeInfo.Top + lvChargeInfo.Height / 2;
                    toolTip1.Hide(lvChargeInfo_C);//隐藏超时提示框
                    toolTip1.Show("选中收费规则右键可删除", lvChargeInfo, X, Y, 2000);
                }
            }
            else
            {
                toolTip1.Hide(lvChargeInfo);//隐藏普通提示框
                toolTip1.Hide(lvChargeInfo_C);//隐藏超时提示框
            }
        }


        #endregion

        #region 列表被选中

        /// <summary>
        /// Only a non-empty selection updates curItemInfoC; when the selection is cleared, as
        /// happens between two clicks, the previous rule stays current and save stays enabled.
        /// </summary>
        private void lvChargeInfo_C_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvChargeInfo_C.SelectedItems != null && lvChargeInfo_C.SelectedItems.Count > 0)
            {
                btnSave_C.Enabled = true;
                curItemInfoC = (Tcc_ChargeInfo)lvChargeInfo_C.SelectedItems[0].Tag;
            }
        }
        #endregion

        #region 首缴费提示免费缴费 只能选中一样
        /// <summary>
        /// The three checkboxes act like radio buttons: checking one unchecks the other two, while
        /// unchecking one may leave all three clear. The unchecks re-enter the sibling handlers,
        /// which do nothing because their own box is now unchecked.
        /// </summary>
        private void chkFee_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFee.Checked)
            {
                chkPTFee.Checked = false;
                chkLingFee.Checked = false;
            }
        }

        private void chkPTFee_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPTFee.Checked)
            {
                chkFee.Checked = false;
                chkLingFee.Checked = false;
            }
        }

        private void chkLingFee_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLingFee.Checked)
            {
                chkPTFee.Checked = false;
                chkFee.Checked = false;
            }
        }

        /// <summary>
        /// Same one-of-three rule for the overtime-tab checkboxes.
        /// </summary>
        private void chkFee_C_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFee_C.Checked)
            {
                chkLingFee_C.Checked = false;
                chkPFee_C.Checked = false;
            }
        }

        private void chkPFee_C_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPFee_C.Checked)
            {
                chkLingFee_C.Checked = false;
                chkFee_C.Checked = false;
            }
        }

        private void chkLingFee_C_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLingFee_C.Checked)
            {
                chkFee_C.Checked = false;
                chkPFee_C.Checked = false;
            }
        }
        #endregion

        #region 当小时数无限时，不可更改小时数textbox
        /// <summary>
        /// Of the three hour-limit radios, only rdoTwo enables txtHourCount; each handler acts only
        /// when its own radio becomes checked, so the newly checked radio decides the state.
        /// </summary>
        private void rdoOne_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOne.Checked)
            {
                txtHourCount.Enabled = false;
            }
        }

        private void rdoTwo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTwo.Checked)
            {
                txtHourCount.Enabled = true;
            }
        }

        private void rdoThree_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoThree.Checked)
            {
                txtHourCount.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the overtime radios and txtHourCountC.
        /// </summary>
        private void rdoOneC_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOneC.Checked)
            {
                txtHourCountC.Enabled = false;
            }
        }

        private void rdoTwoC_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTwoC.Checked)
            {
                txtHourCountC.Enabled = true;
            }
        }

        private void rdoThreeC_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoThreeC.Checked)
            {
                txtHourCountC.Enabled = false;
            }
        }
        #endregion

        #region 下载按钮显示
        /// <summary>
        /// btnCarTypeSet is visible exactly while chkDownload is checked.
        /// </summary>
        private void chkDownload_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDownload.Checked)
            {
                btnCarTypeSet.Visible = true;
            }
            else
            {
                btnCarTypeSet.Visible = false;
            }
        }
        #endregion

        #region 重写删除事件

        /// <summary>
        /// Deletes the selected rule from the active tab's list: tab 0 uses the standard list and
        /// Tcc_UserAreaCharge, any other tab the overtime list and Tcc_UserAreaCharge_C. Link rows
        /// go first, then the log entry, then the rule row. There is no confirmation, and nothing
        /// happens without a selection.
        /// </summary>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            Tcc_ChargeInfo model = null;
            if (tb2.SelectedIndex == 0)
            {
                if (lvChargeInfo.SelectedItems != null && lvChargeInfo.SelectedItems.Count > 0)
                {
                    model = (Tcc_ChargeInfo)lvChargeInfo.SelectedItems[0].Tag;
                    List<Tcc_UserAreaCharge> uacList = dataUserAreaChargeProvide.ReadInfoListByChargeID(model.ChargeID);
                    if (uacList.Count() > 0)
                    {
                        dataUserAreaChargeProvide.OptBatchDataInfo(DataOptType.Delete, uacList.AsQueryable());
                    }
                    Report_SysLogService.SaveSysOptLog(string.Format("删除计费规则信息:{0}", model.ChargeName));
                    dataProvide.OptOneDataInfo(DataOptType.Delete, model);
                    // Reloading by ChargeGroup rebuilds the list from the database so the deleted
                    // rule disappears; the context menu is removed once no rows remain.
                    chargeList = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 0).ToList();
                    initListView(0, chargeList);
                    if (lvChargeInfo.Items.Count == 0)
                    {
                        lvChargeInfo.ContextMenuStrip = null;
                    }
                }
            }
            else
            {
                if (lvChargeInfo_C.SelectedItems != null && lvChargeInfo_C.SelectedItems.Count > 0)
                {
                    model = (Tcc_ChargeInfo)lvChargeInfo_C.SelectedItems[0].Tag;
                    List<Tcc_UserAreaCharge_C> uacList = dataUserAreaChargeCProvide.ReadInfoListByChargeID(model.ChargeID);
                    if (uacList.Count() > 0)
                    {
                        dataUserAreaChargeCProvide.OptBatchDataInfo(DataOptType.Delete, uacList.AsQueryable());
                    }
                    Report_SysLogService.SaveSysOptLog(string.Format("删除计费规则信息:{0}", model.ChargeName));
                    dataProvide.OptOneDataInfo(DataOptType.Delete, model);
                    chargeList_C = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 1).ToList();
                    initListView(1, chargeList_C);
                    if (lvChargeInfo_C.Items.Count == 0)
                    {
                        lvChargeInfo_C.ContextMenuStrip = null;
                    }
                }
            }
        }
        #endregion

        #region 限制金额不能超过最大收费金额
        /// <summary>
        /// Re-entry guard shared by both TextChanged handlers below: writing txt.Text inside them
        /// raises TextChanged again, and while CFlag is set that nested call returns at once.
        /// </summary>
        bool CFlag;
        /// <summary>
        /// When a step fee reaches the cap in txtMaxMoney, every CustomerTextBox in panel1 whose
        /// numeric Tag is higher than the edited box's Tag is set to the cap. Example: cap 20, box
        /// tagged 3 changed to 25 sets the boxes tagged 4, 5 and on to 20, while the edited box
        /// keeps 25. A cap of 0 or less turns the check off.
        /// </summary>
        private void OneStand_TextChanged(object sender, EventArgs e)
        {
            if (CFlag) return;
            CFlag = true;
            try
            {
                TextBox txtSender = (TextBox)sender;
                long temp1 = long.Parse(txtMaxMoney.Text);
                if (temp1 > 0)
                {
                    long temp2 = long.Parse(txtSender.Text);
                    if (temp2 >= temp1)
                    {
                        int temp = int.Parse(txtSender.Tag.ToString());
                        int j = 0;
                        foreach (Control con in panel1.Controls)
                        {
                            if (con.GetType() == typeof(CustomerTextBox))
                            {
                                CustomerTextBox txt = con as CustomerTextBox;
                                j = int.Parse(txt.Tag.ToString());
                                if (j > temp)
                                {
                                    txt.Text = temp1.ToString();
                                }
                            }
                        }
                    }
                }

            }
            catch { }
            // Any parse failure, such as an empty box or a non-numeric Tag, lands in the empty
            // catch and ends the pass, leaving boxes already changed as they are. CFlag is reset
            // after the catch so later edits are still checked.
            CFlag = false;
        }

        /// <summary>
        /// Overtime copy of the rule above, using txtMaxMoney_C and the boxes in panel2; it shares
        /// CFlag, so neither handler runs while the other is writing.
        /// </summary>
        private void OneStandC_TextChanged(object sender, EventArgs e)
        {
            if (CFlag) return;
            CFlag = true;
            try
            {
                TextBox txtSender = (TextBox)sender;
                long temp1 = long.Parse(txtMaxMoney_C.Text);
                if (temp1 > 0)
                {
                    long temp2 = long.Parse(txtSender.Text);
                    if (temp2 >= temp1)
                    {
                        int temp = int.Parse(txtSender.Tag.ToString());
                        int j = 0;
                        foreach (Control con in panel2.Controls)
                        {
                            if (con.GetType() == typeof(CustomerTextBox))
                            {
                                CustomerTextBox txt = con as CustomerTextBox;
                                j = int.Parse(txt.Tag.ToString());
                                if (j > temp)
                                {
                                    txt.Text = temp1.ToString();
                                }
                            }
                        }
                    }
                }

            }
            catch { }
            CFlag = false;
        }
        #endregion

        #region 月租收费标准
        /// <summary>
        /// Each of the four month plans works the same way: all five of its controls are disabled
        /// first, then the amount box and discount choice are re-enabled while the plan is checked.
        /// The discount months, type and value stay disabled here and are enabled only by the
        /// plan's discount combo handler.
        /// </summary>
        private void MonthAFL_CheckedChanged(object sender, EventArgs e)
        {
            TxtAmoney.Enabled = false;
            CbAYouHui.Enabled = false;
            TxtAMonth.Enabled = false;
            CbYHAType.Enabled = false;
            TxtAYHVal.Enabled = false;
            if (MonthAFL.Checked)
            {
                TxtAmoney.Enabled = MonthAFL.Checked;
                CbAYouHui.Enabled = MonthAFL.Checked;
            }
        }

        private void MonthBFL_CheckedChanged(object sender, EventArgs e)
        {
            TxtBmoney.Enabled = false;
            CbBYouHui.Enabled = false;
            TxtBMonth.Enabled = false;
            CbYHBType.Enabled = false;
            TxtBYHVal.Enabled = false;
            if (MonthBFL.Checked)
            {
                TxtBmoney.Enabled = MonthBFL.Checked;
                CbBYouHui.Enabled = MonthBFL.Checked;
            }
        }

        private void MonthCFL_CheckedChanged(object sender, EventArgs e)
        {
            TxtCmoney.Enabled = false;
            CbCYouHui.Enabled = false;
            TxtCMonth.Enabled = false;
            CbYHCType.Enabled = false;
            TxtCYHVal.Enabled = false;
            if (MonthCFL.Checked)
            {
                TxtCmoney.Enabled = MonthCFL.Checked;
                CbCYouHui.Enabled = MonthCFL.Checked;
            }
        }

        private void MonthDFL_CheckedChanged(object sender, EventArgs e)
        {
            TxtDmoney.Enabled = false;
            CbDYouHui.Enabled = false;
            TxtDMonth.Enabled = false;
            CbYHDType.Enabled = false;
            TxtDYHVal.Enabled = false;
            if (MonthDFL.Checked)
            {
                TxtDmoney.Enabled = MonthDFL.Checked;
                CbDYouHui.Enabled = MonthDFL.Checked;
            }
        }

        /// <summary>
        /// Index 0 keeps plan A's discount months, type and value disabled, and any later entry
        /// enables all three; the handler does not check whether plan A itself is checked.
        /// </summary>
        private void CbAYouHui_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbAYouHui.SelectedIndex > 0)
            {
                TxtAMonth.Enabled = true;
                CbYHAType.Enabled = true;
                TxtAYHVal.Enabled = true;
            }
            else
            {
                TxtAMonth.Enabled = false;
                CbYHAType.Enabled = false;
                TxtAYHVal.Enabled = false;
            }
        }

        private void CbBYouHui_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbBYouHui.SelectedIndex > 0)
            {
                TxtBMonth.Enabled = true;
                CbYHBType.Enabled = true;
                TxtBYHVal.Enabled = true;
            }
            else
            {
                TxtBMonth.Enabled = false;
                CbYHBType.Enabled = false;
                TxtBYHVal.Enabled = false;
            }
        }

        private void CbCYouHui_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbCYouHui.SelectedIndex > 0)
            {
                TxtCMonth.Enabled = true;
                CbYHCType.Enabled = true;
                TxtCYHVal.Enabled = true;
            }
            else
            {
                TxtCMonth.Enabled = false;
                CbYHCType.Enabled = false;
                TxtCYHVal.Enabled = false;
            }
        }
        #endregion
    }
}
