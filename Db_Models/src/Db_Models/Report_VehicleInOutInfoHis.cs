/*
 * Defines a LINQ to SQL mapped row for the Report_VehicleInOutInfoHis table, holding one vehicle's
 * stay from entry to exit. The transit constructor merges two sources: entry-side fields come from
 * a Report_VehicleInInfo, and exit-side fields come from a Tcc_TransitInfo. It then derives the
 * parking duration in minutes and a 小时/分钟 display string from the two times, and resets the charge
 * fields to defaults. The entry record is passed by ref, so when the caller has none, the one
 * built here from the transit is handed back to the caller's variable. The parameterless
 * constructor only assigns a fresh RecordID; every other column keeps its field default.
 */
using System;
using System.Data.Linq.Mapping;

using Db_Modelso;

namespace Db_Models
{
    /// <summary>
    /// 车辆出入记录(Report_VehicleInOutInfoHis)
    /// </summary>
    [Table(Name = "Report_VehicleInOutInfoHis")]
    public class Report_VehicleInOutInfoHis
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Report_VehicleInOutInfoHis()
        {
            // A new Guid gives each row built this way a distinct RecordID. Only chargeKind ("01")
            // and areaID (Guid.Empty) get non-default values, from their field initializers.
            this.recordID = Guid.NewGuid();
        }

        public Report_VehicleInOutInfoHis(Tcc_TransitInfo transitInfo, ref Report_VehicleInInfo vehicleInInfo)
        {
            // A null transit returns at once and leaves every field at its default. RecordID stays
            // Guid.Empty because this constructor does not chain to the parameterless one.
            // chargeKind "01" and areaID Guid.Empty still come from their initializers.
            if (transitInfo == null)
            {
                return;
            }
            // With no entry record available, one is built from the transit itself. Because the
            // parameter is ref, the caller's variable receives that object, and the entry-side
            // fields below are read from it.
            if (vehicleInInfo == null)
            {
                vehicleInInfo = new Report_VehicleInInfo(transitInfo);
            }

            // The row reuses the transit's identifier instead of generating its own, so RecordID
            // matches the transit that produced it.
            this.recordID = transitInfo.RecordID;

            this.vehicleNo = vehicleInInfo.VehicleNo;
            this.cardNo = vehicleInInfo.CardNo;
            // Unlike the other identity fields, the card type code is taken from the exit transit
            // rather than from the entry record.
            this.cardTypeCode = transitInfo.CardTypeCode;
            this.userTypeName = vehicleInInfo.UserTypeName;
            this.userNo = vehicleInInfo.UserNo;
            this.userName = vehicleInInfo.UserName;

            this.deptName = vehicleInInfo.DeptName;
            this.inTime = vehicleInInfo.InTime;
            // Assigned through the property rather than the field; both reach the same
            // inChannelName storage.
            this.InChannelName = vehicleInInfo.InChannelName;
            this.inOptCode = vehicleInInfo.InOptCode;
            this.inOptName = vehicleInInfo.InOptName;
            this.inImageFile = vehicleInInfo.InImageFile;

            this.areaID = vehicleInInfo.AreaID;
            this.areaName = vehicleInInfo.AreaName;
            
            // PlateResult is dereferenced here and for outImageFile without a null check, so the
            // transit must carry one. ChannelInfo and CurOptInfo are checked below, and when
            // either is null the matching exit name and operator fields stay null.
            this.outTime = transitInfo.PlateResult.TransitTime;
            if (transitInfo.ChannelInfo != null)
            {
                this.outChannelName = transitInfo.ChannelInfo.ChannelName;
            }
            if (transitInfo.CurOptInfo != null)
            {
                this.outOptCode = transitInfo.CurOptInfo.OptCode;
                this.outOptName = transitInfo.CurOptInfo.OptName;
            }
            this.outImageFile = transitInfo.PlateResult.VehicleImageFile;

            // This call must come after inTime and outTime are assigned, because both are read
            // from the fields. The result is treated as whole minutes by the formatting that
            // follows.
            this.timeLength = DateTimeFormat.GetParkingTime(inTime, outTime); 

            // Examples: 0 gives "0分钟", 45 gives "45分钟", 120 gives "2小时" and 125 gives "2小时5分钟". A
            // negative value is not caught by the first two tests, so it falls to the last branch
            // and is printed as-is with 分钟.
            if (timeLength == 0)
            {
                timeLengthShow = "0分钟";
            }
            else if (timeLength >= 60)
            {
                // Integer division splits the minutes into hours and remainder. For 125, iH = 2
                // and iM = 5. When iM is 0, the minutes part is dropped from the text.
                int iH = timeLength / 60;
                int iM = timeLength % 60;
                if (iM > 0)
                {
                    this.timeLengthShow = string.Format("{0}小时{1}分钟", iH, iM);
                }
                else
                {
                    this.timeLengthShow = string.Format("{0}小时", iH);
                }
            }
            else
            {
                this.timeLengthShow = string.Format("{0}分钟", timeLength);
            }
            // Charge columns start empty: zero amounts, blank cause, image paths and record type.
            // chargeTime is stamped with the local clock at construction, not with outTime.
            // chargeKind is set to "01" again, the same value as its initializer.
            this.chargeMoney = new decimal(0);
            this.mustMoney = new decimal(0);
            this.chargeTime = DateTime.Now;
            this.freeCause = string.Empty;
            this.chargeKind = "01";
            this.vehicleImageFile = string.Empty;
            this.userImageFile = string.Empty;
            this.cardMoney = new decimal(0);
            this.recordType = string.Empty; 

            // The billing window is set to the whole stay, from inTime to outTime, so PayBegTime
            // and PayEndTime equal InTime and OutTime for rows built from a transit.
            this.remark = transitInfo.Remark; 
            this.payBegTime = inTime;
            this.payEndTime = outTime;
        }

