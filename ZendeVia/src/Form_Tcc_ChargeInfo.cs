/*
 * Edits parking charge rules in a paged grid and a form that turns each rule's settings into a
 * 64-byte parameter array. Selecting a row assigns curItemInfo, whose setter fills the form from
 * that array and from the rule's area and vehicle-class link; reading curItemInfo rebuilds the
 * array from whatever the form shows. Toolbar actions arrive through EventOptTypeDelProc and go to
 * the insert, delete, save, cancel and refresh helpers, which share curPageInfos, curRowIndex and
 * the lazily created data services. ClickFlag is raised while a stored rule is loaded, so the
 * radio and combo handlers keep its name. Saving checks the name, the daily cap and the area link,
 * may send the rule to devices in the chosen area, then rewrites the rule's single area link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary.ConstItemClass;
using Tcc_UserLibriary.CommFun;
using ZendeVia.Tcc;
using ElneRix;
using DallaVia;
using Net_Devices;
using DallaVia.Sdk_F;
using System.Runtime.InteropServices;
namespace ZendeVia
{
    public partial class Form_Tcc_ChargeInfo : FormBaseInfo
    {
        /// <summary>
        /// 车场区域数据服务
        /// </summary>
        Tcc_AreaInfoService _dataAreaProvide;
        /// <summary>
        /// 车场区域数据服务
        /// </summary>
        Tcc_AreaInfoService dataAreaProvide
        {
            // Builds the area service on first use and caches it for the form's lifetime; filling
            // cbxArea in Init is the only read shown here.
            get
            {
                if (_dataAreaProvide == null)
                {
                    // The result is cast with as, so a service of another type leaves the field
                    // null and the lookup repeats on the next read.
                    _dataAreaProvide = Db_Services.Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
                }
                return _dataAreaProvide;
            }
        }
        /// <summary>
        /// 标记是否是鼠标点击事件
        /// </summary>
        bool ClickFlag = false;
        /// <summary>
        /// 收费信息数据服务
        /// </summary>
        Tcc_UserAreaChargeService _dataUserAreaChargeProvide;
        /// <summary>
        /// 收费信息数据服务
        /// </summary>
        Tcc_UserAreaChargeService dataUserAreaChargeProvide
        {
            // A second cached Tcc_UserAreaChargeService, separate from dataChargeAreaProvide
            // below; the row setter and saveDataInfo use this one, and deleteDataInfo uses the
            // other.
            get
            {
                if (_dataUserAreaChargeProvide == null)
                {
                    _dataUserAreaChargeProvide = Db_Services.Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
                }
                return _dataUserAreaChargeProvide;
            }
        }
        /// <summary>
        /// 设备数据服务
        /// </summary>
        Tcc_ChannelInfoService channelDataService;
        /// <summary>
        /// 设备数据服务
        /// </summary>
        Tcc_ChannelInfoService ChannelDataService
        {
            // The setter lets the field be replaced; setting it to null makes the getter create
            // the service again on the next read.
            set { channelDataService = value; }
            get
            {
                if (channelDataService == null)
                {
                    channelDataService = Db_Services.Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return channelDataService;
            }
        }
        /// <summary>
        /// 收费类型
        /// </summary>
        int chargeType = 0;
        /// <summary>
        /// 当前选择行索引
        /// </summary>
        int curRowIndex = -1;
        /// <summary>
        /// Hooks the pager's page, row and cell-format events to this form before any data is
        /// bound, and gives the base class EventOptTypeDelProc as the toolbar callback.
        /// </summary>
        public Form_Tcc_ChargeInfo()
        {
            InitializeComponent();
            dataGridPager1.OnPageChange += dataGridPageChange;
            dataGridPager1.OnRowChange += dataGridRowChange;
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// 设置输入数字时验证事件
        /// </summary>
        /// <param name="ctrl"></param>
        void setKeyPressEvent(Control ctrl)
        {
            // Walks the control tree depth first: every CustomerTextBox gets the digits-only
            // KeyPress filter, and every other control is searched for children. The children of a
            // CustomerTextBox are not visited.
            foreach (Control control in ctrl.Controls)
            {
                // The rule name must accept any text, so it is the one box left without the digit
                // filter.
                if (control.Name.Equals("txtChargeName"))
                {
                    continue;
                }
                if (control.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    // txtMaxMoney already has this handler from the designer, and each Init call
                    // attaches it again; extra subscriptions give the same result because the
                    // handler only sets Handled.
                    control.KeyPress += new KeyPressEventHandler(this.txtMaxMoney_KeyPress);
                }
                else
                {
                    setKeyPressEvent(control);
                }
            }
        }

        #region 接口控件实现

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowForm(IWin32Window owner)
        {
            // Init runs before Show so the grid, combos and captions are ready when the window
            // appears.
            Init();
            this.Show();
        }
        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            this.ShowDialog();
        }
        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // Passing false shows the form with whatever state an earlier Init left.
            if (isInit)
            {
                this.Init();
            }
            this.Show();
        }
        /// <summary>
        /// 窗口初始化
        /// </summary>
        public override void Init()
        {
            //基类窗口初始化
            base.Init();
            
            //查询条件过滤

            iQueryableInfo = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 0);

            // Only the editing actions stay on the toolbar; import, export, preview, print, print
            // setup and query are hidden with their separators.
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btExport.Visible = false;
            dataOptButton1.btPreview.Visible = false;
            dataOptButton1.btPrint.Visible = false;
            dataOptButton1.btPrintUISet.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            dataOptButton1.toolStripSeparator4.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            //选择记录操作设置
            dataGridPager1.CurDataGridView.MultiSelect = false;

            // The test button starts enabled only when the grid already shows rows.
            btnChargeTest.Enabled = dataGridPager1.CurDataGridView.Rows.Count > 0;
            btnChargeTypeSet.Enabled = true;

            // The vehicle-class list holds only the constant items with these two names. Their
            // ItemCode becomes the combo value, which saveDataInfo stores as CardTypeCode and
            // SetChargeRule parses as hexadecimal.
            List<Pub_ConstItemInfo> list = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "储值车" });

            Tcc_UserLibriary.ConstItemDataMng.InitComboBox(cbxCardType, list, "ItemCode", "ItemName");

            // The members are named before the data source is bound, so every SelectedValue the
            // combo reports is an AreaID Guid, which saveDataInfo and SetChargeRule cast with
            // (Guid).
            cbxArea.ValueMember = "AreaID";
            cbxArea.DisplayMember = "AreaName";
            cbxArea.DataSource = dataAreaProvide.ReadAllInfoQueryable();

            // Puts the digit filter on every numeric box in the edit area, so text typed into the
            // fields that the Get*Param methods pass to int.Parse holds digits or nothing.
            setKeyPressEvent(this.groupBoxEdit);

            //全局小数修正

            Tcc_GeneralInfo mGeneralInfo = Tcc_GeneralInfoService.ReadGeneralInfo("MoneyDecimal", "Tcc_General");
            // The caption units follow the MoneyDecimal general setting: ParamData "0" switches
            // all four tariff captions to 元, and any other value switches them to 角. If the
            // setting is missing, the designer captions stay.
            if (mGeneralInfo != null)
            {
                if (mGeneralInfo.ParamData.Equals("0"))
                {
                    gbx_standrd.Text = gbx_standrd.Text.Replace("角", "元");
                    gbxByCount.Text = gbxByCount.Text.Replace("角", "元");
                    gbxByDayAndNight.Text = gbxByDayAndNight.Text.Replace("角", "元");
                    gbxByTime.Text = gbxByTime.Text.Replace("角", "元");
                }
                else
                {
                    gbx_standrd.Text = gbx_standrd.Text.Replace("元", "角");
                    gbxByCount.Text = gbxByCount.Text.Replace("元", "角");
                    gbxByDayAndNight.Text = gbxByDayAndNight.Text.Replace("元", "角");
                    gbxByTime.Text = gbxByTime.Text.Replace("元", "角");
                }
            }

            // With no rules in group 0, the form opens straight into add mode with a blank
            // standard rule.
            if (iQueryableInfo.Count() <= 0)
            {
                DataOperateType = DataOptType.Insert;
                insertDataInfo();
            }
        }

        /// <summary>
        /// 收费标准数据服务
        /// </summary>
        Tcc_ChargeInfoService _dataProvide = null;
        /// <summary>
        /// 收费标准数据服务
        /// </summary>
        Tcc_ChargeInfoService dataProvide
        {
            // Created lazily and cached; queryDataInfo disposes the service and nulls the field,
            // so the next read here builds a fresh one.
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Db_Services.Data_Provide<Tcc_ChargeInfo>.GetService() as Tcc_ChargeInfoService;
                }
                return _dataProvide;
            }
        }
        /// <summary>
        /// 收费扩展数据服务
        /// </summary>
        Tcc_UserAreaChargeService _dataChargeAreaProvide = null;
        /// <summary>
        /// 收费扩展数据服务
        /// </summary>
        Tcc_UserAreaChargeService dataChargeAreaProvide
        {
            // Created on first use; deleteDataInfo reads and removes a rule's area links through
            // it.
            get
            {
                if (_dataChargeAreaProvide == null)
                {
                    _dataChargeAreaProvide = Db_Services.Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
                }
                return _dataChargeAreaProvide;
            }
        }
        /// <summary>
        /// 判断信息是否初始化
        /// </summary>
        private bool isInitChsColumn = false;

        /// <summary>
        /// 用于操作分页控件的所有数据
        /// </summary>
        IQueryable<Tcc_ChargeInfo> _iQueryableInfo;

        /// <summary>
        /// 用于操作分页控件的所有数据
        /// </summary>
        private IQueryable<Tcc_ChargeInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            // Assigning the query reinitialises the pager with the new row count at once. The
            // column list is passed only on the first assignment, which isInitChsColumn records.
            set
            {
                _iQueryableInfo = value;
                // The same query is also handed to the base class through IQueryableDataInfo.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (isInitChsColumn)
                {
                    // Count() executes the query against the data source each time the property is
                    // assigned.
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
        /// 表格数据可视化显示数据列设定
        /// </summary>
        /// <returns>设定数据列结果</returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            // Column names must match Tcc_ChargeInfo properties, and dataGridCellFormatting finds
            // the ChargeType column by this name. Only ChargeName, ChargeType and Remark are
            // flagged true; the id, the group and the raw parameter bytes are flagged false.
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>();
            // Reading curItemInfo goes through its getter, which creates the item if needed and
            // copies the whole form into it, just to get the type name.
            string className = curItemInfo.GetType().Name;
            dataColumnInfoList.Add(new Pub_DataColumnInfo(className, "ChargeID", "计费ID", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(className, "ChargeName", "计费规则名称", true, 260));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(className, "ChargeType", "计费类型", true, 260));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(className, "ChargeGroup", "计费组", false, 260));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(className, "ChargeParam", "计费参数", false, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(className, "Remark", "备注", true, 620));

            return dataColumnInfoList;
        }


        /// <summary>
        /// 当前绑定的收费标准信息
        /// </summary>
        Tcc_ChargeInfo _curItemInfo = null;
        /// <summary>
        /// 当前绑定在控件上的参数信息
        /// </summary>
        private Tcc_ChargeInfo curItemInfo
        {
            // Every read rebuilds the item from the form: the name, the chargeType field and a
            // fresh parameter array from the builder for that type, with Remark blanked. Callers
            // therefore see unsaved edits, and a read never returns null.
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_ChargeInfo();
                }

                _curItemInfo.ChargeName = txtChargeName.Text;
                _curItemInfo.ChargeType = chargeType;
                _curItemInfo.Remark = "";
                // chargeType 0, 1 and 2 pick their own builders; any other value, including 3,
                // goes to getParamByTime.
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
                return _curItemInfo;
            }
            // Loading runs in a fixed order: the name, then chargeType and the matching Set*Param
            // call, then the area and vehicle class from the first link row. Each Set*Param checks
            // its radio button, whose handler sets chargeType again from the button's Tag and
            // renames the rule unless ClickFlag is true.
            set
            {
                _curItemInfo = value;

                if (_curItemInfo != null)
                {
                    // A null name, as on the item insertDataInfo creates, makes a default name
                    // from the vehicle class and the checked tariff type.
                    if (_curItemInfo.ChargeName == null)
                    {
                        setChargeName();
                    }
                    else
                    {
                        this.txtChargeName.Text = _curItemInfo.ChargeName;
                        // Raised after the stored name is shown, so the radio and combo events
                        // fired by the loading below leave that name alone.
                        ClickFlag = true;
                    }
                    chargeType = _curItemInfo.ChargeType;
                    // A null parameter array loads nothing, so the panels keep their previous
                    // contents.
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

                    // Only the first link is used; saveDataInfo deletes a rule's old links before
                    // adding one. With no link, the combos keep their current selections.
                    List<Tcc_UserAreaCharge> areaChargelist = dataUserAreaChargeProvide.ReadInfoListByChargeID(_curItemInfo.ChargeID);
                    if (areaChargelist.Count() > 0)
                    {
                        this.cbxArea.SelectedValue = areaChargelist[0].AreaID;
                        this.cbxCardType.SelectedValue = areaChargelist[0].CardTypeCode;
                    }

                    // Cleared both here and after the branch, so later user changes rename the
                    // rule again.
                    ClickFlag = false;
                }
                else
                {
                    // A null item resets the form fields to their defaults.
                    clearForm();
                }
                ClickFlag = false;
            }
        }

        /// <summary>
        /// Resets the shared fields, then only the panel of the tariff radio that is checked now;
        /// the other panels keep their values.
        /// </summary>
        private void clearForm()
        {
            txtChargeName.Clear();
            // The new-rule defaults are a daily cap of 24, 0 free minutes and the free-time flag
            // off.
            this.txtMaxMoney.Text = "24";
            this.txtFeeTime.Text = "0";
            this.isFeeMoney.Checked = false;
            if (rdoStandrd.Checked)
            {
                foreach (Control textbox in panel1.Controls)
                {
                    if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        ctrl.Clear();
                    }
                }

            }
            if (rdoByCount.Checked)
            {
                // Per-visit defaults: the second mode, a 24-hour window that can be edited, and a
                // charge of 0.
                rdoTwo.Checked = true;
                this.txtHourCount.ReadOnly = false;
                this.txtHourCount.Text = "24";
                this.txtOneMoney.Text = "0";
            }
            if (rdoByDayAndNight.Checked)
            {
                // The day and night boxes are emptied rather than set to zero;
                // GetParamByDayAndNight turns empty text into 0.
                foreach (Control txt in gbxDay.Controls)
                {
                    if (txt.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = txt as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        ctrl.Clear();
                    }
                }
                foreach (Control txt in gbxNight.Controls)
                {
                    if (txt.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = txt as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        ctrl.Clear();
                    }
                }

            }
            if (rdoByTime.Checked)
            {
                // By-time defaults: a 15-minute unit, 25 per unit, and 0 for the first-period and
                // overnight fields.
                this.txtTimeUnit.Text = "15";
                this.txtTimeUnitMoney.Text = "25";
                this.txtTimeFirstMoney.Text = "0";
                this.txtTimeFirstHour.Text = "0";
                this.txtTimeFirstMinus.Text = "0";
                this.txtTimeOtherMoney.Text = "0";
            }
        }
        #endregion

        #region 表格分页控件实现

        /// <summary>
        /// 当前页显示的所有数据
        /// </summary>
        List<Tcc_ChargeInfo> curPageInfos;

        /// <summary>
        /// 页码切换触发事件
        /// </summary>
        /// <param name="e">切换当前页码</param>
        private void dataGridPageChange(EventArgs e)
        {
            // Reloads curPageInfos for the new page from the full query; insert, delete, cancel
            // and row updates later index into this list.
            this.DataGridPageChange<Tcc_ChargeInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// 表格行选择变化触发事件
        /// </summary>
        private void dataGridRowChange()
        {
            // Set before loading, so the row's own name survives the radio and combo events that
            // the setter triggers; the setter clears it again.
            ClickFlag = true;
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_ChargeInfo;
            // The test button stays off while the form is in add mode.
            btnChargeTest.Enabled = curItemInfo != null && DataOperateType != DataOptType.Insert;
        }

        /// <summary>
        /// 表格数据可视化显示状态处理
        /// </summary>
        /// <param name="Cell">可视化数据单元格参数</param>
        /// <param name="columns">可视化数据列集合</param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Replaces the stored number with a label for values 0 to 3; any other number is shown
            // as it is, still marked as formatted.
            if (columns[e.ColumnIndex].Name.Equals("ChargeType"))
            {
                int idx = int.Parse(e.Value.ToString());
                if (idx == 0)
                {
                    e.Value = "标准收费";
                }
                if (idx == 1)
                {
                    e.Value = "按次收费";
                }
                if (idx == 2)
                {
                    e.Value = "按白天夜间收费";
                }
                if (idx == 3)
                {
                    e.Value = "按设定时间收费";
                }
                e.FormattingApplied = true;
            }
        }

        #endregion

        #region 数据信息操作实现

        /// <summary>
        /// 数据操作事件回调执行
        /// </summary>
        /// <param name="eventOptType">数据操作类型</param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base class handles the shared state first. Every action then re-enables the
            // vehicle-class button, and New and Change turn testing off until a save.
            base.EventOptTypeDelProc(eventOptType);
            btnChargeTypeSet.Enabled = true;
            switch (eventOptType)
            {
                case EventOptType.Insert: btnChargeTest.Enabled = false;
                    insertDataInfo(); break;                                   // 执行新增操作
                case EventOptType.Delete: deleteDataInfo(); break;             // 执行删除操作
                case EventOptType.Update: btnChargeTest.Enabled = false;
                    updateDataInfo(); break;                                   // 执行修改操作
                case EventOptType.Query: queryDataInfo(); break;               // 执行查询操作
                case EventOptType.Save: saveDataInfo(); break;                 // 执行保存操作
                case EventOptType.Cancel: cancelDataInfo(); break;             // 执行取消操作
                case EventOptType.Refurbish: refurbishDataInfo(); break;       // 执行刷新操作
                case EventOptType.Import: importDataInfo(); break;             // 执行导入操作
                case EventOptType.Export: exportDataInfo(); break;             // 执行导出操作
                // SelectedIndexChanged copies the form's current values into the selected grid
                // row.
                case EventOptType.MngFormDataLeave: updateGridViewRowData(); break;     //切换选择后更新需要进行更新

            };
        }

        /// <summary>
        /// 执行插入操作
        /// </summary>
        private void insertDataInfo()
        {
            // The pager moves to the last page before the base helper inserts the new item with
            // the page list and row index.
            dataGridPager1.MoveToLastPage();
            // Unchecking rdoStandrd and checking it again later makes sure its CheckedChanged runs
            // on the way back to true, even if it was already checked. That shows the standard
            // panel and sets chargeType to 0.
            rdoStandrd.Checked = false;
            Tcc_ChargeInfo itemInfo = new Tcc_ChargeInfo();
            itemInfo.ChargeType = 0;
            this.InsertDataInfo<Tcc_ChargeInfo>(curPageInfos, itemInfo, ref curRowIndex);
            // ChargeName is null, so the setter builds a default name; ChargeParam is null, so no
            // panel is loaded.
            curItemInfo = itemInfo;
            // clearForm resets the shared fields and the panel of whichever tariff radio is still
            // checked at this moment.
            clearForm();
            rdoStandrd.Checked = true;
            setChargeName();             //设置标准收费名称
        }

        /// <summary>
        /// 执行删除操作
        /// </summary>
        private void deleteDataInfo()
        {
            // A rule linked to an area needs confirmation. Declining puts the form back into
            // browse (edit) mode and deletes nothing; once the rule is deleted, its link rows and
            // the log row follow.
            Tcc_ChargeInfo newItemInfo = null, itemInfo = curItemInfo;
            List<Tcc_UserAreaCharge> list = dataChargeAreaProvide.ReadInfoListByChargeID(itemInfo.ChargeID);
            if (list.Count() > 0 && DataOperateType == Db_Services.DataOptType.Delete)
            {
                if (!SysMessageBox.MessageBoxQuestion(this, "当前收费规则正在使用中，确定要删除吗?"))
                {
                    this.DataOperateType = Db_Services.DataOptType.Browse;
                    return;
                }
            }
            // The base helper gets the page list, the service and the row index by ref and hands
            // back newItemInfo; the setter then loads it, and a null item clears the form.
            this.DeleteDataInfo<Tcc_ChargeInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref newItemInfo);
            if (!curPageInfos.Contains(itemInfo))
            {
                dataChargeAreaProvide.OptBatchDataInfo(DataOptType.Delete, list.AsQueryable());
                Report_SysLogService.SaveSysOptLog(string.Format("删除计费规则信息:{0}", itemInfo.ChargeName));
            }
            curItemInfo = newItemInfo;
            btnChargeTest.Enabled = dataGridPager1.CurDataGridView.Rows.Count > 0;
            btnChargeTypeSet.Enabled = true;
            // With no rules left there is nothing to save, so the save button is disabled.
            if (iQueryableInfo.Count() <= 0)
            {
                dataOptButton1.btSave.Enabled = false;
            }
        }

        /// <summary>
        /// 执行修改操作
        /// </summary>
        private void updateDataInfo()
        {
        }

        /// <summary>
        /// 执行查询操作
        /// </summary>
        private void queryDataInfo()
        {
            // Dropping the cached service makes the lazy getter create a new one, so the query is
            // built on that new instance.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            iQueryableInfo = dataProvide.ReadAllInfoQueryable().Where(p => p.ChargeGroup == 0);
        }

        /// <summary>
        /// 执行保存操作
        /// </summary>
        private void saveDataInfo()
        {
            //设置UI界面编辑参数到项目信息中 
            if (txtChargeName.Text.Trim().Equals(""))
            {
                // A failed check shows a message and returns before the two buttons at the end are
                // re-enabled; the name check ignores surrounding spaces.
                SysMessageBox.ShowMessageBoxInfo(this, "收费标准名称不能为空");
                return;
            }
            // An empty area list leaves SelectedValue null, and the (Guid) casts below need a
            // value.
            if (cbxArea.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "收费区域不能为空");
                return;
            }
            // The checks run in order: a unique name among group-0 rules, the daily cap against
            // the computed charge, and for new rules one tariff per vehicle class and area. Only
            // then is the rule sent to devices if requested, stored, and given a new area link.
            ChargeMoneyClass getMoneyObj = new ChargeMoneyClass();
            List<Tcc_GeneralInfo> generallist = Tcc_GeneralInfoService.GetTccGeneralList();
            DateTime recordTime = DateTime.Now;

            // The trial stay runs from now to one minute short of a day later, 1439 minutes: a
            // start at 08:00 ends at 07:59 the next day. maxMoney is what GetCardMoneyByTime
            // computes for that span with the parameters now on screen.
            DateTime endTime = recordTime.AddDays(1).AddMinutes(-1);
            //按收费计算最大收费额，如果低于设置的最大收费额则提示是否继续保存
            decimal maxMoney = getMoneyObj.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, curItemInfo.ChargeParam, DateFormat.getNowFormatTime(), recordTime, endTime);

            // An empty cap field leaves maxSetmoney at -1, which a charge of zero or more is never
            // below, so the prompt is skipped.
            string setMaxMoney = this.txtMaxMoney.Text;
            decimal maxSetmoney = -1;

            // The trimmed name is compared exactly with every other group-0 rule in
            // iQueryableInfo, whatever its area; the rule being edited is left out by its
            // ChargeID.
            IQueryable<Tcc_ChargeInfo> q = iQueryableInfo.Where(p => p.ChargeName.Equals(txtChargeName.Text.Trim()) && p.ChargeID != curItemInfo.ChargeID && p.ChargeGroup == 0);  //要求相同名称在同一个区域 的计费方式只能有一个
            if (q.Count() == 0)
            {
                if (!setMaxMoney.Equals(""))
                {
                    maxSetmoney = decimal.Parse(setMaxMoney);
                    // With MoneyDecimal 1, the typed cap is divided by 10 before the comparison,
                    // so 240 becomes 24.
                    if (Tcc_GeneralParams.MoneyDecimal == 1)
                    {
                        maxSetmoney = maxSetmoney / 10;
                    }
                }
                // Prompts only while the cap field is enabled; the per-visit type disables it, so
                // per-visit rules skip this question.
                if (maxMoney < maxSetmoney && txtMaxMoney.Enabled)
                {
                    if (!SysMessageBox.MessageBoxQuestion(this, "最大收费金额大于实际最大收费金额，是否继续保存？"))
                    {
                        return;
                    }
                }

                //相同车类在一个区域里面只能有一个
                if (DataOperateType == DataOptType.Insert)
                {
                    // The vehicle-class-and-area uniqueness check runs only in AddNew mode.
                    if (dataUserAreaChargeProvide.ReadOneInfo((string)cbxCardType.SelectedValue, (Guid)cbxArea.SelectedValue) != null)
                    {
                        SysMessageBox.ShowMessageBoxWarning(this, "相同车类不能在同一区域存在多个收费标准");
                        return;
                    }
                }

                if (DataOperateType == DataOptType.Insert)
                {
                    Report_SysLogService.SaveSysOptLog(string.Format("添加计费规则:{0}", curItemInfo.ChargeName));
                }

                if (DataOperateType == DataOptType.Browse)
                {
                    Report_SysLogService.SaveSysOptLog(string.Format("修改计费规则信息:{0}", curItemInfo.ChargeName));
                }
                // The wait cursor covers the device download, which shows one message box for each
                // device.
                this.Cursor = Cursors.WaitCursor;
                if (chkDownlaodToCamera.Checked)
                {
                    // The download uses curItemInfo as rebuilt from the form and runs before the
                    // database save, so devices get the rule before it is stored.
                    SetChargeRule();
                }
                this.Cursor = Cursors.Default;
                //修改时，先把Charge_UserAreaCharge 表先改变
                SaveDataInfo(dataProvide, curItemInfo);

                // Every old link for this rule is deleted and exactly one new link is written, so
                // the rule ends up tied to the single area and vehicle class on screen.
                List<Tcc_UserAreaCharge> userAreaChargeList = dataUserAreaChargeProvide.ReadInfoListByChargeID(curItemInfo.ChargeID);
                if (userAreaChargeList.Count > 0)
                {
                    dataUserAreaChargeProvide.OptBatchDataInfo(DataOptType.Delete, userAreaChargeList.AsQueryable());
                }

                Tcc_UserAreaCharge userAreaCharge = new Tcc_UserAreaCharge();
                userAreaCharge.AreaID = (Guid)cbxArea.SelectedValue;
                userAreaCharge.CardTypeCode = (string)cbxCardType.SelectedValue;
                // Takes the ChargeID that curItemInfo holds after SaveDataInfo has stored the
                // rule.
                userAreaCharge.ChargeID = curItemInfo.ChargeID;
                dataUserAreaChargeProvide.OptOneDataInfo(DataOptType.Insert, userAreaCharge);
                SysMessageBox.ShowMessageBoxInfo(this, "计费规则保存成功！");
            }
            else
            {
                // Unlike the earlier checks, a duplicate name still falls through to the button
                // re-enabling below.
                SysMessageBox.ShowMessageBoxInfo(this, "收费标准的名称已经存在，请重命名！");
            }
            btnChargeTest.Enabled = true;
            btnChargeTypeSet.Enabled = true;

        }

        /// <summary>
        /// 执行取消操作
        /// </summary>
        private void cancelDataInfo()
        {
            // The base helper gets the page list and curRowIndex by ref; the form reloads the row
            // at curRowIndex only when it lies inside curPageInfos.
            this.CancelDataInfo<Tcc_ChargeInfo>(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
            btnChargeTest.Enabled = curItemInfo != null;
        }

        /// <summary>
        /// 执行刷新操作
        /// </summary>
        private void refurbishDataInfo()
        {
            // Reloads through the base helper with the current query and the cached service.
            this.RefurbishDataInfo<Tcc_ChargeInfo>(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 执行导入操作
        /// </summary>
        private void importDataInfo()
        {

        }

        /// <summary>
        /// 执行导出操作
        /// </summary>
        private void exportDataInfo()
        {
            // Before Init assigns the query there is nothing to export.
            if (iQueryableInfo == null)
            {
                return;
            }
            this.dataGridPager1.ExportData<Tcc_ChargeInfo>(iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
            // Passes curItemInfo, which is rebuilt from the form when read, so the row shows the
            // edited values.
            this.UpdateGridViewRowData<Tcc_ChargeInfo>(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// Lays out a standard rule in 64 bytes: byte 0 holds type 0, bytes 1-2 the free minutes,
        /// byte 3 the free-time flag, bytes 52-53 the daily cap, and each hourly box two bytes at
        /// the offset in its Tag. Every number is stored high byte first.
        /// </summary>
        private byte[] GetStandrdParam()
        {
            byte[] chargeParam = new byte[64];
            chargeParam[0] = (byte)(0);

            int t = 0;
            if (txtFeeTime.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtFeeTime.Text);
            }
            // Example: 300 free minutes gives byte 1 = 300 >> 8 = 1 and byte 2 = 300 & 0xFF = 44,
            // and SetStandrdParam reads 1 * 256 + 44 = 300. Values above 65535 lose their upper
            // bits.
            chargeParam[1] = (byte)((t >> 8) & 0xFF);
            chargeParam[2] = (byte)(t & 0xFF);
            if (isFeeMoney.Checked)
            {
                chargeParam[3] = (byte)(1);
            }
            else
            {
                chargeParam[3] = (byte)(0);
            }
            if (txtMaxMoney.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtMaxMoney.Text);
            }

            chargeParam[52] = (byte)((t >> 8) & 0xFF);
            chargeParam[53] = (byte)(t & 0xFF);
            // The 24 hourly boxes carry Tags 4, 6 and so on up to 50, so they fill bytes 4 to 51
            // without overlap and stop just before the cap at 52. Their order inside panel1 does
            // not matter.
            int i = 4;
            foreach (Control textbox in panel1.Controls)
            {
                if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    // Changing a Tag in the designer moves that box's value within the array, and
                    // SetStandrdParam reads it back from the same Tag.
                    i = int.Parse(ctrl.Tag.ToString());
                    if (ctrl.Text.Equals(""))
                    {
                        t = 0;
                    }
                    else
                    {
                        t = int.Parse(ctrl.Text);
                    }

                    chargeParam[i] = (byte)((t >> 8) & 0xFF);
                    chargeParam[i + 1] = (byte)(t & 0xFF);
                }
            }

            return chargeParam;
        }

        /// <summary>
        /// Per-visit layout: byte 0 holds 1, bytes 1-2 the free minutes, bytes 4-5 the visit
        /// charge, byte 6 holds 0, byte 7 the mode and bytes 8-9 the hour window. Byte 3 and the
        /// cap bytes 52-53 stay 0.
        /// </summary>
        private byte[] GetParamByCount()
        {
            byte[] chargeParam = new byte[64];
            chargeParam[0] = (byte)(1);
            int t = 0;
            if (txtFeeTime.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtFeeTime.Text);
            }
            chargeParam[1] = (byte)((t >> 8) & 0xFF);
            chargeParam[2] = (byte)(t & 0xFF);
            if (txtOneMoney.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtOneMoney.Text);
            }
            chargeParam[4] = (byte)((t >> 8) & 0xFF);
            chargeParam[5] = (byte)(t & 0xFF);
            chargeParam[6] = (byte)(0);

            // rdoOne, rdoTwo and rdoThree map to 0, 1 and 2; with none checked, the byte stays 0.
            if (rdoOne.Checked)
            {
                chargeParam[7] = (byte)(0);
            }
            else if (rdoTwo.Checked)
            {
                chargeParam[7] = (byte)(1);
            }
            else if (rdoThree.Checked)
            {
                chargeParam[7] = (byte)(2);
            }

            // An empty window defaults to 24 here, while the other fields default to 0.
            if (txtHourCount.Text.Equals(""))
            {
                t = 24;
            }
            else
            {
                t = int.Parse(txtHourCount.Text);
            }

            chargeParam[8] = (byte)((t >> 8) & 0xFF);
            chargeParam[9] = (byte)(t & 0xFF);

            return chargeParam;
        }

        /// <summary>
        /// Uses the same header and cap bytes as the standard layout, but places the day and night
        /// fields by TabIndex instead of Tag. Across both boxes their TabIndex values are the even
        /// numbers 4 to 38 with no repeats, so the 18 fields fill bytes 4 to 39.
        /// </summary>
        private byte[] GetParamByDayAndNight()
        {
            byte[] chargeParam = new byte[64];
            chargeParam[0] = (byte)(2);
            int t = 0;
            if (txtFeeTime.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtFeeTime.Text);
            }
            chargeParam[1] = (byte)((t >> 8) & 0xFF);
            chargeParam[2] = (byte)(t & 0xFF);
            if (isFeeMoney.Checked)
            {
                chargeParam[3] = (byte)(1);
            }
            else
            {
                chargeParam[3] = (byte)(0);
            }
            if (txtMaxMoney.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtMaxMoney.Text);
            }

            chargeParam[52] = (byte)((t >> 8) & 0xFF);
            chargeParam[53] = (byte)(t & 0xFF);
            int i = 4;
            int t1 = 0;
            foreach (Control textbox in gbxDay.Controls)
            {
                if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    i = ctrl.TabIndex;
                    // The Tag sets the width: Tag 0 writes a high byte of 0 and keeps only the low
                    // byte, so 23 is stored as 0, 23; Tag 1 writes the full 16-bit value.
                    t1 = int.Parse(ctrl.Tag.ToString());
                    if (ctrl.Text.Equals(""))
                    {
                        t = 0;
                    }
                    else
                    {
                        t = int.Parse(ctrl.Text);
                    }
                    if (t1 == 0)
                    {
                        chargeParam[i] = (byte)(0);
                        chargeParam[i + 1] = (byte)(t & 0xFF);
                    }
                    else
                    {
                        chargeParam[i] = (byte)((t >> 8) & 0xFF);
                        chargeParam[i + 1] = (byte)(t & 0xFF);
                    }
                }
            }
            foreach (Control textbox in gbxNight.Controls)
            {
                if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    i = ctrl.TabIndex;
                    t1 = int.Parse(ctrl.Tag.ToString());
                    if (ctrl.Text.Equals(""))
                    {
                        t = 0;
                    }
                    else
                    {
                        t = int.Parse(ctrl.Text);
                    }
                    if (t1 == 0)
                    {
                        chargeParam[i] = (byte)(0);
                        chargeParam[i + 1] = (byte)(t & 0xFF);
                    }
                    else
                    {
                        chargeParam[i] = (byte)((t >> 8) & 0xFF);
                        chargeParam[i + 1] = (byte)(t & 0xFF);
                    }
                }
            }
            chargeParam[40] = (byte)(0);
            chargeParam[41] = (byte)(0);

            return chargeParam;
        }

        /// <summary>
        /// Same header and cap bytes; the six boxes in gbxByTime sit at TabIndex 4, 6, 8, 10, 12
        /// and 14, so they fill bytes 4 to 15, and byte 17 holds the fee option.
        /// </summary>
        private byte[] getParamByTime()
        {
            byte[] chargeParam = new byte[64];
            chargeParam[0] = (byte)(3);
            int t = 0;
            if (txtFeeTime.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtFeeTime.Text);
            }
            chargeParam[1] = (byte)((t >> 8) & 0xFF);
            chargeParam[2] = (byte)(t & 0xFF);
            if (isFeeMoney.Checked)
            {
                chargeParam[3] = (byte)(1);
            }
            else
            {
                chargeParam[3] = (byte)(0);
            }
            if (txtMaxMoney.Text.Equals(""))
            {
                t = 0;
            }
            else
            {
                t = int.Parse(txtMaxMoney.Text);
            }

            chargeParam[52] = (byte)((t >> 8) & 0xFF);
            chargeParam[53] = (byte)(t & 0xFF);
            int i = 4;
          
            foreach (Control textbox in this.gbxByTime.Controls)
            {
                if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                {
                    Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                    i = ctrl.TabIndex;
                    int.Parse(ctrl.Tag.ToString());
                    // An empty box becomes 60 here, not 0 as in the other builders.
                    if (ctrl.Text.Equals(""))
                    {
                        t = 60;
                    }
                    else
                    {
                        t = int.Parse(ctrl.Text);
                    }

                    chargeParam[i] = (byte)((t >> 8) & 0xFF);
                    chargeParam[i + 1] = (byte)(t & 0xFF);
                }
            }

            chargeParam[40] = (byte)(0);
            chargeParam[41] = (byte)(0);
            // The three check boxes map to 1, 2 and 3 in byte 17; with none checked it stays 0,
            // and their handlers keep at most one checked.
            if (this.chkFee.Checked)
            {
                chargeParam[17] = (byte)(1);
            }
            else if (this.chkPTFee.Checked)
            {
                chargeParam[17] = (byte)(2);
            }
            else if (this.chkLingFee.Checked)
            {
                chargeParam[17] = (byte)(3);
            }
            return chargeParam;
        }

        /// <summary>
        /// Reads the per-visit layout back: bytes 4-5 into the charge, bytes 1-2 into the free
        /// minutes, byte 7 into the mode and bytes 8-9 into the hour window. The cap field is
        /// blanked because this layout carries no cap.
        /// </summary>
        private void SetParamByCount(byte[] chargeParam)
        {
            rdoByCount.Checked = true;

            long t = chargeParam[4] * 256 + chargeParam[5];
            this.txtOneMoney.Text = t.ToString();
            this.txtMaxMoney.Text = "";
            t = chargeParam[1] * 256 + chargeParam[2];
            this.txtFeeTime.Text = t.ToString();

            // Any mode byte other than 0 or 1 selects rdoThree.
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

            t = chargeParam[8] * 256 + chargeParam[9];
            this.txtHourCount.Text = t.ToString();
        }

        /// <summary>
        /// Mirrors GetStandrdParam: each two-byte value is read as high * 256 + low at the same
        /// offsets, with the hourly boxes again found by their Tag.
        /// </summary>
        private void SetStandrdParam(byte[] chargeParam)
        {
            // Checking the radio runs its handler only if it was not already checked; the handler
            // shows the standard panel and sets chargeType from the Tag.
            rdoStandrd.Checked = true;

            int t = 0;
            int t1 = 0;
            t = chargeParam[0];
            if (t >= 0)
            {
                long vt = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = vt.ToString();
                vt = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = vt.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1;
                foreach (Control textbox in panel1.Controls)
                {
                    if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        t1 = int.Parse(ctrl.Tag.ToString());
                        vt = chargeParam[t1] * 256 + chargeParam[t1 + 1];
                        ctrl.Text = vt.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Finds fields by TabIndex as GetParamByDayAndNight does, but always reads two bytes, so a
        /// Tag 0 field stored as 0, 23 reads back as 23.
        /// </summary>
        private void SetParamByDayAndNight(byte[] chargeParam)
        {
            rdoByDayAndNight.Checked = true;

            int t = 0;
            int t1 = 0;
            t = chargeParam[0];
            if (t >= 0)
            {
                long vt = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = vt.ToString();
                vt = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = vt.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1;
                foreach (Control textbox in gbxDay.Controls)
                {
                    if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        t1 = ctrl.TabIndex;
                        vt = chargeParam[t1] * 256 + chargeParam[t1 + 1];
                        ctrl.Text = vt.ToString();
                    }
                }
                foreach (Control textbox in gbxNight.Controls)
                {
                    if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        t1 = ctrl.TabIndex;
                        vt = chargeParam[t1] * 256 + chargeParam[t1 + 1];
                        ctrl.Text = vt.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the by-time layout back; a byte 17 value of 1 to 3 checks the matching box, and
        /// that box's handler unchecks the other two.
        /// </summary>
        private void SetParamByTime(byte[] chargeParam)
        {
            rdoByTime.Checked = true;
            int t = 0;
            int t1 = 0;
            t = chargeParam[0];
            if (t >= 0)
            {
                long vt = chargeParam[1] * 256 + chargeParam[2];
                this.txtFeeTime.Text = vt.ToString();
                vt = chargeParam[52] * 256 + chargeParam[53];
                this.txtMaxMoney.Text = vt.ToString();
                this.isFeeMoney.Checked = chargeParam[3] == 1;
                if (chargeParam[17] == 1)
                {
                    chkFee.Checked = true;
                }
                else if (chargeParam[17] == 2)
                {
                    chkPTFee.Checked = true;
                }
                else if (chargeParam[17] == 3)
                {
                    chkLingFee.Checked = true;
                }
                else
                {
                    chkFee.Checked = false;
                    chkPTFee.Checked = false;
                    chkLingFee.Checked = false;
                }
                // Positions come from TabIndex, matching getParamByTime.
                foreach (Control textbox in gbxByTime.Controls)
                {
                    if (textbox.GetType() == typeof(Tcc_UserLibriary.CustomerTextBox.CustomerTextBox))
                    {
                        Tcc_UserLibriary.CustomerTextBox.CustomerTextBox ctrl = textbox as Tcc_UserLibriary.CustomerTextBox.CustomerTextBox;
                        t1 = ctrl.TabIndex;
                        vt = chargeParam[t1] * 256 + chargeParam[t1 + 1];
                        ctrl.Text = vt.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both when a radio is checked and when it is unchecked. Hiding the
        /// panel first means that leaving this type hides its panel, and only the handler of the
        /// new type shows one.
        /// </summary>
        private void rdoStandrd_CheckedChanged(object sender, EventArgs e)
        {
            gbx_standrd.Visible = false;
            if (rdoStandrd.Checked)
            {
                // Radio buttons in groupBox1 exclude each other, so rdoByCount is unchecked here
                // and the cap field, its labels and the free-time flag are shown and enabled.
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;
                gbx_standrd.Visible = true;
                // chargeType comes from the button's Tag, "0" in the designer; curItemInfo's
                // getter uses it to pick the parameter builder.
                chargeType = int.Parse(rdoStandrd.Tag.ToString());
                // Outside row loading, the name is rebuilt from the vehicle class, a dash and this
                // radio's text.
                if (!ClickFlag)
                {
                    string cardType = cbxCardType.Text;
                    txtChargeName.Text = cardType + "-" + rdoStandrd.Text;
                }
            }
        }

        /// <summary>
        /// The per-visit type hides and disables the daily cap and the free-time flag, and
        /// saveDataInfo skips its cap prompt because the field is disabled.
        /// </summary>
        private void rdoByCount_CheckedChanged(object sender, EventArgs e)
        {

            gbxByCount.Visible = false;
            if (rdoByCount.Checked)
            {
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;
                gbxByCount.Visible = true;
                // The per-visit, day/night and by-time panels sit elsewhere in the designer and
                // are moved onto the standard panel's position when shown.
                gbxByCount.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByCount.Tag.ToString());
                if (!ClickFlag)
                {
                    string cardType = cbxCardType.Text;
                    txtChargeName.Text = cardType + "-" + rdoByCount.Text;
                    // A per-visit rule picked by the user starts with an empty cap; a loaded one
                    // has the cap blanked by SetParamByCount.
                    this.txtMaxMoney.Text = "";
                }
            }
        }

        /// <summary>
        /// 白天夜间收费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoByDayAndNight_CheckedChanged(object sender, EventArgs e)
        {
            gbxByDayAndNight.Visible = false;
            if (rdoByDayAndNight.Checked)
            {
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;

                gbxByDayAndNight.Visible = true;
                gbxByDayAndNight.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByDayAndNight.Tag.ToString());
                if (!ClickFlag)
                {
                    string cardType = cbxCardType.Text;
                    txtChargeName.Text = cardType + "-" + rdoByDayAndNight.Text;
                }
            }
        }
        /// <summary>
        /// 按时间收费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoByTime_CheckedChanged(object sender, EventArgs e)
        {
            gbxByTime.Visible = false;
            if (rdoByTime.Checked)
            {
                txtMaxMoney.Enabled = !rdoByCount.Checked;
                isFeeMoney.Visible = !rdoByCount.Checked;
                txtMaxMoney.Visible = !rdoByCount.Checked;
                label52.Visible = !rdoByCount.Checked;
                label54.Visible = !rdoByCount.Checked;
                gbxByTime.Visible = true;
                gbxByTime.Location = gbx_standrd.Location;
                chargeType = int.Parse(rdoByTime.Tag.ToString());
                if (!ClickFlag)
                {
                    string cardType = cbxCardType.Text;
                    txtChargeName.Text = cardType + "-" + rdoByTime.Text;
                }
            }
        }
        /// <summary>
        /// Backspace, character 8, passes; any other character outside '0' to '9' is swallowed by
        /// setting Handled.
        /// </summary>
        private void txtMaxMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                return;
            }
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The test form gets curItemInfo as rebuilt from the form, so it tests the parameters on
        /// screen, saved or not; an item whose ChargeID is still Guid.Empty is not opened.
        /// </summary>
        private void btnChargeTest_Click(object sender, EventArgs e)
        {
            //收费测试
            if (curItemInfo != null && curItemInfo.ChargeID != Guid.Empty)
            {
                using (Form_Tcc_ChargeTest info = new Form_Tcc_ChargeTest())
                {
                    info.ChargeInfo = this.curItemInfo;
                    info.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The designer wires both cbxCardType and cbxArea to this handler, so changing either one
        /// renames the rule unless a row is being loaded.
        /// </summary>
        private void cbxCardType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!ClickFlag)
            {
                setChargeName();
            }
        }

        /// <summary>
        /// Builds the name from the vehicle class text, a dash and the checked tariff radio's text;
        /// with no radio checked, the name stays as it is.
        /// </summary>
        private void setChargeName()
        {
            string cardType = cbxCardType.Text;
            if (rdoStandrd.Checked)
            {
                this.txtChargeName.Text = cardType + "-" + rdoStandrd.Text;
            }
            if (rdoByCount.Checked)
            {
                this.txtChargeName.Text = cardType + "-" + rdoByCount.Text;
            }
            if (rdoByDayAndNight.Checked)
            {
                this.txtChargeName.Text = cardType + "-" + rdoByDayAndNight.Text;
            }
            if (rdoByTime.Checked)
            {
                this.txtChargeName.Text = cardType + "-" + rdoByTime.Text;

            }
        }

        /// <summary>
        /// Opens the vehicle-class setup dialog modally and waits for it to close.
        /// </summary>
        private void btnChargeTypeSet_Click(object sender, EventArgs e)
        {
            using (Form_Tcc_PlateChargeType fm = new Form_Tcc_PlateChargeType())
            {
                fm.ShowDialog();
                fm.Dispose();
            }
        }

        /// <summary>
        /// Gathers the channels returned for sign "02" whose AreaID matches the selected area and
        /// downloads the rule to each channel's main device in turn. An exception ends the loop,
        /// skipping the remaining devices, and goes to the text exception log; no matching channel
        /// means nothing is sent.
        /// </summary>
        private void SetChargeRule()
        {
            List<Tcc_ChannelInfo> list = ChannelDataService.ReadInfoListByInOutSign("02");
            // The area comes from the combo, not from a saved link, so devices get the area chosen
            // on screen.
            list = list.Where(p => p.AreaID == (Guid)cbxArea.SelectedValue).ToList();
            if (list.Count() > 0)
            {
                try
                {
                    foreach (Tcc_ChannelInfo channelInfo in list)
                    {
                        Tcc_DeviceInfo deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceMain);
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
        /// 下载收费标准到相机里
        /// </summary>
        /// <param name="channelInfo"></param>
        private void SetChargeRule(Tcc_DeviceInfo deviceInfo,Tcc_ChannelInfo channelInfo)
        {
            // Codes found in this list are skipped, and the test is a substring search over the
            // whole string.
            string nonValidCarType = "33;34;35;3A";  //无效车牌类型
            string carTypeCode = cbxCardType.SelectedValue.ToString(); 
            if (nonValidCarType.IndexOf(carTypeCode) < 0)
            {
                // The vehicle-class code is parsed as hexadecimal, so a code of "1F" is sent as
                // 31.
                int carType = Convert.ToInt32(carTypeCode, 16);
                White_List_SDK.payload_man_charge_rule plateInfo = new White_List_SDK.payload_man_charge_rule();
                // The struct is filled from a zeroed buffer the size of its marshalled form, and
                // only chargeRule is set afterwards.
                byte[] data = new byte[Marshal.SizeOf(plateInfo)];
                plateInfo = (White_List_SDK.payload_man_charge_rule)ByteToStruct.ByteToChargeRuleRecord(data);
                // PayRuleConvert turns the type and the 64-byte array into the rule sent to the
                // device; curItemInfo is rebuilt from the form at this point.
                plateInfo.chargeRule = PayRuleConvert.GetChargeParam(curItemInfo.ChargeType, curItemInfo.ChargeParam);            
                int ret = White_List_SDK.WHITE_LIST_API_SetChargeRule(deviceInfo.DeviceIP, carType, ref plateInfo);
                // Each device reports its own result in a message box named after its channel.
                if (ret == IPNC_SDK.S_OK)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, string.Format("{0}收费标准下载成功", channelInfo.ChannelName));
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, string.Format("{0}收费标准下载失败", channelInfo.ChannelName));

                }
            }
        }

        /// <summary>
        /// chkFee, chkPTFee and chkLingFee act as one choice: checking one unchecks the other two,
        /// while unchecking changes nothing, so none at all may be checked.
        /// </summary>
        private void chkFee_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFee.Checked)
            {
                this.chkPTFee.Checked = false;
                chkLingFee.Checked = false;
            }
        }

        /// <summary>
        /// The designer attaches this to CheckStateChanged rather than CheckedChanged; for a
        /// two-state box both fire on the same changes.
        /// </summary>
        private void chkPTFee_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPTFee.Checked)
            {
                this.chkFee.Checked = false;
                chkLingFee.Checked = false;
            }
        }

        private void chkLingFee_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLingFee.Checked)
            {
                this.chkFee.Checked = false;
                chkPTFee.Checked = false;
            }
        }
        #endregion

    }
}
