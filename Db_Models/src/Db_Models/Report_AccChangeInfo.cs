/*
 * Maps one row of the Report_AccChangeInfo table for LINQ to SQL, recording an account change:
 * vehicle and card, holder and company, when and how much was charged, a validity window, the
 * operator, and the resulting balance and count. Each public property has a Column attribute whose
 * Storage names its private backing field, so LINQ to SQL reads and writes those fields directly
 * instead of going through the accessors. The class only holds data; it validates and computes
 * nothing.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Windows.Forms;

namespace Db_Models
{
    /// <summary>
    /// 实体类 Report_AccChangeInfo.cs
    /// </summary>
    [Table(Name = "Report_AccChangeInfo")]
    public class Report_AccChangeInfo
    {
        /// <summary>
        /// Gives each new instance a fresh Guid key, so an insert has a primary key without a
        /// database default; LINQ to SQL also runs this constructor when loading a row, and the
        /// stored key then replaces the generated one through the Storage field.
        /// </summary>
        public Report_AccChangeInfo()
        {
            recordID = Guid.NewGuid();
        }
        /// <summary>
        /// 唯一标识
        /// </summary>
        private Guid recordID;
        /// <summary>
        /// RecordID is the only primary-key member, so LINQ to SQL uses it for identity tracking
        /// and to locate the row on update or delete; it should stay unchanged once the entity is
        /// attached.
        /// </summary>
        [Column(Storage = "recordID", IsPrimaryKey = true, DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        /// <summary>
        /// 车牌
        /// </summary>
        private string vehicleNo;
        /// <summary>
        /// The class does not trim or check length, so a value longer than the 32 characters this
        /// column holds reaches the database as is; the same holds for the other varchar columns.
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        /// <summary>
        /// 识别卡号
        /// </summary>
        private string cardNo;
        [Column(Storage = "cardNo", DbType = "varchar(32)")]
        public string CardNo
        {
            get { return cardNo; }
            set { cardNo = value; }
        }

        /// <summary>
        /// 用户类型名称
        /// </summary>
        private string userTypeName;
        [Column(Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return userTypeName; }
            set { userTypeName = value; }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        private string userName;
        [Column(Storage = "userName", DbType = "varchar(80)")]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// 所属公司
        /// </summary>
        private string deptName;
        [Column(Storage = "deptName", DbType = "varchar(80)")]
        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }

        /// <summary>
        /// 充值时间
        /// </summary>
        private DateTime changeTime;
        /// <summary>
        /// This DateTime is non-nullable, so if it is never set it stays at DateTime.MinValue (year
        /// 1), which is below the SQL Server datetime range that starts in 1753; set it before
        /// inserting.
        /// </summary>
        [Column(Storage = "changeTime", DbType = "DateTime")]
        public DateTime ChangeTime
        {
            get { return changeTime; }
            set { changeTime = value; }
        }

        /// <summary>
        /// 充值金额
        /// </summary>
        private decimal changeMoney;
        /// <summary>
        /// The Money type keeps four decimal places, so a value such as 12.34567 is stored as
        /// 12.3457.
        /// </summary>
        [Column(Storage = "changeMoney", DbType = "Money")]
        public decimal ChangeMoney
        {
            get { return changeMoney; }
            set { changeMoney = value; }
        }

        /// <summary>
        /// 充值类型
        /// </summary>
        private string changeType;
        [Column(Storage = "changeType", DbType = "varchar(32)")]
        public string ChangeType
        {
            get { return changeType; }
            set { changeType = value; }
        }

        /// <summary>
        /// 起始时间
        /// </summary>
        private DateTime beginDate;
        /// <summary>
        /// No order between BeginDate and EndDate is enforced here; like ChangeTime, both must be
        /// set before insert to stay inside the datetime range.
        /// </summary>
        [Column(Storage = "beginDate", DbType = "DateTime")]
        public DateTime BeginDate
        {
            get { return beginDate; }
            set { beginDate = value; }
        }

        /// <summary>
        /// 截止时间
        /// </summary>
        private DateTime endDate;
        [Column(Storage = "endDate", DbType = "DateTime")]
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// 充值员账户
        /// </summary>
        private string optCode;
        [Column(Storage = "optCode", DbType = "varchar(32)")]
        public string OptCode
        {
            get { return optCode; }
            set { optCode = value; }
        }

        /// <summary>
        /// 操作员
        /// </summary>
        private string optName;
        [Column(Storage = "optName", DbType = "varchar(80)")]
        public string OptName
        {
            get { return optName; }
            set { optName = value; }
        }

        /// <summary>
        /// 车型
        /// </summary>
        private string vehicleModel;
        [Column(Storage = "vehicleModel",DbType="varchar(32)")]
        public string VehicleModel
        {
            get { return vehicleModel; }
            set { vehicleModel = value; }
        }

        /// <summary>
        /// 通行通道
        /// </summary>
        private string channelPurview;
        [Column(Storage = "channelPurview", DbType = "varchar(2048)")]
        public string ChannelPurview
        {
            get { return channelPurview; }
            set { channelPurview = value; }
        }

        /// <summary>
        /// 余额
        /// </summary>
        private decimal cardMoney;
        /// <summary>
        /// CardMoney is stored apart from ChangeMoney and is not derived from it here, so whoever
        /// builds the record sets both.
        /// </summary>
        [Column(Storage = "cardMoney", DbType = "Money")]
        public decimal CardMoney
        {
            get { return cardMoney; }
            set { cardMoney = value; }
        }

        /// <summary>
        /// 总次数
        /// </summary>
        private int totalFlat;
        /// <summary>
        /// Like the other value-type fields, TotalFlat reads 0 when never assigned, because none of
        /// these members is nullable on the .NET side.
        /// </summary>
        [Column(Storage = "totalFlat", DbType = "int")]
        public int TotalFlat
        {
            get { return totalFlat; }
            set { totalFlat = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 同步标志
        /// </summary>
        private int flag;
        /// <summary>
        /// Flag has no named values in this class and is 0 for a new instance until assigned.
        /// </summary>
        [Column(Storage = "flag", DbType = "int")]
        public int Flag
        {
            get { return flag; }
            set { flag = value; }
        }

    }
} 
