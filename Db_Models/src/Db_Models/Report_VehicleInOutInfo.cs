/*
 * Maps one row of the Report_VehicleInOutInfo table for LINQ to SQL, recording a vehicle's stay
 * from entry to exit. The main constructors merge an entry record (Report_VehicleInInfo) with the
 * exit transit (Tcc_TransitInfo). They copy the vehicle, owner, entry channel and area from the
 * entry record, and the exit time, channel, operator and image from the transit. They compute the
 * parked minutes with DateTimeFormat.GetParkingTime and turn them into a display string. They also
 * start the charge fields at zero. A separate overload builds a record with no entry data from a
 * channel, plate and free reason, using the current time for both entry and exit.
 */
using System;
using System.Data.Linq.Mapping;
using Db_Modelso;

namespace Db_Models
{
    /// <summary>
    /// 场内车辆实时数据表
    /// </summary>
    [Table(Name = "Report_VehicleInOutInfo")]
    public class Report_VehicleInOutInfo
    {
        #region Fields

        /// <summary>
        /// Database identity column. The value is generated on insert and copied back into this
        /// field after SubmitChanges because of AutoSync.OnInsert.
        /// </summary>
        private int id;
        /// <summary>
        /// Not the primary key in this table, so several rows may share a value. The ref
        /// constructor reuses the entry transit's RecordID; the other constructors create a new
        /// Guid.
        /// </summary>
        private Guid recordID;
        private string vehicleNo;
        private string cardNo;
        private string cardTypeCode;
        private string userTypeName;
        private string userNo;
        private string userName;
        private string deptName;
        private DateTime inTime;
        private string inChannelName;
        private string inOptCode;
        private string inOptName;
        private DateTime outTime;
        private string outChannelName;
        private string outOptCode;
        private string outOptName;
        /// <summary>
        /// Parked duration in minutes as returned by DateTimeFormat.GetParkingTime; timeLengthShow
        /// is its display text.
        /// </summary>
        private int timeLength;
        private string timeLengthShow;
        private decimal chargeMoney;
        private decimal mustMoney;
        private DateTime chargeTime;
        /// <summary>
        /// The billing window. It falls back to entry and exit time when the transit carries no
        /// explicit window.
        /// </summary>
        private DateTime payBegTime;
        private DateTime payEndTime;
        private string freeCause;
        private string inImageFile;
        private string outImageFile;
        private string vehicleImageFile;
        private string userImageFile;
        private decimal cardMoney;
        /// <summary>
        /// Default charge kind. Every non-default constructor also assigns "01" explicitly.
        /// </summary>
        private string chargeKind = "01";
        private string recordType;
        /// <summary>
        /// Starts as Guid.Empty and stays so unless an entry record supplies an area.
        /// </summary>
        private Guid areaID = Guid.Empty;
        private string areaName;
        private string captureImageFile;
        private string remark;
        private int totalFlat;
        /// <summary>
        /// Exit time as a 17-character "yyyyMMddHHmmssfff" string: year, month, day, hour, minute,
        /// second and milliseconds, all zero-padded.
        /// </summary>
        private string outTimeStamp;
        /// <summary>
        /// Copied from the exit channel's ChnlD by the ref constructor only.
        /// </summary>
        private string chnld;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only the key is assigned. All other fields keep their defaults or initializers
        /// (chargeKind "01", areaID Guid.Empty) until a caller or LINQ to SQL fills them.
        /// </summary>
        public Report_VehicleInOutInfo()
        {
            this.recordID = Guid.NewGuid();
        }

