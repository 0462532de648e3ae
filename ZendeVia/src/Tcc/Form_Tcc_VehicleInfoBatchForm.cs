/*
 * Lists vehicles in a paged grid filtered by plate, user class, issue date and status, and lets
 * the operator grant lane access either to the checked rows or to every vehicle the service
 * returns. The Excel import handlers fill the shared DataTable dt, plus Hcount after a license
 * check for vehicles, and then open a Form_Progress. That dialog's work delegate,
 * importVehicleInfo or doImportUserInfo, walks dt row by row and reports progress through the
 * dialog's worker. Authorization follows the same shape: the click handlers fill
 * authVehicleInfoList and authChannelInfoList first, and only then hand doAuth to a progress
 * dialog. Assigning iQueryableInfo re-initializes the pager, which loads each page through
 * dataGridPageChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using DallaVia;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using Tcc_UserLibriary.Vesion;
using System.Data;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Data.SqlClient;
using Helpers;

namespace ZendeVia.Tcc
{
    public partial class Form_Tcc_VehicleInfoBatchForm : Form
    {
        /// <summary>
        /// Progress dialog of the batch job now running; importVehicleInfo, doImportUserInfo and
        /// doAuth write LabelStr and call Worker.ReportProgress on it, so each handler creates and
        /// configures a new one before showing it.
        /// </summary>
        private Form_Progress progess = null;
        /// <summary>
        /// Lanes loaded by initListView; each lane object is also kept in the Tag of its list item,
        /// which is where the authorization handlers read it back from.
        /// </summary>
        private List<Tcc_ChannelInfo> channelList;
        private Tcc_ChannelInfoService channelDataService = null;



        private Tcc_VehicleInfoService _dataProvide = null;
        private Report_AccChangeService accChangeService = null;
        private Pub_DeptInfoService _dataDeptProvide = null;
        private Tcc_VehiclePurviewService vehiclePurviewService = null;
        /// <summary>
        /// Unlike the other service properties, this getter asks Data_Provide for a service on
        /// every access and overwrites _dataProvide each time, so the field only keeps the most
        /// recent result.
        /// </summary>
        private Tcc_VehicleInfoService dataProvide
        {
            get
            {
                _dataProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                return _dataProvide;
            }
        }

        /// <summary>
        /// Fetched lazily once and then reused; assigning null makes the next read fetch a new
        /// service from Data_Provide.
        /// </summary>
        private Tcc_ChannelInfoService ChannelDataService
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

        private Pub_UseBaseInfoService userDataService = null;
        private Pub_UseBaseInfoService UserDataService
        {
            get
            {
                if (userDataService == null)
                {
                    userDataService = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
                }
                return userDataService;
            }
            set {
                userDataService = value;
            }
        }


        private Report_AccChangeService AccChangeService
        {
            get
            {
                if (accChangeService == null)
                {
                    accChangeService = Data_Provide<Report_AccChangeInfo>.GetService() as Report_AccChangeService;
                }
                return accChangeService;
            }
            set
            {
                accChangeService = value;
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

        /// <summary>
        /// Same lazy pattern, but setting the property to null while a service is held disposes
        /// that service first, so the next read creates a fresh one.
        /// </summary>
        private Tcc_VehiclePurviewService VehiclePurviewService
        {
            get
            {
                if (vehiclePurviewService == null)
                {
                    vehiclePurviewService = Data_Provide<Tcc_VehiclePurviewInfo>.GetService() as Tcc_VehiclePurviewService;
                }
                return vehiclePurviewService;
            }
            set
            {
                if (vehiclePurviewService != null && value == null)
                {
                    vehiclePurviewService.Dispose();
                }
                vehiclePurviewService = value;
            }
        }

        private IQueryable<Tcc_VehicleInfo> _iQueryableInfo;
        /// <summary>
        /// Current search query behind the grid. The setter runs Count() against the database and
        /// re-initializes dataGridPager1 with that total, so every assignment, as in
        /// SearchAuthVehicle, resets paging; later pages are read from this query in
        /// dataGridPageChange.
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }

            set
            {
                _iQueryableInfo = value;
                dataGridPager1.Init(_iQueryableInfo.Count());
            }
        }

        /// <summary>
        /// Builds the grid column definitions; the second argument of each entry is the column name
        /// that dataGridCellFormatting tests (BeginDate, EndDate, AccountMoney, Foregifts), so
        /// renaming one here also needs the same change there.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {

            List<Pub_DataColumnInfo> dataColumnInfos = new List<Pub_DataColumnInfo>(){
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","VehicleID","车辆ID",false,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","UserID","用户ID",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","UserNo","人员编号",true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","UserName","人员姓名",true,100),                
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","DeptCode","部门名称",false,80),                
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","VehicleNo","车牌号码",true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","UseState", "使用状态",true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","CardTypeCode","车场车类",true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","VehicleModel","车辆型号",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","BeginDate","有效起日",true,140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","EndDate","有效止日",true,140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","VehicleColor","车辆颜色",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","Photos","车辆图片",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","Foregifts","押金",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","AccountMoney","储值余额",true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","StationNo","车位编号",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","OpenRule","开闸规则",false,80),                
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","PublishTime","发行时间",false,140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","Remark","备注",false,200),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","ChangeTime","登记时间",false,120),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","OptCode","登记操作员",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","PublishOptCode","发行操作员",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sq","flag","标记",false,80),

            };


            return dataColumnInfos;
        }

        /// <summary>
        /// Pager callback for OnPageChange: hands the current query and curPageInfos, by ref, to
        /// DataGridPageQuery each time the pager raises the event.
        /// </summary>
        void dataGridPageChange(EventArgs e)
        {
            dataGridPager1.DataGridPageQuery<Tcc_VehicleInfo>(iQueryableInfo, ref curPageInfos);
        }

        void dataGridRowChange()
        {

        }
        /// <summary>
        /// Receives page data through the ref argument of DataGridPageQuery in dataGridPageChange.
        /// </summary>
        private List<Tcc_VehicleInfo> curPageInfos = null;

        public Form_Tcc_VehicleInfoBatchForm()
        {
            // The pager events are hooked here, before Load runs, so cell formatting and page
            // changes are already handled when the first query is assigned.
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
            this.dataGridPager1.OnPageChange += dataGridPageChange;
            this.dataGridPager1.OnCellFormatting += dataGridCellFormatting;
        }
        private void Form_Tcc_VehicleInfoBatchForm_Load(object sender, EventArgs e)
        {
            Icon = Tcc_FlowConvers.MainIcon;           
            // Fills the class combo that SearchAuthVehicle reads with SelectedValue, and the lane
            // list that both authorization handlers read.
            ConstItemDataMng.InitAllUserTypeComBox(cbxUserType);            
            initListView();
            initDataColumnInfoList();
            // Turns on the pager's select column, whose checkbox is cell 0 that
            // cmsCheck_ItemClicked toggles; Init with zero rows sets up the columns before any
            // query exists.
            dataGridPager1.SelectColumn = true;
            dataGridPager1.Init(0, initDataColumnInfoList());
            // Index 1 is the second item of CbCarStatus; SearchAuthVehicle maps it to status 2, so
            // the list opened by the Shown handler uses that filter.
            CbCarStatus.SelectedIndex = 1;
        }

        /// <summary>
        /// Formats the date columns through DateFormat.getFormtDate and the money columns with two
        /// decimals, e.g. 12.5 becomes "12.50"; both branches cast e.Value directly, so these
        /// columns hold DateTime and Decimal values.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate"))
            {

                e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("AccountMoney") || columns[e.ColumnIndex].Name.Equals("Foregifts"))
            {
                Decimal money = (Decimal)e.Value;
                e.Value = money.ToString("0.00");
                e.FormattingApplied = true;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchAuthVehicle();
        }
        /// <summary>
        /// 查找未授权的车辆信息
        /// </summary>
        private void SearchAuthVehicle()
        {
            // Reads the filters and assigns the resulting query to iQueryableInfo;
            // cbxUserType.SelectedValue is converted with ToString, so the combo must have a
            // selected value from InitAllUserTypeComBox before a search runs.
            string vehicleNo = txtCarnum.Text.Trim();
            string userType = cbxUserType.SelectedValue.ToString();

            // Maps the status combo to the code passed to ReadAuthVehicleInfo: index 0 gives 1,
            // index 1 gives 2, and any other index, such as the third item, leaves 0.
            byte curStatus = 0;
            if (CbCarStatus.SelectedIndex == 0)
            {
                curStatus = 1;
            }
            else if (CbCarStatus.SelectedIndex == 1)
            {
                curStatus = 2;
            }
            // Unchecked date pickers leave the range open, from MinValue to MaxValue; checked ones
            // are widened to the start of the begin day and the end of the end day, so picking the
            // same day in both covers that whole day.
            DateTime checkBegDate = DateTime.MinValue;
            DateTime checkEndDate = DateTime.MaxValue;
            if (dtpBegDate.Checked)
            {
                checkBegDate = dtpBegDate.Value.GetDayBeginDate();
            }
            if (dtpEndDate.Checked)
            {
                checkEndDate = dtpEndDate.Value.GetDayEndDate();
            }
            iQueryableInfo = dataProvide.ReadAuthVehicleInfo(vehicleNo, userType, checkBegDate,checkEndDate,curStatus);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Reads the chosen workbook into dt and counts vehicles whose UseState is '01' into
            // Hcount, then passes that count to CheckDogBusiness; only when the check returns true
            // does the progress dialog run importVehicleInfo, which reads both fields.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = "选择Excel";            

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    ExcelHelper eh = new ExcelHelper(openFileDialog1.FileName);
                    dt = eh.ExcelToDataTable("", true);
                    string md5Value = String.Empty;
                    Hcount = (int)SqlHelper.ExecuteScalar(Db_Manager.SqlConnectString, string.Format("select count(*) from Tcc_VehicleInfo where UseState = '01'"));
                    // On failure the check returns its message in md5Value, and that message is
                    // shown as the error text; ShowCloseConfirmDialog is cleared before leaving
                    // without importing.
                    if (!DOG.getInstance().CheckDogBusiness(Hcount, ref md5Value))
                    {
                        SysMessageBox.ShowMessageBoxError(this, md5Value);
                        ConstItemDataMng.ShowCloseConfirmDialog = false;
                        return;
                    }
                    progess = new Form_Progress();
                    // The bar's range is the number of Excel rows, which matches the successCount
                    // that importVehicleInfo reports after visiting each row.
                    progess.progressBar.Maximum = dt.Rows.Count;
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    progess.doProgessEvent = importVehicleInfo;
                    progess.doRefreshData = null;
                    progess.Title = "正在进行车辆批量导入操作，可能需要比较长时间，请耐心等待...";
                    progess.ShowDialog();
                }
                catch (Exception ex)
                {
                    // Any failure while reading the file or running the license check is shown
                    // with the exception text and written to the text log.
                    SysMessageBox.ShowMessageBoxError(this, ex.Message);
                    SysExceptInfo sysException = new SysExceptInfo(ex);
                    sysException.WriteExceptLogToTxt();
                }
            }

        }
        /// <summary>
        /// Rows of the last workbook read; the import handlers set it before the progress dialog
        /// starts, and importVehicleInfo and doImportUserInfo read it.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Number of vehicles with UseState '01' at the moment of import; importVehicleInfo uses it
        /// to size the import limit when CheckDog fails.
        /// </summary>
        int Hcount = 0;

        /// <summary>
        /// 车辆授权
        /// </summary>
        private void btnAuth_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the checked grid rows and the checked lanes into authVehicleInfoList
                // and authChannelInfoList, stops with a message if either is empty, and otherwise
                // lets the progress dialog run doAuth over them.
                authVehicleInfoList = dataGridPager1.GetCheckDataBoundItem<Tcc_VehicleInfo>();

                if (authVehicleInfoList.Count() == 0)
                {

                    SysMessageBox.ShowMessageBoxInfo(this, "请选择要授权的车辆信息");
                    return;
                }
                authChannelInfoList = new List<Tcc_ChannelInfo>();
                // Lane objects come back from the Tag of each checked item, set in initListView.
                foreach (ListViewItem item in lvChannel.Items)
                {
                    if (item.Checked)
                    {
                        authChannelInfoList.Add(((Tcc_ChannelInfo)item.Tag));
                    }
                }
                if (authChannelInfoList.Count() == 0)
                {

                    SysMessageBox.ShowMessageBoxInfo(this, "请选择要授权的车道信息");
                    return;
                }
                progess = new Form_Progress();
                // The bar is sized to the vehicle count, not vehicles times lanes, because doAuth
                // restarts its counter for every lane.
                progess.progressBar.Maximum = authVehicleInfoList.Count();
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = doAuth;
                progess.doRefreshData = null;
                progess.Title = "正在进行车辆车道授权，可能需要比较长时间，请耐心等待...";
                progess.ShowDialog();
            }
            catch (Exception ex)
            {
                SysMessageBox.ShowMessageBoxError(this, "车辆授权出错");
                SysExceptInfo sysException = new SysExceptInfo(ex);
                sysException.WriteExceptLogToTxt();
            }
        }


        private IQueryable<Tcc_VehicleInfo> _iQueryableInfoAll;
        private IQueryable<Tcc_VehicleInfo> iQueryableInfoAll
        {
            get
            {
                if (_iQueryableInfoAll == null)
                {
                    _iQueryableInfoAll = dataProvide.ReadAllInfoQueryable();
                }
                return _iQueryableInfoAll;
            }
        }



        /// <summary>
        /// 检查时间格式
        /// </summary>
        private bool checkDateTime(string TimeStr)
        {

            // Returns true when DateTime.Parse accepts the text under the current culture; any
            // exception, including the one for null, gives false. An empty cell has empty text, so
            // it fails the check.
            bool isCheck = false;
            try
            {

                DateTime.Parse(TimeStr);
                isCheck = true;
            }
            catch
            {
            }
            return isCheck;
        }


        /// <summary>
        /// 获取最新部门编码
        /// </summary>
        private string GetNewDeptCode()
        {
            // Takes the largest all-digit DeptCode, parses it as a number, adds one and pads to
            // eight digits, e.g. "00000041" becomes "00000042". With no such departments the max is
            // NULL, whose text is empty, so "00000001" is kept; codes containing other characters
            // are not considered.
            string sql = "select max(DeptCode) from Pub_DeptInfo where DeptCode not like '%[^0-9]%'";
            string proCode = "00000001";
            try
            {
                DataTable dt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    sql = dt.Rows[0][0].ToString();
                    if (sql.Length > 0)
                    {
                        // The "00000000" format pads to at least eight digits; a value needing
                        // more digits keeps all of them.
                        proCode = (long.Parse(sql) + 1).ToString("00000000");
                    }
                }
                dt = null;
            }
            catch { }
            return proCode;
        }
        /// <summary>
        /// 导入车辆信息
        /// </summary>
        private int importVehicleInfo()
        {
            // Runs as the progress dialog's work. Each row of dt is checked: user number, name and
            // plate present, plate valid and not yet registered, known class, parseable dates. Its
            // user and department are then found or created, and a new vehicle is saved with
            // UseState '03'. Rejected rows raise existCount, and the method always returns -1.
            Pub_UseBaseInfo userInfo = null;
            Tcc_VehicleInfo vehicleInfo = null;            
            Pub_DeptInfo dept = null;            
            List<Tcc_VehicleInfo> findVehicleList = null;
            int existCount = 0;
            int successCount = 0;
            string md5IValue = "";

            int maxCount = dt.Rows.Count;

            // When CheckDog fails, the number of rows that may be taken is 20 minus Hcount, e.g.
            // Hcount 15 allows 5; at 20 or more the limit is zero or negative and the file falls
            // to the branch that reports a bad data format.
            if (!DOG.getInstance().CheckDog(ref md5IValue))
            {
                maxCount = 20 - Hcount;
            }

            // geCount counts rows toward the limit: duplicate plates and rows that reach the save
            // step, whether or not the save succeeds; rows rejected for other reasons do not
            // count.
            int geCount = 0;
            // At least seven columns, user number through end date, are required; columns 7 to 12
            // are optional and read only when the sheet has them.
            if (dt.Columns.Count >= 7 && maxCount > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (geCount >= maxCount)
                    {
                        break;
                    }
                    // successCount rises for every row visited, before any check, so it serves
                    // both as the progress position and as the count shown in the label.
                    ++successCount;
                    progess.LabelStr = String.Format("总共检测到{0}辆车待授权,已经导入{1}辆,其中导入失败有{2}辆", dt.Rows.Count, successCount, existCount);
                    progess.Worker.ReportProgress(successCount);
                    if (row[0] == DBNull.Value) //卡号
                    {
                        existCount++;
                        continue;
                    }
                    else if (row[1] == DBNull.Value)//人员姓名
                    {
                        existCount++;
                        continue;
                    }
                    else if (row[3] == DBNull.Value)//车牌号
                    {
                        existCount++;
                        continue;
                    }
                    else
                    {
                        // The result of CarNumHelper.CheckCarNum must be at least seven characters
                        // and is cut to eight, e.g. a nine-character result keeps its first eight.
                        string carNo = CarNumHelper.CheckCarNum(row[3].ToString());
                        if (carNo.Length < 7)
                        {
                            existCount++;
                            continue;
                        }
                        carNo = carNo.Length > 8 ? carNo.Substring(0, 8) : carNo;
                        // Single quotes in the plate are doubled before it is placed in the where
                        // clause, so the value stays inside its string literal.
                        findVehicleList = dataProvide.ReadInfoListBySQL(String.Format(" where VehicleNo = '{0}'", carNo.Replace("'", "''")));
                        if (findVehicleList.Count > 0) //已经存在该车牌
                        {
                            geCount++;
                            existCount++;
                            continue;
                        }
                        string CardTypeStr = (row[4] == DBNull.Value ? "" : (string)row[4]);
                        // Class names from the sheet are rewritten before lookup: "月卡" becomes
                        // "月租车" first, then any remaining "卡" becomes "车", e.g. "储值卡" turns into
                        // "储值车".
                        CardTypeStr = CardTypeStr.Replace("月卡", "月租车");
                        CardTypeStr = CardTypeStr.Replace("卡", "车");

                        // The rewritten name must equal an ItemName in UserTypeList exactly; the
                        // ItemCode of that item becomes the vehicle's CardTypeCode.
                        Pub_ConstItemInfo cardType = UserTypeList.SingleOrDefault(p => p.ItemName.Equals(CardTypeStr));
                        if (cardType == null) //不存在该卡类型
                        {

                            existCount++;
                            continue;
                        }
                        string beginDateStr = row[5].ToString();//beginDate
                        if (!checkDateTime(beginDateStr))
                        {
                            existCount++;
                            continue;
                        }
                        string endDateStr = row[6].ToString(); // endDate
                        if (!checkDateTime(endDateStr))
                        {
                            existCount++;
                            continue;
                        }
                        // From here on, any exception, such as a non-text cell cast to string, an
                        // unparsable number or a failed save, is logged and the row is counted as
                        // rejected; rows saved earlier stay in place.
                        try
                        {
                            string userNo = ((string)row[0]);
                            int userlenth = userNo.Length;
                            // The user number must be exactly eight characters; unlike
                            // doImportUserInfo, this method does not pad it.
                            if (userlenth != 8)
                            {
                                existCount++;
                                continue;
                            }
                            dept = null;
                            // The department comes from column 12 by name. An unknown name creates
                            // a department with a code from GetNewDeptCode, and each one is saved
                            // before the next lookup, so two new names in one file get consecutive
                            // codes.
                            if (dt.Columns.Count > 12)
                            {
                                string dptString = row[12] == DBNull.Value ? "" : (string)row[12];
                                if (dptString.Length > 0)
                                {

                                    dept = dataDeptProvide.ReadOneInfoByName(dptString);
                                    if (dept == null)
                                    {
                                        dept = new Pub_DeptInfo();
                                        dept.Remark = "";
                                        dept.FatherCode = "";
                                        dept.DeptCode = GetNewDeptCode();
                                        dept.DeptDutys = dptString;
                                        dept.DeptName = dptString;
                                        dataDeptProvide.SaveOneDataInfo(dept);
                                    }
                                }
                            }

                            decimal moneyValue = 0;
                            // Column 11 is the stored balance: a DBNull cell counts as "0", empty
                            // text as 0, and other text must parse as decimal or the row fails.
                            if (dt.Columns.Count > 11)
                            {
                                string storeValueStr = row[11] == DBNull.Value ? "0" : (string)row[11];
                                if (storeValueStr.Length > 0)
                                {
                                    moneyValue = decimal.Parse(storeValueStr);
                                }
                            }


                            // An existing user with this number is reused as it is; only a missing
                            // one is created from the row, so the name, phone and address on the
                            // sheet apply only to new users.
                            userInfo = UserDataService.ReadFirstInfoBySQL<Pub_UseBaseInfo>(null, string.Format("select * from Pub_UseBaseInfo where UserNo='{0}'", userNo.Replace("'", "''")));
                            if (userInfo == null)
                            {
                                userInfo = new Pub_UseBaseInfo();
                                var userName = row[1] == DBNull.Value ? "" : (string)row[1];
                                userInfo.UserNo = userNo;
                                // The name is cut to 20 characters. Column 2, when not DBNull,
                                // must be integer text or the row fails; a DBNull cell gives a
                                // vehicle count of 1.
                                userInfo.UserName = userName.Length > 20 ? userName.Substring(0, 20) : userName;
                                userInfo.VehicleCount = row[2] == DBNull.Value ? 1 : int.Parse((string)row[2]);
                                userInfo.BirthDate = DateTime.Now;
                                if (dt.Columns.Count > 7)
                                {
                                    userInfo.Tels = row[7] == DBNull.Value ? "" : (string)row[7];
                                }
                                else
                                {
                                    userInfo.Tels = "";
                                }
                                userInfo.Sexs = "03";

                                if (dept == null)
                                {
                                    userInfo.DeptCode = "";
                                }
                                else
                                {
                                    userInfo.DeptCode = dept.DeptCode;
                                }
                                if (dt.Columns.Count > 8)
                                {
                                    userInfo.Addres = row[8] == DBNull.Value ? "" : (string)row[8];
                                }
                                else
                                {
                                    userInfo.Addres = "";
                                }
                                userInfo.ID_Card = "";
                                UserDataService.SaveOneDataInfo(userInfo);
                            }
                            // Column 10 is parsed as decimal and ends up in Foregifts, replacing
                            // the 0 set below; a positive value is also recorded through
                            // saveAccChangeReport with charge type "00".
                            string powerStr = "0";
                            if (row.Table.Columns.Count > 10)
                            {
                                powerStr = row[10] == DBNull.Value ? "0" : (string)row[10];
                            }
                            decimal power = decimal.Parse(powerStr);
                           

                            vehicleInfo = new Tcc_VehicleInfo();
                            vehicleInfo.UserID = userInfo.UserID;
                            vehicleInfo.UserNo = userInfo.UserNo;
                            vehicleInfo.UserName = userInfo.UserName;
                            if (dept == null)
                            {
                                vehicleInfo.DeptCode = "";
                            }
                            else
                            {
                                vehicleInfo.DeptCode = dept.DeptCode;
                            }
                            vehicleInfo.VehicleNo = carNo;
                            vehicleInfo.UseState = "03"; //初始化不授权
                            vehicleInfo.CardTypeCode = cardType.ItemCode;
                            vehicleInfo.VehicleModel = "01";
                            DateTime tempDate = new DateTime();
                            // Strings shorter than 18 characters are taken as dates without a
                            // usable time, so a ten-character day string has its begin moved to
                            // 00:00:00 and, below, its end to 23:59:59; longer strings keep their
                            // own time.
                            if (beginDateStr.Length < 18)
                            {
                                tempDate = DateTime.Parse(DateTime.Parse(beginDateStr).ToString("yyyy-MM-dd 00:00:00"));
                            }
                            else
                            {
                                tempDate = DateTime.Parse(beginDateStr);
                            }
                            // A begin date already in the past is replaced by the start of today.
                            vehicleInfo.BeginDate = tempDate < DateTime.Now ? DateTime.Now.GetDayBeginDate() : tempDate;

                            if (endDateStr.Length < 18)
                            {
                                tempDate = DateTime.Parse(DateTime.Parse(endDateStr).ToString("yyyy-MM-dd 23:59:59"));
                            }
                            else
                            {
                                tempDate = DateTime.Parse(endDateStr);
                            }
                            // A past end date becomes the end of today, and an end later than ten
                            // years from now is cut to that point.
                            vehicleInfo.EndDate = tempDate < DateTime.Now ? DateTime.Now.GetDayEndDate() : tempDate;
                            DateTime yearEnd = DateTime.Now.AddYears(10);
                            if (vehicleInfo.EndDate > yearEnd)
                            {
                                vehicleInfo.EndDate = yearEnd;
                            }
                            vehicleInfo.VehicleColor = "蓝色";
                            if (row.Table.Columns.Count > 9)
                            {
                                vehicleInfo.StationNo = row[9] == DBNull.Value ? "" : (string)row[9];
                            }
                            else
                            {
                                vehicleInfo.StationNo = "";
                            }

                            vehicleInfo.Foregifts = 0;
                            vehicleInfo.AccountMoney = moneyValue;
                            vehicleInfo.OpenRule = "01";
                            vehicleInfo.PublishTime = DateTime.Now.GetDayBeginDate();
                            vehicleInfo.Remark = "批量导入";
                            vehicleInfo.ChangeTime = DateTime.Now;
                            vehicleInfo.OptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                            vehicleInfo.PublishOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                            vehicleInfo.Foregifts = power;
                            // If this user already owns vehicles, the first one returned supplies
                            // CardTypeCode, BeginDate and EndDate, replacing the values from the
                            // sheet, so the user's vehicles share them.
                            List<Tcc_VehicleInfo> allVehicleList = dataProvide.ReadInfoListBySQL(String.Format(" where UserNo='{0}' ", userInfo.UserNo.Replace("'", "''")));
                            if (allVehicleList.Count() > 0)
                            {
                                vehicleInfo.CardTypeCode = allVehicleList[0].CardTypeCode;
                                vehicleInfo.BeginDate = allVehicleList[0].BeginDate;
                                vehicleInfo.EndDate = allVehicleList[0].EndDate;
                            }
                            // ChangeVehicleCodeType and the account-change record run only when the
                            // save reports success; the geCount increase happens either way.
                            if (dataProvide.SaveOneDataInfo(vehicleInfo))
                            {
                                DallaViaervices.ChangeVehicleCodeType(vehicleInfo);
                                if (power > 0)
                                {
                                    saveAccChangeReport(vehicleInfo, power, "00");
                                }
                            }
                            geCount++;
                            continue;
                        }
                        catch (Exception ex)
                        {
                            SysExceptInfo sysException = new SysExceptInfo(ex);
                            sysException.WriteExceptLogToTxt();
                            existCount++;
                        }

                    }
                }
                progess.LabelStr = "车辆数据导入完成";
                progess.Worker.ReportProgress(successCount);
                // The logged figure is successCount minus existCount, that is, rows visited minus
                // rows rejected; 10 visited with 3 rejected records 7, and rows left unvisited
                // after the limit break count in neither.
                Report_SysLogService.SaveSysOptLog(string.Format("进行车辆导入操作，共成功导入车辆{0}辆", (successCount - existCount)));
            }
            else
            {
                // This branch handles too few columns or a non-positive limit; reporting the row
                // count moves the bar to its maximum.
                progess.LabelStr = "数据格式不正确，请检查文件内容重试";
                progess.Worker.ReportProgress(dt.Rows.Count);
            }

            return -1;
        }



        /// <summary>
        /// Builds the account-change record from the vehicle, amount and type through ReportDataMng
        /// and saves it with DataOptType.Insert.
        /// </summary>
        private void saveAccChangeReport(Tcc_VehicleInfo vehicle, decimal chargeMoney, string chargeType)
        {
            Report_AccChangeInfo accChange = ReportDataMng.GetAccChangeReport(vehicle, chargeMoney, chargeType);
             AccChangeService.OptOneDataInfo(DataOptType.Insert, accChange);
        }
        /// <summary>
        /// 初始化车道列表
        /// </summary>
        private void initListView()
        {
            // Reloads all lanes into lvChannel, one unchecked row per lane named by ChannelName,
            // with the lane object kept in Tag for the authorization handlers.
            lvChannel.Items.Clear();
            channelList = ChannelDataService.ReadAllInfoList();
            foreach (var item in channelList)
            {
                ListViewItem listItem = new ListViewItem(new string[] { item.ChannelName });
                listItem.Tag = item;
                lvChannel.Items.Add(listItem);
            }
        }

        /// <summary>
        /// Set by btnAuth_Click or btnBatchAllVehicle_Click just before the progress dialog starts
        /// and read by doAuth; each new run overwrites them.
        /// </summary>
        private List<Tcc_VehicleInfo> authVehicleInfoList;
        private List<Tcc_ChannelInfo> authChannelInfoList;

        /// <summary>
        /// Grants every lane in authChannelInfoList to every vehicle in authVehicleInfoList. With
        /// chkDj unchecked, the lane rights those vehicles already have are deleted first, so the
        /// result replaces them; with chkDj checked, existing pairs are kept and skipped. Each new
        /// right that saves sets UseState to '01' and queues a whitelist command for that lane. The
        /// method always returns -1.
        /// </summary>
        private int doAuth()
        {
            
            int geCount = 0;
            int curCount = 0;
            // The clearing pass deletes all lane rights of each selected vehicle, not only the
            // rights for the checked lanes.
            if (!chkDj.Checked)
            {
                progess.LabelStr = String.Format("正在清除原有授权数据,请勿退出系统...");
                progess.Worker.ReportProgress(curCount);
                foreach (var itemVehicle in authVehicleInfoList)
                {
                   VehiclePurviewService.ExecuteSQL(string.Format("delete from Tcc_VehiclePurviewInfo where VehicleID='{0}'", itemVehicle.VehicleID));
                }
                 
            }
            foreach (Tcc_ChannelInfo channelItem in authChannelInfoList)
            {
                ++geCount;
                // curCount restarts for every lane, so the bar, sized to the vehicle count, runs
                // once per lane; 3 lanes and 100 vehicles make 300 attempts and three passes of
                // the bar.
                curCount = 0;
                foreach (Tcc_VehicleInfo vehicleItem in authVehicleInfoList)
                {
                    ++curCount;
                    progess.LabelStr = String.Format("正在对{0}进行授权，总共有{1}辆待授权车辆,已授权{2}辆车", channelItem.ChannelName, authVehicleInfoList.Count(), curCount);
                    progess.Worker.ReportProgress(curCount);
                    // In overlay mode a vehicle and lane pair that already has a record is
                    // skipped, so rerunning with the same lanes adds nothing.
                    if (chkDj.Checked)
                    {
                        Tcc_VehiclePurviewInfo purView = VehiclePurviewService.ReadOneInfoBySql(vehicleItem.VehicleID, channelItem.ChannelID);
                        if (purView != null)
                        {
                            continue;
                        }
                    }
                    Tcc_VehiclePurviewInfo vehiclePur = new Tcc_VehiclePurviewInfo();
                    vehiclePur.ChannelID = channelItem.ChannelID;
                    vehiclePur.VehicleID = vehicleItem.VehicleID;
                    vehiclePur.Remark = "";

                    if (VehiclePurviewService.SaveOneDataInfo(vehiclePur))
                    {
                        // The update matches by plate, so every record with this plate is set to
                        // '01'; a null plate is sent as DBNull.
                        string upSql = "update Tcc_VehicleInfo set UseState = '01' where VehicleNo = @VehicleNo";
                        SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, upSql, new SqlParameter("@VehicleNo", (object)vehicleItem.VehicleNo ?? DBNull.Value));
                        // Queues a device command at level AddWList built from this vehicle, the
                        // saved right and the lane.
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicleItem, vehiclePur, channelItem, DeviceCmdLevel.Level_Max, "增加白名单", 0);
                    }
                }
                progess.LabelStr = String.Format("{0}授权成功", channelItem.ChannelName);
                progess.Worker.ReportProgress(curCount);
                // Adds one second per lane to the run, so five lanes add five seconds.
                System.Threading.Thread.Sleep(1000);
            }
            // geCount equals the number of lanes processed; the two log texts differ only in
            // whether overlay mode was on.
            if (chkDj.Checked)
            {
                Report_SysLogService.SaveSysOptLog(string.Format("进行车辆批量叠加授权操作：授权车道数量：{0},授权车辆数量：{1}", geCount, authVehicleInfoList.Count()));
            }
            else
            {
                Report_SysLogService.SaveSysOptLog(string.Format("进行车辆批量授权操作：授权车道数量：{0},授权车辆数量：{1}", geCount, authVehicleInfoList.Count()));
            }
            return -1;
        }
        private List<Pub_ConstItemInfo> userTypeList;
        /// <summary>
        /// Vehicle classes from Pub_ConstItemService under "UserType", loaded on first use and kept
        /// for the life of the form, so classes added while the form is open are not seen by the
        /// import.
        /// </summary>
        private List<Pub_ConstItemInfo> UserTypeList
        {
            get
            {
                if (userTypeList == null)
                {
                    userTypeList = Pub_ConstItemService.ReadInfoList("UserType", true);
                }
                return userTypeList;
            }
        }

        private void cmsCheck_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Acts on cell 0 of every row currently in the grid, which is the select column turned
            // on in Load; tsmUnCheckAll is not tested by name and falls to the final branch, which
            // clears all.
            DataGridView dataGridView = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == tsmCheckAll)//全选
            {
                foreach (DataGridViewRow drv in dataGridView.Rows)
                {
                    DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)drv.Cells[0];
                    checkCell.Value = true;
                }
            }
            else if (e.ClickedItem == tsmFx)//反选
            {
                foreach (DataGridViewRow drv in dataGridView.Rows)
                {
                    // Inverting reads EditedFormattedValue, so a box toggled but not yet committed
                    // is judged by what the user sees; a null value counts as unchecked and
                    // becomes checked.
                    if (drv.Cells[0].EditedFormattedValue == null)
                    {
                        drv.Cells[0].Value = true;
                    }
                    else
                    {
                        if ((bool)drv.Cells[0].EditedFormattedValue)
                        {
                            drv.Cells[0].Value = false;
                        }
                        else
                        {
                            drv.Cells[0].Value = true;
                        }
                    }
                }
            }
            else//全不选
            {
                foreach (DataGridViewRow drv in dataGridView.Rows)
                {
                    drv.Cells[0].Value = false;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }




        private void Form_Tcc_VehicleInfoBatchForm_Shown(object sender, EventArgs e)
        {
            // Runs the first search once the form is visible, using the status index chosen in
            // Load.
            SearchAuthVehicle();
        }
        /// <summary>
        /// 批量授权所有车辆
        /// </summary>
        private void btnBatchAllVehicle_Click(object sender, EventArgs e)
        {
            // Unlike btnAuth_Click, the vehicles come from the four-argument ReadAuthVehicleInfo
            // with empty plate and class filters and the full date range, so the on-screen filters
            // and grid checkboxes play no part; the lanes and the doAuth run are handled the same
            // way.
            string vehicleNo = "";
            string userType = "";

      

            DateTime checkBegDate = DateTime.MinValue;
            DateTime checkEndDate = DateTime.MaxValue;
       

            try
            {
                authVehicleInfoList = dataProvide.ReadAuthVehicleInfo(vehicleNo, userType, checkBegDate, checkEndDate).ToList();

                if (authVehicleInfoList.Count() == 0)
                {

                    SysMessageBox.ShowMessageBoxInfo(this, "没有要授权的车辆信息");
                    return;
                }
                authChannelInfoList = new List<Tcc_ChannelInfo>();
                foreach (ListViewItem item in lvChannel.Items)
                {
                    if (item.Checked)
                    {
                        authChannelInfoList.Add(((Tcc_ChannelInfo)item.Tag));
                    }
                }
                if (authChannelInfoList.Count() == 0)
                {

                    SysMessageBox.ShowMessageBoxInfo(this, "请选择要授权的车道信息");
                    return;
                }
                progess = new Form_Progress();
                progess.progressBar.Maximum = authVehicleInfoList.Count();
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = doAuth;
                progess.doRefreshData = null;
                progess.Title = "正在授权选中车辆，可能需要比较长时间，请耐心等待...";
                progess.ShowDialog();
            }
            catch (Exception ex)
            {
                SysMessageBox.ShowMessageBoxError(this, "车辆授权出错");
                SysExceptInfo sysException = new SysExceptInfo(ex);
                sysException.WriteExceptLogToTxt();
            }
        }

        private void cbxLv_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The same three actions as the grid menu, applied to the lane checkboxes;
            // tsm_UnCheckAllChannel reaches the final branch.
            if (e.ClickedItem == tsm_checkAllChannel)//全选
            {
                foreach (ListViewItem item in lvChannel.Items)
                {
                    item.Checked = true;
                }
            }
            else if (e.ClickedItem == tsm_FxChannel)//反选
            {
                foreach (ListViewItem item in lvChannel.Items)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                    }
                    else
                    {
                        item.Checked = true;
                    }
                }
            }
            else//全不选
            {
                foreach (ListViewItem item in lvChannel.Items)
                {
                    item.Checked = false;
                }
            }
        }

        private void txtCarnum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace and passes through untouched. Every other key is
            // upper-cased and kept only if it is a single CJK ideograph, a space, a digit or a
            // capital letter, e.g. 'a' becomes 'A' and '-' is swallowed by setting Handled.
            if (e.KeyChar != (char)8)
            {
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[一-龥 0-9 A-Z]$");
                if (!reg.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 无插件--人事信息导出方法
        /// </summary>
        private void btnExportUserInfo_Click(object sender, EventArgs e)
        {
            // OverwritePrompt is off, so choosing an existing file gives no warning before
            // ExportHelper writes to that path. On success the file is opened by starting a
            // Process on the path itself, which uses the program associated with its file type.
            saveFileDialog1.FileName = "userInfo.xlsx";
            saveFileDialog1.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string path = saveFileDialog1.FileName;
            if (ExportHelper.ExportUserInfo(path))
            {
                DialogResult result = MessageBox.Show("人事信息导出成功，是否立即打开", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    System.Diagnostics.Process temp = new System.Diagnostics.Process();
                    temp.StartInfo = new System.Diagnostics.ProcessStartInfo(path);
                    temp.Start();
                }
            }
            else
            {
                MessageBox.Show("导出过程出现异常", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 无插件--车辆信息导出方法
        /// </summary>
        private void btnExportVehicle_Click(object sender, EventArgs e)
        {
            // Same flow as the staff export, writing vehicles through
            // ExportHelper.ExportVehicleInfo with vehicle.xlsx as the default name.
            saveFileDialog1.FileName = "vehicle.xlsx";
            saveFileDialog1.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string path = saveFileDialog1.FileName;
            if (ExportHelper.ExportVehicleInfo(path))
            {
                DialogResult result = MessageBox.Show("车辆信息导出成功，是否立即打开", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    System.Diagnostics.Process temp = new System.Diagnostics.Process();
                    temp.StartInfo = new System.Diagnostics.ProcessStartInfo(path);
                    temp.Start();
                }
            }
            else
            {
                MessageBox.Show("导出过程出现异常", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 无插件--白名单信息导出方法
        /// </summary>
        private void btnWhite_Click(object sender, EventArgs e)
        {
            // Same flow again for the whitelist, defaulting to a text file written by
            // ExportHelper.ExportWhiteInfo.
            saveFileDialog1.FileName = "WhiteList.txt";
            saveFileDialog1.Filter = "文本文件 (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string path = saveFileDialog1.FileName;
            if (ExportHelper.ExportWhiteInfo(path))
            {
                DialogResult result = MessageBox.Show("车辆信息导出成功，是否立即打开", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    System.Diagnostics.Process temp = new System.Diagnostics.Process();
                    temp.StartInfo = new System.Diagnostics.ProcessStartInfo(path);
                    temp.Start();
                }
            }
            else
            {
                MessageBox.Show("导出过程出现异常", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnUserImport_Click(object sender, EventArgs e)
        {
            importUserInfo();
        }

        private void importUserInfo()
        {
            // Loads the chosen workbook into the shared dt and runs doImportUserInfo in the
            // progress dialog; unlike the vehicle import, it does no vehicle count or license
            // check.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = "选择Excel";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ExcelHelper eh = new ExcelHelper(openFileDialog1.FileName);
                    dt = eh.ExcelToDataTable("", true);
                    string md5Value = String.Empty;
                    progess = new Form_Progress();
                    progess.progressBar.Maximum = dt.Rows.Count;
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    progess.doProgessEvent = doImportUserInfo;
                    progess.doRefreshData = null;
                    progess.Title = "正在进行批量人事信息导入操作，可能需要比较长时间，请耐心等待...";
                    progess.ShowDialog();
                }
                catch (Exception ex)
                {
                    SysMessageBox.ShowMessageBoxError(this, "导入出错，请检查文件格式是否正确或者是否有其他程序正在使用Excel文件");
                    SysExceptInfo sysException = new SysExceptInfo(ex);
                    sysException.WriteExceptLogToTxt();
                }
            }
        }

        /// <summary>
        /// Each read asks UserDataService for a new queryable, so the Where in doImportUserInfo
        /// issues one database query per row.
        /// </summary>
        private IQueryable<Pub_UseBaseInfo> iUserQueryableInfoAll
        {
            get
            {
                return UserDataService.ReadAllInfoQueryable();
            }
        }

        /// <summary>
        /// Imports staff rows from dt, which needs at least nine columns: user number, name,
        /// department code, vehicle count, phone, ID card, sex, address and remark. Rows missing a
        /// number, a name or column 3, or whose number already exists in the database, count as
        /// failures. The rest are saved one by one, and the method always returns -1.
        /// </summary>
        private int doImportUserInfo()
        {
            Pub_UseBaseInfo userInfo = null;
            List<Pub_UseBaseInfo> userInfoList = new List<Pub_UseBaseInfo>();
            int existCount = 0;
            int successCount = 0;

            if (dt.Columns.Count >= 9)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ++successCount;
                    progess.LabelStr = String.Format("总共检测到{0}条人事信息,已经导入{1}条,其中导入失败有{2}条", dt.Rows.Count, successCount, existCount);
                    progess.Worker.ReportProgress(successCount);
                    if (row[0] == DBNull.Value) //卡号
                    {
                        existCount++;
                        continue;
                    }
                    else if (row[1] == DBNull.Value)//人员姓名
                    {
                        existCount++;
                        continue;
                    }
                    else if (row[3] == DBNull.Value)//独立车数
                    {
                        existCount++;
                        continue;
                    }
                    else
                    {
                        // 人事号
                        string userNo = CarNumHelper.CheckCarNum(row[0].ToString());
                        // The cleaned number is left-padded with zeros or cut to eight characters,
                        // e.g. "123" becomes "00000123" and a ten-character value keeps its first
                        // eight; the variable named vehicleCount holds its length.
                        int vehicleCount = userNo.Length;
                        if (vehicleCount < 8)
                        {
                            for (int i = 0; i < (8 - vehicleCount); i++)
                            {
                                userNo = "0" + userNo;
                            }
                        }
                        if (vehicleCount > 8)
                        {
                            userNo = userNo.Substring(0, 8);
                        }
                        var existUsers = iUserQueryableInfoAll.Where(p => p.UserNo.Equals(userNo)).ToList();
                        if (existUsers.Count() > 0) //已经存在该人事号
                        {
                            existCount++;
                            continue;
                        }
                        var pendingUsers = userInfoList.Where(p => p.UserNo.Equals(userNo)).ToList();
                        if (pendingUsers.Count() > 0) //已经存在该人事号
                        {
                            existCount++;
                            continue;
                        }

                        try
                        {
                            userInfo = new Pub_UseBaseInfo();
                            userInfo.UserNo = userNo;
                            userInfo.UserName = row[1].ToString().Trim();             //姓名
                            userInfo.DeptCode = row[2] == DBNull.Value ? "" : row[2].ToString().Trim();                //公司
                            // A non-integer column 3 is not a failure; VehicleCount is then left
                            // unset by this code.
                            int count = 0;
                            if (int.TryParse(row[3].ToString().Trim(), out count))     //独立车数
                            {
                                userInfo.VehicleCount = count;
                            }
                            userInfo.Tels = row[4] == DBNull.Value ? "" : row[4].ToString().Trim();               //联系方式
                            userInfo.E_Mail = "";                                             
                            userInfo.ID_Card = row[5] == DBNull.Value ? "" : row[5].ToString().Trim();            //身份证号
                            userInfo.BirthDate = DateTime.Now;
                            userInfo.NativePlace = "";
                            userInfo.Nationality = "";
                            string sexStr = row[6] == DBNull.Value ? "未知" : row[6].ToString().Trim();
                            // The sex text maps 男 to "01", 女 to "02", and anything else, including
                            // an empty cell read as 未知, to "03".
                            switch (sexStr)
                            {
                                case "男" : userInfo.Sexs = "01" ; break ;
                                case "女" : userInfo.Sexs = "02" ; break ;
                                default   : userInfo.Sexs = "03" ; break ;
                            }                                                                //性别
                            userInfo.Addres = row[7] == DBNull.Value ? "" : row[7].ToString().Trim();             //地址
                            userInfo.Postalcode = "";
                            userInfo.Dutys = "";
                            userInfo.Technicals = "";
                            userInfo.Speciality = "";
                            userInfo.SchoolAge = "";
                            userInfo.FinishSchools = "";
                            userInfo.PersonSpeciality = "";
                            userInfo.PolityVisage = "";
                            userInfo.Remark = row[8] == DBNull.Value ? "" : row[8].ToString().Trim();            //备注
                            UserDataService.SaveOneDataInfo(userInfo);
                        }
                        catch (Exception ex)
                        {
                            SysExceptInfo sysException = new SysExceptInfo(ex);
                            sysException.WriteExceptLogToTxt();
                            existCount++;
                        }
                    }
                }
                // successCount counts every row visited, failures included, so the logged figure
                // is the number of rows read.
                Report_SysLogService.SaveSysOptLog(string.Format("进行人事信息导入操作，共导入人事信息{0}条", successCount));
                progess.LabelStr = "人事信息导入完成";
                progess.Worker.ReportProgress(successCount);
            }
            else
            {
                progess.LabelStr = "数据格式不正确，请检查文件内容重试";
                progess.Worker.ReportProgress(dt.Rows.Count);
            }

            return -1;
        }

        private void btnIpm_Click(object sender, EventArgs e)
        {
            // Same steps as btnImport_Click: read the workbook, count vehicles with UseState '01'
            // into Hcount, run CheckDogBusiness, and on success run importVehicleInfo in a
            // progress dialog.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = "选择Excel";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {             
                try
                {

                    ExcelHelper eh = new ExcelHelper(openFileDialog1.FileName);
                    dt = eh.ExcelToDataTable("", true);
                    string md5Value = String.Empty;
                    Hcount = (int)SqlHelper.ExecuteScalar(Db_Manager.SqlConnectString, string.Format("select count(*) from Tcc_VehicleInfo where UseState = '01'"));
                    if (!DOG.getInstance().CheckDogBusiness(Hcount, ref md5Value))
                    {
                        SysMessageBox.ShowMessageBoxError(this, md5Value);
                        ConstItemDataMng.ShowCloseConfirmDialog = false;
                        return;
                    }
                    progess = new Form_Progress();
                    progess.progressBar.Maximum = dt.Rows.Count;
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    progess.doProgessEvent = importVehicleInfo;
                    progess.doRefreshData = null;
                    progess.Title = "正在进行车辆批量导入操作，可能需要比较长时间，请耐心等待...";
                    progess.ShowDialog();
                }
                catch (Exception ex)
                {
                    SysMessageBox.ShowMessageBoxError(this, ex.Message);
                    SysExceptInfo sysException = new SysExceptInfo(ex);
                    sysException.WriteExceptLogToTxt();
                }
            }
        }




  
    }
}
