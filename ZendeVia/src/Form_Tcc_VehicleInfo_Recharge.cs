/*
 * Lets an operator find stored-value vehicles, tick rows in a paged grid, and apply one amount to
 * every ticked vehicle as either a top-up or a refund. QueryTempVehicleCard builds SQL from the
 * filter controls and assigns the result to iQueryableInfo, whose setter re-initialises the pager.
 * dataGridCellFormatting turns stored codes into display names through one Hashtable cache per
 * column, filled on the first miss. btnRecharge_Click validates the amount, collects the checked
 * rows and opens a Form_Progress that runs rechargeDelegate and refreshDelegate. rechargeDelegate
 * updates each balance with RechargeCard and then writes report rows with saveRechargeReport. The
 * two radio buttons and the operateTitle field must stay in step, because both decide the report
 * codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Db_Models;
using Db_Services;
using System.Text;
using Net_Devices;
using Tcc_UserLibriary.CommFun;
using System.Drawing;
using Tcc_UserLibriary;
using ZendeVia.Tcc;

namespace ZendeVia
{
    public partial class Form_Tcc_VehicleInfo_Recharge : FormBaseInfo
    {
        /// <summary>
        /// The pager events and the base operation delegate are wired here. Data loading is left to
        /// Init, which the ShowForm variants call, so each show can reload the lists.
        /// </summary>
        public Form_Tcc_VehicleInfo_Recharge()
        {
            InitializeComponent();
            dataGridPager1.OnPageChange += dataGridPageChange;
            dataGridPager1.OnRowChange += dataGridRowChange;
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            FormClosed += Form_Tcc_VehicleInfo_Recharge_FormClosed;
            EventOptTypeDel = EventOptTypeDelProc;
        }

        #region 初始化

        /// <summary>
        /// Init runs before the window appears, so every show re-reads the card types and
        /// departments and repeats the search.
        /// </summary>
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
        /// When isInit is false, the form is shown with whatever filters and grid contents the
        /// previous Init or search left behind.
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
        /// The base Init runs first. This method then overrides the toolbar, the layout and the
        /// filters, and ends with the first query once every filter holds its starting value.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // When a user record is present, the user number and name filters are prefilled and
            // the lower issue-date bound goes back ten years; otherwise it goes back one year. The
            // date pickers start unchecked, so neither bound filters anything until the operator
            // ticks it.
            if (Form_Pub_UseBaseInfo.userInfo != null)
            {
                var userInfo = Form_Pub_UseBaseInfo.userInfo;
                txtUserNo.Text = userInfo.UserNo;
                txtUserName.Text = userInfo.UserName;
                dtpRechargeBegTime.Value = DateTime.Now.AddYears(-10);
            }
            else
            {
                dtpRechargeBegTime.Value = DateTime.Now.AddYears(-1);
            }

            //隐藏数据操作栏中的按纽
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btInsert.Visible = false;
            dataOptButton1.btSave.Visible = false;
            dataOptButton1.btUpdate.Visible = false;

            dataOptButton1.btCancel.Visible = false;

            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            //布局Panel

            dataOptButton1.panelOptAreal.Visible = true;
            // The tree panel and splitter are docked to the right, and the edit panel fills the
            // space that is left.
            setControlsLayout();
            // Every control in the edit group is switched off here. The lines that follow turn the
            // search, money and recharge controls back on, so they must stay after this call or
            // they would end up disabled.
            SetButtonEnable(groupBoxEdit.Controls, false);


            // Adds the tick column that GetCheckDataBoundItem reads. cmxSelectAll_ItemClicked
            // expects this column to be cell 0 of each row.
            dataGridPager1.SelectColumn = true;

            txtSearchCarnum.ReadOnly = false;
            txtUserName.ReadOnly = false;
            txtMoney.ReadOnly = false;
            cbxCardType.Enabled = true;
            btnRecharge.Enabled = true;

            //初始化卡类型的下拉条
            List<Pub_ConstItemInfo> itemList = Pub_ConstItemService.ReadInfoListByItemName(new []{"储值车"});
            // The placeholder has an empty code, so choosing it gives an empty SelectedValue and
            // QueryTempVehicleCard adds no card-type condition.
            var noAllTypeName = new Pub_ConstItemInfo("", "所有车类", "TempUserType");
            itemList.Insert(0, noAllTypeName);
            ConstItemDataMng.InitComboBox(cbxCardType, itemList, "ItemCode", "ItemName");

            // The department tree is filled from this query. QueryTempVehicleCard filters on the
            // Name of the selected node.
            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable();

            cbxDept.InitTree(iDeptQueryableInfo);
            QueryTempVehicleCard();

        }

        void setControlsLayout()
        {
            panelTree1.Dock = DockStyle.Right;
            splitter1.Dock = DockStyle.Right;
            panelDataEdit.Dock = DockStyle.Fill;
        }


        #endregion

        #region 实现数据对象

        /// <summary>
        /// Each service below is created on first use through Data_Provide&lt;T&gt;.GetService()
        /// and kept in its field. Because of the `as` cast, the field stays null if the returned
        /// service has a different type.
        /// </summary>
        Pub_DeptInfoService _dataDeptProvide;

        Pub_DeptInfoService dataDeptProvide
        {
            get
            {
                if (_dataDeptProvide == null)
                {
                    _dataDeptProvide = Data_Provide<Pub_DeptInfo>.GetService() as Pub_DeptInfoService;
                }
                return _dataDeptProvide;
            }
        }

        Tcc_VehicleInfoService _dataProvide;

        Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return _dataProvide;
            }
        }

        Pub_ConstItemService _constItemProvide;

        Pub_ConstItemService constItemProvide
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

        Pub_UseBaseInfoService _userBaseInfoProvide;

        Pub_UseBaseInfoService userBaseInfoProvide
        {
            get
            {
                if (_userBaseInfoProvide == null)
                {
                    _userBaseInfoProvide = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
                }
                return _userBaseInfoProvide;
            }
        }


        Report_AccChangeService accChangeService;

        Report_AccChangeService AccChangeService
        {
            get
            {
                if (accChangeService == null)
                {
                    accChangeService = Data_Provide<Report_AccChangeInfo>.GetService() as Report_AccChangeService;
                }
                return accChangeService;
            }
        }

        /// <summary>
        /// Unlike the other service properties, this one also has a setter, so the operator-name
        /// service can be replaced from outside the getter.
        /// </summary>
        Pub_OptInfoService optInfoService;

        Pub_OptInfoService OptInfoService
        {
            get
            {
                if (optInfoService == null)
                {
                    optInfoService = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return optInfoService;
            }
            set { optInfoService = value; }
        }

        #endregion

        #region 设置数据

        //设置数据情况

        List<Tcc_VehicleInfo> vehicleInfoList;
        IQueryable<Pub_DeptInfo> iDeptQueryableInfo;
        /// <summary>
        /// Each Hashtable maps a stored code to its display text for one grid column. A Hashtable
        /// indexer returns null for a missing key, so the empty string stored for codes with no
        /// match marks them as already looked up. The entries are never cleared while the form
        /// lives, so later name changes appear only after the form is recreated.
        /// </summary>
        Hashtable htStatusInfo = new Hashtable();
        Hashtable htUserNameInfo = new Hashtable();
        Hashtable htCardTypeInfo = new Hashtable();
        Hashtable htVechiInfoModel = new Hashtable();
        Hashtable htOpenRule = new Hashtable();
        Hashtable htDeptNameInfo = new Hashtable();
        Hashtable htOptNameInfo = new Hashtable();

        /// <summary>
        /// Set after the first pager Init, so the column definitions are passed only once.
        /// </summary>
        bool isInitChsColumn;

        IQueryable<Tcc_VehicleInfo> _iQueryableInfo;

        IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            // Assigning this property runs Count() on the query, which executes it, and resets the
            // pager to that total. On the first search the pager also gets the 22 column
            // definitions; later searches pass only the count.
            set
            {
                _iQueryableInfo = value;

                IQueryableDataInfo = _iQueryableInfo.AsQueryable();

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
        /// Each entry names a Tcc_VehicleInfo property. The names must match the ones
        /// dataGridCellFormatting tests, such as DeptCode, UseState and OpenRule, or those columns
        /// show raw codes.
        /// </summary>
        List<Pub_DataColumnInfo> initDataColumnInfoList()
        {

            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>() {
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","VehicleID","车辆ID",false,100),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","UserID","用户ID",false,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","UserNo","人员编号",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","UserName","人员姓名",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","DeptCode","部门名称",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","VehicleNo","车牌号码",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","UseState","使用状态",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","CardTypeCode","车场车类",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","VehicleModel","车辆型号",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","BeginDate","有效起日",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","EndDate","有效止日",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","VehicleColor","车辆颜色",false,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","Photos","车辆图片",false,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","Foregifts","押金",false,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","AccountMoney","储值余额",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","StationNo","车位编号",true,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","OpenRule","开闸规则",false,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","PublishTime","发行时间",true,140),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","Remark","备注",false,200),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","ChangeTime","登记时间",false,120),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","OptCode","登记操作员",false,80),
            new Pub_DataColumnInfo("Tcc_VehicleInfo_cz","PublishOptCode","发行操作员",false,80)
        };

            return dataColumnInfoList;
        }

        /// <summary>
        /// Holds the rows of the page now shown. It is filled by reference in dataGridPageChange
        /// and read by the delete, cancel and row-update helpers.
        /// </summary>
        List<Tcc_VehicleInfo> curPageInfos;

        #endregion

        #region DataGrid

        void dataGridPageChange(EventArgs e)
        {
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// -1 means no row has been selected yet. CurRowDataInfo, the delete helper and the cancel
        /// helper update it by reference.
        /// </summary>
        int curRowIndex = -1;
        Tcc_VehicleInfo _curItemInfo;
        /// <summary>
        /// Keeps the last operator record read during cell formatting.
        /// </summary>
        Pub_OptInfo opt;

        /// <summary>
        /// The getter never returns null: when nothing is set it creates and keeps an empty
        /// Tcc_VehicleInfo.
        /// </summary>
        Tcc_VehicleInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_VehicleInfo();
                }
                return _curItemInfo;
            }
            set { _curItemInfo = value; }
        }

        void dataGridRowChange()
        {
            // If the row object is not a Tcc_VehicleInfo, the cast gives null and the next read of
            // curItemInfo yields a fresh empty instance.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
        }

        //选择操作类型执行一个方法
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs before the form's own dispatch. Operations with no case here
            // get only the base behaviour.
            base.EventOptTypeDelProc(eventOptType);

            switch (eventOptType)
            {
                case EventOptType.Insert:
                    insertDataInfo();
                    break;

                case EventOptType.Update:
                    updateDataInfo();
                    break;

                case EventOptType.Delete:
                    deleteDataInfo();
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

                // When the edit area loses focus, curItemInfo is written back into the grid row at
                // curRowIndex.
                case EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;

                default:
                    break;
            }
        }

        #region 数据操作

        /// <summary>
        /// Opens the vehicle editor as a modal, borderless window placed over this form and 15
        /// pixels wider. It is disposed once ShowDialog returns.
        /// </summary>
        void updateDataInfo()
        {
            Form_Tcc_VehicleInfoForm dlg = new Form_Tcc_VehicleInfoForm();

            if (curItemInfo == null)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "请选择要修改的行");
                return;
            }

            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = new Point(Left, Top);
            dlg.Width = Width;
            dlg.Height = Height;
            dlg.FormBorderStyle = FormBorderStyle.None;
            dlg.ShowInTaskbar = false;
            dlg.Width += 15;
            dlg.ShowDialog();
            dlg.Dispose();
        }

        void insertDataInfo()
        {
            // The base operation state is set back to browsing before the editor opens.
            DataOperateType = Db_Services.DataOptType.Browse;
            Form_Tcc_VehicleInfoForm dlg = new Form_Tcc_VehicleInfoForm();

            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = new Point(Left, Top);
            dlg.Width = Width;
            dlg.Height = Height;
            dlg.FormBorderStyle = FormBorderStyle.None;
            dlg.ShowInTaskbar = false;
            dlg.Width += 15;
            dlg.ShowDialog();
            dlg.Dispose();
        }

        void deleteDataInfo()
        {
            Tcc_VehicleInfo rowInfo = null;

            // The base helper deletes through dataProvide and sets rowInfo by reference to the row
            // that becomes current. That row is then stored as curItemInfo.
            this.DeleteDataInfo<Tcc_VehicleInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref rowInfo);

            curItemInfo = rowInfo;

        }

        void queryDataInfo()
        {
            // The vehicle service is disposed and its field cleared, so the dataProvide getter
            // builds a new one for this query and for later updates.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }
            QueryTempVehicleCard();
        }

        void saveDataInfo()
        {
        }

        void cancelDataInfo()
        {
            this.CancelDataInfo(curPageInfos, ref curRowIndex);

            // The page row is read back only when the restored index is below the page count.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        void refurbishDataInfo()
        {
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        void importDataInfo()
        {

        }

        void exportDataInfo()
        {
            // Nothing is exported until a query has assigned iQueryableInfo.
            if (iQueryableInfo == null)
            {
                return;
            }

            dataGridPager1.ExportData(iQueryableInfo);
        }

        #endregion

        void updateGridViewRowData()
        {
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion

        void Form_Tcc_VehicleInfo_Recharge_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 通过ID找到人员名称
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columns"></param>
        void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Each branch matches a column by name and replaces the cell value only for that
            // column. Any exception inside the branches is shown in a message box, and that cell
            // keeps its unformatted value.
            try
            {
                if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
                {
                    string curValue = (string)e.Value;
                    // An empty department code is left as it is and is not cached.
                    if (string.IsNullOrEmpty(curValue))
                    {
                        return;
                    }
                    // Missing departments are cached as an empty string, so the database is asked
                    // only once per code.
                    if (htDeptNameInfo[curValue] == null)
                    {
                        Pub_DeptInfo item = dataDeptProvide.ReadOneInfo(curValue);
                        if (item != null)
                        {
                            htDeptNameInfo[curValue] = item.DeptName;
                        }
                        else
                        {
                            htDeptNameInfo[curValue] = "";
                        }
                    }
                    e.Value = htDeptNameInfo[curValue];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("UseState"))
                {
                    //判断单元格样式。
                    string curValue = (string)e.Value;
                    if (curValue.Length < 1)
                    {
                        return;
                    }
                    if (htStatusInfo[curValue] == null)
                    {
                        // Use-state codes are looked up under the VehicleState item type, and an
                        // unknown code is cached as an empty string.
                        htStatusInfo[curValue] = constItemName("VehicleState", curValue);
                    }
                    e.Value = htStatusInfo[curValue];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
                {
                    string curValue = (string)e.Value;
                    if (curValue.Length < 1)
                    {
                        return;
                    }
                    if (htCardTypeInfo[curValue] == null)
                    {
                        // Card types are looked up under TempUserType, the same item type as the
                        // "all types" entry added in Init.
                        htCardTypeInfo[curValue] = constItemName("TempUserType", curValue);
                    }
                    e.Value = htCardTypeInfo[curValue];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))
                {
                    string curValue = (string)e.Value;

                    // A null or blank vehicle model is shown as a fixed placeholder text and is
                    // not cached; other values are cached after lookup.
                    if (curValue == null || curValue.Trim().Equals(""))
                    {
                        e.Value = "未知";
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        if (htVechiInfoModel[curValue] == null)
                        {
                            htVechiInfoModel[curValue] = constItemName("VehicleModel", (string)e.Value);
                        }
                        e.Value = htVechiInfoModel[curValue];
                        e.FormattingApplied = true;
                    }
                }

                else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))
                {
                    string curValue = (string)e.Value;
                    if (curValue.Length < 1)
                    {
                        return;
                    }
                    if (htOpenRule[curValue] == null)
                    {
                        htOpenRule[curValue] = constItemName("OpenRule", (string)e.Value);
                    }
                    e.Value = htOpenRule[curValue];
                    e.FormattingApplied = true;
                }

                else if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate"))
                {
                    // Validity dates go through the same date helper that QueryTempVehicleCard
                    // uses for its bounds.
                    e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("OptCode") || columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
                {
                    string curValue = (string)e.Value;
                    if (curValue.Length < 1)
                    {
                        return;
                    }
                    if (htOptNameInfo[curValue] == null)
                    {
                        // Operator names are read once per code and shared by the registering and
                        // issuing operator columns.
                        opt = OptInfoService.ReadOneInfo(curValue);
                        if (opt != null)
                        {
                            htOptNameInfo[curValue] = opt.OptName;
                        }
                        else
                        {
                            htOptNameInfo[curValue] = "";
                        }

                    }
                    e.Value = htOptNameInfo[curValue];
                    e.FormattingApplied = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtSearchCarnum_TextChanged(object sender, EventArgs e)
        {

            //查询
            QueryTempVehicleCard();
        }

        /// <summary>
        /// Builds the search SQL from every filter control and assigns the loaded list to
        /// iQueryableInfo. The search, recharge-refresh, query-operation and Init paths all end
        /// here.
        /// </summary>
        private void QueryTempVehicleCard()
        {
            // A non-empty car number or user name that fails IsValidate is cleared and the search
            // stops, so the grid keeps its last result. For example, "AB-12" contains a hyphen, is
            // cleared, and no query runs.
            if (!IsValidate(txtSearchCarnum.Text) && !txtSearchCarnum.Text.Equals(""))
            {
                txtSearchCarnum.Clear();
                return;
            }

            if (!IsValidate(txtUserName.Text) && !txtUserName.Text.Equals(""))
            {
                txtUserName.Clear();
                return;
            }

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("select v.* from Tcc_VehicleInfo v,Pub_UseBaseInfo u");
            strSQL.Append(" where v.UserID=u.UserID");
            // Single quotes in the user number are doubled so the value stays inside the SQL
            // string literal.
            strSQL.Append(" and v.UserNo like '%" + txtUserNo.Text.Trim().Replace("'", "''") + "%'");
            strSQL.Append(" and v.VehicleNo" + " like '%" + txtSearchCarnum.Text + "%'");
            strSQL.Append(" and u.UserName" + " like '%" + txtUserName.Text + "%'");
            // A date bound is added only when its picker is ticked. Style 23 converts PublishTime
            // to year-month-day text, and that text is compared as a string, so this relies on
            // getFormtDate returning the same format.
            if (dtpRechargeBegTime.Checked)
            {
                strSQL.Append(" and convert(varchar(12),v.PublishTime,23) >= '"
                              + DateFormat.getFormtDate(dtpRechargeBegTime.Value) + "'");
            }
            if (dtpRechargeMaxDate.Checked)
            {
                strSQL.Append(" and convert(varchar(12),v.PublishTime,23) <= '"
                              + DateFormat.getFormtDate(dtpRechargeMaxDate.Value) + "'");
            }

            // An empty selected value, such as the one from the placeholder entry, skips the
            // card-type condition.
            string selCardTypeCode = cbxCardType.SelectedValue == null ? "" : cbxCardType.SelectedValue.ToString();
            if (!selCardTypeCode.Equals(""))//车辆类型
            {
                strSQL.Append(" and v.CardTypeCode = '" + cbxCardType.SelectedValue + "'");
            }
            // A department node with an empty Name is treated as no department filter.
            if (cbxDept.SelectedNode != null && !cbxDept.SelectedNode.Name.Equals(String.Empty))
            {
                strSQL.Append(" and v.DeptCode='" + cbxDept.SelectedNode.Name + "'"); //部门
            }

            // Whatever else is chosen, results are always limited to card types whose name
            // contains the stored-value text, and the newest issues come first.
            strSQL.Append(" and v.CardTypeCode in (select CardTypeCode from Tcc_TempUserTypeInfo where CardTypeName like'%储值车%')");
            strSQL.Append(" order by v.PublishTime desc");
            // This assignment runs the count and resets the pager through the iQueryableInfo
            // setter.
            iQueryableInfo = dataProvide.ReadInfoListBySQL<Tcc_VehicleInfo>(strSQL.ToString()).AsQueryable();
        }

        /// <summary>
        /// The pattern must cover the whole string and needs at least one character, so an empty
        /// string fails. That is why callers test for "" on their own. Accepted characters are
        /// those in the range written in the pattern, underscore, ASCII letters and digits.
        /// </summary>
        private bool IsValidate(string text)
        {
            return Regex.Match(text, "^[一-龥_a-zA-Z0-9]+$").Success;
        }

        /// <summary>
        /// Returns an empty string when no constant item matches, and the callers cache that empty
        /// string.
        /// </summary>
        private string constItemName(string itemType, string itemCode)
        {
            var item = constItemProvide.ReadOneInfo(itemType, itemCode);
            return item != null ? item.ItemName : "";
        }

        private void btnRecharge_Click(object sender, EventArgs e)
        {
            // Only digits with an optional fractional part are accepted. "12.5" passes, while
            // ".5", "12." and "" fail. The text box MaxLength of 4 limits the amount to at most
            // 9999.
            var rege = new Regex("^\\d+(\\.\\d+)?$");
            if (rege.IsMatch(txtMoney.Text))
            {
                // Only rows whose tick box is checked are processed; the highlighted row alone
                // does not count.
                vehicleInfoList = dataGridPager1.GetCheckDataBoundItem<Tcc_VehicleInfo>();
                int count = vehicleInfoList.Count();
                if (count <= 0)
                {
                    SysMessageBox.ShowMessageBoxWarning(this, string.Format("请选择要{0}的车辆", operateTitle));
                    return;
                }
                // The progress bar runs from 0 to the number of selected vehicles. ShowDialog
                // blocks until the progress form closes, and that form calls rechargeDelegate to
                // do the work and refreshDelegate to refresh.
                progess = new Form_Progress();
                progess.progressBar.Maximum = vehicleInfoList.Count;
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = rechargeDelegate;
                progess.doRefreshData = refreshDelegate;
                progess.Title = string.Format("正在进行车辆{0}操作，请耐心等待...", operateTitle);
                progess.ShowDialog();
            }
            else
            {
                SysMessageBox.ShowMessageBoxStop(this, "请输入正确的金额");
            }
        }


        Form_Progress progess;

        /// <summary>
        /// Processes every selected vehicle in turn, reporting progress after each one. It returns
        /// -1 once all are done.
        /// </summary>
        private int rechargeDelegate()
        {
            int user_place_Count = 0;
            decimal money = 0;
            foreach (var cardInfo in vehicleInfoList)
            {

                // The amount is parsed again for each vehicle because RechargeCard changes money
                // by reference to the amount actually applied.
                money = txtMoney.Text.Trim().Equals("") ? 0 : decimal.Parse(txtMoney.Text.Trim());
                // RechargeCard is evaluated first, so the update is attempted even when the
                // applied amount turns out to be zero. A report row is written only for a
                // successful update with a non-zero change. For example, a refund from a vehicle
                // with a balance of 0 applies 0 and writes no report.
                if (RechargeCard(ref money, cardInfo) && money != 0)
                {
                    //充值成功保存充值记录
                    saveRechargeReport(cardInfo, money);
                }
                // Shows progress as "done/total", such as "3/10", and moves the bar by the same
                // count.
                progess.LabelStr = string.Format("{0}/{1}", ++user_place_Count, vehicleInfoList.Count);
                progess.Worker.ReportProgress(user_place_Count);
            }

            // One system log entry covers the whole batch and records the typed amount, not the
            // capped or clamped amount applied to each vehicle.
            Report_SysLogService.SaveSysOptLog(string.Format("进行车辆{0}，{0}车辆数量：{1}，每辆车{0}金额：{2}", operateTitle, vehicleInfoList.Count, txtMoney.Text));
            return -1;
        }


        /// <summary>
        /// 刷新数据集
        /// </summary>
        void refreshDelegate()
        {
            // Given to the progress form as doRefreshData. It reloads the current query through
            // the base refresh helper.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 车辆充值或退款
        /// </summary>
        /// <param name="money"></param>
        private bool RechargeCard(ref decimal money, Tcc_VehicleInfo vehicleInfo)
        {
            //生成充值记录
            var oldMoney = vehicleInfo.AccountMoney;

            // A refund becomes a negative change, limited to the current balance. With a balance
            // of 30 and a typed 100, money becomes -30 and the balance becomes 0.
            if (rdoBackMoney.Checked)//退款
            {
                if (money > vehicleInfo.AccountMoney)
                {
                    money = -vehicleInfo.AccountMoney;
                }
                else
                {
                    money = -money;
                }
            }
            // The balance is capped at 9999, and money is rewritten to the change that actually
            // fit, worked out from the balance saved before the change. A balance of 9950 topped
            // up by 100 becomes 9999, with money 49.
            vehicleInfo.AccountMoney += money;
            if (vehicleInfo.AccountMoney > 9999)
            {
                money = 9999 - oldMoney;
                vehicleInfo.AccountMoney = 9999;
            }
            // The balance on vehicleInfo has already been changed before the database update. The
            // return value reports only whether that update succeeded.
            return dataProvide.OptOneDataInfo(DataOptType.Update, vehicleInfo);
        }

        /// <summary>
        /// 储值车充值 充退款记录
        /// </summary>
        /// <param name="accountMoney"></param>
        private void saveRechargeReport(Tcc_VehicleInfo vehiInfo, decimal rechargeMoney)
        {
            // The account-change code depends on the refund radio button. rechargeMoney is signed,
            // negative for refunds, and CardMoney records the balance after the change.
            var changeInfo = ReportDataMng.GetAccChangeReport(vehiInfo, rechargeMoney, "03");
            if (rdoBackMoney.Checked)
            {
                changeInfo = ReportDataMng.GetAccChangeReport(vehiInfo, rechargeMoney, "04");
            }
            changeInfo.CardMoney = vehiInfo.AccountMoney;
            AccChangeService.OptOneDataInfo(DataOptType.Insert, changeInfo);

            // The second report code is chosen by operateTitle, which rdoBackMoney_CheckedChanged
            // keeps in step with the radio buttons.
            if (operateTitle.Equals("充值"))
            {
                ReportDataMng.saveLossOptReport(vehiInfo, "05");
            }
            else
            {
                ReportDataMng.saveLossOptReport(vehiInfo, "08");
            }
        }

        /// <summary>
        /// 充值金额输入控制
        /// 根据不同的情况，对删除键进行判断
        /// 如果存在小数点，则不可输入小数点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When the box is empty or already holds a '.', only digits and backspace (char 8) get
            // through. Otherwise a '.' is allowed as well. Typing "12" then '.' gives "12.", and a
            // second '.' is blocked; a leading '.' in an empty box is blocked too.
            if (txtMoney.Text.Trim().Equals("") || txtMoney.Text.IndexOf(".") >= 0)
            {
                if (e.KeyChar != 8 && (e.KeyChar < '0' || e.KeyChar > '9'))//8作为删除键，0-9为数字键
                {
                    e.Handled = true;
                }
            }
            else//小数点添加
            {
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    if ((e.KeyChar < '0' || e.KeyChar > '9'))//8作为删除键，0-9为数字键
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 右键菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmxSelectAll_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Cell 0 is taken to be the tick column added by SelectColumn. Any item other than
            // select-all or invert clears every tick.
            DataGridView gridView = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == tsmSelectAll)//全选
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    DataGridViewCheckBoxCell checkCell = (row.Cells[0] as DataGridViewCheckBoxCell);
                    checkCell.Value = true;
                }
            }
            else if (e.ClickedItem == tsmFx)//反选
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    // Inversion reads EditedFormattedValue, so a tick being edited but not yet
                    // committed still counts. A null value is treated as unticked and becomes
                    // ticked.
                    if (row.Cells[0].EditedFormattedValue == null)
                    {
                        row.Cells[0].Value = true;
                        continue;
                    }
                    var state = (bool)row.Cells[0].EditedFormattedValue;
                    if (state)
                    {
                        row.Cells[0].Value = false;
                    }
                    else
                    {
                        row.Cells[0].Value = true;
                    }

                }
            }
            else//全不选
            {
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    row.Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires when the refund button is both checked and unchecked. Since both
        /// radio buttons share a group, this one handler covers switching in either direction.
        /// </summary>
        private void rdoBackMoney_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoRecharge.Checked)
            {
                lblTitle.Text = "充值金额";
                btnRecharge.Text = "充值";
                operateTitle = "充值";
                lblTip.Visible = false;
            }
            else
            {
                lblTitle.Text = "退款金额";
                btnRecharge.Text = "退款";
                operateTitle = "退款";
                lblTip.Visible = true;
            }
        }

        /// <summary>
        /// The starting value matches rdoRecharge, which the designer checks by default.
        /// </summary>
        private string operateTitle = "充值";
        private void btnSearch_Click(object sender, EventArgs e)
        {
            QueryTempVehicleCard();
        }

        /// <summary>
        /// Backspace passes unchanged. Any other key is upper-cased first and then must be a digit,
        /// an ASCII capital letter or a character in the range written in the pattern, so typing
        /// 'a' enters 'A'.
        /// </summary>
        private void txtSearchCarnum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                e.KeyChar = System.Convert.ToChar(e.KeyChar.ToString().ToUpper());
                var rege = new Regex("^[一-龥0-9A-Z]$");
                if (!rege.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

    }
}