        /// <summary>
        /// Builds the exit record from the exit transit and the matching entry record.
        /// vehicleInInfo is passed by ref because a missing entry record is created here and handed
        /// back to the caller.
        /// </summary>
        public Report_VehicleInOutInfo(Tcc_TransitInfo transitInfo, ref Report_VehicleInInfo vehicleInInfo)
        {
            // With a null transit the constructor returns at once. recordID is then Guid.Empty and
            // every other field holds its default or initializer.
            if (transitInfo == null) return;
            // When no entry record was found, one is built from the transit itself and written
            // back into the caller's variable. The caller can then save or reuse it.
            if (vehicleInInfo == null) vehicleInInfo = new Report_VehicleInInfo(transitInfo);            

            // Because the entry and exit rows share this ID and RecordID is not the primary key,
            // the pair can be matched by RecordID.
            this.recordID = transitInfo.RecordID;   //以进场交易记录ID为准
            this.vehicleNo = vehicleInInfo.VehicleNo;
            this.cardNo = vehicleInInfo.CardNo;
            this.cardTypeCode = transitInfo.CardTypeCode;
            this.userTypeName = vehicleInInfo.UserTypeName;
            this.userNo = vehicleInInfo.UserNo;
            this.userName = vehicleInInfo.UserName;
            this.deptName = vehicleInInfo.DeptName;
            this.inTime = vehicleInInfo.InTime;
            this.InChannelName = vehicleInInfo.InChannelName;
            this.inOptCode = vehicleInInfo.InOptCode;
            this.inOptName = vehicleInInfo.InOptName;
            this.inImageFile = vehicleInInfo.InImageFile;
            this.areaID = vehicleInInfo.AreaID;
            this.areaName = vehicleInInfo.AreaName;

            // PlateResult is dereferenced here and below without a check, so it must be non-null.
            // Only ChannelInfo and CurOptInfo are guarded.
            this.outTime = transitInfo.PlateResult.TransitTime;
            outTimeStamp = this.outTime.ToString("yyyyMMddHHmmssfff");
            // A missing channel leaves outChannelName and chnld null, and a missing operator
            // leaves outOptCode and outOptName null.
            if (transitInfo.ChannelInfo != null)
            {
                this.outChannelName = transitInfo.ChannelInfo.ChannelName;
                this.chnld = transitInfo.ChannelInfo.ChnlD;
            }
            if (transitInfo.CurOptInfo != null)
            {
                this.outOptCode = transitInfo.CurOptInfo.OptCode;
                this.outOptName = transitInfo.CurOptInfo.OptName;
            }
            this.outImageFile = transitInfo.PlateResult.VehicleImageFile;
            this.timeLength = DateTimeFormat.GetParkingTime(this.inTime, this.outTime);
            // Formats the minutes: 0 gives "0分钟", 45 gives "45分钟", 120 gives "2小时" (no minute
            // part), and 125 gives 125/60 = 2 and 125%60 = 5, so "2小时5分钟".
            if (this.timeLength == 0)
            {
                this.timeLengthShow = "0分钟";
            }
            else if (this.timeLength >= 60) //一小时以上
            {
                int hours = this.timeLength / 60;
                int minutes = this.timeLength % 60;
                if (minutes > 0)
                {
                    this.timeLengthShow = string.Format("{0}小时{1}分钟", hours, minutes);
                }
                else
                {
                    this.timeLengthShow = string.Format("{0}小时", hours);
                }
            }
            else
            {
                this.timeLengthShow = string.Format("{0}分钟", this.timeLength);
            }
            // Charging has not happened yet at construction, so the amounts start at zero and the
            // charge time is the moment the record is built.
            this.chargeMoney = 0;
            this.mustMoney = 0;
            this.chargeTime = DateTime.Now;
            this.freeCause = string.Empty;
            this.chargeKind = "01";
            this.vehicleImageFile = string.Empty;
            this.userImageFile = transitInfo.PlateResult.VehicleColor;
            this.cardMoney = 0;
            this.recordType = string.Empty;
            // The remark is taken from the transit, while freeCause stays empty in this
            // constructor.
            this.remark = transitInfo.Remark;

            // DateTime.MinValue marks an unset billing start. The window then opens at the entry
            // time copied from the entry record.
            if(transitInfo.PayBegTime == DateTime.MinValue)
            {
                this.payBegTime = this.inTime;
            }
            else
            {
                this.payBegTime = transitInfo.PayBegTime;
            }
            // DateTime.MaxValue marks an unset billing end. The window then closes at the
            // transit's exit time, so an unset pair becomes exactly inTime to outTime.
            if(transitInfo.PayEndTime == DateTime.MaxValue)
            {
                this.payEndTime = this.outTime;
            }
            else
            {
                this.payEndTime = transitInfo.PayEndTime;
            }
        }

