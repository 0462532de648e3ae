/*
 * Defines a LINQ to SQL entity for the Report_Discount table, one row per discount applied to a
 * vehicle. Each row holds the discount's type, value, cause and state, the operators involved, and
 * the entry and exit times. The class holds data only: the constructor gives each instance a new
 * key, and callers set every other value through the properties.
 */
using System;
using System.Data.Linq.Mapping;


namespace Db_Modelso.Report
{
    [Table(Name = "Report_Discount")]
    public class Report_Discount
    {
        /// <summary>
        /// Runs for every instance, including those LINQ to SQL creates when it loads rows, where
        /// the stored key then overwrites the generated one.
        /// </summary>
        public Report_Discount()
        {
            this.recordID = Guid.NewGuid();
        }

        private Guid recordID;
        /// <summary>
        /// 主键
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        /// <summary>
        /// Starts as an empty string, so an unset plate still satisfies the Not Null column.
        /// </summary>
        private string vehicleNo = string.Empty;
        /// <summary>
        /// 车牌
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32) Not Null")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        /// <summary>
        /// Declared int Not Null; an unset value is stored as 0, since an int field cannot be null.
        /// </summary>
        private int discountType;
        /// <summary>
        /// 减免类型
        /// </summary>
        [Column(Storage = "discountType", DbType = "int Not Null")]
        public int DiscountType
        {
            get { return discountType; }
            set { discountType = value; }
        }

        /// <summary>
        /// Field and column are both int, so only whole-number discount values can be held.
        /// </summary>
        private int discountValue;
        /// <summary>
        /// 减免值
        /// </summary>
        [Column(Storage = "discountValue", DbType = "int")]
        public int DiscountValue
        {
            get { return discountValue; }
            set { discountValue = value; }
        }

        private string discountCause;
        /// <summary>
        /// 减免原因
        /// </summary>
        [Column(Storage = "discountCause", DbType = "varchar(256)")]
        public string DiscountCause
        {
            get { return discountCause; }
            set { discountCause = value; }
        }

        private string discountOptCode;
        /// <summary>
        /// 减免操作员
        /// </summary>
        [Column(Storage = "discountOptCode", DbType = "varchar(32)")]
        public string DiscountOptCode
        {
            get { return discountOptCode; }
            set { discountOptCode = value; }
        }

        private string discountOptName;
        /// <summary>
        /// 减免操作员姓名
        /// </summary>
        [Column(Storage = "discountOptName", DbType = "varchar(80)")]
        public string DiscountOptName
        {
            get { return discountOptName; }
            set { discountOptName = value; }
        }

        /// <summary>
        /// DateTime fields default to DateTime.MinValue when unset, which is below the range of the
        /// SQL Server datetime type. DiscountTime, EffectTime, InTime and OutTime therefore each
        /// need a value before the row is inserted.
        /// </summary>
        private DateTime discountTime;
        /// <summary>
        /// 减免时间
        /// </summary>
        [Column(Storage = "discountTime", DbType = "DateTime")]
        public DateTime DiscountTime
        {
            get { return discountTime; }
            set { discountTime = value; }
        }

        private DateTime effectTime;
        /// <summary>
        /// 减免生效时间
        /// </summary>
        [Column(Storage = "effectTime", DbType = "DateTime")]
        public DateTime EffectTime
        {
            get { return effectTime; }
            set { effectTime = value; }
        }

        /// <summary>
        /// A plain int; this class attaches no meaning to particular values.
        /// </summary>
        private int discountState;
        /// <summary>
        /// 减免状态
        /// </summary>
        [Column(Storage = "discountState", DbType = "int")]
        public int DiscountState
        {
            get { return discountState; }
            set { discountState = value; }
        }

        private DateTime inTime;
        /// <summary>
        /// 进场时间
        /// </summary>
        [Column(Storage = "inTime", DbType = "DateTime")]
        public DateTime InTime
        {
            get { return inTime; }
            set { inTime = value; }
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

        /// <summary>
        /// Stored as text of up to 32 characters, so the park length is kept in whatever display
        /// form the caller supplies rather than as a number.
        /// </summary>
        private string parkLength;
        /// <summary>
        /// 停放时长
        /// </summary>
        [Column(Storage = "parkLength", DbType = "varchar(32)")]
        public string ParkLength
        {
            get { return parkLength; }
            set { parkLength = value; }
        }

        /// <summary>
        /// An int column with its own text description in DerateValueDesc; the two are set
        /// independently, and nothing here keeps them in step.
        /// </summary>
        private int derateValue;
        /// <summary>
        /// 折减值
        /// </summary>
        [Column(Storage = "derateValue", DbType = "int")]
        public int DerateValue
        {
            get { return derateValue; }
            set { derateValue = value; }
        }

        private string derateValueDesc;
        /// <summary>
        /// 折减值描述
        /// </summary>
        [Column(Storage = "derateValueDesc", DbType = "varchar(32)")]
        public string DerateValueDesc
        {
            get { return derateValueDesc; }
            set { derateValueDesc = value; }
        }

        /// <summary>
        /// The operator at exit, recorded separately from DiscountOptCode and DiscountOptName,
        /// which hold the operator who granted the discount.
        /// </summary>
        private string outOptCode;
        /// <summary>
        /// 出场操作员
        /// </summary>
        [Column(Storage = "outOptCode", DbType = "varchar(32)")]
        public string OutOptCode
        {
            get { return outOptCode; }
            set { outOptCode = value; }
        }

        private string outOptName;
        /// <summary>
        /// 出场操作员姓名
        /// </summary>
        [Column(Storage = "outOptName", DbType = "varchar(80)")]
        public string OutOptName
        {
            get { return outOptName; }
            set { outOptName = value; }
        }

        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
