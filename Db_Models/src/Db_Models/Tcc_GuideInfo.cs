using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Db_Models
{
    /// <summary>
    /// 实体类 Tcc_GuideInfo.cs
    /// </summary>
    [Table(Name = "Tcc_GuideInfo")]
    public class Tcc_GuideInfo
    {
        /// <summary>
        /// This parameterless constructor assigns a fresh Guid key; LINQ to SQL also uses it
        /// when it materializes rows, and the loaded key then overwrites the generated one.
        /// </summary>
        public Tcc_GuideInfo()
        {
            recordID = Guid.NewGuid();
        }

        /// <summary>
        /// 引导模块代码
        /// </summary>
        /// <param name="funModuleCode">引导模块代码</param>
        /// <param name="guideOrder">引导顺序</param>
        public Tcc_GuideInfo(string funModuleCode, int guideOrder, bool guideState)
        {
            // This overload assigns a fresh Guid key, so each new entry gets its own primary key.
            recordID = Guid.NewGuid();
            this.funModuleCode = funModuleCode;
            this.guideOrder = guideOrder;
            this.guideState = guideState;
        }
        
        /// <summary>
        /// Use this overload to rebuild a known row, since it keeps the caller's key instead of
        /// generating one.
        /// </summary>
        public Tcc_GuideInfo(Guid recordID, string funModuleCode, int guideOrder, bool guideState,string remark)
        {
            this.recordID =recordID;
            this.funModuleCode = funModuleCode;
            this.guideOrder = guideOrder;
            this.guideState = guideState;
            this.remark = remark;
        }

        private Guid recordID;

        [Column(Storage = "recordID", IsPrimaryKey = true, DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        /// <summary>
        /// Defaults to empty because the column is Not Null; assigning null through the property
        /// would still fail on insert.
        /// </summary>
        private string funModuleCode=string.Empty;

        [Column(Storage = "funModuleCode", DbType = "varchar(36) Not Null")]
        public string FunModuleCode
        {
            get { return funModuleCode; }
            set { funModuleCode = value;}
        }

        private int guideOrder ;

        [Column(Storage = "guideOrder", DbType = "int Not Null")]
        public int GuideOrder
        {
            get { return guideOrder; }
            set { guideOrder = value; }
        }

        /// <summary>
        /// Defaults to true, so a guide entry is enabled unless the caller passes or sets false.
        /// </summary>
        private bool guideState = true;

        [Column(Storage = "guideState", DbType = "bit")]
        public bool GuideState
        {
            get { return guideState; }
            set { guideState = value; }
        }

        private string remark;

        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }


    }
} 