        /// <summary>
        /// Builds a record with no entry data, from an exit channel, plate and free reason. The
        /// channel parameter is not read, so the channel name, chnld and operators stay empty or
        /// null. freeCase is written to both freeCause and remark. Entry, exit, charge and billing
        /// times each come from a separate DateTime.Now call.
        /// </summary>
        public Report_VehicleInOutInfo(Tcc_ChannelInfo channel, string vehicleNo, string freeCase, string cardTypeCode, string userTypeName)
        {
            this.recordID = Guid.NewGuid();
            this.vehicleNo = vehicleNo;
            // A fixed card number is stored because this overload receives no card.
            this.cardNo = "11111111";
            this.cardTypeCode = cardTypeCode;
            this.userTypeName = userTypeName;
            this.userNo = "";
            this.userName = "";
            this.deptName = "";
            this.inTime = DateTime.Now;
            this.InChannelName = string.Empty;
            this.inOptCode = String.Empty;
            this.inOptName = string.Empty;
            this.inImageFile = string.Empty;
            this.areaID = Guid.Empty;
            this.areaName = string.Empty;
            // Entry and exit are both "now", and timeLength and timeLengthShow are not assigned.
            // They stay 0 and null.
            this.outTime = DateTime.Now;
            this.outChannelName = String.Empty;
            this.outOptCode = string.Empty;
            this.outOptName = string.Empty;
            this.outImageFile = String.Empty;
            this.chargeMoney = 0;
            this.mustMoney = 0;
            this.chargeTime = DateTime.Now;
            this.freeCause = freeCase;
            this.chargeKind = "01";
            this.vehicleImageFile = string.Empty;
            this.userImageFile = string.Empty;
            this.cardMoney = 0;
            this.recordType = String.Empty;
            this.remark = freeCase;
            this.payBegTime = DateTime.Now;
            this.payEndTime = DateTime.Now;
            // The stamp comes from its own DateTime.Now call, not from outTime, so the two can
            // differ by a few milliseconds.
            this.outTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// Unlike the ref overload, this one checks nothing. transitInfo, vehicleInInfo,
        /// PlateResult, ChannelInfo and CurOptInfo must all be non-null. It uses a new Guid instead
        /// of the transit's RecordID and leaves chnld and outTimeStamp null. It also marks the
        /// record as a successful exit.
        /// </summary>
        public Report_VehicleInOutInfo(Tcc_TransitInfo transitInfo, Report_VehicleInInfo vehicleInInfo)
        {
            this.recordID = Guid.NewGuid();
            this.vehicleNo = vehicleInInfo.VehicleNo;
            this.cardNo = vehicleInInfo.CardNo;
            this.cardTypeCode = transitInfo.CardTypeCode;
            this.userTypeName = vehicleInInfo.UserTypeName;
            this.userNo = vehicleInInfo.UserNo;
            this.userName = vehicleInInfo.UserName;
            this.deptName = vehicleInInfo.DeptName;
            this.inTime = vehicleInInfo.InTime;
            this.InChannelName = vehicleInInfo.InChannelName;
            this.inOptCode = vehicleInInfo.InOptCode;
            this.inOptName = vehicleInInfo.InOptName;
            this.inImageFile = vehicleInInfo.InImageFile;
            this.areaID = vehicleInInfo.AreaID;
            this.areaName = vehicleInInfo.AreaName;

            this.outTime = transitInfo.PlateResult.TransitTime;
            this.outChannelName = transitInfo.ChannelInfo.ChannelName;
            this.outOptCode = transitInfo.CurOptInfo.OptCode;
            this.outOptName = transitInfo.CurOptInfo.OptName;
            this.outImageFile = transitInfo.PlateResult.VehicleImageFile;
            // Same minute formatting as the ref constructor; for example, 90 minutes gives
            // "1小时30分钟".
            this.timeLength = DateTimeFormat.GetParkingTime(this.inTime, this.outTime);
            if (this.timeLength == 0)
            {
                this.timeLengthShow = "0分钟";
            }
            else if (this.timeLength >= 60) //一小时以上
            {
                int hours = this.timeLength / 60;
                int minutes = this.timeLength % 60;
                if (minutes > 0)
                {
                    this.timeLengthShow = string.Format("{0}小时{1}分钟", hours, minutes);
                }
                else
                {
                    this.timeLengthShow = string.Format("{0}小时", hours);
                }
            }
            else
            {
                this.timeLengthShow = string.Format("{0}分钟", this.timeLength);
            }
            this.chargeMoney = 0;
            this.mustMoney = 0;
            this.chargeTime = DateTime.Now;
            this.freeCause = string.Empty;
            this.chargeKind = "01";
            this.vehicleImageFile = string.Empty;
            this.userImageFile = transitInfo.PlateResult.VehicleColor;
            this.cardMoney = 0;
            // Enum ToString stores the member name Out_OK as text in the varchar column.
            this.recordType = TransitState.Out_OK.ToString();
            this.remark = string.Empty;
            // The billing window is always entry time to exit time here; the transit's PayBegTime
            // and PayEndTime are ignored.
            this.payBegTime = vehicleInInfo.InTime;
            this.payEndTime = outTime;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Identity primary key. Leave it at 0 for new records, because the database assigns it and
        /// AutoSync writes it back after insert.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, Storage = "id", DbType = "Int NOT NULL IDENTITY")]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// 记录编号
        /// </summary>
        [Column(Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return this.recordID; }
            set { this.recordID = value; }
        }

        /// <summary>
        /// 车牌号码
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return this.vehicleNo; }
            set { this.vehicleNo = value; }
        }

