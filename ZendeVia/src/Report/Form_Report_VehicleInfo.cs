/*
 * Runs a read-only vehicle authorization report: it fills the filter controls, builds one SQL
 * query from them, shows the rows in the paged grid, and counts the rows per card type into four
 * total labels. Init fills the combo boxes and then calls QueryVehicle, and the search button
 * calls QueryVehicle again. Setting iQueryableInfo hands the rows to the base form and
 * re-initializes the pager. As the grid draws each cell, dataGridCellFormatting turns stored codes
 * into display names, keeping each name it looks up in a per-column Hashtable so each code is read
 * only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;

namespace ZendeVia.Report
{
    public partial class Form_Report_VehicleInfo : FormBaseInfo
    {
        /// <summary>
        /// Department code to department name, rebuilt on each LoadDepInfo call. The cell formatter
        /// does not read it; it fills its own htDeptNameInfo.
        /// </summary>
        private Hashtable htDeptInfo;
        private Tcc_VehicleInfoService _dataProvide;
        private Pub_ConstItemService _constItemProvide;
        private Pub_DeptInfoService _dataDeptProvide;
        private Pub_UseBaseInfoService _userBaseInfoProvide;
        /// <summary>
        /// Backing field for OptInfoService, created lazily on first read.
        /// </summary>
        Pub_OptInfoService optInfoService = null;
        private Pub_OptInfoService OptInfoService
        {
            get
            {
                if (optInfoService == null)
                {
                    optInfoService = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return optInfoService;
            }
            set
            {
                optInfoService = value;
            }
        }

        /// <summary>
        /// Holds the operator most recently read by the cell formatter; it is reused only inside
        /// that lookup.
        /// </summary>
        private Pub_OptInfo opt;

        /// <summary>
        /// Current grid row index, starting at -1 for no row; the pager and the base-form helpers
        /// update it through ref arguments.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// The following Hashtables cache code-to-name lookups for the cell formatter, one per
        /// column kind. They keep their entries for the life of the form.
        /// </summary>
        private Hashtable htStatusInfo = new Hashtable();
        private Hashtable htDeptNameInfo = new Hashtable();

        private Hashtable htCardTypeInfo = new Hashtable();
        private Hashtable htVechiInfoModel = new Hashtable();
        private Hashtable htOpenRule = new Hashtable();
        private Hashtable htOptName = new Hashtable();

        /// <summary>
        /// Becomes true once the pager has received its column definitions, so later queries pass
        /// only the row count.
        /// </summary>
        private bool isInitChsColumn = false;

        /// <summary>
        /// Lazily created vehicle service. queryDataInfo sets the backing field to null so the next
        /// read here builds a new instance.
        /// </summary>
        private Tcc_VehicleInfoService dataProvide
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

        private Pub_DeptInfoService dataDeptProvide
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

        private Pub_UseBaseInfoService userBaseInfoProvide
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

        private IQueryable<Tcc_VehicleInfo> _iQueryableInfo;
        /// <summary>
        /// Assigning this property passes the rows to the base form and re-initializes the pager
        /// with the row count. On the first assignment only, the pager also receives the column
        /// list from initDataColumnInfoList.
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (isInitChsColumn)
                {
                    this.dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    this.dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// 初始化数据列与文本描述映射集合
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            // Each entry gives a table key, a field name, a caption and a column width.
            // VehicleColor is captioned as a phone number and Remark as an address because
            // QueryVehicle aliases u.Tels and u.Addres into those fields.
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>() { 
                
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","VehicleID","车辆ID",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","UserID","用户ID",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","UserNo","人员编号",true,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","UserName","人员姓名",true,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","DeptCode","部门名称",true,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","VehicleNo","车牌号码",true,100),
                 
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","UseState","使用状态",true,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","CardTypeCode","车场车类",true,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","VehicleModel","车辆型号",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","BeginDate","有效起日",true,140),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","EndDate","有效止日",true,140),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","VehicleColor","手机号码",true,100),

                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","Photos","车辆图片",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","Foregifts","押金",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","AccountMoney","储值余额",true,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","StationNo","车位编号",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","OpenRule","开闸规则",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","PublishTime","发行时间",true,140),

                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","Remark","地址",true,200),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","ChangeTime","登记时间",false,120),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","OptCode","登记操作员",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","PublishOptCode","发行操作员",false,100),
                    new Pub_DataColumnInfo("Tcc_VehicleInfo_rpt","flag","标记",false,50)
                };

            return dataColumnInfoList;
        }

        private List<Tcc_VehicleInfo> curPageInfos;

        private Tcc_VehicleInfo _curItemInfo;
        /// <summary>
        /// The getter never returns null: if nothing has been set, it creates and keeps an empty
        /// Tcc_VehicleInfo.
        /// </summary>
        private Tcc_VehicleInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_VehicleInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }

        /// <summary>
        /// Connects the pager's page, row and cell-formatting events and the toolbar dispatcher
        /// before the form is shown.
        /// </summary>
        public Form_Report_VehicleInfo()
        {
            InitializeComponent();
            this.dataGridPager1.OnPageChange += new EventPageChange(this.dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(this.dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(this.dataGridCellFormatting);
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        public override void ShowForm(IWin32Window owner)
        {
            Init();
            this.Show();
        }
        /// <summary>
        /// 载入部门信息
        /// </summary>
        private void LoadDepInfo()
        {
            // Hashtable.Add throws if two departments share a DeptCode.
            htDeptInfo = new Hashtable();
            List<Pub_DeptInfo> info = Pub_DeptInfoService.ReadDeptInfoList();
            foreach (Pub_DeptInfo item in info)
            {
                htDeptInfo.Add(item.DeptCode, item.DeptName);
            }

            // Puts a "全部" entry with an empty code first in the list, so choosing it makes
            // QueryVehicle add no department filter.
            Pub_DeptInfo info_sy = new Pub_DeptInfo();
            info_sy.DeptCode = "";
            info_sy.DeptName = "全部";
            info.Insert(0, info_sy);
            ConstItemDataMng.InitComboBox(this.CbDepType, info, "DeptCode", "DeptName");
        }
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            this.ShowDialog();
        }

        /// <summary>
        /// Init runs only when isInit is true, so a form that is shown again can keep its filters
        /// and results.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                Init();
            }
            this.Show();
        }

        /// <summary>
        /// The order matters. The combo boxes and LoadDepInfo must be filled before QueryVehicle,
        /// because QueryVehicle reads their SelectedValue on the first load.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Hides grid columns by their caption text.
            this.dataGridPager1.NoShowFields = "车辆ID,用户ID,车辆图片,押金,开闸规则,标记,登记操作员号";
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.btImport.Visible =false;
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btInsert.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;
            this.dataOptButton1.panelOptAreal.Visible = true;
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;
            this.dataOptButton1.btPreview.Visible = true;
            this.dataOptButton1.btPrint.Visible = true;
            this.dataOptButton1.btPrintUISet.Visible = true;
            this.dataOptButton1.btRefurbish.Visible = false;
            this.dataOptButton1.toolStripSeparator1.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            

            // Begin date defaults to one year ago. It filters only when its checkbox is checked,
            // and the designer leaves it unchecked.
            dtpBegTime.Value = DateTime.Now.AddYears(-1);
            this.setControlsLayout();
            //设置不能选择行和进行编辑状态
            this.dataGridPager1.SelectColumn = false;
            //控制不能够进行控制输入
            this.SetButtonEnable(groupBoxEdit.Controls, false);
            txtSearchCarnum.ReadOnly = false;
            
            txtUserName.ReadOnly = false;
            cbxCardType.Enabled = true;
            cbxCardState.SelectedIndex = 0;
            // Card-type choices are the items with these four names, plus a first "所有车类" entry
            // whose empty code means no card-type filter.
            List<Pub_ConstItemInfo> constItemInfo = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "月租车", "免费车", "储值车", "临时车" });
            Pub_ConstItemInfo constItemDefInfo = new Pub_ConstItemInfo("", "所有车类", "FixUserType");
            constItemInfo.Insert(0, constItemDefInfo);
            ConstItemDataMng.InitComboBox(cbxCardType, constItemInfo, "ItemCode", "ItemName");

            //初始化操作员信息
            ConstItemDataMng.InitOptComboBox(cbxOpt);
            LoadDepInfo();
            QueryVehicle();

        }

        /// <summary>
        /// 设置控件布局
        /// </summary>
        private void setControlsLayout()
        {
            // Moves the tree panel and splitter to the right and lets the edit panel fill the
            // rest.
            this.panelTree1.Dock = DockStyle.Right;
            this.splitter1.Dock = DockStyle.Right;
            this.panelDataEdit.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Swaps stored codes for display text by column name. An empty code leaves the raw value.
        /// The first time a code is seen, its name is read through a service and stored in that
        /// column's Hashtable; later cells with the same code use the stored name.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e,DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
            {
                string deptCode = (string)e.Value;
                if (deptCode.Length < 1)
                {
                    return;
                }
                // A department that is not found is stored as "", so it is not looked up again and
                // shows blank.
                if (htDeptNameInfo[deptCode] == null)
                {
                    Pub_DeptInfo info = dataDeptProvide.ReadOneInfo(deptCode);
                    if (info != null)
                    {
                        htDeptNameInfo[deptCode] = info.DeptName;
                    }
                    else
                    {
                        htDeptNameInfo[deptCode] = "";
                    }
                }
                e.Value = htDeptNameInfo[deptCode];
                e.FormattingApplied = true;
                
            }
            else if (columns[e.ColumnIndex].Name.Equals("UseState"))
            {

                string state = (string)e.Value;
                if (state.Length < 1)
                {
                    return;
                }
                if (htStatusInfo[state] == null)
                {
                    htStatusInfo[state] = constItemProvide.ReadOneInfo("VehicleState", state).ItemName;
                }
                e.Value = htStatusInfo[state];
                e.FormattingApplied = true;
                
            }
            else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
            {
                string cardType = (string)e.Value;
                if (cardType.Length < 1)
                {
                    return;
                }
                if (htCardTypeInfo[cardType] == null)
                {
                    // A card type is looked up under TempUserType first and under FixUserType only
                    // when that finds nothing.
                    if (constItemProvide.ReadOneInfo("TempUserType", cardType) == null)
                    {
                        htCardTypeInfo[cardType] = constItemProvide.ReadOneInfo("FixUserType", cardType).ItemName;
                    }
                    else
                    {
                        htCardTypeInfo[cardType] = constItemProvide.ReadOneInfo("TempUserType", cardType).ItemName;
                    }
                }
                e.Value = htCardTypeInfo[cardType];
                e.FormattingApplied = true;
                
            }
            else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))
            {
                // A null model becomes "", and any blank model shows "未知".
                string vehicleModel = (string)e.Value ?? "";
                if (vehicleModel == null || vehicleModel.Trim().Equals(""))
                {
                    htVechiInfoModel[vehicleModel] = "未知";
                    e.Value = htVechiInfoModel[vehicleModel];
                    e.FormattingApplied = true;
                    return;
                }
                if (vehicleModel.Length < 1)
                {
                    return;
                }
                if (htVechiInfoModel[vehicleModel] == null)
                {
                    htVechiInfoModel[vehicleModel] = constItemProvide.ReadOneInfo("VehicleModel", vehicleModel).ItemName;
                }
                e.Value = htVechiInfoModel[vehicleModel];
                e.FormattingApplied = true;
                
            }
            else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))
            {
                string openRule = (string)e.Value;
                if (openRule.Length < 1)
                {
                    return;
                }
                if (htOpenRule[openRule] == null)
                {
                    htOpenRule[openRule] = constItemProvide.ReadOneInfo("OpenRule", openRule).ItemName;
                }
                e.Value = htOpenRule[openRule];
                e.FormattingApplied = true;
                
            }
            else if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate"))
            {
                // DateFormat.getFormtDate formats the BeginDate and EndDate values.
                e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                e.FormattingApplied = true;
                
            }
            else if (columns[e.ColumnIndex].Name.Equals("OptCode") || columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
            {
                // Shared by both operator-code columns: an unknown operator is stored as "" and
                // shows blank.
                string openRule = (string)e.Value;
                if (openRule.Length < 1)
                {
                    return;
                }
                if (htOptName[openRule] == null)
                {
                    opt = OptInfoService.ReadOneInfo(openRule);
                    if (opt != null)
                    {
                        htOptName[openRule] = opt.OptName;
                    }
                    else
                    {
                        htOptName[openRule] = "";
                    }
                }
                e.Value = htOptName[openRule];
                e.FormattingApplied = true;
                
            }
            else if (columns[e.ColumnIndex].Name.Equals("AccountMoney")||columns[e.ColumnIndex].Name.Equals("Foregifts"))
            {
                              
                // Formats non-negative amounts to two decimals, for example 12.5 shows "12.50". A
                // negative amount keeps its default formatting.
                decimal AccountMoney = (decimal)e.Value;
                if (AccountMoney < 0)
                {
                    return;
                }
                e.Value = AccountMoney.ToString("0.00");
                e.FormattingApplied = true;
            }
        }

        private void dataGridPageChange(EventArgs e)
        {
            // The base helper fills curPageInfos with the rows of the newly shown page.
            this.DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            // The pager returns the selected row and writes its index into curRowIndex.
            curItemInfo = this.dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
        }

        /// <summary>
        /// Runs the base handling first, then the local handler for the toolbar action. The insert,
        /// update, save and import handlers are empty on this report.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:       insertDataInfo();          break;
                case EventOptType.Delete:       deleteDataInfo();          break;
                case EventOptType.Query:        queryDataInfo();           break;
                case EventOptType.Save:         saveDataInfo();            break;
                case EventOptType.Cancel:       cancelDataInfo();          break;
                case EventOptType.Refurbish:    refurbishDataInfo();       break;
                case EventOptType.Import:       importDataInfo();          break;
                case EventOptType.Export:       exportDataInfo();          break;
                case EventOptType.Update:       updateDataInfo();          break;
                case EventOptType.MngFormDataLeave:   updateGridViewRowData();   break;
            }
        }

        private void updateDataInfo()
        {
            
        }
        
        private void insertDataInfo()
        {
        }

        private void deleteDataInfo()
        {
            Tcc_VehicleInfo forwardInfo = null;
            // The base helper deletes the current row and returns the neighboring item through
            // forwardInfo, which then becomes the current item.
            DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref forwardInfo);
            curItemInfo = forwardInfo;
        }

        private void queryDataInfo()
        {
            // Disposes the vehicle service and clears it so the lazy getter creates a new one
            // before the query runs.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            QueryVehicle();
        }

        private void saveDataInfo()
        {
           
        }

        private void cancelDataInfo()
        {
            CancelDataInfo(curPageInfos, ref curRowIndex);
            // Reloads the current item only while the index still falls inside the page list.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        private void refurbishDataInfo()
        {
            RefurbishDataInfo(iQueryableInfo, dataProvide);
            
        }

        private void importDataInfo()
        {
        }

        private void exportDataInfo()
        {
            // Nothing is exported until a query has produced rows.
            if (iQueryableInfo == null)
            {
                return;
            }
            // Copies the print title and description to the pager so the export carries them.
            this.dataGridPager1.PrintTitle = PrintTitle;
            this.dataGridPager1.PrintDesc = PrintDesc;
            dataGridPager1.ExportData(iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        private bool IsValidate(string text)
        {
            // Accepts one or more characters that are CJK ideographs in the 一 to U+9FA5 range,
            // underscores, ASCII letters or digits. Spaces and punctuation fail.
            return System.Text.RegularExpressions.Regex.Match(text, @"^[一-\u9fa5_a-zA-Z0-9]+$").Success;
        }
        /// <summary>
        /// Builds the report query from the filters, loads the rows into the grid through
        /// iQueryableInfo, and updates the four totals.
        /// </summary>
        private void QueryVehicle()
        {
            // A non-empty plate or name filter that fails IsValidate is cleared and the query is
            // skipped, so the grid keeps its earlier rows.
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
            String depCode = this.CbDepType.SelectedValue.ToString();
                       
            StringBuilder sbSql = new StringBuilder();
            // Joins each vehicle to its owner and puts the owner's phone and address into the
            // VehicleColor and Remark fields.
            sbSql.Append("select v.*,u.Tels as VehicleColor, u.Addres as Remark from Tcc_VehicleInfo v,Pub_UseBaseInfo u");
            sbSql.Append(" where v.UserID=u.UserID");
            if (!txtSearchCarnum.Text.Equals(""))
            {
                sbSql.Append(" and v.VehicleNo like '%").Append(txtSearchCarnum.Text).Append("%'");
            }
            if (!txtUserName.Text.Equals(""))
            {
                sbSql.Append(" and u.UserName like '%").Append(txtUserName.Text).Append("%'");
            }
            // Each date filter applies only while its checkbox is checked. It widens the picked
            // day to its start or end, so both bounds include the whole day.
            if (dtpBegTime.Checked)
            {
                sbSql.Append(" and v.PublishTime >= '").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateFormat.GetDayBeginDate(dtpBegTime.Value))).Append("'");
            }
            if (dtpMaxDate.Checked)
            {
                sbSql.Append(" and v.PublishTime <= '").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateFormat.GetDayEndDate(dtpMaxDate.Value))).Append("'");
            }
            
            if (!cbxCardType.SelectedValue.Equals(""))
            {
                sbSql.Append(" and v.CardTypeCode = '").Append(cbxCardType.SelectedValue).Append("'");
            }
            
            // An operator value of "-1" adds no operator filter.
            if (!cbxOpt.SelectedValue.Equals("-1"))
            {
                sbSql.Append(" and v.PublishOptCode = '").Append(cbxOpt.SelectedValue).Append("'");
            }
            // This filter is always added. An empty user number gives like '%%', which leaves the
            // rows unfiltered. Single quotes in the user number are doubled so the string literal
            // stays closed.
            sbSql.Append(" and v.UserNo like '%").Append(this.txtUserNo.Text.Trim().Replace("'", "''")).Append("%'");
            if (!depCode.Equals(""))
            {
                sbSql.Append(" and v.DeptCode ='").Append(depCode).Append("'");
            }

            // The first state item selects UseState '01'; any other selection selects '03'.
            if (cbxCardState.SelectedIndex == 0)
            {
                sbSql.Append(" and v.UseState = '01'");
            }
            else
            {
                sbSql.Append(" and v.UseState = '03'");
            }
            sbSql.Append("  order by v.PublishTime desc");

            iQueryableInfo = dataProvide.ReadInfoListBySQL<Tcc_VehicleInfo>(sbSql.ToString(), null).AsQueryable();
            // Groups the loaded rows by card-type code and counts each group.
            var statisticsInfo = from p in iQueryableInfo
                                 group p by p.CardTypeCode into g
                                 select new { Key = g.Key, tempCount = g.Count() };
            int tempCount = 0;
            int fixCount = 0;
            int czCount = 0;
            int freeCount = 0;
            // Adds each group's count to one of four totals by code. Codes not listed here are
            // counted nowhere, so the four labels can add up to fewer than the grid rows. For
            // example, 3 rows of "32" and 2 rows of "3B" make fixCount 5, shown as "5辆".
            foreach (var item in statisticsInfo)
            {
                switch (item.Key)
                {
                    case "32":
                    case "3B":
                    case "3C":
                    case "3D": fixCount += item.tempCount; break;
                    case "3E":
                    case "41": freeCount += item.tempCount; break;
                    case "33":
                    case "34":
                    case "35":
                    case "3A": czCount += item.tempCount; break;
                    case "36":
                    case "37":
                    case "38":
                    case "39":
                    case "43":
                    case "44":
                    case "45":
                    case "46": tempCount += item.tempCount; break;
                }
            }
            lblCzCount.Text = czCount+"辆";
            lblFixCount.Text = fixCount + "辆";
            lblFreeCount.Text = freeCount + "辆";
            lblTempCount.Text = tempCount + "辆";
        }

        private void txtUserNo_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Runs the same query used on load with the current filter values.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            QueryVehicle();
        }
    }
}
