/*
 * Runs the central pay desk: a query over entry records fills a paged grid, and choosing a row
 * sets curItemInfo, whose setter shows the entry photo and vehicle type and then works out the
 * fee. The fee step picks first-time or overtime charging from dataQueeryFlat, applies finance
 * discounts, a visitor pass and the operator's discount rate, and writes the amounts into
 * read-only boxes. The pay or free buttons confirm with the operator, update the stored-value
 * balance and discount records, add one central charge record and rerun the query. The fields
 * centerChargeInfo, dis and vehicleInfo carry the last calculation shown through to the save step.
 */
using System;
using Db_Models;
using Db_Modelso;
using Db_Modelso.Report;
using Db_Modelso.Lantalia;
using Tcc_UserLibriary;
using Db_Services;
using Db_Services.Report;
using Db_Services.Tcc;

using System.Windows.Forms;
using System.Collections.Generic;

using Tcc_UserLibriary.CustomerTextBox;
using Tcc_UserLibriary.CommFun;

using DallaVia;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;


namespace ZendeVia
{
    public partial class Form_Tcc_CenterCharge : Form
    {
        /// <summary>
        /// Copied into the plate query box when the form is first shown; it is never set in this
        /// class, so it stays empty.
        /// </summary>
        private string queryVehicleNo = string.Empty;
        /// <summary>
        /// Value of the MoneyDiscount setting; only "1" lets the operator tick the discount box on
        /// a first-time charge.
        /// </summary>
        private string moneyDiscount = string.Empty;
        //当前查询结果选择行号
        private int curRowIndex = -1;
        /// <summary>
        /// Set once in Init when the image root folder exists and its path is non-empty; while
        /// false, no entry photo is loaded.
        /// </summary>
        private bool FilepathFlag;//false图片不存在

        /// <summary>
        /// Overtime allowance from the last row checked in getInInfoList; each row overwrites it.
        /// </summary>
        private int allowResortTime;
        /// <summary>
        /// True when the MoneyFree setting is "1"; it decides whether the free button is enabled
        /// after each fee calculation.
        /// </summary>
        private bool tempAllSelectFree;

        public Form_Tcc_CenterCharge()
        {
            // The designer wires the discount box, discount check and vehicle type combo to
            // showCenterChargeInfo, so changing any of them recomputes the fee.
            InitializeComponent();

            this.Icon = Tcc_FlowConvers.MainIcon;
            // Row selection in the pager is what drives the detail panel: dataGridRowChange
            // assigns curItemInfo, and that assignment triggers the display.
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
        }

        /// <summary>
        /// Must run after construction and before the form is used. Settings are loaded first
        /// because the fee step needs moneyDiscount and tempAllSelectFree. The query runs last, so
        /// the first row shows with the settings already in place. The parameter is not read.
        /// </summary>
        public void Init(string queryVehicleNo)
        {
            initTccGeneralParam();
            ConstItemDataMng.InitComboBox(this.cboxChargeKind, "MoneyChargeKind");
            // Default search window is the last seven days up to now.
            this.dtpBegTime.Value = DateTime.Now.AddDays(-7);
            // The vehicle type combo is limited to the two item names listed here; its codes are
            // what CheckStoreCard later tests.
            List<Pub_ConstItemInfo> pTemp = Pub_ConstItemService.ReadInfoListByItemName(new string[] 
            {
                "临时车", 
                "储值车"
            });
            ConstItemDataMng.InitComboBox(this.cboxUserTypeName, pTemp, "ItemCode", "ItemName");
            // The length test stops an empty image root from counting as a valid folder.
            if (Directory.Exists(ImageHelper.CUR_IMAGEHEAD) && ImageHelper.CUR_IMAGEHEAD.Length > 0)//判断路径是否存在
            {
                FilepathFlag = true;
            }

            queryVehicleInInfo();
        }
        /// <summary>
        /// Reloads the shared general parameter list so that settings changed since the last load
        /// take effect each time Init runs.
        /// </summary>
        private void initTccGeneralParam()
        {
            // The shared list is cleared first so that the reload does not append duplicates to
            // entries that are already cached.
            if (Tcc_GeneralParams.TccGeneralList.Count > 0)
                Tcc_GeneralParams.TccGeneralList.Clear();
            Tcc_GeneralParams.GetTccGeneralList();
            string lStr = Tcc_GeneralParams.GetTccGeneralParam("MoneyFreeCause");
            // MoneyFreeCause holds pipe-separated reasons, e.g. "A|B" becomes two choices. An
            // empty setting leaves the combo unbound, and the operator may still type a reason.
            if (lStr != string.Empty)
            {
                string[] arr = lStr.Split('|');
                this.cboxFreeCause.DataSource = arr;
            }

            moneyDiscount = Tcc_GeneralParams.GetTccGeneralParam("MoneyDiscount");
            tempAllSelectFree = Tcc_GeneralParams.GetTccGeneralParam("MoneyFree").Equals("1");//一键免费开关
        }