        /// <summary>
        /// 卡片编号
        /// </summary>
        [Column(Storage = "cardNo", DbType = "varchar(32)")]
        public string CardNo
        {
            get { return this.cardNo; }
            set { this.cardNo = value; }
        }

         /// <summary>
        /// 卡片类型
        /// </summary>
        [Column(Storage = "cardTypeCode", DbType = "varchar(32)")]
        public string CardTypeCode
        {
            get { return this.cardTypeCode; }
            set { this.cardTypeCode = value; }
        }

        /// <summary>
        /// 车辆类别名称
        /// </summary>
        [Column(Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return this.userTypeName; }
            set { this.userTypeName = value; }
        }

        /// <summary>
        /// 物主编号
        /// </summary>
        [Column(Storage = "userNo", DbType = "varchar(32)")]
        public string UserNo
        {
            get { return this.userNo; }
            set { this.userNo = value; }
        }

        /// <summary>
        /// 物主名称
        /// </summary>
        [Column(Storage = "userName", DbType = "varchar(80)")]
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        /// <summary>
        /// 物主部门
        /// </summary>
        [Column(Storage = "deptName", DbType = "varchar(80)")]
        public string DeptName
        {
            get { return this.deptName; }
            set { this.deptName = value; }
        }

        /// <summary>
        /// 进场时间
        /// </summary>
        [Column(Storage = "inTime", DbType = "DateTime")]
        public DateTime InTime
        {
            get { return this.inTime; }
            set { this.inTime = value; }
        }

        /// <summary>
        /// 进场通道名称
        /// </summary>
        [Column(Storage = "inChannelName", DbType = "varchar(80)")]
        public string InChannelName
        {
            get { return this.inChannelName; }
            set { this.inChannelName = value; }
        }

        /// <summary>
        /// 进场操作员编号
        /// </summary>
        [Column(Storage = "inOptCode", DbType = "varchar(32)")]
        public string InOptCode
        {
            get { return this.inOptCode; }
            set { this.inOptCode = value; }
        }

        /// <summary>
        /// 进场操作员姓名
        /// </summary>
        [Column(Storage = "inOptName", DbType = "varchar(80)")]
        public string InOptName
        {
            get { return this.inOptName; }
            set { this.inOptName = value; }
        }

        /// <summary>
        /// 出场时间
        /// </summary>
        [Column(Storage = "outTime", DbType = "DateTime")]
        public DateTime OutTime
        {
            get { return this.outTime; }
            set { this.outTime = value; }
        }

        /// <summary>
        /// 出场通道名称
        /// </summary>
        [Column(Storage = "outChannelName", DbType = "varchar(80)")]
        public string OutChannelName
        {
            get { return this.outChannelName; }
            set { this.outChannelName = value; }
        }

        /// <summary>
        /// 出场操作员编号
        /// </summary>
        [Column(Storage = "outOptCode", DbType = "varchar(32)")]
        public string OutOptCode
        {
            get { return this.outOptCode; }
            set { this.outOptCode = value; }
        }

        /// <summary>
        /// 出场操作员姓名
        /// </summary>
        [Column(Storage = "outOptName", DbType = "varchar(80)")]
        public string OutOptName
        {
            get { return this.outOptName; }
            set { this.outOptName = value; }
        }

        /// <summary>
        /// 停车时长(分钟)
        /// </summary>
        [Column(Storage = "timeLength", DbType = "int")]
        public int TimeLength
        {
            // Filled by the transit-based constructors from GetParkingTime. The no-entry overload
            // leaves it 0.
            get { return this.timeLength; }
            set { this.timeLength = value; }
        }

        /// <summary>
        /// 停放时长
        /// </summary>
        [Column(Storage = "timeLengthShow", DbType = "varchar(80)")]
        public string TimeLengthShow
        {
            get { return this.timeLengthShow; }
            set { this.timeLengthShow = value; }
        }

        /// <summary>
        /// 收费金额
        /// </summary>
        [Column(Storage = "chargeMoney", DbType = "Money")]
        public decimal ChargeMoney
        {
            get { return this.chargeMoney; }
            set { this.chargeMoney = value; }
        }

        /// <summary>
        /// 应收消费金额
        /// </summary>
        [Column(Storage = "mustMoney", DbType = "Money")]
        public decimal MustMoney
        {
            get { return this.mustMoney; }
            set { this.mustMoney = value; }
        }

