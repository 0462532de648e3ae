/*
 * Maps one row of the Report_LossOptLogInfo table through LINQ to SQL, recording a card's state
 * change such as loss or reinstatement together with a snapshot of the holder, vehicle, validity
 * dates, balance and the operator who acted. Every public property is a column whose Storage
 * points at its private field, so LINQ to SQL reads and writes the fields directly and the
 * property bodies run only for ordinary code. The class holds no logic beyond making its own key,
 * so callers fill every other value before inserting.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;

/// <summary>
/// 挂失解挂记录表
/// </summary>
namespace Db_Models
{
    /// <summary>
    /// Every private field here has a matching Column property, so the whole object reaches the
    /// table and nothing is kept only in memory.
    /// </summary>
    [Table( Name="Report_LossOptLogInfo")]
    public class Report_LossOptLogInfo
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        private Guid recordID;

        /// <summary>
        /// 车牌号
        /// </summary>
        private string vehicleNo;

        /// <summary>
        /// 卡号
        /// </summary>
        private string cardNo;

        /// <summary>
        /// 用户类型
        /// </summary>
        private string userTypeName;

        /// <summary>
        /// 用户姓名
        /// </summary>
        private string userName;

        /// <summary>
        /// 单位名称
        /// </summary>
        private string deptName;

        /// <summary>
        /// 操作时间
        /// </summary>
        private DateTime changeTime;

        /// <summary>
        /// 用户状态(挂失、可用，作废，未领取)
        /// </summary>
        private string useState;

        /// <summary>
        /// 启用时间
        /// </summary>
        private DateTime beginDate;

        /// <summary>
        /// 截至时间
        /// </summary>
        private DateTime endDate;

        /// <summary>
        /// 操作员代码
        /// </summary>
        private string optCode;

        /// <summary>
        /// 操作员名称
        /// </summary>
        private string optName;

        /// <summary>
        /// 车牌型号
        /// </summary>
        private string vehicleModel;

        /// <summary>
        /// 子系统编号
        /// </summary>
        private string stationNo;

        /// <summary>
        /// 卡余额
        /// </summary>
        private decimal cardMoney;

        /// <summary>
        /// 累计通行次数
        /// </summary>
        private int totalFlat;

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;

        public Report_LossOptLogInfo()
        {
            // A fresh Guid per instance lets several log rows be built and inserted in one batch
            // without key clashes; when LINQ to SQL loads an existing row it writes the stored key
            // straight into the field through Storage, replacing this one.
            this.recordID = Guid.NewGuid();
        }

        /// <summary>
        /// RecordID is the only key, so each operation is its own row even when the card number and
        /// time repeat.
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return this.recordID; }
            set { this.recordID = value; }
        }

        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return this.vehicleNo; }
            set { this.vehicleNo = value; }
        }

        /// <summary>
        /// String properties map to varchar of the given length; a null value is written as NULL,
        /// and a longer value is rejected by the database when changes are submitted.
        /// </summary>
        [Column( Storage = "cardNo", DbType = "varchar(32)")]
        public string CardNo
        {
            get { return this.cardNo; }
            set { this.cardNo = value; }
        }


        [Column  (Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return this.userTypeName; }
            set { this.userTypeName = value; }
        }

        [Column (Storage = "userName", DbType = "varchar(80)")]
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        [Column (Storage = "deptName", DbType = "varchar(80)")]
        public string DeptName
        {
            get { return this.deptName; }
            set { this.deptName = value; }
        }

        /// <summary>
        /// ChangeTime, BeginDate and EndDate are non-nullable DateTime columns, and the default
        /// DateTime.MinValue falls below the range of the SQL datetime type, so each must be set
        /// before the row is inserted.
        /// </summary>
        [Column (Storage = "changeTime", DbType = "DateTime")]
        public DateTime ChangeTime
        {
            get { return this.changeTime; }
            set { this.changeTime = value; }
        }

        [Column (Storage = "useState", DbType = "varchar(32)")]
        public string UseState
        {
            get { return this.useState; }
            set { this.useState = value; }
        }

        [Column (Storage = "beginDate", DbType = "DateTime")]
        public DateTime BeginDate
        {
            get { return this.beginDate; }
            set { this.beginDate = value; }
        }

        [Column (Storage = "endDate", DbType = "DateTime")]
        public DateTime EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        [Column (Storage = "optCode", DbType = "varchar(32)")]
        public string OptCode
        {
            get { return this.optCode; }
            set { this.optCode = value; }
        }

        [Column (Storage = "optName", DbType = "varchar(80)")]
        public string OptName
        {
            get { return this.optName; }
            set { this.optName = value; }
        }

        [Column (Storage = "vehicleModel", DbType = "varchar(32)")]
        public string VehicleModel
        {
            get { return this.vehicleModel; }
            set { this.vehicleModel = value; }
        }

        [Column (Storage = "stationNo", DbType = "varchar(32)")]
        public string StationNo
        {
            get { return this.stationNo; }
            set { this.stationNo = value; }
        }

        /// <summary>
        /// Money maps to decimal, and the column keeps four decimal places, so a balance with more
        /// digits is rounded when stored.
        /// </summary>
        [Column (Storage = "cardMoney", DbType = "Money")]
        public decimal CardMoney
        {
            get { return this.cardMoney; }
            set { this.cardMoney = value; }
        }

        /// <summary>
        /// TotalFlat is a plain int column that is not computed here; it keeps whatever the caller
        /// copies in and is 0 on a new instance.
        /// </summary>
        [Column (Storage = "totalFlat", DbType = "int")]
        public int TotalFlat
        {
            get { return this.totalFlat; }
            set { this.totalFlat = value; }
        }

        [Column (Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }
}
