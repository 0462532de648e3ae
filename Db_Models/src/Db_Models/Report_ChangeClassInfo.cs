/*
 * Maps one row of the Report_ChangeClassInfo table for LINQ to SQL, holding one operator shift's
 * handover figures: the handing-over and accepting operators, the two times, vehicle counts by
 * card type, and money totals by payment channel. Each property is tied to its private field
 * through the Column attribute's Storage setting. Both constructors give the record a new key and
 * stamp the accept time. Only the Pub_OptInfo overload also fills the handing-over operator and
 * the change time. IsOut starts false in either case.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    /// <summary>
    /// 交接班信息统计表
    /// </summary>
    [Table(Name = "Report_ChangeClassInfo")]
    public class Report_ChangeClassInfo
    {
        #region Fields

        /// <summary>
        /// Primary key. Each constructor assigns a new Guid, so a freshly built record has its own
        /// key unless a caller overwrites it.
        /// </summary>
        private Guid recordID;
        /// <summary>
        /// The column is declared Not Null, so this must be set before the record is saved. Only
        /// the Pub_OptInfo constructor fills it; the parameterless constructor leaves it null.
        /// </summary>
        private string optCode;
        /// <summary>
        /// Starts as an empty string rather than null, unlike optCode and acceptOptCode, which have
        /// no initializer.
        /// </summary>
        private string optName = string.Empty;
        private string acceptOptCode;
        private string acceptOptName = string.Empty;
        private DateTime acceptTime;
        /// <summary>
        /// Set only by the Pub_OptInfo constructor. After the parameterless constructor it keeps
        /// the DateTime default, DateTime.MinValue.
        /// </summary>
        private DateTime changeTime;
        /// <summary>
        /// The counters and totals below start at 0 and are not touched by either constructor. The
        /// code that builds the shift report must assign them.
        /// </summary>
        private int monthCardCount;
        private int freeCardCount;
        private int saveCardCount;
        private int tempCardCount;
        private int manualWorkTotal;
        private int spaceCount;
        /// <summary>
        /// Money totals are decimal in memory and mapped to the SQL Money type.
        /// </summary>
        private decimal freeMoneyTotal;
        private decimal chargeMoneyTotal;
        private decimal cashMoneyTotal;
        private decimal epayMoneyTotal;
        private decimal wxMoneyTotal;
        private decimal alipayMoneyTotal;
        private decimal ccbMoneyTotal;
        private decimal robotCashMoneyTotal;
        /// <summary>
        /// False until the shift is handed over. Both constructors set it explicitly to false.
        /// </summary>
        private bool isOut;
        private string remark = string.Empty;
        private decimal deductmoneytotal;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Gives the record a key and an accept time only. The operator fields, change time and all
        /// counts stay at their defaults.
        /// </summary>
        public Report_ChangeClassInfo()
        {
            this.recordID = Guid.NewGuid();
            this.acceptTime = DateTime.Now;
            this.isOut = false;
        }

        /// <summary>
        /// Starts a record for the operator in optInfo, with accept and change time both read from
        /// the clock. The two times come from separate DateTime.Now calls, so they can differ by a
        /// few ticks.
        /// </summary>
        public Report_ChangeClassInfo(Pub_OptInfo optInfo)
        {
            this.recordID = Guid.NewGuid();
            this.acceptTime = DateTime.Now;
            this.changeTime = DateTime.Now;
            this.isOut = false;
            // A null optInfo is tolerated and leaves optCode null and optName empty, so the record
            // still needs an operator code before it is saved.
            if(optInfo != null)
            {
                this.optCode = optInfo.OptCode;
                this.optName = optInfo.OptName;
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// 记录编号
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            // Because Storage names the field, LINQ to SQL reads and writes recordID directly when
            // loading or saving. Logic added to these accessors would not run during
            // materialization.
            get { return this.recordID; }
            set { this.recordID = value; }
        }

        /// <summary>
        /// 交班操作员编号
        /// </summary>
        [Column(Storage = "optCode", DbType = "varchar(32) Not Null")]
        public string OptCode
        {
            // Maps to varchar(32) Not Null; see the note on the optCode field.
            get { return this.optCode; }
            set { this.optCode = value; }
        }

        /// <summary>
        /// 交班操作员姓名
        /// </summary>
        [Column(Storage = "optName", DbType = "varchar(80)")]
        public string OptName
        {
            get { return this.optName; }
            set { this.optName = value; }
        }

        /// <summary>
        /// 接班操作员编号
        /// </summary>
        [Column(Storage = "acceptOptCode", DbType = "varchar(32)")]
        public string AcceptOptCode
        {
            get { return this.acceptOptCode; }
            set { this.acceptOptCode = value; }
        }

        /// <summary>
        /// 接班操作员姓名
        /// </summary>
        [Column(Storage = "acceptOptName", DbType = "varchar(80)")]
        public string AcceptOptName
        {
            get { return this.acceptOptName; }
            set { this.acceptOptName = value; }
        }

        /// <summary>
        /// 接班时间
        /// </summary>
        [Column(Storage = "acceptTime", DbType = "DateTime")]
        public DateTime AcceptTime
        {
            // Both constructors initialize the accept time to the current time, so it always has a
            // real value unless a caller overwrites it.
            get { return this.acceptTime; }
            set { this.acceptTime = value; }
        }

        /// <summary>
        /// 交班时间
        /// </summary>
        [Column(Storage = "changeTime", DbType = "DateTime")]
        public DateTime ChangeTime
        {
            get { return this.changeTime; }
            set { this.changeTime = value; }
        }

        /// <summary>
        /// 月卡车数
        /// </summary>
        [Column(Storage = "monthCardCount", DbType = "int")]
        public int MonthCardCount
        {
            get { return this.monthCardCount; }
            set { this.monthCardCount = value; }
        }

        /// <summary>
        /// 免费卡数
        /// </summary>
        [Column(Storage = "freeCardCount", DbType = "int")]
        public int FreeCardCount
        {
            get { return this.freeCardCount; }
            set { this.freeCardCount = value; }
        }

        /// <summary>
        /// 储蓄卡数
        /// </summary>
        [Column(Storage = "saveCardCount", DbType = "int")]
        public int SaveCardCount
        {
            get { return this.saveCardCount; }
            set { this.saveCardCount = value; }
        }

        /// <summary>
        /// 临时卡车数
        /// </summary>
        [Column(Storage = "tempCardCount", DbType = "int")]
        public int TempCardCount
        {
            get { return this.tempCardCount; }
            set { this.tempCardCount = value; }
        }

        /// <summary>
        /// 人工收费笔数
        /// </summary>
        [Column(Storage = "manualWorkTotal", DbType = "int")]
        public int ManualWorkTotal
        {
            get { return this.manualWorkTotal; }
            set { this.manualWorkTotal = value; }
        }

        /// <summary>
        /// 剩余车位数量
        /// </summary>
        [Column(Storage = "spaceCount", DbType = "int")]
        public int SpaceCount
        {
            get { return this.spaceCount; }
            set { this.spaceCount = value; }
        }

        /// <summary>
        /// 优惠金额
        /// </summary>
        [Column(Storage = "freeMoneyTotal", DbType = "Money")]
        public decimal FreeMoneyTotal
        {
            get { return this.freeMoneyTotal; }
            set { this.freeMoneyTotal = value; }
        }

        /// <summary>
        /// 收费金额
        /// </summary>
        [Column(Storage = "chargeMoneyTotal", DbType = "Money")]
        public decimal ChargeMoneyTotal
        {
            get { return this.chargeMoneyTotal; }
            set { this.chargeMoneyTotal = value; }
        }

        /// <summary>
        /// 现金金额
        /// </summary>
        [Column(Storage = "cashMoneyTotal", DbType = "Money")]
        public decimal CashMoneyTotal
        {
            get { return this.cashMoneyTotal; }
            set { this.cashMoneyTotal = value; }
        }

        /// <summary>
        /// E支付金额
        /// </summary>
        [Column(Storage = "epayMoneyTotal", DbType = "Money")]
        public decimal EpayMoneyTotal
        {
            get { return this.epayMoneyTotal; }
            set { this.epayMoneyTotal = value; }
        }

        /// <summary>
        /// 微信支付金额
        /// </summary>
        [Column(Storage = "wxMoneyTotal", DbType = "Money")]
        public decimal WxMoneyTotal
        {
            get { return this.wxMoneyTotal; }
            set { this.wxMoneyTotal = value; }
        }

        /// <summary>
        /// 支付宝支付金额
        /// </summary>
        [Column(Storage = "alipayMoneyTotal", DbType = "Money")]
        public decimal AlipayMoneyTotal
        {
            get { return this.alipayMoneyTotal; }
            set { this.alipayMoneyTotal = value; }
        }

        /// <summary>
        /// 建行支付金额
        /// </summary>
        [Column(Storage = "ccbMoneyTotal", DbType = "Money")]
        public decimal CcbMoneyTotal
        {
            get { return this.ccbMoneyTotal; }
            set { this.ccbMoneyTotal = value; }
        }

        /// <summary>
        /// 机器人现金收费
        /// </summary>
        [Column(Storage = "robotCashMoneyTotal", DbType = "Money")]
        public decimal RobotCashMoneyTotal
        {
            get { return this.robotCashMoneyTotal; }
            set { this.robotCashMoneyTotal = value; }
        }

        /// <summary>
        /// 是否交班
        /// </summary>
        [Column(Storage = "isOut", DbType = "bit")]
        public bool IsOut
        {
            get { return this.isOut; }
            set { this.isOut = value; }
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

        /// <summary>
        /// 扣费总额
        /// </summary>
        [Column(Storage = "deductmoneytotal", DbType = "Money")]
        public decimal DeductMoneyTotal
        {
            get
            {
                // Backed by deductmoneytotal through Storage, like the other money columns. It
                // also starts at 0 and is not set by either constructor.
                return deductmoneytotal;
            }
            set
            {
                deductmoneytotal = value;
            }
        }

        #endregion Properties
    }
}
