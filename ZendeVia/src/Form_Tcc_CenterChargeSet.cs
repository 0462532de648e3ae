/*
 * Edits overtime parking fee rules: a grid lists the stored rules of group 1, and the edit area
 * above it shows the selected rule as one of four layouts. Each rule is kept as a 64-byte
 * parameter block, and byte 0 holds the charge type. The curItemInfo getter packs the visible
 * controls into that block, and its setter unpacks a block back into them. Toolbar actions come
 * through EventOptTypeDelProc to add, delete, save or cancel. A save writes the rule and then
 * replaces its single area/card-type link. A separate pair of SetChargeRule methods sends the
 * encoded rule to the exit channels of the selected area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Net_Devices;

namespace ZendeVia
{
    public partial class Form_Tcc_CenterChargeSet :FormBaseInfo
    {
        /// <summary>
        /// Each data service below is created on first use by Data_Provide and then reused for the
        /// life of the form.
        /// </summary>
        Tcc_AreaInfoService _dataAreaProvide;
        Tcc_AreaInfoService dataAreaProvide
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
        Tcc_UserAreaChargeCService _dataUserAreaChargeProvide;
        Tcc_UserAreaChargeCService dataUserAreaChargeProvide
        {
            get
            {
                if (_dataUserAreaChargeProvide == null)
                {
                    _dataUserAreaChargeProvide = Data_Provide<Tcc_UserAreaCharge_C>.GetService() as Tcc_UserAreaChargeCService;
                }
                return _dataUserAreaChargeProvide;
            }
        }
        /// <summary>
        /// Backing field for ChannelDataService, which, unlike the other service properties, can
        /// also be replaced from outside through its setter.
        /// </summary>
        Tcc_ChannelInfoService channelDataService;

        Tcc_ChannelInfoService ChannelDataService
        {
            get
            {
                if (channelDataService == null)
                {
                    channelDataService = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return channelDataService;
            }
            set
            {
                channelDataService = value;
            }
        }

        /// <summary>
        /// Selects the encoder used by curItemInfo: 0 hourly table, 1 per visit, 2 day/night, 3 set
        /// time; the value comes from the Tag of the checked type radio.
        /// </summary>
        int chargeType;

        /// <summary>
        /// queryDataInfo disposes and nulls this field, so the next read of dataProvide builds a
        /// fresh service.
        /// </summary>
        Tcc_ChargeInfoService _dataProvide;
        Tcc_ChargeInfoService dataProvide
        {
           get 
           {
               if (_dataProvide == null)
               {
                   _dataProvide = Data_Provide<Tcc_ChargeInfo>.GetService() as Tcc_ChargeInfoService;
               }
               return _dataProvide;
           }
        }

        /// <summary>
        /// Makes the grid column layout get passed to the pager only on the first assignment of
        /// iQueryableInfo; later assignments only reset the row count.
        /// </summary>
        bool isInitChsColumn = false;
        IQueryable<Tcc_ChargeInfo> _iQueryableInfo;
        /// <summary>
        /// Every assignment re-initialises the pager and also publishes the query to the base class
        /// through IQueryableDataInfo, so the paging helpers read the same rows.
        /// </summary>
        IQueryable<Tcc_ChargeInfo> iQueryableInfo
        {
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable();

                if (isInitChsColumn)
                {
                    dataGridPager1.Init(this.iQueryableInfo.Count());
                }
                else
                {
                    dataGridPager1.Init(this.iQueryableInfo.Count(), this.initDataColumnInfoList());
                    this.isInitChsColumn = true;
                }
            }
            get { return _iQueryableInfo; }
        }
        /// <summary>
        /// Column definitions for the grid, keyed by the entity type name; ChargeID, ChargeGroup
        /// and ChargeParam are passed false where the other columns get true.
        /// </summary>
        List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>();

            // Reading curItemInfo here runs its getter, which rebuilds the current item from the
            // edit controls before its type name is taken.
            String strTableName = curItemInfo.GetType().Name;
            dataColumnInfoList.Add(new Pub_DataColumnInfo(strTableName, "ChargeID", "计费ID", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(strTableName, "ChargeName", "计费规则名称", true, 260));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(strTableName, "ChargeType", "计费类型", true, 260));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(strTableName, "ChargeGroup", "计费组", false, 260));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(strTableName, "ChargeParam", "计费参数", false, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(strTableName, "Remark", "备注", true, 620));
            return dataColumnInfoList;
        }
         
        /// <summary>
        /// The item being edited; the getter and setter are not symmetric, because the getter packs
        /// the controls and the setter loads them.
        /// </summary>
        private Tcc_ChargeInfo _curItemInfo;
        private Tcc_ChargeInfo curItemInfo
        {
            // Every read overwrites name, type, remark, parameter block and group from the
            // controls, so any code that reads curItemInfo saves, tests or logs what is on screen
            // rather than the stored values.
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_ChargeInfo();
                }
                _curItemInfo.ChargeName = this.txtChargeName.Text;
                _curItemInfo.ChargeType = chargeType;
                _curItemInfo.Remark = "";
                // The value of chargeType picks the encoder; any value other than 0, 1 or 2 falls
                // through to the set-time encoder.
                if (chargeType == 0)
                {
                    _curItemInfo.ChargeParam = GetStandrdParam();
                }
                else if (chargeType == 1)
                {
                    _curItemInfo.ChargeParam = GetParamByCount();
                }
                else if (chargeType == 2)
                {
                    _curItemInfo.ChargeParam = GetParamByDayAndNight();
                }
                else
                {
                    _curItemInfo.ChargeParam = getParamByTime();
                }
                // Forced to group 1 so the saved rule matches the ChargeGroup == 1 filter used by
                // Init and queryDataInfo.
                _curItemInfo.ChargeGroup = 1;
                return _curItemInfo;
            }
            // Loads an item into the form; null clears the form instead, and the item's own fields
            // are not touched by this setter.
            set
            {
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    // A new item has no name yet, so one is built from the card type and the
                    // checked radio.
                    if (_curItemInfo.ChargeName == null)
                    {
                        setChargeName();
                    }
                    else
                    {
                        this.txtChargeName.Text = _curItemInfo.ChargeName;
                    }
                    this.chargeType = _curItemInfo.ChargeType;

                    // Each Set* method checks its radio, which fires that radio's CheckedChanged
                    // handler; in Add mode that handler clears the form and renames the rule
                    // before the values are written back.
                    if (chargeType == 0 && _curItemInfo.ChargeParam != null)
                    {
                        SetStandrdParam(_curItemInfo.ChargeParam);
                    }
                    if (chargeType == 1 && _curItemInfo.ChargeParam != null)
                    {
                        SetParamByCount(_curItemInfo.ChargeParam);
                    }
                    if (chargeType == 2 && _curItemInfo.ChargeParam != null)
                    {
                        SetParamByDayAndNight(_curItemInfo.ChargeParam);
                    }
                    if (chargeType == 3 && _curItemInfo.ChargeParam != null)
                    {
                        SetParamByTime(_curItemInfo.ChargeParam);
                    }

                    // Only the first link is shown; saveDataInfo keeps at most one link per rule
                    // by deleting the old links before adding the new one.
                    List<Tcc_UserAreaCharge_C> list = dataUserAreaChargeProvide.ReadInfoListByChargeID(_curItemInfo.ChargeID);
                    if (list.Count() > 0)
                    {
                        cbxArea.SelectedValue = list[0].AreaID;
                        cbxCardType.SelectedValue = list[0].CardTypeCode;
                    }
                }
                else
                {
                    this.clearForm();
                }
            }
        }

        /// <summary>
        /// Resets the shared fields to fixed defaults, then only the group of the checked type; the
        /// unchecked groups keep their values.
        /// </summary>
        private void clearForm()
        {
            txtChargeName.Clear();

            this.txtMaxMoney.Text = "24";
            this.txtFeeTime.Text = "0";
            this.isFeeMoney.Checked = false;
            // Reassigns each hourly box its own text, so the hourly values are kept as they are.
            if (rdoStandrd.Checked)
            {
                foreach (Control co in this.panel1.Controls)
                {
                    if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        txt.Text = txt.Text;
                    }
                }
            }
            // Per visit resets to the continuous mode (rdoTwo) with one charge per 24 hours and a
            // charge amount of zero.
            if (rdoByCount.Checked)
            {
                rdoTwo.Checked = true;
                txtHourCount.ReadOnly = false;
                txtHourCount.Text = "24";
                txtOneMoney.Text = "0";
            }
            if (rdoByDayAndNight.Checked)
            {
                foreach (Control co in this.gbxDay.Controls)
                {
                    if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        txt.Clear();
                    }
                }
                foreach (Control co in this.gbxNight.Controls)
                {
                    if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        txt.Clear();
                    }
                }
            }
            // Set-time defaults: a 15-minute unit at 25 per unit, with no first period and no
            // overnight surcharge.
            if (rdoByTime.Checked)
            {
                txtTimeUnit.Text = "15";
                txtTimeUnitMoney.Text = "25";
                txtTimeFirstMoney.Text = "0";
                txtTimeFirstHour.Text = "0";
                txtTimeFirstMinus.Text = "0";
                txtTimeOtherMoney.Text = "0";
            }
        }

        /// <summary>
        /// Wires pager paging, row selection and cell formatting to this form, and routes toolbar
        /// buttons to EventOptTypeDelProc.
        /// </summary>
        public Form_Tcc_CenterChargeSet()
        {
            InitializeComponent();

            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);

            //设置窗体功能按钮事件处理代理
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// Rows of the page now shown; DataGridPageChange refills it and the insert, delete, cancel
        /// and update helpers index into it with curRowIndex.
        /// </summary>
        List<Tcc_ChargeInfo> curPageInfos;
        /// <summary>
        /// Each show variant runs Init first, so the grid and combo boxes are reloaded before the
        /// window appears.
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            this.Init();

            this.Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            this.Init();

            this.ShowDialog();
        }
        /// <summary>
        /// With isInit false the form is shown with whatever data it already holds.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                this.Init();
            }
            this.Show();
        }

        /// <summary>
        /// Loads the rules, hides the unused toolbar buttons, fills the card-type and area combos,
        /// and applies the money unit to the group captions. With no rules stored, it goes straight
        /// into Add mode.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Assigning through the property initialises the pager; the first assignment also
            // builds the columns.
            this.iQueryableInfo = from p in dataProvide.ReadAllInfoQueryable() where p.ChargeGroup==1 select p;

            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btExport.Visible = false;

            this.dataOptButton1.btPreview.Visible = false;
            this.dataOptButton1.btPrint.Visible = false;
            this.dataOptButton1.btPrintUISet.Visible = false;
            this.dataOptButton1.btQuery.Visible = false;

            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;
            this.dataOptButton1.toolStripSeparator4.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;

            dataGridPager1.CurDataGridView.MultiSelect = false;
            // Testing needs a stored rule, so the button is disabled while the grid is empty.
            btnChargeTest.Enabled = dataGridPager1.CurDataGridView.Rows.Count > 0;
            btnChargeTypeSet.Enabled = true;

            // Only the card-type items named in this array are offered in the combo.
            List<Pub_ConstItemInfo> constListCardType = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "储值车" });
            ConstItemDataMng.InitComboBox(this.cbxCardType, constListCardType, "ItemCode", "ItemName");

            cbxArea.ValueMember = "AreaID";
            cbxArea.DisplayMember = "AreaName";
            cbxArea.DataSource = dataAreaProvide.ReadAllInfoQueryable();

            // Restricts typing to digits in every numeric box of the edit area.
            this.setKeyPressEvent(this.groupBoxEdit);

            // A MoneyDecimal of "0" makes the captions show the 元 unit, and any other stored value
            // makes them show 角; with no setting the designer captions stay as they are.
            Tcc_GeneralInfo tcc_GeneralInfo = Tcc_GeneralInfoService.ReadGeneralInfo("MoneyDecimal", "Tcc_General");
            if (tcc_GeneralInfo != null)
            {
                if (tcc_GeneralInfo.ParamData.Equals("0"))
                {
                    this.gbx_standrd.Text = this.gbx_standrd.Text.Replace("角", "元");
                    this.gbxByCount.Text = this.gbxByCount.Text.Replace("角", "元");
                    this.gbxByDayAndNight.Text = this.gbxByDayAndNight.Text.Replace("角", "元");
                    this.gbxByTime.Text = this.gbxByTime.Text.Replace("角", "元");
                }
                else
                {
                    this.gbx_standrd.Text = this.gbx_standrd.Text.Replace("元", "角");
                    this.gbxByCount.Text = this.gbxByCount.Text.Replace("元", "角");
                    this.gbxByDayAndNight.Text = this.gbxByDayAndNight.Text.Replace("元", "角");
                    this.gbxByTime.Text = this.gbxByTime.Text.Replace("元", "角");
                }
            }

            // An empty table starts a new rule at once, so the user has something to edit.
            if (this.iQueryableInfo.Count() <= 0)
            {
                this.DataOperateType = DataOptType.Insert;
                this.insertDataInfo();
            }
        }

        /// <summary>
        /// Walks the control tree recursively and attaches the digit filter to each CustomerTextBox
        /// except txtChargeName; containers that are not text boxes are searched in turn.
        /// </summary>
        void setKeyPressEvent(Control ctrl)
        {
            foreach (Control control in ctrl.Controls)
            {
                if (!control.Name.Equals("txtChargeName"))
                {
                    if (control.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        control.KeyPress += new KeyPressEventHandler(txtMaxMoney_KeyPress);
                    }
                    else
                    {
                        this.setKeyPressEvent(control);
                    }
                }
            }
        }

        /// <summary>
        /// The base handler runs first and sets DataOperateType, which the insert, delete and save
        /// methods below read.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            base.EventOptTypeDelProc(eventOptType); btnChargeTypeSet.Enabled = true;
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    btnChargeTest.Enabled = false;
                    insertDataInfo();
                    break;
                case EventOptType.Delete:
                    deleteDataInfo();
                    break;
                case EventOptType.Update:
                    btnChargeTest.Enabled = false;
                    updateDataInfo();
                    break;
                case EventOptType.Query:
                    queryDataInfo();
                    break;
                case EventOptType.Save:
                    saveDataInfo();
                    break;
                case EventOptType.Cancel:
                    cancelDataInfo();
                    break;
                case EventOptType.Refurbish:
                    refurbishDataInfo();
                    break;
                case EventOptType.Import:
                    importDataInfo();
                    break;
                case EventOptType.Export:
                    exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates a blank standard-type rule at the end of the last page and loads it into the
        /// form.
        /// </summary>
        void insertDataInfo()
        {
            dataGridPager1.MoveToLastPage();
            // Unchecking first makes the re-check below a real change, so
            // rdoStandrd_CheckedChanged runs and shows the standard group even if it was already
            // checked.
            rdoStandrd.Checked = false;

            Tcc_ChargeInfo ItemInfo = new Tcc_ChargeInfo();

            ItemInfo.ChargeType = 0;
            // The base helper adds the item to curPageInfos and moves curRowIndex to it.
            this.InsertDataInfo<Tcc_ChargeInfo>(curPageInfos, ItemInfo, ref this.curRowIndex);

            // The new item has no name and no parameter block, so the setter only builds a name
            // and leaves the controls for clearForm.
            this.curItemInfo = ItemInfo;
            clearForm();
            rdoStandrd.Checked = true;
            setChargeName();
        }

        /// <summary>
        /// Removes the rule itself and then its area/card-type links, after confirmation if
        /// links exist, and loads the row that the base helper selects next.
        /// </summary>
        void deleteDataInfo()
        {
            Tcc_ChargeInfo new_CurItemInfo = null, itemInfo = curItemInfo;
            // The rule ID comes from the curItemInfo getter, which also repacks the controls; only
            // the ID and name are used here.
            List<Tcc_UserAreaCharge_C> list =dataUserAreaChargeProvide.ReadInfoListByChargeID(itemInfo.ChargeID);

            if (list.Count() > 0 && DataOperateType == DataOptType.Delete)
            {
                if (!SysMessageBox.MessageBoxQuestion(this,"当前收费规则正在使用中，确定要删除吗?"))
                {
                    // On refusal the mode is put back to browsing, so the form stays in editing
                    // rather than deleting.
                    this.DataOperateType = DataOptType.Browse;
                    return;
                }
            }

            // The base helper deletes the row through dataProvide, updates curRowIndex and returns
            // the row to show next, which can be null.
            this.DeleteDataInfo<Tcc_ChargeInfo>(curPageInfos, null,dataProvide, ref this.curRowIndex, ref new_CurItemInfo);
            // The links and the log row go only with the rule.
            if (!curPageInfos.Contains(itemInfo))
            {
                dataUserAreaChargeProvide.OptBatchDataInfo(DataOptType.Delete, list.AsQueryable());
                Report_SysLogService.SaveSysOptLog(String.Format("删除计费规则信息:{0}", itemInfo.ChargeName));
            }

            this.curItemInfo = new_CurItemInfo;
            btnChargeTest.Enabled = dataGridPager1.CurDataGridView.Rows.Count > 0;
            btnChargeTypeSet.Enabled = true;
            // With no rules left there is nothing to save, so the Save button is disabled.
            if (this.iQueryableInfo.Count() <= 0)
            {
                this.dataOptButton1.btSave.Enabled = false;
            }
        }

        void updateDataInfo()
        {
                      
        }
     
        /// <summary>
        /// Throws away the cached service so the reload does not reuse the previous service
        /// instance.
        /// </summary>
        void queryDataInfo()
        {
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            this.iQueryableInfo = from p in dataProvide.ReadAllInfoQueryable() where p.ChargeGroup == 1 select p;
        }
        /// <summary>
        /// Validates the form, warns when the computed daily fee is below the maximum entered,
        /// stores the rule, and then rewrites its area/card-type link. A duplicate name or, in Add
        /// mode, an area and card type that already have a rule stop the save.
        /// </summary>
        void saveDataInfo()
        {
            if (this.txtChargeName.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "收费标准名称不能为空");
                return;
            }
            if (this.cbxArea.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "收费区域不能为空");
                return;
            }
            // The fee check prices the rule as it is on screen, because curItemInfo.ChargeParam is
            // rebuilt from the controls.
            ElneRix.ChargeMoneyClass chargeMoneyClass = new ElneRix.ChargeMoneyClass();
            Tcc_GeneralInfoService.GetTccGeneralList();
            DateTime timeB = DateTime.Now;
            // The test stay runs from now to 23 h 59 min later, that is, one full day less a
            // minute.
            DateTime timeE = timeB.AddDays(1).AddMinutes(-1);
            Decimal money = chargeMoneyClass.GetCardMoneyByTime(DallaVia.Tcc_GeneralParams.MoneyDecimal, curItemInfo.ChargeParam, Tcc_UserLibriary.CommFun.DateFormat.getNowFormatTime(), timeB, timeE);
            String maxMoney = this.txtMaxMoney.Text;
            // With an empty maximum box this stays -1, so the prompt below appears only for a
            // negative fee.
            Decimal maxMoneyFloat = -1;
            // Runs against the loaded rules and excludes the rule being edited, so renaming a rule
            // to its own name passes.
            IQueryable<Tcc_ChargeInfo> orderEmp = from p in this.iQueryableInfo
                                                  where p.ChargeName.Equals(this.txtChargeName.Text.Trim()) && p.ChargeID != this.curItemInfo.ChargeID && p.ChargeGroup == 1
                                                  select p;
            if (orderEmp.Count() == 0)
            {
                if (!maxMoney.Equals(""))
                {
                    maxMoneyFloat = Decimal.Parse(maxMoney);
                    // When MoneyDecimal is 1 the entry is divided by ten before it is compared;
                    // for example, "240" becomes 24.0. If the day's fee is 20, then 20 < 24 and
                    // the user is asked before saving.
                    if (DallaVia.Tcc_GeneralParams.MoneyDecimal == 1)
                    {
                        maxMoneyFloat = maxMoneyFloat / 10;
                    }
                }

                if (money < maxMoneyFloat)
                {
                    // txtMaxMoney is disabled for per-visit rules, so those rules are never
                    // prompted.
                    if (this.txtMaxMoney.Enabled)
                    {
                        if (!SysMessageBox.MessageBoxQuestion(this, "最大收费金额大于实际最大收费金额，是否继续保存？"))
                        {
                            return;
                        }
                    }
                }
                // Only a new rule is checked for an existing link on the same area and card type;
                // an update may move a rule onto an area and card type that are already linked.
                if (this.DataOperateType == DataOptType.Insert &&
                    dataUserAreaChargeProvide.ReadOneInfo((String)cbxCardType.SelectedValue, (Guid)cbxArea.SelectedValue) != null)
                {
                    SysMessageBox.ShowMessageBoxWarning(this, "相同车类不能在同一区域存在多个收费标准");
                    return;
                }
                if (DataOperateType == DataOptType.Insert)
                {
                    Report_SysLogService.SaveSysOptLog(String.Format("添加计费规则:{0}", curItemInfo.ChargeName));
                }
                if (DataOperateType == DataOptType.Browse)
                {
                    Report_SysLogService.SaveSysOptLog(String.Format("修改计费规则信息:{0}", curItemInfo.ChargeName));
                }

                this.Cursor = Cursors.WaitCursor;
                this.Cursor = Cursors.Default;
                // The base SaveDataInfo stores the rule; the link below needs its ChargeID, which
                // curItemInfo returns after this call.
                SaveDataInfo(dataProvide, curItemInfo);

                // The old links of this rule are deleted and a single new one is added, so each
                // rule keeps exactly one area and card type.
                List<Tcc_UserAreaCharge_C> tempUAC_C = dataUserAreaChargeProvide.ReadInfoListByChargeID(curItemInfo.ChargeID);
                if (tempUAC_C.Count > 0)
                {
                    dataUserAreaChargeProvide.OptBatchDataInfo(DataOptType.Delete, tempUAC_C.AsQueryable());
                }
                Tcc_UserAreaCharge_C uac = new Tcc_UserAreaCharge_C();
                uac.AreaID = (Guid)cbxArea.SelectedValue;
                uac.CardTypeCode = (String)cbxCardType.SelectedValue;
                uac.ChargeID = curItemInfo.ChargeID;
                dataUserAreaChargeProvide.OptOneDataInfo(DataOptType.Insert, uac);
                SysMessageBox.ShowMessageBoxInfo(this, "计费规则保存成功！");
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "收费标准的名称已经存在，请重命名！");
            }
            // Runs on every path, including the ones that rejected the save.
            btnChargeTest.Enabled = true;btnChargeTypeSet.Enabled = true;
        }

        /// <summary>
        /// Discards the edit and reloads the row the base helper leaves selected; if the index is
        /// past the page end, the form keeps what it shows.
        /// </summary>
        void cancelDataInfo()
        {
            this.CancelDataInfo<Tcc_ChargeInfo>(curPageInfos, ref this.curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }

            btnChargeTest.Enabled = curItemInfo != null;
        }

        /// <summary>
        /// Re-reads the current query through the data service and refreshes the grid.
        /// </summary>
        void refurbishDataInfo()
        {
            this.RefurbishDataInfo<Tcc_ChargeInfo>(this.iQueryableInfo, dataProvide);
        }
        void importDataInfo()
        {

        }
        /// <summary>
        /// Exports all rows of the current query, not only the visible page.
        /// </summary>
        void exportDataInfo()
        {
            if (this.iQueryableInfo == null) return;

            this.dataGridPager1.ExportData<Tcc_ChargeInfo>(this.iQueryableInfo);
        }
        void updateGridViewRowData()
        {
            this.UpdateGridViewRowData<Tcc_ChargeInfo>(curPageInfos, curRowIndex, curItemInfo);

        }

        /// <summary>
        /// The base helper pages iQueryableInfo and puts the page rows in curPageInfos, which the
        /// other helpers then index.
        /// </summary>
        void dataGridPageChange(EventArgs e)
        {
            this.DataGridPageChange<Tcc_ChargeInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// Loading the selected row through the setter fills the controls and the area/card-type
        /// combos.
        /// </summary>
        void dataGridRowChange()
        {
            curItemInfo = this.dataGridPager1.CurRowDataInfo(ref this.curRowIndex) as Tcc_ChargeInfo;
            // A row that was added but not yet saved cannot be tested.
            btnChargeTest.Enabled = curItemInfo != null && DataOperateType != DataOptType.Insert;
        }

        /// <summary>
        /// Shows the type number as its label; a value outside 0 to 3 keeps its number but is still
        /// marked as formatted.
        /// </summary>
        void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("ChargeType"))
            {
                // int.Parse throws if the cell value is not an integer.
                int type=int.Parse(e.Value.ToString());
                if (type == 0)
                {
                    e.Value = "标准收费";
                }
                if (type == 1)
                {
                    e.Value = "按次收费";
                }
                if (type == 2)
                {
                    e.Value = "按白天夜间收费";
                }
                if (type == 3)
                {
                    e.Value = "按设定时间收费";
                }
                e.FormattingApplied = true;
            }
        }
        /// <summary>
        /// 获取标准收费参数
        /// </summary>
        /// <returns></returns>
        private byte[] GetStandrdParam()
        {
            // Standard layout: [0] type 0, [1..2] free minutes, [3] free-time charging flag,
            // [4..51] 24 hourly amounts, [52..53] daily maximum. Each number is two bytes, high
            // byte first.
            byte[] param = new byte[64];

            param[0] = (byte)0;
            int curValue = 0;

            if (this.txtFeeTime.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtFeeTime.Text);
            }

            // Big-endian split: 300 gives (300 >> 8) & 255 = 1 and 300 & 255 = 44; readers rebuild
            // 1*256 + 44 = 300. Values above 65535 lose their upper bits.
            param[1] = (byte)(curValue >> 8 & 255);
            param[2] = (byte)(curValue & 255);
            if (this.isFeeMoney.Checked)
            {
                param[3] = 1;
            }
            else
            {
                param[3] = (byte)0;
            }

            if (this.txtMaxMoney.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtMaxMoney.Text);
            }
            param[52] = (byte)(curValue >> 8 & 255);
            param[53] = (byte)(curValue & 255);

            int tabIdx = 4;
            // The byte offset of each hourly box is its Tag: hour 1 is at 4, hour 2 at 6, and so
            // on to hour 24 at 50, so the order of the boxes in the panel does not matter. A box
            // without a numeric Tag or with non-numeric text makes int.Parse throw.
            foreach (Control co in this.panel1.Controls)
            {
                if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    tabIdx = int.Parse(txt.Tag.ToString());

                    if (txt.Text.Equals(""))
                    {
                        curValue = 0;
                    }
                    else
                    {
                        curValue = int.Parse(txt.Text);
                    }

                    param[tabIdx] = (byte)(curValue >> 8 & 255);
                    param[tabIdx + 1] = (byte)(curValue & 255);
                }
            }

            return param;
        }

        /// <summary>
        /// Per-visit layout: [0] type 1, [1..2] free minutes, [4..5] charge amount, [6] fixed 0,
        /// [7] mode, [8..9] hour span. Bytes [3] and [52..53] stay zero.
        /// </summary>
        private byte[] GetParamByCount()
        {
            byte[] param = new byte[64];

            param[0] = (byte)1;
            int curValue = 0;

            if (this.txtFeeTime.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtFeeTime.Text);
            }

            param[1] = (byte)(curValue >> 8 & 255);
            param[2] = (byte)(curValue & 255);


            if (this.txtOneMoney.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtOneMoney.Text);
            }

            param[4] = (byte)(curValue >> 8 & 255);
            param[5] = (byte)(curValue & 255);


            param[6] = (byte)0;//在线收费

            // The mode byte is 0 for once per day, 1 for once per hour span and 2 for per visit;
            // with no mode radio checked it stays 0.
            if (this.rdoOne.Checked)
            {
                param[7] = (byte)0;
            }
            if (this.rdoTwo.Checked)
            {
                param[7] = (byte)1;
            }
            if (this.rdoThree.Checked)
            {
                param[7] = (byte)2;
            }

            // An empty hour span is stored as 24.
            if (this.txtHourCount.Text.Equals(""))
            {
                curValue = 24;
            }
            else
            {
                curValue = int.Parse(this.txtHourCount.Text);
            }
            param[8] = (byte)(curValue >> 8 & 255);
            param[9] = (byte)(curValue & 255);

            return param;
        }

        /// <summary>
        /// Day/night layout: the shared fields sit at the same offsets as in the standard block,
        /// and each day or night box writes two bytes at an offset equal to its TabIndex. Bytes 40
        /// and 41 are zeroed at the end.
        /// </summary>
        private byte[] GetParamByDayAndNight()
        {
            byte[] param = new byte[64];

            param[0] = (byte)2;
            int curValue = 0;
            if (this.txtFeeTime.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtFeeTime.Text);
            }

            param[1] = (byte)(curValue >> 8 & 255);
            param[2] = (byte)(curValue & 255);
            if (this.isFeeMoney.Checked)
            {
                param[3] = 1;
            }
            else
            {
                param[3] = (byte)0;
            }

            if (this.txtMaxMoney.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtMaxMoney.Text);
            }
            param[52] = (byte)(curValue >> 8 & 255);
            param[53] = (byte)(curValue & 255);

            int tabIdx = 4;
            int tag = 0;
            foreach (Control co in this.gbxDay.Controls)
            {
                if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    // The offset is the TabIndex, not the Tag; the Tag only selects between
                    // one-byte and two-byte values.
                    tabIdx = txt.TabIndex;
                    tag = int.Parse(txt.Tag.ToString());
                    if (txt.Text.Equals(""))
                    {
                        curValue = 0;
                    }
                    else
                    {
                        curValue = int.Parse(txt.Text);
                    }
                    // Tag 0 boxes store only the low byte, with a zero high byte. An entry of 300
                    // becomes 0,44 and is read back as 44; the start hour and minute boxes allow
                    // only two digits.
                    if (tag == 0)
                    {
                        param[tabIdx] = (byte)0;
                        param[tabIdx + 1] = (byte)(curValue & 255);
                    }
                    else
                    {
                        param[tabIdx] = (byte)(curValue >> 8 & 255);
                        param[tabIdx + 1] = (byte)(curValue & 255);
                    }
                }
            }

            foreach (Control co in this.gbxNight.Controls)
            {
                if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    tabIdx = txt.TabIndex;
                    tag = int.Parse(txt.Tag.ToString());
                    if (txt.Text.Equals(""))
                    {
                        curValue = 0;
                    }
                    else
                    {
                        curValue = int.Parse(txt.Text);
                    }

                    if (tag == 0)
                    {
                        param[tabIdx] = (byte)0;
                        param[tabIdx + 1] = (byte)(curValue & 255);
                    }
                    else
                    {
                        param[tabIdx] = (byte)(curValue >> 8 & 255);
                        param[tabIdx + 1] = (byte)(curValue & 255);
                    }
                }
            }

            // Cleared after both loops, so a box whose TabIndex is 40 or 41 cannot leave a value
            // in these bytes.
            param[40] = (byte)0;
            param[41] = (byte)0;

            return param;
        }

        /// <summary>
        /// Set-time layout: the shared fields as in the standard block, each set-time box at the
        /// offset of its TabIndex, and byte 17 holding the 24-hour option.
        /// </summary>
        private byte[] getParamByTime()
        {
            byte[] param = new byte[64];

            param[0] = (byte)3;
            int curValue = 0;
            if (this.txtFeeTime.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtFeeTime.Text);
            }

            param[1] = (byte)(curValue >> 8 & 255);
            param[2] = (byte)(curValue & 255);
            if (this.isFeeMoney.Checked)
            {
                param[3] = 1;
            }
            else
            {
                param[3] = (byte)0;
            }

            if (this.txtMaxMoney.Text.Equals(""))
            {
                curValue = 0;
            }
            else
            {
                curValue = int.Parse(this.txtMaxMoney.Text);
            }

            param[52] = (byte)(curValue >> 8 & 255);
            param[53] = (byte)(curValue & 255);

            int TabIndex=4;

            foreach (Control co in this.gbxByTime.Controls)
            {
                if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    TabIndex= txt.TabIndex;
                    int tag = int.Parse(txt.Tag.ToString());
                    if (txt.Text.Equals(""))
                    {
                        // An empty box is stored as 60, unlike the other encoders, which store 0.
                        curValue = 60;
                    }
                    else
                    {
                        curValue = int.Parse(txt.Text);
                    }

                    param[TabIndex] = (byte)(curValue >> 8 & 255);
                    param[TabIndex + 1] = (byte)(curValue & 255);
                }
            }

            param[40] = (byte)0;
            param[41] = (byte)0;
            // chkFee and chkPTFee clear each other, so byte 17 gets 1, 2, or 0 when neither is
            // checked.
            if (this.chkFee.Checked)
            {
                param[17] = (byte)1;
            }
            else if (this.chkPTFee.Checked)
            {
                param[17] = (byte)2;
            }
            else
            {
                param[17] = (byte)0;
            }

            return param;
        }

        /// <summary>
        /// Mirrors GetParamByCount; checking rdoByCount first runs its handler, which shows the
        /// per-visit group and disables the maximum box.
        /// </summary>
        private void SetParamByCount(byte[] chargeParam)
        {
            this.rdoByCount.Checked = true;
            long curValue = chargeParam[4] * 256 + chargeParam[5];

            this.txtOneMoney.Text = curValue.ToString();
            // Per-visit blocks carry no daily maximum, so the box is emptied.
            this.txtMaxMoney.Text = "";
            curValue = chargeParam[1] * 256 + chargeParam[2];
            this.txtFeeTime.Text = curValue.ToString();
            // Mode 0 selects rdoOne, mode 1 selects rdoTwo, and mode 2 or any unknown value
            // selects rdoThree.
            switch (chargeParam[7])
            {
                case 0:
                    this.rdoOne.Checked = true;
                    break;
                case 1:
                    this.rdoTwo.Checked = true;
                    break;
                case 2:
                    this.rdoThree.Checked = true;
                    break;
                default:
                    this.rdoThree.Checked = true;
                    break;
            }
            curValue = chargeParam[8] * 256 + chargeParam[9];
            this.txtHourCount.Text = curValue.ToString();
        }

        /// <summary>
        /// Mirrors GetStandrdParam: the shared fields come from fixed offsets and each hourly box
        /// from the two bytes at its Tag.
        /// </summary>
        private void SetStandrdParam(byte[] chargeParam)
        {
            this.rdoStandrd.Checked = true;
            int curValue = 0;
            int tabIdx = 0;
            curValue = chargeParam[0];
            if (curValue >= 0)
            {
                long temp = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = temp.ToString();
                temp = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = temp.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1;

                foreach (Control co in this.panel1.Controls)
                {
                    if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {

                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        // A Tag above 62 would index past the 64-byte block; the designer Tags run
                        // from 4 to 50.
                        tabIdx = int.Parse(txt.Tag.ToString());
                        temp = chargeParam[tabIdx] * 256 + chargeParam[tabIdx + 1];
                        txt.Text = temp.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors GetParamByDayAndNight, reading two bytes at each box's TabIndex; for Tag 0 boxes
        /// the stored high byte is zero, so only the low byte is restored.
        /// </summary>
        private void SetParamByDayAndNight(byte[] chargeParam)
        {
            this.rdoByDayAndNight.Checked = true;
            int curValue = 0;
            int tabIdx = 0;
            curValue = chargeParam[0];
            if (curValue >= 0)
            {
                long temp = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = temp.ToString();
                temp = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = temp.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1;

                foreach (Control co in this.gbxDay.Controls)
                {
                    if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        tabIdx = txt.TabIndex;
                        temp = chargeParam[tabIdx] * 256 + chargeParam[tabIdx + 1];
                        txt.Text = temp.ToString();
                    }
                }
                foreach (Control co in this.gbxNight.Controls)
                {
                    if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        tabIdx = txt.TabIndex;
                        temp = chargeParam[tabIdx] * 256 + chargeParam[tabIdx + 1];
                        txt.Text = temp.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors getParamByTime; byte 17 checks chkFee for 1 and chkPTFee for 2, and the boxes
        /// are read at their TabIndex offsets.
        /// </summary>
        private void SetParamByTime(byte[] chargeParam)
        {
            this.rdoByTime.Checked = true;
            int curValue = 0;
            int tabIdx = 0;
            curValue = chargeParam[0];
            if (curValue >= 0)
            {
                long temp = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = temp.ToString();
                temp = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = temp.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1;

                if (chargeParam[17] == 1)
                {
                    this.chkFee.Checked = true;
                }
                else if (chargeParam[17] == 2)
                {
                    this.chkPTFee.Checked = true;
                }
                else
                {
                    this.chkFee.Checked = false;
                    this.chkPTFee.Checked = false;
                }

                foreach (Control co in this.gbxByTime.Controls)
                {
                    if (co.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txt = co as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        tabIdx = txt.TabIndex;
                        temp = chargeParam[tabIdx] * 256 + chargeParam[tabIdx + 1];
                        txt.Text = temp.ToString();

                    }
                }
            }
        }

        /// <summary>
        /// The four type handlers share one pattern: hide the type's group, and if the radio became
        /// checked, show the group, set chargeType from the radio's Tag and, in Add mode, rename
        /// the rule.
        /// </summary>
        private void rdoStandrd_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the radio that loses the check, so hiding first leaves
            // only the checked type's group visible.
            gbx_standrd.Visible = false;
            if (this.rdoStandrd.Checked)
            {
                // Every handler ties the maximum and free-time controls to rdoByCount, so only the
                // per-visit type hides them.
                this.txtMaxMoney.Enabled = !rdoByCount.Checked;
                this.isFeeMoney.Visible = !rdoByCount.Checked;
                this.txtMaxMoney.Visible = !rdoByCount.Checked;

                this.label52.Visible = !rdoByCount.Checked;
                this.label54.Visible = !rdoByCount.Checked;

                this.gbx_standrd.Visible = true;
                chargeType = int.Parse(rdoStandrd.Tag.ToString());
                if (DataOperateType == DataOptType.Insert)
                {
                    String temp = this.cbxCardType.Text;
                    this.txtChargeName.Text = temp + "-" + rdoStandrd.Text;
                }
            }
        }

        private void rdoByCount_CheckedChanged(object sender, EventArgs e)
        {
            gbxByCount.Visible = false;
            if (this.rdoByCount.Checked)
            {
                this.txtMaxMoney.Enabled = !rdoByCount.Checked;
                this.isFeeMoney.Visible = !rdoByCount.Checked;
                this.txtMaxMoney.Visible = !rdoByCount.Checked;

                this.label52.Visible = !rdoByCount.Checked;
                this.label54.Visible = !rdoByCount.Checked;

                this.gbxByCount.Visible = true;
                // The groups are placed at different points in the designer, and each one is moved
                // onto the standard group's position when it is shown.
                this.gbxByCount.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByCount.Tag.ToString());
                if (DataOperateType == DataOptType.Insert)
                {
                    String temp = this.cbxCardType.Text;
                    clearForm();//上次操作过的数据在换类型计费时会影响到新添加的类型
                    this.txtChargeName.Text = temp + "-" + rdoByCount.Text;
                    // clearForm has just set the maximum to "24"; per-visit rules keep it empty.
                    this.txtMaxMoney.Text = "";
                }
            }
        }

        /// <summary>
        /// Same pattern as the per-visit handler; in Add mode clearForm now sees this radio checked
        /// and empties all day and night boxes.
        /// </summary>
        private void rdoByDayAndNight_CheckedChanged(object sender, EventArgs e)
        {
            gbxByDayAndNight.Visible = false;
            if (this.rdoByDayAndNight.Checked)
            {
                this.txtMaxMoney.Enabled = !rdoByCount.Checked;
                this.isFeeMoney.Visible = !rdoByCount.Checked;
                this.txtMaxMoney.Visible = !rdoByCount.Checked;

                this.label52.Visible = !rdoByCount.Checked;
                this.label54.Visible = !rdoByCount.Checked;

                this.gbxByDayAndNight.Visible = true;
                this.gbxByDayAndNight.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByDayAndNight.Tag.ToString());
                if (DataOperateType == DataOptType.Insert)
                {
                    String temp = this.cbxCardType.Text;
                    clearForm();
                    this.txtChargeName.Text = temp + "-" + rdoByDayAndNight.Text;
                }
            }
        }

        /// <summary>
        /// Same pattern; in Add mode clearForm loads the set-time defaults because this radio is
        /// checked by then.
        /// </summary>
        private void rdoByTime_CheckedChanged(object sender, EventArgs e)
        {
            gbxByTime.Visible = false;
            if (this.rdoByTime.Checked)
            {
                this.txtMaxMoney.Enabled = !rdoByCount.Checked;
                this.isFeeMoney.Visible = !rdoByCount.Checked;
                this.txtMaxMoney.Visible = !rdoByCount.Checked;

                this.label52.Visible = !rdoByCount.Checked;
                this.label54.Visible = !rdoByCount.Checked;

                this.gbxByTime.Visible = true;
                this.gbxByTime.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByTime.Tag.ToString());
                if (DataOperateType == DataOptType.Insert)
                {
                    String temp = this.cbxCardType.Text;
                    clearForm();
                    this.txtChargeName.Text = temp + "-" + rdoByTime.Text;
                }
            }
        }

        /// <summary>
        /// Lets only the digits 0 to 9 and Backspace through; other characters typed are dropped,
        /// but pasted text is not checked here.
        /// </summary>
        private void txtMaxMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A rule with an empty ChargeID has not been saved and is not tested; the test dialog gets
        /// the item as rebuilt from the current controls.
        /// </summary>
        private void btnChargeTest_Click(object sender, EventArgs e)
        {
            if (curItemInfo != null && curItemInfo.ChargeID != Guid.Empty)
            {
                ZendeVia.Tcc.Form_Tcc_ChargeTest frm = new Tcc.Form_Tcc_ChargeTest();
                frm.ChargeInfo = curItemInfo;
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// The designer wires both the card-type and area combos to this handler, so either change
        /// renames a new rule; a stored rule shown from the grid keeps its name.
        /// </summary>
        private void cbxCardType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (DataOperateType == DataOptType.Insert)
                setChargeName();
        }

        /// <summary>
        /// The name is "card type text-radio text"; with no type radio checked, the name box is
        /// left unchanged.
        /// </summary>
        private void setChargeName()
        {
            String temp = this.cbxCardType.Text;
            if (rdoStandrd.Checked)
            {
                this.txtChargeName.Text = temp + "-" + rdoStandrd.Text;
            }
            if (this.rdoByCount.Checked)
            {
                this.txtChargeName.Text = temp + "-" + rdoByCount.Text;
            }
            if (this.rdoByDayAndNight.Checked)
            {
                this.txtChargeName.Text = temp + "-" + rdoByDayAndNight.Text;
            }
            if (rdoByTime.Checked)
            {
                this.txtChargeName.Text = temp + "-" + rdoByTime.Text;
            }
        }

        /// <summary>
        /// The button is hidden in the designer layout, so this dialog opens only if the button is
        /// made visible.
        /// </summary>
        private void btnChargeTypeSet_Click(object sender, EventArgs e)
        {
            using (ZendeVia.Tcc.Form_Tcc_PlateChargeType formPlateChargeType = new Tcc.Form_Tcc_PlateChargeType())
            {
                formPlateChargeType.ShowDialog();
                formPlateChargeType.Dispose();
            }
        }

        /// <summary>
        /// 设置车场收费规则
        /// </summary>
        private void SetChargeRule()
        {
            // Reads the channels that match the "02" sign, then keeps only those in the area
            // selected in cbxArea.
            List<Tcc_ChannelInfo> listChannelInfo = ChannelDataService.ReadInfoListByInOutSign("02");
            listChannelInfo=listChannelInfo.Where(p => p.AreaID == (Guid)cbxArea.SelectedValue).ToList();
            if (listChannelInfo.Count() > 0)
            {
                Tcc_DeviceInfo deviceInfo;
                // One try covers the whole loop, so an exception on one channel stops the
                // remaining channels and is only written to the text log.
                try
                {
                    foreach (Tcc_ChannelInfo channelInfo in listChannelInfo)
                    {
                        deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceMain);
                        SetChargeRule(deviceInfo, channelInfo);
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
        }
        /// <summary>
        /// 设置车场收费规则
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="channelInfo"></param>
        private void SetChargeRule(Tcc_DeviceInfo deviceInfo, Tcc_ChannelInfo channelInfo)
        {
            // Card types whose code is found in this list get no rule sent; the test is a
            // substring search on the joined string.
            String strCardTypesNoFee = "33;34;35;3A";
            String carTypeCode = cbxCardType.SelectedValue.ToString();
            if (strCardTypesNoFee.IndexOf(carTypeCode) < 0)
            {
                // The card type code is parsed as hexadecimal, so "12" becomes 18, and a code with
                // non-hex characters throws.
                int curCardType = Convert.ToInt32(carTypeCode, 16);
                DallaVia.White_List_SDK.payload_man_charge_rule man_charge_rule = new DallaVia.White_List_SDK.payload_man_charge_rule();
                // The struct starts from an all-zero buffer of its marshaled size, so every field
                // except chargeRule is zero when it is sent.
                Byte[] bytes = new Byte[System.Runtime.InteropServices.Marshal.SizeOf(man_charge_rule)];
                man_charge_rule = (DallaVia.White_List_SDK.payload_man_charge_rule)DallaVia.Sdk_F.ByteToStruct.ByteToChargeRuleRecord(bytes);
                // Uses curItemInfo, which repacks the on-screen controls, so the device receives
                // the rule as it is shown rather than as stored.
                man_charge_rule.chargeRule = ElneRix.PayRuleConvert.GetChargeParam(curItemInfo.ChargeType, curItemInfo.ChargeParam);
                // The result is compared with IPNC_SDK.S_OK, and each channel gets its own success
                // or failure message.
                int nErrorCode = DallaVia.White_List_SDK.WHITE_LIST_API_SetChargeRule(deviceInfo.DeviceIP, curCardType, ref man_charge_rule);
                if (nErrorCode == DallaVia.IPNC_SDK.S_OK)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, String.Format("{0}收费标准下载成功", channelInfo.ChannelName));
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, String.Format("{0}收费标准下载失败", channelInfo.ChannelName));
                }
            }
        }

        /// <summary>
        /// chkFee and chkPTFee act as a pair in which at most one is checked, and both may be
        /// unchecked; this keeps byte 17 of the set-time block to a single option.
        /// </summary>
        private void chkFee_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkFee.Checked)
            {
                this.chkPTFee.Checked = false;
            }
        }

        /// <summary>
        /// Clearing chkFee fires its handler, which does nothing because it only acts when that box
        /// becomes checked.
        /// </summary>
        private void chkPTFee_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkPTFee.Checked)
            {
                this.chkFee.Checked = false;
            }
        }
 
    }
}
