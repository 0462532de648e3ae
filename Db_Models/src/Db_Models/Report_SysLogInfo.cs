/*
 * Maps one operator action to a row of the Report_SysLogInfo table through LINQ to SQL: which
 * function module was used, when, by whom, and a free-text description. The properties map
 * straight onto private fields via Storage, and the two full constructors let a log entry be built
 * in one expression before it is inserted.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;

/// <summary>
/// 系统操作记录 
/// </summary>
namespace Db_Models
{
    /// <summary>
    /// journal
       /// </summary>
    [Table( Name="Report_SysLogInfo")]
    public class Report_SysLogInfo
    {
        /// <summary>
        /// 日志ID
        /// </summary>
        private Guid recordID;

        /// <summary>
        /// 功能模块代码
        /// </summary>
        private string funModuleCode;

        /// <summary>
        /// 功能模块名称
        /// </summary>
        private string funModuleName;

        /// <summary>
        /// 操作时间
        /// </summary>
        private DateTime optTime;

        /// <summary>
        /// 操作描述
        /// </summary>
        private string optDescription;

        /// <summary>
        /// 操作代码
        /// </summary>
        private string optCode;

        /// <summary>
        /// 操作员名称
        /// </summary>
        private string optName;

 
        /// <summary>
        /// 备注
        /// </summary>
        private string remark;

        /// <summary>
        /// Leaves every field at its default, RecordID included; unlike the loss log this class
        /// makes no key itself, so whoever builds an entry must assign a distinct RecordID before
        /// inserting.
        /// </summary>
        public Report_SysLogInfo()
        {
        }

        /// <summary>
        /// Fills every column except Remark, which stays null and is written as NULL.
        /// </summary>
        public Report_SysLogInfo(Guid recordID,string funModuleCode,string funModuleName,DateTime optTime,string optDescription,string optCode,string optName)
        {
            this.recordID = recordID;
            this.funModuleCode = funModuleCode;
            this.funModuleName = funModuleName;
            this.optTime = optTime;
            this.optDescription = optDescription;
            this.optCode = optCode;
            this.optName = optName;
        }

        /// <summary>
        /// Same as the seven-argument form but also sets Remark; the key still comes from the
        /// caller, so passing the same Guid for two entries makes the second insert fail on the
        /// primary key.
        /// </summary>
        public Report_SysLogInfo(Guid recordID, string funModuleCode, string funModuleName, DateTime optTime, string optDescription, string optCode, string optName,string remark)
        {
            this.recordID = recordID;
            this.funModuleCode = funModuleCode;
            this.funModuleName = funModuleName;
            this.optTime = optTime;
            this.optDescription = optDescription;
            this.optCode = optCode;
            this.optName = optName;
            this.remark = remark;
        }

        /// <summary>
        /// RecordID is the primary key, so two entries with the same Guid cannot both be stored.
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return this.recordID; }
            set { this.recordID = value; }
        }

        [Column( Storage = "funModuleCode", DbType = "varchar(32)")]
        public string FunModuleCode
        {
            get { return this.funModuleCode; }
            set { this.funModuleCode = value; }
        }

        [Column( Storage = "funModuleName", DbType = "varchar(80)")]
        public string FunModuleName
        {
            get { return this.funModuleName; }
            set { this.funModuleName = value; }
        }

        /// <summary>
        /// OptTime is non-nullable, and a default DateTime lies below the SQL datetime range, so a
        /// real time must be supplied before insert.
        /// </summary>
        [Column( Storage = "optTime", DbType = "DateTime")]
        public DateTime OptTime
        {
            get { return this.optTime; }
            set { this.optTime = value; }
        }

        /// <summary>
        /// Descriptions up to 512 characters fit; a longer one is rejected by the database at
        /// submit.
        /// </summary>
        [Column( Storage = "optDescription", DbType = "varchar(512)")]
        public string OptDescription
        {
            get { return this.optDescription; }
            set { this.optDescription = value; }
        }

        [Column( Storage = "optCode", DbType = "varchar(32)")]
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


        [Column( Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }
}