        /// <summary>
        /// Runs when the form is first displayed and resets the end date to the moment of display.
        /// When the last query found nothing, it assigns an empty record, which goes through the
        /// curItemInfo setter and redraws the panel.
        /// </summary>
        private void UpdateForm_Shown(object sender, EventArgs e)
        {
            this.textQueryNo.Text = this.queryVehicleNo;
            this.dtpBegTime.Value = DateTime.Now.AddDays(-7);
            this.dtpEndTime.Value = DateTime.Now;
            if (this.iQueryableInfo != null && this.iQueryableInfo.Count == 0)
            {
                this.curItemInfo = new Report_VehicleInInfo();
            }
        }


        /// <summary>
        /// 数据服务
        /// </summary>
        private Report_VehicleInService _dataProvide;
        /// <summary>
        /// Created on first use and then cached. The "as" cast gives null when the provider returns
        /// another service type, and queryVehicleInInfo then does nothing.
        /// </summary>
        private Report_VehicleInService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                }
                return _dataProvide;
            }
            set { _dataProvide = value; }
        }
        /// <summary>
        /// 车辆详细信息
        /// </summary>
        private Report_VehicleInInfo _curItemInfo;
        /// <summary>
        /// The getter creates an empty record without drawing it. Only the setter redraws, by
        /// calling showInInfo, so every assignment here recomputes the fee.
        /// </summary>
        private Report_VehicleInInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_VehicleInInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
                showInInfo(value);
            }
        }

        //中央收费信息
        private Report_CenterChargeInfo centerChargeInfo;

        //是否初始化中文列
        private bool isInitChsColumn = false;

        private List<Report_VehicleInInfo> _iQueryableInfo;
        /// <summary>
        /// The setter rebinds the pager from row 0. Column definitions are sent only on the first
        /// binding, which isInitChsColumn records; later bindings pass just the row count, and the
        /// column layout is kept.
        /// </summary>
        private List<Report_VehicleInInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                this.dataGridPager1.NewDataBinding(_iQueryableInfo, 0);
                if (isInitChsColumn)
                {
                    this.dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    List<Pub_DataColumnInfo> columnInfos = this.initDataColumnInfoList();
                    this.dataGridPager1.Init(iQueryableInfo.Count(), columnInfos);
                    isInitChsColumn = true;
                }

                this.dataGridPager1.CurDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        /// <summary>
        /// Builds the grid columns, keyed by the record type name plus "_UpdateVehicleNo". The
        /// boolean marks which columns are visible: the identifiers, codes and image paths are
        /// bound but hidden.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfos = new List<Pub_DataColumnInfo>();
            string P_WorkName = this.curItemInfo.GetType().Name + "_UpdateVehicleNo";
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "UserName", "人员姓名", true, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "DeptName", "部门名称", false, 120));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "VehicleNo", "车牌号码", true, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "UserTypeName", "车场车类", true, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "InTime", "入场时间", true, 130));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "InChannelName", "入场车道", true, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "AreaName", "车场区域", true, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "Remark", "入场状态", true, 130));

            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "RecordID", "记录ID", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "CardNo", "车牌编号", false, 120));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "InChannelID", "车道ID", false, 120));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "AreaID", "区域ID", false, 120));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "CardTypeCode", "车类代码", false, 120));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "UserNo", "人员编号", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "InOptCode", "操作员代码", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "InOptName", "操作员", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "InImageFile", "图片文件", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "VehicleImageFile", "车辆图片文件", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "UserImageFile", "用户图片文件", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "RecordType", "记录类型", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "TimeStamp", "时间戳", false, 100));
            columnInfos.Add(new Pub_DataColumnInfo(P_WorkName, "ChnlD", "进出口编号", false, 100));
            return columnInfos;
        }
        private void dataGridRowChange()
        {
            // The pager reports the selected row through curRowIndex, which starts at -1 for no
            // selection. A row that is not a Report_VehicleInInfo becomes null, and showInInfo
            // then ignores it.
            this.curItemInfo = this.dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_VehicleInInfo;
        }

        /// <summary>
        /// 查询后的成效
        /// </summary>
        private int dataQueeryFlat = 0;
        /// <summary>
        /// Charging mode used by the fee step: 0 means no charge, 1 a first-time charge and 2 an
        /// overtime charge. It is rebuilt on every call to showCenterChargeInfo.
        /// </summary>
        private int chargeMoneyFlat = 0;


        // 获取满足查询条件的数据列表
        private void queryVehicleInInfo()
        {
            // The overtime box decides which list is read. When it is ticked, already-paid entries
            // are read and each is marked over or under its allowance, and dataQueeryFlat becomes
            // 2. When it is clear, unpaid entries are read and the flag becomes 1. Either flag is
            // set only when rows came back.
            if (chkpay.Checked)
            {
                if (this.dataProvide != null)
                {
                    this.iQueryableInfo = getInInfoList(this.dataProvide.ReadOverInfoList(textQueryNo.Text, dtpBegTime.Value, dtpEndTime.Value));
                    if (this.iQueryableInfo.Count > 0)
                    {
                        this.dataQueeryFlat = 2;
                        // Assigning the first row fills the detail panel at once, without waiting
                        // for a row-change event.
                        this.curItemInfo = this.iQueryableInfo.First();
                    }
                    else
                    {
                        // With no rows, the amounts are blanked and the panel state is redrawn in
                        // no-charge mode; dataQueeryFlat keeps its previous value on
                        // this path.
                        this.clearChargeMoneyData();
                    }
                }
            }
            else
            {
                if (this.dataProvide != null)
                {
                    // The flag is reset before the read, so an empty or null result leaves the fee
                    // step in "no charge" mode.
                    this.dataQueeryFlat = 0;
                    this.iQueryableInfo = this.dataProvide.CenterReadInfoList(textQueryNo.Text, dtpBegTime.Value, dtpEndTime.Value);
                    if (this.iQueryableInfo != null)
                    {
                        if (this.iQueryableInfo.Count > 0)
                        {
                            this.dataQueeryFlat = 1;
                            this.curItemInfo = this.iQueryableInfo.First();
                        }
                        else
                        {
                            this.clearChargeMoneyData();
                        }
                    }
                }
            }
        }


        // 查询事件
        private void btnQuery_Click(object sender, EventArgs e)
        {
            queryVehicleInInfo();
        }

        // 车辆基本信息
        private Tcc_VehicleInfo vehicleInfo;//车辆信息



        // 显示临时车费用收集信息
        private void showInInfo(Report_VehicleInInfo vehicleInInfo)
        {
            // Any failure in the display or the fee step is written to the text log and swallowed.
            // The pay and free buttons are then locked and the amounts cleared.
            if (vehicleInInfo == null)
                return;
            try
            {
                this.showVehicleInInfo(vehicleInInfo);
                this.showCenterChargeInfo();
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
                this.btOK.Enabled = false;
                this.btNo.Enabled = false;
                this.textMustMoney.Clear();
                this.textChargeMoney.Clear();
            }
        }

        /// <summary>
        /// Only the four codes listed count as stored-value types. The comparison is exact and
        /// case-sensitive, so any other spelling returns false.
        /// </summary>
        private bool CheckStoreCard(string cardType)// 判断是否为储值车类型，是返回 True，否则返回 False
        {
            switch (cardType)
            {
                case "33":
                case "34":
                case "35":
                case "3A":
                    return true;
                default:
                    return false;
            }
        }
        //显示车辆基本信息
        private void showVehicleInInfo(Report_VehicleInInfo vehicleInInfo)
        {
            if (vehicleInInfo == null)
                return;
            string fileName;
            // The entry time goes here first. An overtime calculation later replaces it with the
            // time of the last payment.
            this.textTransitTime.Text = vehicleInInfo.InTime.ToString();
            // 显示入场图片
            if (vehicleInInfo.InImageFile != null && FilepathFlag)
            {

                // Image file names are relative to the image root folder. When the file is missing
                // the picture is cleared. When the record has no image name, or the root folder
                // was absent at Init, the previous picture stays.
                fileName = Path.Combine(ImageHelper.CUR_IMAGEHEAD, vehicleInInfo.InImageFile);
                if (File.Exists(fileName))
                {
                    this.pictureInInfoImage.Load(fileName);
                }
                else
                {
                    this.pictureInInfoImage.Image = null;
                }
            }
            // The numeric type code is turned into base-16 text without padding so that it can
            // match the combo's ItemCode values. Setting it raises SelectedIndexChanged, which
            // reruns the fee step.
            this.cboxUserTypeName.SelectedValue = Convert.ToString(vehicleInInfo.CardTypeCode, 16).ToUpper();
            string isUpdate = Tcc_GeneralParams.GetTccGeneralParam("MoneyUpdate");
            // The operator may change the vehicle type only when the MoneyUpdate setting is "1".
            cboxUserTypeName.Enabled = isUpdate == "1";

            // 读取车辆信息（储值金额）
            vehicleInfo = DallaViaervices.ReadVehicleInfo(vehicleInInfo.VehicleNo);
        }

        //获取最后一次停车信息或出停车场信息
        private Report_CenterChargeInfo getCenterChargeInfo()
        {
            // Looks up the central charge record for the selected row by plate, entry time and
            // area. The service is disposed when the lookup ends, and null comes back when no
            // record or no service exists.
            Report_CenterChargeInfo parkInfo = null;
            using (Report_CenterChargeService service = Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService)
            {
                if (service != null && curItemInfo != null)
                {
                    parkInfo = service.ReadFirstInfo(curItemInfo.VehicleNo, curItemInfo.InTime, curItemInfo.AreaID);
                }
            }
            return parkInfo;
        }

        //获取中央收费信息
        private Report_CenterChargeInfo getCenterChargeInfo(Report_VehicleInInfo inInfo)
        {
            // Same lookup as above but keyed on the given record, so getInInfoList can check each
            // row and not just the selected one. The null check is still made on curItemInfo.
            Report_CenterChargeInfo parkInfo = null;
            using (Report_CenterChargeService service = Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService)
            {
                if (service != null && curItemInfo != null)
                {
                    parkInfo = service.ReadFirstInfo(inInfo.VehicleNo, inInfo.InTime, inInfo.AreaID);
                }
            }
            return parkInfo;
        }

        private void showChargeMoneyFlat()
        {
            // The fee panel is usable only in a charging mode (1 or 2), so mode 0 locks the pay
            // and free buttons.
            this.panelTransitInfo.Enabled = (chargeMoneyFlat > 0);
            switch (chargeMoneyFlat)
            {
                case 0:
                    this.groupBox1.Text = "临时车 - 不用收费";
                    break;
                case 1:
                    this.groupBox1.Text = "临时车 - 首次收费";
                    this.label4.Text = "入场时间";
                    this.label10.Text = "停车时长";

                    // In first-time mode the discount box may be ticked only when the
                    // MoneyDiscount setting allows it. When the rate box is read-only its text is
                    // forced to "100", so the rate falls back to full price.
                    if (moneyDiscount.Equals("1"))
                        this.checkDiscount.Enabled = true;
                    else
                        this.checkDiscount.Enabled = false;
                    this.textDiscount.Enabled = true;
                    this.textDiscount.ReadOnly = (!this.checkDiscount.Enabled) || (!this.checkDiscount.Checked);
                    if (this.textDiscount.ReadOnly)
                        this.textDiscount.Text = "100";
                    break;
                case 2:
                    // Overtime mode locks the vehicle type and discount controls, and the labels
                    // now describe the last payment time and the overtime length rather than entry
                    // and stay.
                    this.groupBox1.Text = "临时车 - 超时收费";
                    this.cboxUserTypeName.Enabled = false;
                    this.label4.Text = "上次收费时间";
                    this.label10.Text = "实际超时";
                    this.checkDiscount.Enabled = false;
                    this.textDiscount.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        //获取折扣比率
        private Decimal getDiscount()
        {
            // Yields a fraction between 0.01 and 1. Unticked gives 100%. Ticked "85" gives 0.85.
            // Over 100, e.g. "150", resets the box to "100" and gives 1. Text that will not parse,
            // or is 0, resets the box to "1" and gives 0.01. The result is always read back from
            // the box text.
            Decimal discount = 100;
            if (this.checkDiscount.Checked)
            {
                try
                {
                    discount = Decimal.Parse(this.textDiscount.Text);
                }
                catch
                {
                    discount = -1;
                }
            }
            // Writing textDiscount.Text raises TextChanged, which reruns showCenterChargeInfo with
            // the corrected value.
            if (discount > 100)
                this.textDiscount.Text = "100";

            if (discount <= 0)
                this.textDiscount.Text = "1";

            return Decimal.Parse(this.textDiscount.Text) / 100;
        }

        /// <summary>
        /// Finance discount records for the current plate. GetChargeMoney and GetOverChargeMoney
        /// take them by ref, and the save step stamps and stores them.
        /// </summary>
        List<Report_Discount> dis;
        /// <summary>
        /// Rebuilds centerChargeInfo from the selected row and the current operator each time, so
        /// stale amounts never carry over. Modes 0 and 1 come straight from the query flag. Mode 2
        /// applies only when a last payment exists and GetOverChargeMoney returns more than zero,
        /// e.g. 5.
        /// </summary>
        private void showCenterChargeInfo()
        {
            decimal overMoney = 0;
            int timeLength = 0;
            chargeMoneyFlat = 0;//正常支付
            this.centerChargeInfo = new Report_CenterChargeInfo(this.curItemInfo, Pub_OptInfoService.CurOptInfo);

            dis = Report_DiscountService.ReadOneDiscount_New(this.curItemInfo.VehicleNo);//财务优惠

            if (this.dataQueeryFlat < 2)
            {
                this.chargeMoneyFlat = this.dataQueeryFlat;
            }
            else
            {
                //读取最后一次支付信息
                Report_CenterChargeInfo lastChargeInfo = this.getCenterChargeInfo();
                if (lastChargeInfo != null)
                {
                    // Overtime is charged from the time of the last payment to this new record's
                    // charge time, not from the entry time.
                    overMoney = DallaViaervices.GetOverChargeMoney(ref dis, lastChargeInfo.ChargeTime, this.centerChargeInfo);
                    timeLength = DateTimeFormat.GetParkingTime(lastChargeInfo.ChargeTime, this.centerChargeInfo.ChargeTime);
                    if (overMoney > 0)
                    {
                        this.chargeMoneyFlat = 2;
                    }
                    this.textTransitTime.Text = lastChargeInfo.ChargeTime.ToString();
                    this.textTimeLengthShow.Text = Report_CenterChargeInfo.GetTimeLengthShow(timeLength);
                }
            }
            this.showChargeMoneyFlat();
            Decimal discount = this.getDiscount();
            // A rate outside 0 to 1 stops the step before any amount or button is updated.
            if (discount <= 0 || discount > 1)
                return;
            Tcc_VisitorInfo visitor;
            if (chargeMoneyFlat == 1)
            {
                if (cboxUserTypeName.SelectedValue != null)
                {
                    centerChargeInfo.CardTypeCode = cboxUserTypeName.SelectedValue.ToString();
                }
                this.textTimeLengthShow.Text = this.centerChargeInfo.TimeLengthShow;

                visitor = Tcc_VisitorInfoService.ReadOutVisitorInfoByCarnumber(this.curItemInfo.VehicleNo);

                if (visitor != null)
                {
                    // A visitor pass is used only when the entry time falls within its begin and
                    // end times, both ends included; otherwise the car is charged as usual.
                    if (visitor.Begtime > curItemInfo.InTime || curItemInfo.InTime > visitor.Endtime)
                    {
                        visitor = null;//需要收费
                    }
                }
                // A due amount of -1 marks a fee that cannot be worked out: it disables the pay
                // button and shows the matching state name rather than a figure.
                this.centerChargeInfo.MustMoney = DallaViaervices.GetChargeMoney(visitor, ref dis, this.centerChargeInfo);

                // The paid amount is the due amount times the rate, e.g. 20 × 0.85 = 17. The panel
                // stays usable only when this is above zero, and a negative result is stored as 0.
                this.centerChargeInfo.ChargeMoney = this.centerChargeInfo.MustMoney * discount;
                this.panelTransitInfo.Enabled = (this.centerChargeInfo.ChargeMoney > 0);
                if (this.centerChargeInfo.ChargeMoney < 0)
                    this.centerChargeInfo.ChargeMoney = 0;
            }
            else if (chargeMoneyFlat == 2)
            {
                // The overtime charge gets a fresh record ID, so it is saved as a new record
                // beside the earlier payment; due and paid amounts are the same because discounts
                // are locked in this mode.
                this.centerChargeInfo.RecordID = Guid.NewGuid();
                this.centerChargeInfo.TimeLength = timeLength;

                this.centerChargeInfo.TimeLengthShow = Report_CenterChargeInfo.GetTimeLengthShow(this.centerChargeInfo.TimeLength);
                this.textTimeLengthShow.Text = this.centerChargeInfo.TimeLengthShow;
                this.centerChargeInfo.MustMoney = overMoney;
                this.centerChargeInfo.ChargeMoney = overMoney;
            }
            this.btOK.Enabled = (this.centerChargeInfo.MustMoney != -1);
            if (this.centerChargeInfo.MustMoney == -1)
            {
                this.textMustMoney.Text = Tcc_TransitInfo.GetTransitStateName(TransitState.No_ChargeMoney);
            }
            else
            {
                this.textMustMoney.Text = this.centerChargeInfo.MustMoney.ToString();
            }

            this.textChargeMoney.Text = this.centerChargeInfo.ChargeMoney.ToString();
            if (vehicleInfo != null)
            {
                this.centerChargeInfo.CardMoney = vehicleInfo.AccountMoney;
            }
            this.textCardMoney.Text = this.centerChargeInfo.CardMoney.ToString();//车卡余额
            //缴费类型
            if (cboxUserTypeName.SelectedValue != null && CheckStoreCard(cboxUserTypeName.SelectedValue.ToString()))
            {
                this.cboxChargeKind.SelectedValue = "02";
                double overMoney_ = double.Parse(this.textChargeMoney.Text) - double.Parse(this.textCardMoney.Text);//补交金额=收费金额-卡上余额
                this.txtBjMoney.Text = (overMoney_ > 0 ? overMoney_ : 0) + "";//补交金额
            }
            else
            {
                this.cboxChargeKind.SelectedValue = "01";
                this.txtBjMoney.Text = this.textChargeMoney.Text;
            }
            // The free button follows the MoneyFree setting after every recalculation, regardless
            // of mode.
            this.btNo.Enabled = tempAllSelectFree;

        }

        // 显示中央收费信息
        private void showCenterChargeInfo(object sender, EventArgs e)
        {
            this.showCenterChargeInfo();
        }
        // 保存中央收费信息
        private void saveCenterChargeInfo(bool freeMoney)
        {
            if (this.centerChargeInfo == null)
                return;

            // 提示 是否真的 收费
            string hint = "收费操作之前，请先核对金额是否有误，确定收费吗?";
            if (freeMoney)
            {
                if (this.cboxFreeCause.Text.Trim().Equals(""))
                {
                    SysMessageBox.ShowMessageBoxWarning(this, "请填写免费原因");
                    return;
                }
                hint = "免费操作实收金额将为 0，确定免费吗?";
            }
            if (!SysMessageBox.MessageBoxQuestion(this, hint))
                return;
            if (freeMoney)
            {
                // 免费 实收金额为 0
                this.centerChargeInfo.ChargeKind = "01";
                this.centerChargeInfo.ChargeMoney = 0;
                this.centerChargeInfo.FreeCause = this.cboxFreeCause.Text.Trim();
                this.centerChargeInfo.Remark = @"免费成功";
                // Each finance discount is closed with the current operator, the charge time and
                // the parking length before it is saved.
                if (dis.Count > 0)
                    foreach (var v in dis)
                    {
                        v.OutOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                        v.OutOptName = Pub_OptInfoService.CurOptInfo.OptName;
                        v.OutTime = this.centerChargeInfo.ChargeTime;
                        v.ParkLength = this.centerChargeInfo.TimeLengthShow;
                        Report_DiscountService.SaveDiscountInfo(v);
                    }
            }
            else
            {
                if (cboxChargeKind.SelectedValue != null)
                {
                    this.centerChargeInfo.ChargeKind = cboxChargeKind.SelectedValue.ToString();
                }
                this.centerChargeInfo.FreeCause = string.Empty;
                this.centerChargeInfo.Remark = @"收费成功";
                if (cboxUserTypeName.SelectedValue != null && this.vehicleInfo != null && CheckStoreCard(cboxUserTypeName.SelectedValue.ToString()))//储值车扣除卡内费用
                {
                    decimal leftMoney = this.vehicleInfo.AccountMoney;
                    decimal chargMonery = this.centerChargeInfo.ChargeMoney;
                    // The card balance never goes below zero: 30 − 17 leaves 13, while a balance
                    // of 5 against 17 is set to 0. The new balance is stored on the charge record
                    // and saved to the vehicle.
                    if (leftMoney >= chargMonery)
                        this.vehicleInfo.AccountMoney -= chargMonery;
                    else
                        this.vehicleInfo.AccountMoney = 0;
                    this.centerChargeInfo.CardMoney = this.vehicleInfo.AccountMoney;
                    Tcc_VehicleInfoService.SaveVehicleInfo(this.vehicleInfo);
                }
                if (dis.Count > 0)
                    foreach (var v in dis)
                    {
                        v.OutOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                        v.OutOptName = Pub_OptInfoService.CurOptInfo.OptName;
                        v.OutTime = this.centerChargeInfo.ChargeTime;
                        v.ParkLength = this.centerChargeInfo.TimeLengthShow;
                        v.DerateValue = 0;
                        v.DerateValueDesc = "0";
                        Report_DiscountService.SaveDiscountInfo(v);
                    }
            }
            // The discount list is dropped once saved; the query below recomputes it for the next
            // selected row.
            dis = null;
            // 保存记录
            using (Report_CenterChargeService service = Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService)
            {
                if (service != null)
                {
                    service.OptOneDataInfo(DataOptType.Insert, this.centerChargeInfo);
                }
            }
            //重新查询
            hint = "收费操作成功，请在规定时间内出场。";
            if (freeMoney)
                hint = "免费操作成功，请在规定时间内出场。";
            SysMessageBox.ShowMessageBoxInfo(this, hint);
            // Requerying rebinds the grid and selects the first row, which recomputes the fee from
            // fresh data.
            this.queryVehicleInInfo();
        }

        //清空车辆收费数据
        private void clearChargeMoneyData()
        {
            // The mode is reset to no charge and the panel state is redrawn before the amount
            // boxes are emptied, so the panel is locked.
            this.chargeMoneyFlat = 0;
            this.showChargeMoneyFlat();
            this.textTransitTime.Clear();
            this.textTimeLengthShow.Clear();
            this.textMustMoney.Clear();
            this.textChargeMoney.Clear();
            this.textCardMoney.Clear();
        }
        // 点击 收费按钮 收费
        private void btOK_Click(object sender, EventArgs e)
        {
            this.saveCenterChargeInfo(false);
        }

        // 点击 免费按钮 免费
        private void btNo_Click(object sender, EventArgs e)
        {
            this.saveCenterChargeInfo(true);
        }

        //取消
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //限制只能输入数字
        private void textDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 8 is backspace and always passes; any other key is accepted only when it is
            // a single digit 0–9.
            if (e.KeyChar != (char)8)
            {
                Regex rex = new Regex(@"^[0-9]$");
                if (!rex.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

        //限制车牌号必须是车牌号
        private void textQueryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)
            {
                // Input is upper-cased before the check, so lower-case letters are accepted as
                // capitals. Allowed keys are one CJK character from the 一-龥 range, a space, a
                // digit or A–Z.
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
                Regex rex = new Regex(@"^[一-龥 0-9 A-Z]$");
                if (!rex.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

        //切换超时收费与未交费
        private void chkpay_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between unpaid and overtime lists reruns the query at once with the
            // current plate and dates.
            queryVehicleInInfo();
        }

        //计算是否超时相关信息
        private List<Report_VehicleInInfo> getInInfoList(List<Report_VehicleInInfo> list)
        {
            // Marks each record's Remark: no overtime standard set, over or within the allowance
            // since the last central payment, or unchanged when no payment exists. The items are
            // the same objects as the input list and are changed in place.
            List<Report_VehicleInInfo> inInfoList = new List<Report_VehicleInInfo>();
            Tcc_ChargeInfoService ser = new Tcc_ChargeInfoService();
            Tcc_ChargeInfo ChargeInfo = null;
            if (list != null && list.Count() > 0)
            {
                int timelength = 0;
                Report_CenterChargeInfo parkInfo = null;
                Report_VehicleInInfo inInfo = null;
                foreach (var item in list)
                {
                    inInfo = item;
                    timelength = 0;
                    parkInfo = getCenterChargeInfo(item);
                    // The overtime standard is looked up by the type code as two upper-case hex
                    // digits, e.g. 10 becomes "0A", together with the area.
                    Guid id = DallaViaervices.GetOverChargeID(item.CardTypeCode.ToString("X2"), item.AreaID);
                    ChargeInfo = ser.ReadOneInfo(id);
                    if (ChargeInfo == null)
                    {
                        inInfo.Remark = "未设置超时收费标准";
                    }
                    else
                    {
                        if (parkInfo != null)
                        {
                            timelength = DateTimeFormat.GetParkingTime(parkInfo.ChargeTime, DateTime.Now);
                            // The allowance is two parameter bytes read high byte first: bytes 1
                            // and 44 give 1 × 256 + 44 = 300. It is compared with the parking time
                            // since the last payment, measured up to now.
                            allowResortTime = ChargeInfo.ChargeParam[1] * 256 + ChargeInfo.ChargeParam[2];
                            if (timelength > allowResortTime)
                            {
                                inInfo.Remark = "已超时";
                            }
                            else
                            {
                                inInfo.Remark = "未超时";
                            }
                        }
                    }
                    inInfoList.Add(inInfo);
                }
            }
            return inInfoList;
        }
    }
}