        private int id;
        /// <summary>
        /// The database generates this identity value on insert. AutoSync.OnInsert copies the
        /// generated number back into id after the insert is submitted, so it is only meaningful
        /// once the row has been saved.
        /// </summary>
        [Column(Storage = "id", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY")]
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        //记录编号
        private Guid recordID;
        /// <summary>
        /// Filled with a new Guid by the parameterless constructor and with transitInfo.RecordID by
        /// the transit constructor. After an early return on a null transit it is Guid.Empty.
        /// </summary>
        [Column(Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        private string vehicleNo;
        /// <summary>
        /// 车牌号码
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        private string cardNo;
        /// <summary>
        /// 卡号
        /// </summary>
        [Column(Storage = "cardNo", DbType = "varchar(32)")]
        public string CardNo
        {
            get { return cardNo; }
            set { cardNo = value; }
        }

        private string cardTypeCode;
        /// <summary>
        /// 卡片类型编码
        /// </summary>
        [Column(Storage = "cardTypeCode", DbType = "varchar(32)")]
        public string CardTypeCode
        {
            get { return cardTypeCode; }
            set { cardTypeCode = value; }
        }
        private string userTypeName;
        /// <summary>
        /// 卡类型名称
        /// </summary>
        [Column(Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return userTypeName; }
            set { userTypeName = value; }
        }

        private string userNo;
        /// <summary>
        /// 用户编号
        /// </summary>
        [Column(Storage = "userNo", DbType = "varchar(32)")]
        public string UserNo
        {
            get { return userNo; }
            set { userNo = value; }
        }

        private string userName;
        /// <summary>
        /// 用户姓名
        /// </summary>
        [Column(Storage = "userName", DbType = "varchar(80)")]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string deptName;
        /// <summary>
        /// 部门名称
        /// </summary>
        [Column(Storage = "deptName", DbType = "varchar(80)")]
        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }

        private DateTime inTime;
        /// <summary>
        /// 入场时间
        /// </summary>
        [Column(Storage = "inTime", DbType = "DateTime")]
        public DateTime InTime
        {
            get { return inTime; }
            set { inTime = value; }
        }

        private string inChannelName;
        /// <summary>
        /// 入口通道名称
        /// </summary>
        [Column(Storage = "inChannelName", DbType = "varchar(80)")]
        public string InChannelName
        {
            get { return inChannelName; }
            set { inChannelName = value; }
        }

        private string inOptCode;
        /// <summary>
        /// 入口人员编码
        /// </summary>
        [Column(Storage = "inOptCode", DbType = "varchar(32)")]
        public string InOptCode
        {
            get { return inOptCode; }
            set { inOptCode = value; }
        }

        private string inOptName;
        /// <summary>
        /// 入口人员名称
        /// </summary>
        [Column(Storage = "inOptName", DbType = "varchar(80)")]
        public string InOptName
        {
            get { return inOptName; }
            set { inOptName = value; }
        }

        private DateTime outTime;
        /// <summary>
        /// 出场时间
        /// </summary>
        [Column(Storage = "outTime", DbType = "DateTime")]
        public DateTime OutTime
        {
            get { return outTime; }
            set { outTime = value; }
        }

        private string outChannelName;
        /// <summary>
        /// 出口通道名称
        /// </summary>
        [Column(Storage = "outChannelName", DbType = "varchar(80)")]
        public string OutChannelName
        {
            get { return outChannelName; }
            set { outChannelName = value; }
        }

        private string outOptCode;
        /// <summary>
        /// 出口人员编码
        /// </summary>
        [Column(Storage = "outOptCode", DbType = "varchar(32)")]
        public string OutOptCode
        {
            get { return outOptCode; }
            set { outOptCode = value; }
        }

        private string outOptName;
        /// <summary>
        /// 出口人员名称
        /// </summary>
        [Column(Storage = "outOptName", DbType = "varchar(80)")]
        public string OutOptName
        {
            get { return outOptName; }
            set { outOptName = value; }
        }

        /// <summary>
        /// Set only in the transit constructor from the parking-time calculation. It drives the
        /// text held in timeLengthShow.
        /// </summary>
        private int timeLength;
        /// <summary>
        /// 停车时长(分钟)
        /// </summary>
        [Column(Storage = "timeLength", DbType = "int")]
        public int TimeLength
        {
            get { return timeLength; }
            set { timeLength = value; }
        }

        /// <summary>
        /// Built once in the transit constructor from timeLength. Assigning TimeLength later does
        /// not refresh this string, so both must be set together to stay consistent.
        /// </summary>
        private string timeLengthShow;
        /// <summary>
        /// 停车时长(小时分钟)
        /// </summary>
        [Column(Storage = "timeLengthShow", DbType = "varchar(80)")]
        public string TimeLengthShow
        {
            get { return timeLengthShow; }
            set { timeLengthShow = value; }
        }

        private decimal chargeMoney;
        /// <summary>
        /// 实收金额
        /// </summary>
        [Column(Storage = "chargeMoney", DbType = "Money")]
        public decimal ChargeMoney
        {
            get { return chargeMoney; }
            set { chargeMoney = value; }
        }

        private decimal mustMoney;
        /// <summary>
        /// 应收金额
        /// </summary>
        [Column(Storage = "mustMoney", DbType = "Money")]
        public decimal MustMoney
        {
            get { return mustMoney; }
            set { mustMoney = value; }
        }

        private DateTime chargeTime;
        /// <summary>
        /// 缴费时间
        /// </summary>
        [Column(Storage = "chargeTime", DbType = "DateTime")]
        public DateTime ChargeTime
        {
            get { return chargeTime; }
            set { chargeTime = value; }
        }

        /// <summary>
        /// Copied from inTime by the transit constructor. It keeps its default DateTime when the
        /// parameterless constructor is used.
        /// </summary>
        private DateTime payBegTime;
        /// <summary>
        /// 收费开始时间
        /// </summary>
        [Column(Storage = "payBegTime", DbType = "DateTime")]
        public DateTime PayBegTime
        {
            get { return payBegTime; }
            set { payBegTime = value; }
        }

        private DateTime payEndTime;
        /// <summary>
        /// 收费结束时间
        /// </summary>
        [Column(Storage = "payEndTime", DbType = "DateTime")]
        public DateTime PayEndTime
        {
            get { return payEndTime; }
            set { payEndTime = value; }
        }

        private string freeCause;
        /// <summary>
        /// 免费原因
        /// </summary>
        [Column(Storage = "freeCause", DbType = "varchar(80)")]
        public string FreeCause
        {
            get { return freeCause; }
            set { freeCause = value; }
        }

        private string inImageFile;
        /// <summary>
        /// 入口图像文件路径
        /// </summary>
        [Column(Storage = "inImageFile", DbType = "varchar(128)")]
        public string InImageFile
        {
            get { return inImageFile; }
            set { inImageFile = value; }
        }

        private string outImageFile;
        /// <summary>
        /// 出口图像文件路径
        /// </summary>
        [Column(Storage = "outImageFile", DbType = "varchar(128)")]
        public string OutImageFile
        {
            get { return outImageFile; }
            set { outImageFile = value; }
        }

        private string vehicleImageFile;
        /// <summary>
        /// 车辆图像文件路径
        /// </summary>
        [Column(Storage = "vehicleImageFile", DbType = "varchar(128)")]
        public string VehicleImageFile
        {
            get { return vehicleImageFile; }
            set { vehicleImageFile = value; }
        }

        private string userImageFile;
        /// <summary>
        /// 车主图像文件路径
        /// </summary>
        [Column(Storage = "userImageFile", DbType = "varchar(128)")]
        public string UserImageFile
        {
            get { return userImageFile; }
            set { userImageFile = value; }
        }

        private decimal cardMoney;
        /// <summary>
        /// 卡内余额
        /// </summary>
        [Column(Storage = "cardMoney", DbType = "Money")]
        public decimal CardMoney
        {
            get { return cardMoney; }
            set { cardMoney = value; }
        }

        /// <summary>
        /// The initializer gives "01" even to rows made with the parameterless constructor or
        /// abandoned by the null-transit return.
        /// </summary>
        private string chargeKind = "01";
        /// <summary>
        /// 收费类型
        /// </summary>
        [Column(Storage = "chargeKind", DbType = "varchar(32)")]
        public string ChargeKind
        {
            get { return chargeKind; }
            set { chargeKind = value; }
        }

        private string recordType;
        /// <summary>
        /// 记录类型
        /// </summary>
        [Column(Storage = "recordType", DbType = "varchar(32)")]
        public string RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        /// <summary>
        /// Starts as Guid.Empty and is overwritten with the entry record's AreaID when the transit
        /// constructor runs past its null check.
        /// </summary>
        private Guid areaID = Guid.Empty;
        /// <summary>
        /// 区域编号
        /// </summary>
        [Column(Storage = "areaID", DbType = "uniqueidentifier")]
        public Guid AreaID
        {
            get { return areaID; }
            set { areaID = value; }
        }

        private string areaName;
        /// <summary>
        /// 区域名称
        /// </summary>
        [Column(Storage = "areaName", DbType = "varchar(80)")]
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }

        /// <summary>
        /// Neither constructor assigns this, unlike vehicleImageFile and userImageFile, which the
        /// transit constructor sets to empty. It stays null until set by a caller.
        /// </summary>
        private string captureImageFile;
        /// <summary>
        /// 车辆抓拍图像文件路径
        /// </summary>
        [Column(Storage = "captureImageFile", DbType = "varchar(128)")]
        public string CaptureImageFile
        {
            get { return captureImageFile; }
            set { captureImageFile = value; }
        }

        private string remark;
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }

        /// <summary>
        /// Not touched by either constructor, so it is 0 unless assigned before the row is saved.
        /// </summary>
        private int totalFlat;
        [Column(Storage = "totalFlat", DbType = "int")]
        public int TotalFlat
        {
            get { return this.totalFlat; }
            set { this.totalFlat = value; }
        }

        /// <summary>
        /// 出场时间-时间戳
        /// </summary>
        private string outTimeStamp;
        /// <summary>
        /// Mapped as varchar(20) and never filled by the constructors. It stays null unless the
        /// caller supplies it, independently of outTime.
        /// </summary>
        [Column(Storage = "outTimeStamp", DbType = "varchar(20)")]
        public string OutTimeStamp
        {
            get { return outTimeStamp; }
            set { outTimeStamp = value; }
        }

        /// <summary>
        /// The field, property and column names differ in case (chnld, ChnlD). The Column attribute
        /// binds through Storage = "chnld". No constructor sets it.
        /// </summary>
        private string chnld;
         [Column(Storage = "chnld", DbType = "varchar(50)")]
        public string ChnlD
        {
            get { return chnld; }
            set { chnld = value; }
        }
        
    }
}
