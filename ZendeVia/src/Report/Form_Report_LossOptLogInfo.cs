/*
 * Shows vehicle operation log rows as a filterable, paged grid report that can be printed,
 * previewed and exported, with each export logged. Init sets up the grid and toolbar, fills the
 * filter combo boxes and runs a first query. queryReportData builds a SQL select from the filter
 * controls through GetCondtionStr and assigns the result to iQueryableInfo, whose setter
 * re-initialises the pager with the row count. Paging, row selection and cell formatting arrive as
 * pager events wired in the constructor, and toolbar actions arrive through EventOptTypeDelProc.
 * The column selector decides which single value editor is visible and which column GetCondtionStr
 * filters on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Helpers;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using Tcc_UserLibriary;
using Tcc_UserLibriary.Interface;

namespace ZendeVia.Report
{
    public partial class Form_Report_LossOptLogInfo : FormBaseInfo
    {
        //------------------------------------构造函数       
        #region 构造函数
            
        public Form_Report_LossOptLogInfo()
        {
            InitializeComponent();
            
            //---------------------------------------------报告DataGridView数据变化
            dataGridPager1.OnPageChange += dataGridPageChange;
            // Row changes keep curItemInfo and curRowIndex in step with the grid; the insert,
            // cancel, save and row-update handlers read both.
            dataGridPager1.OnRowChange += dataGridRowChange;
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            dataGridPager1.OnColumnVisibleChange += dataGridPager1_OnColumnVisibleChange;

            //-------------------------------------------操作按钮定义
            //操作按钮事件
            EventOptTypeDel = EventOptTypeDelProc;
        }
        public void dataGridPager1_OnColumnVisibleChange()
        {
            // Rebuilds the column selector whenever grid column visibility changes, passing the
            // plate, time, operator and validity-date columns; Init fills the same selector
            // through a different helper with the six lookup-style columns.
            ConstItemDataMng.initColumnCombobox(cbxColumnCombobox, dataGridPager1, new string[] { "VehicleNo", "ChangeTime","OptName","BeginDate","EndDate" });
            
        }
        #endregion

        //--------------------------------------------------显示窗口  
        #region 显示窗口


        /// <summary>
        /// 显示子窗口
        /// </summary>
        /// <param name="owner">父窗口</param>
        public override void ShowForm(IWin32Window owner)
        {
            // Init must run before the window appears so the grid columns, filters and first query
            // are ready.
            Init();
            this.Show();
        }

        /// <summary>
        /// 显示子窗口对话框
        /// </summary>
        /// <param name="owner">父窗口</param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            this.Init();
            this.ShowDialog();
        }

        /// <summary>
        /// 根据初始化参数来显示窗口
        /// </summary>
        /// <param name="Owner">父窗口</param>
        /// <param name="isInit"></param>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // With isInit false the form is shown as it stands, keeping the previous filters and
            // results.
            if (isInit)
            {
                Init();
            }
            this.Show();
        }
        #endregion

        //-------------------------------控件初始化
        #region 控件初始化  


        /// <summary>
        /// 控件初始化
        /// </summary>
        public override void Init()
        {
            base.Init();
            //设置GridView数据属性
            dataGridPager1.NoShowFields = "记录ID,车牌编号,统计标记,备注";

            PrintTitle = "车辆操作日志报表";

            // Assigning an empty query here makes the setter take its first-time branch, so the
            // grid gets its column definitions with a count of 0 before any data arrives;
            // queryReportData at the end of Init then replaces the empty query.
            iQueryableInfo = new List<Report_LossOptLogInfo>().AsQueryable();
            //设置按钮属性
            dataOptButton1.btInsert.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btSave.Visible = false;
            dataOptButton1.btCancel.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btPrintUISet.Visible = true;
            dataOptButton1.btPrint.Visible = true;
            dataOptButton1.btPreview.Visible = true;
            dataOptButton1.btRefurbish.Visible = false;

            dataOptButton1.toolStripSeparator1.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            SetButtonEnable(this.groupBoxEdit.Controls, false);
            this.dtpBegTime.Value = DateTime.Now.AddMonths(-1);
            ConstItemDataMng.InitOptComboBox(this.cbxOptName);

            ConstItemDataMng.InitUserTypeComBox(this.cbxUserCardType);

            ConstItemDataMng.InitComboBox(this.cbxVehicleModel,"VehicleModel");
            ConstItemDataMng.InitComboBox(this.cbxUseState ,"VehicleOptState");

            // This runs after the empty-query assignment above has given the grid its columns.
            ConstItemDataMng.initincludeColumnCombobox(cbxColumnCombobox, dataGridPager1, new string[] { "UserTypeName", "UserName", "DeptName", "UseState", "VehicleModel", "StationNo" });

            queryReportData();
        }

        
        #endregion

        //---------------------------------------------数据属性
        #region 数据属性
        
        Report_LossOptLogInfoService dataProvide
        {
            get
            {
                // Created on first use and reused; queryDataInfo disposes it and sets the field to
                // null so the next access creates a fresh service.
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_LossOptLogInfo>.GetService() as Report_LossOptLogInfoService;
                }
                return _dataProvide;
            }
        }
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
        Report_LossOptLogInfoService _dataProvide;
        Pub_ConstItemService _constItemProvide;

        #region IQueryable数据
        /// <summary>
        /// IQueryable数据属性
        /// </summary>
        IQueryable<Report_LossOptLogInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                //更新IQueryable数据,显示到QridView控件上
                _iQueryableInfo = value;
                // Every assignment resets the pager with the new row count, so assigning the
                // property is how a query refreshes the grid.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                //初始化表格列
                
                if (!isInitChsColumn)
                {
                    // Column definitions are passed only once per form instance; later queries
                    // send just the count and keep the existing columns.
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }

            }
        }
        /// <summary>
        /// IQueryable数据
        /// </summary>
        private IQueryable<Report_LossOptLogInfo> _iQueryableInfo;
        private bool isInitChsColumn;
        #endregion

        #region 车型类型数据属性
        /// <summary>
        /// 车型类型属性
        /// </summary>
        private List<Pub_ConstItemInfo> userTypeList;
        /// <summary>
        /// 车型类型数据属性
        /// </summary>
        List<Pub_ConstItemInfo> UserTypeList
        {
            get
            {
                // Loaded once on first access and then cached for the life of the form.
                if (userTypeList == null)
                {
                    userTypeList = Pub_ConstItemService.ReadInfoList("UserType", true);
                }
                return userTypeList;
            }
        }
        #endregion

        #region 初始化标准通用数据列
        //初始化表头 HeaderText 和 Width 
        List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();
            // curItemInfo never returns null because its getter creates an empty item, so the type
            // name is available even before any row is selected.
            string classStr = curItemInfo.GetType().Name;
            // The field names here must match the SQL aliases built in GetCondtionStr and the
            // names tested in dataGridCellFormatting, or those columns will not bind or be
            // formatted.
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "RecordID", "记录ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "VehicleNo", "车牌号码", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "CardNo", "车牌编号", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "UserTypeName", "车场车类", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "UserName", "人员姓名", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "DeptName", "部门名称", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "ChangeTime", "发生时间", true,140));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "UseState", "操作类型", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "BeginDate", "新有效起日", true, 140));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "EndDate", "新有效止日", true, 140));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "OptCode", "操作员编号", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "OptName", "操作员名称", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "VehicleModel", "车辆型号", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "StationNo", "车位编号", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "CardMoney", "储值余额", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "Remark", "备注", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(classStr, "TotalFlat", "统计标记", false, 60));
            
            return columnInfoList;
        }

        #endregion

        #region 当前数据所在的页的数据
        /// <summary>
        /// 当前页数据属性
        /// </summary>
        private List<Report_LossOptLogInfo> curPageInfos;
        #endregion

        #region 当前行的HHInfo数据属性
        /// <summary>
        /// 当前信息
        /// </summary>
        Report_LossOptLogInfo _curItemInfo;
        /// <summary>
        /// -1 means no row is selected; the base-class helpers update it through ref parameters.
        /// </summary>
        private int curRowIndex=-1;
        /// <summary>
        /// 当前信息属性
        /// </summary>
        Report_LossOptLogInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_LossOptLogInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }
        #endregion
        #endregion
        //----------------------------------------响应事件
        #region 响应事件
        /// <summary>
        /// 分页按钮事件
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {
            // Fills curPageInfos with the rows of the page now shown, and the insert, cancel and
            // row-update handlers work on that list.
            this.DataGridPageChange<Report_LossOptLogInfo>(iQueryableInfo, ref curPageInfos);
        }
        //行变化事件
        private void dataGridRowChange()
        {
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_LossOptLogInfo;

            
        }
        //单元格数据格式化
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Dates are matched by column name and rendered through DateFormat; setting
            // FormattingApplied stops the grid from applying its own formatting on top.
            if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate") || columns[e.ColumnIndex].Name.Equals("ChangeTime"))
            {
                e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                e.FormattingApplied = true;
            }

            if (columns[e.ColumnIndex].Name.Equals("CardMoney"))
            {
                // Renders the balance with two decimals, for example 12.5 becomes "12.50".
                decimal cardmoney = (decimal)e.Value;

                e.Value = cardmoney.ToString("0.00");                  
                e.FormattingApplied = true;
            }
       
        }
      
        #endregion

        #region 操作按钮事件

     
        /// <summary>
        /// 操作按钮事件实现
        /// </summary>
        /// <param name="eventOptType">操作按钮事件类型</param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        { 
                // The base class handles the action first, then the switch sends each action type
                // to this form's handler.
                base.EventOptTypeDelProc(eventOptType);
                switch (eventOptType)
                {
                    case EventOptType.Insert:
                        insertDataInfo();
                        break;
                    case EventOptType.Delete:
                        deleteDataInfo();
                        break;
                    case EventOptType.Update:
                        updateInfo();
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
                    // After a save of a new item, the current grid row is redrawn from
                    // curItemInfo.
                    case EventOptType.MngFormDataLeave:
                        updateGridViewRowData();
                        break;
                }

            

        }
        /// <summary>
        /// 插入数据信息
        /// </summary>
        private void insertDataInfo()
        {
            // Moves to the last page first so the new item is added to that page's list in
            // curPageInfos.
            this.dataGridPager1.MoveToLastPage();

            Report_LossOptLogInfo newItemInfo = new Report_LossOptLogInfo();

            this.InsertDataInfo<Report_LossOptLogInfo>(curPageInfos, newItemInfo, ref curRowIndex);

            curItemInfo = newItemInfo;
 
        }
        /// <summary>
        /// 删除信息
        /// </summary>
        private void deleteDataInfo()
        {
            Report_LossOptLogInfo delItemInfo=null;
            // The helper passes the removed item back through delItemInfo, and that item becomes
            // the current one.
            this.DeleteDataInfo<Report_LossOptLogInfo>(curPageInfos, null, dataProvide, ref curRowIndex,ref delItemInfo);

            curItemInfo = delItemInfo;

        }
        /// <summary>
        /// 修改信息
        /// </summary>
        private void updateInfo()
        {

        }
        /// <summary>
        /// 查询信息
        /// </summary>
        private void queryDataInfo()
        {

            // Uses the field rather than the property so that no service is created only to be
            // disposed.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            queryReportData();

            
        }
        /// <summary>
        /// 保存数据信息
        /// </summary>
        private void saveDataInfo()
        {
            this.SaveDataInfo(dataProvide, curItemInfo);
        }
        /// <summary>
        /// 取消数据编辑
        /// </summary>
        private void cancelDataInfo()
        {
            this.CancelDataInfo<Report_LossOptLogInfo>(curPageInfos, ref curRowIndex);
            // The cancel helper may move curRowIndex, so the index is checked against the page
            // list before it is read.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        private void refurbishDataInfo()
        {
           this.RefurbishDataInfo<Report_LossOptLogInfo>(iQueryableInfo, dataProvide);

        }
        /// <summary>
        /// 数据导入
        /// </summary>
        private void importDataInfo()
        {
            
        }
        /// <summary>
        /// 导出报表
        /// </summary>
        private void exportDataInfo()
        {
            // Returns before writing the export log when there is no query.
            if (iQueryableInfo == null)
            {
                return;
            }
            //保存导出日志
            Report_SysLogService.SaveSysOptLog("导出报停报表");
            // The pager is given the form's title and description before exporting.
            dataGridPager1.PrintTitle = PrintTitle;
            dataGridPager1.PrintDesc = PrintDesc;
            // Exports the whole query result, not only the page on screen.
            dataGridPager1.ExportData<Report_LossOptLogInfo>(iQueryableInfo);

        }

        /// <summary>
        /// 更新显示当前行上数据
        /// </summary>
        private void updateGridViewRowData()
        {
            this.UpdateGridViewRowData<Report_LossOptLogInfo>(curPageInfos, curRowIndex, curItemInfo);

        }
        
        #endregion

        private void btnQuery_Click(object sender, EventArgs e)
        {
            queryReportData();
        }
        private void queryReportData()
        {
            //设置查询条件
            string strWhere=GetCondtionStr();

            //显示查询数据                    
            iQueryableInfo= dataProvide.ReadInfoListByCondition(strWhere).AsQueryable();        
        }

        private static string escapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private string GetCondtionStr()
        {
            // Resets the print title on every query.
            PrintTitle = "车辆操作日志报表";

            string CarNo = txtCarnum.Text;

            // An operator value of "-1" means no operator filter.
            string OptCode = cbxOptName.SelectedValue.ToString();
            // MinValue and MaxValue mark an unset bound; when a picker's checkbox is not ticked
            // its sentinel stays and the matching time clause below is skipped.
            DateTime BeginTimeValue = DateTime.MinValue;
            DateTime EndTimeValue = DateTime.MaxValue;

            if (dtpBegTime.Checked)
            {
                BeginTimeValue = DateFormat.GetDayBeginDate(dtpBegTime.Value);
            }

            if (dtpEndTime.Checked)
            {
                EndTimeValue = DateFormat.GetDayEndDate(dtpEndTime.Value);
            }


            string CbxType = cbxColumnCombobox.SelectedValue.ToString();
     
            // Every branch below assigns this variable, so this starting value is always replaced.
            string CbxTypeValue = "免费车A";

            if (CbxType.Equals("UseState"))
            {
                // Use state and vehicle model filter on the combo box's SelectedValue, while user
                // type filters on its displayed Text and every other column on cbxCommon's Text.
                CbxTypeValue = (string)cbxUseState.SelectedValue;
            }
            else if (CbxType.Equals("UserTypeName"))
            {
                CbxTypeValue = cbxUserCardType.Text;
            }
            else if (CbxType.Equals("VehicleModel"))
            {
                CbxTypeValue = (string)cbxVehicleModel.SelectedValue;
            }
            else
            {
                CbxTypeValue = cbxCommon.Text;
            }
            string strcmd = "select a.[RecordID] ,a.[VehicleNo] ,a.[CardNo],a.[UserTypeName],a.[UserName],a.[DeptName],a.[ChangeTime]";
            strcmd +=",b.ItemName as [UseState] ,a.[BeginDate] ,a.[EndDate] ,a.[OptCode] ,a.[OptName] ,c.ItemName as [VehicleModel]";
            strcmd +=" ,a.[StationNo] ,a.[CardMoney] ,a.[TotalFlat] ,a.[Remark] from Report_LossOptLogInfo a ";
            strcmd += " left join Pub_ConstItemInfo b on a.[UseState] = b.ItemCode and b.ItemKind = 'VehicleOptState' ";
            // The join only applies when the stored model code is shorter than three characters;
            // other rows get a null VehicleModel.
            strcmd += " left join Pub_ConstItemInfo c on len(a.VehicleModel) < 3 and a.[VehicleModel] = c.ItemCode and c.ItemKind = 'VehicleModel' ";
            // The always-true condition lets each filter below be appended with a leading "and".
            strcmd += " where 1 = 1 ";
                if (!OptCode.Equals("-1"))
                {
                    strcmd += " and a.OptCode = '" + escapeSqlValue(OptCode) + "'";
                }
                if (CarNo.Length > 0)
                {
                    // Plate filtering matches any substring, so entering A12 adds VehicleNo like
                    // '%A12%'.
                    strcmd += " and a.VehicleNo like '%" + escapeSqlValue(CarNo) + "%'";
                }
                if (BeginTimeValue != DateTime.MinValue)
                {
                    // Bounds are written in yyyy-MM-dd HH:mm:ss form inside quotes, to be compared
                    // with ChangeTime.
                    strcmd += " and a.ChangeTime >= '" + BeginTimeValue.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                if (EndTimeValue !=DateTime.MaxValue)
                {
                    strcmd += " and a.ChangeTime <= '" + EndTimeValue.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                
                if (CbxType.Equals("UserTypeName") || CbxType.Equals("UseState") || CbxType.Equals("VehicleModel"))
                {
                    // Choosing the "所有车类" entry adds no filter for these columns.
                    if (!CbxTypeValue.Equals("所有车类"))
                    {
                        strcmd += " and a." + CbxType + " = '" + escapeSqlValue(CbxTypeValue) + "'";
                    }
                }
                else if (CbxTypeValue.Equals("CardMoney"))
                {
                    string pattern = @"^-?\d+$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(CbxTypeValue, pattern))
                    {
                        strcmd += " and a." + CbxType + "=" + CbxTypeValue;
                    }
                }
                else
                {
                    // The column name from the selector is inserted without quotes and the value
                    // is quoted after escaping, giving for example and a.StationNo = 'value'.
                    strcmd += " and a." + CbxType + " = '" + escapeSqlValue(CbxTypeValue) + "'";
                }
            
            // Newest changes come first.
            strcmd += " order by a.ChangeTime desc";

            return strcmd;
        
        }
        private static Hashtable htCharge = new Hashtable();

        private void chkUserCardType_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private static Hashtable htUserTypeName = new Hashtable();

        private static Hashtable htVehicleModel = new Hashtable();

        private void cbxColumnCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the selector's data source is being replaced, so
            // null is ignored.
            string columnName = (string)cbxColumnCombobox.SelectedValue;
            if (columnName != null)
            {
                BindDataSource(columnName);
            }
        }
        private void setControlsVisible(bool bcbxUserCardType, bool bcbxUserState, bool bcbxVehicleModel, bool btxtValue)
        {
            // All four value editors sit at the same spot in the filter group, so exactly one is
            // shown at a time.
            cbxUserCardType.Visible = bcbxUserCardType;
            cbxUseState.Visible = bcbxUserState;
            cbxVehicleModel.Visible = bcbxVehicleModel;
            cbxCommon.Visible = btxtValue;
        }
        private void BindDataSource(string columnName)
        {
            // The three lookup columns use combo boxes already filled in Init and return here;
            // every other column falls through to fill cbxCommon from the table.
            if (columnName.Equals("UserTypeName"))
            {
                setControlsVisible(true, false, false, false);
                return;
            }
            else if (columnName.Equals("UseState"))
            {
                setControlsVisible(false, true, false, false);
                return;
            }
            else if (columnName.Equals("VehicleModel"))
            {
                setControlsVisible(false, false, true, false);
                return;
            }
            else
            {
                setControlsVisible(false, false, false, true);
            }

            try
            {
                // Clearing the source first means a failed query leaves the box empty instead of
                // holding values from the previous column.
                cbxCommon.DataSource = null;
                // For StationNo this reads select distinct(StationNo) as StationNo from
                // Report_LossOptLogInfo, so the box offers each stored value once.
                string strcmd = string.Format("select distinct({0}) as {1} from Report_LossOptLogInfo", columnName, columnName);
                DataTable dt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, strcmd);

                this.cbxCommon.DataSource = dt;
                // The single result column serves as both the shown text and the value, and
                // GetCondtionStr reads it back through Text.
                this.cbxCommon.DisplayMember = dt.Columns[0].ColumnName;
                this.cbxCommon.ValueMember = dt.Columns[0].ColumnName;

            }
            catch (Exception e)
            {
                // Errors are only written to the text log; the user sees an empty box.
                SysExceptInfo excepInfo = new SysExceptInfo(e);

                excepInfo.WriteExceptLogToTxt();
            }

        }
 

    }
}
