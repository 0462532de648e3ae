/*
 * Links a vehicle category and a parking area to a fee rule, and shows that rule's stored
 * parameters read-only. Grid paging, row selection and toolbar actions come in as events from
 * dataGridPager1 and the base form's EventOptTypeDel delegate. They all go through the curItemInfo
 * property, which copies the combo boxes into the current entity when read and copies the entity
 * back into them when assigned. Rule details come from chargeInfoList and are decoded from the
 * rule's ChargeParam byte array. Which decoder runs depends on the rule type, and it fills one of
 * four overlapping panels. Init must run before the form is used, because it loads every list the
 * events depend on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Db_Services;
using Db_Models;
using Tcc_UserLibriary;
using System.Linq;
using System.IO.Ports;
using System.Runtime.InteropServices;
using DallaVia;
using Tcc_UserLibriary.RulesAttribute;
using ElneRix;
using Tcc_UserLibriary.CustomerTextBox;


namespace ZendeVia
{
    public partial class Form_Tcc_UserAreaCharge : FormBaseInfo
    {
        /// <summary>
        /// Each service below is created lazily on first use through Data_Provide and then kept for
        /// the life of the form; queryDataInfo is the only place that drops one, so that the next
        /// read gets a new instance.
        /// </summary>
        private Tcc_UserAreaChargeService _dataProvide = null;
        private Tcc_UserAreaChargeService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
                }
                return _dataProvide;
            }
        }

        private Tcc_AreaInfoService _dataAreaProvide = null;
        private Tcc_AreaInfoService dataAreaProvide
        {
            get
            {
                if (_dataAreaProvide == null)
                {
                    _dataAreaProvide = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
                }
                return _dataAreaProvide;
            }
        }

        private Tcc_ChargeInfoService _dataChargeProvide = null;
        private Tcc_ChargeInfoService dataChargeProvide
        {
            get
            {
                if (_dataChargeProvide == null)
                {
                    _dataChargeProvide = Data_Provide<Tcc_ChargeInfo>.GetService() as Tcc_ChargeInfoService;
                }
                return _dataChargeProvide;
            }
        }

        private Pub_ConstItemService _constItemProvide = null;
        private Pub_ConstItemService constItemProvide
        {
            get
            {
                if (_constItemProvide == null)
                {
                    _constItemProvide = Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }
                return _constItemProvide;
            }
        }

        /// <summary>
        /// Name caches for the grid's code and ID columns. Being static, they are shared by every
        /// instance of this form, and entries are only added here, on first lookup.
        /// </summary>
        private static Hashtable htTempCardInfo = new Hashtable();
        private static Hashtable htAreaInfo = new Hashtable();
        private static Hashtable htChargeInfo = new Hashtable();
        /// <summary>
        /// Tells the iQueryableInfo setter whether the grid columns have already been built, so
        /// they are passed to the pager only once.
        /// </summary>
        private bool isInitChsColumn = false;
        /// <summary>
        /// All fee rules, looked up by ChargeID whenever the detail panel is refreshed; it must be
        /// set before cbxChargeInfo is bound.
        /// </summary>
        private IQueryable<Tcc_ChargeInfo> chargeInfoList = null;

        /// <summary>
        /// Wires paging, row selection and cell formatting from the pager, and routes base-form
        /// toolbar actions to EventOptTypeDelProc.
        /// </summary>
        public Form_Tcc_UserAreaCharge()
        {
            InitializeComponent();
            dataGridPager1.OnPageChange += dataGridPageChange;
            dataGridPager1.OnRowChange += dataGridRowChange;
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            EventOptTypeDel = EventOptTypeDelProc;
        }

        public override void ShowForm(IWin32Window owner)
        {
            Init();
            Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            ShowDialog();
        }

        /// <summary>
        /// Lets a caller reopen the form without reloading its lists by passing false.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                Init();
            }
            Show();
        }

        /// <summary>
        /// Hides the query and import buttons, which this screen does not use, then loads the
        /// lookup lists and the grid data.
        /// </summary>
        public override void Init()
        {
            base.Init();
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            // Assigned before cbxChargeInfo.DataSource below, because binding raises
            // SelectedValueChanged and its handler searches this list.
            chargeInfoList = dataChargeProvide.ReadAllInfoQueryable();
            // Only the two vehicle categories named here are offered in the category combo.
            var list=Pub_ConstItemService.ReadInfoListByItemName("临时车", "储值车");
            ConstItemDataMng.InitComboBox(cbxCardType, list, "ItemCode", "ItemName");
            // ValueMember and DisplayMember are set before DataSource, so each binding happens
            // once with the right members.
            cbxArea.ValueMember = "AreaID";
            cbxArea.DisplayMember = "AreaName";
            cbxArea.DataSource = dataAreaProvide.ReadAllInfoQueryable();
            cbxChargeInfo.ValueMember = "ChargeID";
            cbxChargeInfo.DisplayMember = "ChargeName";
            cbxChargeInfo.DataSource = dataChargeProvide.ReadAllInfoQueryable();
            // Goes through the iQueryableInfo setter, which also sizes the pager and builds the
            // columns on first use.
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
            setControlsLayout();
            // The MoneyDecimal setting picks the money unit in the detail group's caption. A value
            // of "0" swaps the second unit word for the first; any other value swaps it the other
            // way. When the setting is missing, the caption is left as designed.
            Tcc_GeneralInfo generalInfo = Tcc_GeneralInfoService.ReadGeneralInfo("MoneyDecimal","Tcc_General");
            if (generalInfo != null)
            {
                if (generalInfo.ParamData.Equals("0"))
                {
                    this.gbxRuleDetail.Text = gbxRuleDetail.Text.Replace("角", "元");
                }
                else
                {
                    this.gbxRuleDetail.Text = gbxRuleDetail.Text.Replace("元", "角");
                }
            }
        }

        private void setControlsParent()
        {
            panelTree1.Visible = false;
            panelTree1.Enabled = false;
            dataGridPager1.Parent = panelTree1;
        }

        /// <summary>
        /// Keeps the tree panel hidden and disabled, docks it and the splitter to the right, and
        /// lets the edit panel fill the rest.
        /// </summary>
        private void setControlsLayout()
        {
            panelTree1.Visible = false;
            panelTree1.Enabled = false;
            panelTree1.Dock = DockStyle.Right;
            splitter1.Dock = DockStyle.Right;
            panelDataEdit.Dock = DockStyle.Fill;
        }

        private IQueryable<Tcc_UserAreaCharge> _iQueryableInfo = null;
        /// <summary>
        /// The setter also hands the query to the base form through IQueryableDataInfo and resets
        /// the pager to the new row count. Assigning a new query is therefore how the grid is
        /// reloaded.
        /// </summary>
        private IQueryable<Tcc_UserAreaCharge> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable<Tcc_UserAreaCharge>();
                if (isInitChsColumn)
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// Grid column definitions: property name, caption, a visibility flag (RecordID is the only
        /// one passed false) and width in pixels.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();
            // Reading curItemInfo here creates the cached entity if needed and copies the combos
            // into it; only its type name is used.
            string className = curItemInfo.GetType().Name;
            columnInfoList.Add(new Pub_DataColumnInfo(className, "RecordID", "记录ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "CardTypeCode", "车类", true, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "AreaID", "区域", true, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "ChargeID", "收费规则", true, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(className, "Remark", "备注", true, 420));
            return columnInfoList;
        }

        private Tcc_UserAreaCharge _curItemInfo = null;
        /// <summary>
        /// The getter is not side-effect free: every read writes the current combo values and
        /// remark into the cached entity. A combo with no selection leaves the previous value in
        /// place.
        /// </summary>
        private Tcc_UserAreaCharge curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_UserAreaCharge();
                }

                if (cbxCardType.SelectedValue != null)
                {
                    _curItemInfo.CardTypeCode = (string)cbxCardType.SelectedValue;
                }

                if (cbxArea.SelectedValue != null)
                {
                    _curItemInfo.AreaID = (Guid)cbxArea.SelectedValue;
                }
                if (cbxChargeInfo.SelectedValue != null)
                {
                    _curItemInfo.ChargeID = (Guid)cbxChargeInfo.SelectedValue;
                }
                _curItemInfo.Remark = txtRemark.Text;
                return _curItemInfo;
            }
            // Assigning an entity selects its category, area and rule in the combos, skipping a
            // null code or an empty Guid. Assigning null resets each non-empty combo to its first
            // item and clears the remark.
            set
            {
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    if (_curItemInfo.CardTypeCode != null)
                    {
                        cbxCardType.SelectedValue = _curItemInfo.CardTypeCode;
                    }

                    if (_curItemInfo.AreaID != Guid.Empty)
                    {
                        cbxArea.SelectedValue = _curItemInfo.AreaID;
                    }
                    if (_curItemInfo.ChargeID != Guid.Empty)
                    {
                        cbxChargeInfo.SelectedValue = _curItemInfo.ChargeID;
                    }
                    txtRemark.Text = _curItemInfo.Remark;
                }
                else
                {
                    if (cbxArea.Items.Count > 0)
                    {
                        cbxArea.SelectedIndex = 0;
                    }
                    if (cbxCardType.Items.Count > 0)
                    {
                        cbxCardType.SelectedIndex = 0;
                    }
                    if (cbxChargeInfo.Items.Count > 0)
                    {
                        cbxChargeInfo.SelectedIndex = 0;
                    }
                    txtRemark.Clear();
                }
            }
        }

        /// <summary>
        /// Filled through ref by the base DataGridPageChange, and shared with the insert, delete,
        /// cancel and grid-update helpers.
        /// </summary>
        private List<Tcc_UserAreaCharge> curPageInfos = null;         //当前页面数据

        private void dataGridPageChange(EventArgs e)     //dataGridPager1事件--响应某页面
        {
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// Index of the selected row within curPageInfos; -1 means no row. Base helpers update it
        /// through ref.
        /// </summary>
        private int curRowIndex = -1;

        private void dataGridRowChange()
        {
            // Assigning the row's entity moves cbxChargeInfo, which already refreshes the detail
            // panel through its handler. The explicit call below refreshes it again from the row's
            // ChargeID, and that ID must exist in chargeInfoList.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_UserAreaCharge;
            if (chargeInfoList != null && chargeInfoList.Count() > 0)
            {
                showChargeInfo(chargeInfoList.Where(p => p.ChargeID == curItemInfo.ChargeID).First());
            }
        }

        /// <summary>
        /// Shows names instead of stored codes in three columns, each resolved through its own
        /// static cache. An empty code or Guid.Empty is shown as an empty string, and
        /// FormattingApplied stops the grid from formatting the value again.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
            {
                string cardTypeCode = (string)e.Value;

                if (!string.IsNullOrEmpty(cardTypeCode))
                {
                    if (htTempCardInfo[cardTypeCode] == null)
                    {
                        // Category names are looked up under the TempUserType item group by code.
                        var cardTypeItem = constItemProvide.ReadOneInfo("TempUserType", cardTypeCode);
                        htTempCardInfo[cardTypeCode] = cardTypeItem != null ? cardTypeItem.ItemName : "";
                    }
                    e.Value = htTempCardInfo[cardTypeCode];
                }

                else
                {
                    e.Value = "";
                }
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("AreaID"))
            {
                Guid areaID = (Guid)e.Value;

                if (!areaID.Equals(Guid.Empty))
                {
                    if (htAreaInfo[areaID] == null)
                    {
                        htAreaInfo[areaID] = dataAreaProvide.ReadOneInfo(areaID).AreaName;
                    }
                    e.Value = htAreaInfo[areaID];
                }
                else
                {
                    e.Value = "";
                }
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("ChargeID"))
            {
                Guid chargeID = (Guid)e.Value;

                if (!chargeID.Equals(Guid.Empty))
                {
                    if (htChargeInfo[chargeID] == null)
                    {
                        htChargeInfo[chargeID] = dataChargeProvide.ReadOneInfo(chargeID).ChargeName;
                    }
                    e.Value = htChargeInfo[chargeID];
                }
                else
                {
                    e.Value = "";
                }
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Runs the base handling first, then applies this form's editing rules before dispatching
        /// the action.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            base.EventOptTypeDelProc(eventOptType);
            // Category and area can only be chosen for a new link; when editing, only the rule and
            // the remark can change. Save relies on this when it skips the duplicate check.
            cbxArea.Enabled = this.DataOperateType == DataOptType.Insert;
            cbxCardType.Enabled = this.DataOperateType == DataOptType.Insert;
            // The rule details are for display only and stay disabled in every mode.
            gbxRuleDetail.Enabled = false;
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    {
                        insertDataInfo();
                        break;
                    }
                case EventOptType.Delete:
                    {
                        deleteDataInfo();
                        break;
                    }
                case EventOptType.Query:
                    {
                        queryDataInfo();
                        break;
                    }
                case EventOptType.Save:
                    {
                        saveDataInfo();
                        break;
                    }
                case EventOptType.Cancel:
                    {
                        cancelDataInfo();
                        break;
                    }
                case EventOptType.Refurbish:
                    {
                        refurbishDataInfo();
                        break;
                    }
                case EventOptType.Import:
                    {
                        importDataInfo();
                        break;
                    }
                case EventOptType.Export:
                    {
                        exportDataInfo();
                        break;
                    }
                case EventOptType.MngFormDataLeave:
                    {
                        updateGridViewRowData();
                        break;
                    }
            }
        }

        private void insertDataInfo()   //响应插入数据信息
        {
            // The new blank row is added on the last page, so the pager is moved there first.
            dataGridPager1.MoveToLastPage();
            Tcc_UserAreaCharge userAreaChargeInfo = new Tcc_UserAreaCharge();
            InsertDataInfo(curPageInfos, userAreaChargeInfo, ref curRowIndex);
            // Pushes the blank entity into the controls; its empty IDs are skipped, so the combos
            // keep their current selections.
            curItemInfo = userAreaChargeInfo;
            gbxRuleDetail.Enabled = false;
        }

        private void deleteDataInfo()   //响应删除数据信息
        {
            Tcc_UserAreaCharge userAreaChargeInfo = null, itemInfo = curItemInfo;
            // The log entry is built from the combo texts before the record is removed, while they
            // still show the deleted link, and is written only when the link is deleted.
            string log = string.Format("删除{0}{1}的计费规则", cbxArea.Text,cbxCardType.Text);
            DeleteDataInfo(curPageInfos, null,dataProvide, ref curRowIndex, ref userAreaChargeInfo);
            if (!curPageInfos.Contains(itemInfo))
                Report_SysLogService.SaveSysOptLog(log);
            // curItemInfo still holds the deleted row at this point, so the panel shows that rule
            // before the next row is loaded.
            showChargeInfo(chargeInfoList.Where(p => p.ChargeID == curItemInfo.ChargeID).First());
            curItemInfo = userAreaChargeInfo;
            gbxRuleDetail.Enabled = false;
        }

        /// <summary>
        /// Disposing and dropping the service makes the lazy property build a new one, so the
        /// reload does not reuse the old instance.
        /// </summary>
        private void queryDataInfo()   //响应查询数据信息
        {
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
        }

        /// <summary>
        /// Validates, then saves. A new link is saved only when no link exists for the same
        /// category and area. After any path, including the rejected duplicate, the panel is
        /// refreshed from the selected rule.
        /// </summary>
        private void saveDataInfo()   //响应保存数据信息
        {
            if (!checkForm())
            {
                return;
            }
            if (DataOperateType == DataOptType.Insert)
            {
                // Example: if the first category already has a rule in a given area, a second
                // insert for that pair reaches the warning instead of SaveDataInfo.
                if (dataProvide.ReadOneInfo(curItemInfo.CardTypeCode, curItemInfo.AreaID) == null)
                {
                    Report_SysLogService.SaveSysOptLog(string.Format("给{0}{1}设置计费规则为{2}", this.cbxArea.Text,cbxCardType.Text,cbxChargeInfo.Text));
                    SaveDataInfo(dataProvide, curItemInfo);
                    panelTree1.Enabled = false;
                }
                else
                {
                    SysMessageBox.ShowMessageBoxWarning(this, "相同车类不能在同一区域存在多个收费标准");
                }
            }
            else
            {
                Report_SysLogService.SaveSysOptLog(string.Format("给{0}{1}设置计费规则为{2}", this.cbxArea.Text, cbxCardType.Text, cbxChargeInfo.Text));
                SaveDataInfo(dataProvide, curItemInfo);
                panelTree1.Enabled = false;
            }
            showChargeInfo(chargeInfoList.Where(p => p.ChargeID == curItemInfo.ChargeID).First());
        }

        /// <summary>
        /// Checks category, area and rule in that order and stops at the first one with no
        /// selection, showing its own message.
        /// </summary>
        private bool checkForm()
        {
            if (cbxCardType.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "用户车类不能为空");
                return false;
            }
            if (cbxArea.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "用户区域不能为空");
                return false;
            }
            if (cbxChargeInfo.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "收费规则不能为空");
                return false;
            }
            return true;
        }

        private void cancelDataInfo()   //响应取消数据信息
        {
            // The base helper restores or removes the pending row and adjusts curRowIndex. The
            // form is then reloaded from that row when the index is still within the page.
            CancelDataInfo(curPageInfos, ref curRowIndex);
            if (curRowIndex >= 0 && curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
            panelTree1.Enabled = false;
        }

        private void refurbishDataInfo()   //响应刷新数据信息
        {
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        private void importDataInfo()   //响应导入数据信息
        {
        }

        /// <summary>
        /// Exports the whole current query through the pager, not just the visible page.
        /// </summary>
        private void exportDataInfo()   //响应导出数据信息
        {
            if (iQueryableInfo == null)
            {
                return;
            }
            dataGridPager1.ExportData(iQueryableInfo);
        }

        private void updateGridViewRowData()   //响应更新数据信息
        {
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        /// <summary>
        /// Per-visit rules. Each pair of bytes is read as a big-endian 16-bit value; for example,
        /// bytes 4 and 5 holding 1 and 44 give 1*256+44 = 300, shown in txtOneMoney. Bytes 1-2 go
        /// to txtFeeTime and bytes 8-9 to txtHourCount, while the daily maximum is cleared.
        /// </summary>
        private void SetParamByCount(byte[] chargeParam)
        {
            long tempData =chargeParam[4] * 256 + chargeParam[5];
            this.txtOneMoney.Text = tempData.ToString();
            txtMaxMoney.Text = "";
            tempData = chargeParam[1] * 256 + chargeParam[2];
            this.txtFeeTime.Text = tempData.ToString();
            // Byte 7 selects the charging mode: 0, 1 and 2 select the three radio buttons, and any
            // other value also selects rdoThree.
            switch (chargeParam[7])
            {
                case 0:
                    rdoOne.Checked = true;
                    break;
                case 1:
                    rdoTwo.Checked = true;
                    break;
                case 2:
                    rdoThree.Checked = true;
                    break;
                default:
                    rdoThree.Checked = true;
                    break;
            }
            tempData = chargeParam[8] * 256 + chargeParam[9];
            this.txtHourCount.Text = tempData.ToString();
        }

        /// <summary>
        /// Hourly rules: bytes 1-2 hold the free minutes, 52-53 the daily maximum, and byte 3 equal
        /// to 1 ticks isFeeMoney.
        /// </summary>
        private void SetStandrdParam(byte[] chargeParam)
        {
            int control = 0;
            int tabIndex = 0;
            control = chargeParam[0];
            if (control >= 0)
            {
                CustomerTextBox txt;
                long tempData = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = tempData.ToString();
                tempData = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = tempData.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1 ? true : false;
                // Each CustomerTextBox's designer TabIndex is used as its byte offset. For
                // example, txtOne has TabIndex 4 and reads bytes 4-5, and txtTweenth4 has TabIndex
                // 50 and reads bytes 50-51. Changing a tab order in the designer therefore changes
                // which value a box shows. The exact type comparison skips labels and any
                // subclass.
                foreach (Control c in panel2.Controls)
                {
                    if (c.GetType() == typeof(CustomerTextBox))
                    {
                        txt = c as CustomerTextBox;
                        tabIndex = txt.TabIndex;
                        tempData = chargeParam[tabIndex] * 256 + chargeParam[tabIndex + 1];
                        txt.Text = tempData.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Day/night rules share the header bytes with the hourly layout. The day and night boxes
        /// are filled by the same TabIndex-as-offset rule: day boxes use TabIndex 4 to 36, night
        /// boxes 8 to 38.
        /// </summary>
        private void SetParamByDayAndNight(byte[] chargeParam)
        {
            int control = 0;
            int tabIndex = 0;
            control = chargeParam[0];
            if (control >= 0)
            {
                CustomerTextBox txt;
                long tempData = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = tempData.ToString();
                tempData = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = tempData.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1 ? true : false;
                foreach (Control c in gbxDay.Controls)
                {
                    if (c.GetType() == typeof(CustomerTextBox))
                    {
                        txt = c as CustomerTextBox;
                        tabIndex = txt.TabIndex;
                        tempData = chargeParam[tabIndex] * 256 + chargeParam[tabIndex + 1];
                        txt.Text = tempData.ToString();
                    }
                }
                foreach (Control c in gbxNight.Controls)
                {
                    if (c.GetType() == typeof(CustomerTextBox))
                    {
                        txt = c as CustomerTextBox;
                        tabIndex = txt.TabIndex;
                        tempData = chargeParam[tabIndex] * 256 + chargeParam[tabIndex + 1];
                        txt.Text = tempData.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Time-based rules also read byte 7 into chkFee, and the boxes in gbxByTime take offsets 4
        /// to 14 from their TabIndex.
        /// </summary>
        private void SetParamByTime(byte[] chargeParam)
        {
            int control = 0;
            int tabIndex = 0;
            control = chargeParam[0];
            if (control >= 0)
            {
                CustomerTextBox txt;
                long tempData = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = tempData.ToString();
                tempData = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = tempData.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1 ? true : false;
                this.chkFee.Checked = chargeParam[7] == 1 ? true : false;
                foreach (Control c in gbxByTime.Controls)
                {
                    if (c.GetType() == typeof(CustomerTextBox))
                    {
                        txt = c as CustomerTextBox;
                        tabIndex = txt.TabIndex;
                        tempData = chargeParam[tabIndex] * 256 + chargeParam[tabIndex + 1];
                        txt.Text = tempData.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the panel that matches the rule type and decodes ChargeParam into it. A null rule
        /// leaves the panel as it is. Any type other than the three named ones is treated as
        /// time-based.
        /// </summary>
        private void showChargeInfo(Tcc_ChargeInfo chargeInfo)
        {
            if (chargeInfo != null)
            {
                switch (chargeInfo.ChargeType)
                {
                    case Tcc_ChargeType.Standard:
                        {
                            showControls(panel2, true, false, false, false);
                            SetStandrdParam(chargeInfo.ChargeParam);
                            break;
                        }
                    case Tcc_ChargeType.Count:
                        {
                            showControls(gbxByCount, false, true, false, false);
                            SetParamByCount(chargeInfo.ChargeParam);
                            break;
                        }
                    case Tcc_ChargeType.DayNight:
                        {
                            showControls(gbxByDayAndNight, false, false, true, false);
                            SetParamByDayAndNight(chargeInfo.ChargeParam);
                            break;
                        }
                    default:
                        {
                            showControls(gbxByTime, false, false, false, true);
                            SetParamByTime(chargeInfo.ChargeParam);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The four detail panels sit at the same location, so all are hidden first and then only
        /// the flagged ones are shown. The flags are in the order hourly, per visit, day/night,
        /// time-based.
        /// </summary>
        private void showControls(Control control, bool one,bool two,bool three,bool four)
        {
            if (panel2.Visible)
            {
                panel2.Visible = false;
            }
            if (gbxByCount.Visible)
            {
                gbxByCount.Visible = false;
            }
            if (gbxByDayAndNight.Visible)
            {
                gbxByDayAndNight.Visible = false;
            }
            if (gbxByTime.Visible)
            {
                gbxByTime.Visible = false;
            }
            if (panel2.Visible != one)
            {
                panel2.Visible = one;
            }
            if (gbxByCount.Visible != two)
            {
                gbxByCount.Visible = two;
            }
            if (gbxByDayAndNight.Visible != three)
            {
                gbxByDayAndNight.Visible = three;
            }
            if (gbxByTime.Visible != four)
            {
                gbxByTime.Visible = four;
            }
        }

        /// <summary>
        /// Also fires while the combo is being bound in Init and whenever curItemInfo moves the
        /// selection. The selected ID has to be present in chargeInfoList, which is loaded from the
        /// same service as the combo's items.
        /// </summary>
        private void cbxChargeInfo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbxChargeInfo.SelectedValue != null)
            {
                showChargeInfo(chargeInfoList.Where(p => p.ChargeID == (Guid)cbxChargeInfo.SelectedValue).First());
            }
        }
    }
}