        /// <summary>
        /// 收费时间
        /// </summary>
        [Column(Storage = "chargeTime", DbType = "DateTime")]
        public DateTime ChargeTime
        {
            get { return this.chargeTime; }
            set { this.chargeTime = value; }
        }

        /// <summary>
        /// 计费起始时间
        /// </summary>
        [Column(Storage = "payBegTime", DbType = "DateTime")]
        public DateTime PayBegTime
        {
            get { return this.payBegTime; }
            set { this.payBegTime = value; }
        }

        /// <summary>
        /// 计费截止时间
        /// </summary>
        [Column(Storage = "payEndTime", DbType = "DateTime")]
        public DateTime PayEndTime
        {
            get { return this.payEndTime; }
            set { this.payEndTime = value; }
        }

        /// <summary>
        /// 免费原因
        /// </summary>
        [Column(Storage = "freeCause", DbType = "varchar(80)")]
        public string FreeCause
        {
            get { return this.freeCause; }
            set { this.freeCause = value; }
        }

        /// <summary>
        /// 进场图像文件
        /// </summary>
        [Column(Storage = "inImageFile", DbType = "varchar(128)")]
        public string InImageFile
        {
            get { return this.inImageFile; }
            set { this.inImageFile = value; }
        }

        /// <summary>
        /// 出场图像文件
        /// </summary>
        [Column(Storage = "outImageFile", DbType = "varchar(128)")]
        public string OutImageFile
        {
            get { return this.outImageFile; }
            set { this.outImageFile = value; }
        }

        /// <summary>
        /// 上传系统图像文件
        /// </summary>
        [Column(Storage = "vehicleImageFile", DbType = "varchar(128)")]
        public string VehicleImageFile
        {
            get { return this.vehicleImageFile; }
            set { this.vehicleImageFile = value; }
        }

        /// <summary>
        /// 会员头像图片
        /// </summary>
        [Column(Storage = "userImageFile", DbType = "varchar(128)")]
        public string UserImageFile
        {
            get { return this.userImageFile; }
            set { this.userImageFile = value; }
        }

        /// <summary>
        /// 卡片余额
        /// </summary>
        [Column(Storage = "cardMoney", DbType = "Money")]
        public decimal CardMoney
        {
            get { return this.cardMoney; }
            set { this.cardMoney = value; }
        }

        /// <summary>
        /// 收费方式
        /// </summary>
        [Column(Storage = "chargeKind", DbType = "varchar(32)")]
        public string ChargeKind
        {
            // Mapped to varchar(32). The constructors store "01" and never change it.
            get { return this.chargeKind; }
            set { this.chargeKind = value; }
        }

        /// <summary>
        /// 记录类型
        /// </summary>
        [Column(Storage = "recordType", DbType = "varchar(32)")]
        public string RecordType
        {
            get { return this.recordType; }
            set { this.recordType = value; }
        }

        /// <summary>
        /// 场区ID
        /// </summary>
        [Column(Storage = "areaID",DbType = "uniqueidentifier")]
        public Guid AreaID
        {
            get { return this.areaID; }
            set { this.areaID = value; }
        }

        /// <summary>
        /// 场区名称
        /// </summary>
        [Column(Storage = "areaName", DbType = "varchar(80)")]
        public string AreaName
        {
            get { return this.areaName; }
            set { this.areaName = value; }
        }

        /// <summary>
        /// 抓拍的会员图片
        /// </summary>
        [Column(Storage = "captureImageFile", DbType = "varchar(128)")]
        public string CaptureImageFile
        {
            get { return this.captureImageFile; }
            set { this.captureImageFile = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }

        [Column(Storage = "totalFlat", DbType = "int")]
        public int TotalFlat
        {
            // No constructor assigns this column, so new records carry 0 unless a caller sets it.
            get { return this.totalFlat; }
            set { this.totalFlat = value; }
        }

        /// <summary>
        /// Text form of the exit time used as a stamp. The column holds 20 characters, enough for
        /// the 17-character format used in the constructors.
        /// </summary>
        [Column(Storage = "outTimeStamp", DbType = "varchar(20)")]
        public string OutTimeStamp
        {
            get { return this.outTimeStamp; }
            set { this.outTimeStamp = value; }
        }

        [Column(Storage = "chnld", DbType = "varchar(50)")]
        public string ChnlD
        {
            // Set by the ref constructor only when the transit has channel info; otherwise null.
            get { return chnld; }
            set { chnld = value; }
        }

        #endregion Properties
    }
}
