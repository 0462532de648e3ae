/*
 * Maps one shortcut row that links an operator's OptID to a FunModuleCode, with an optional
 * remark. Every constructor mints a fresh RecordID, and that Guid alone is the key, so nothing in
 * the mapping stops the same operator and module pair from being stored twice.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_SysShortcutInfo")]
    public class Pub_SysShortcutInfo
    {
        public Pub_SysShortcutInfo()
        {
            recordID = Guid.NewGuid();
        }

        public Pub_SysShortcutInfo(Guid optID, string funModuleCode)
        {
            recordID = Guid.NewGuid();
            this.optID = optID;
            this.funModuleCode = funModuleCode;
        }

        public Pub_SysShortcutInfo(Guid optID, string funModuleCode, string remark)
        {
            recordID = Guid.NewGuid();
            this.optID = optID;
            this.funModuleCode = funModuleCode;
            this.remark = remark;
        }

        private Guid recordID;
        [Column(IsPrimaryKey=true,Storage="recordID",DbType="uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        private Guid optID;
        /// <summary>
        /// OptID and FunModuleCode are declared Not Null, so both must be set before insert; the
        /// parameterless constructor leaves them unset.
        /// </summary>
        [Column(Storage="optID",DbType="uniqueidentifier Not Null")]
        public Guid OptID
        {
            get { return optID; }
            set { optID = value; }
        }

        private string funModuleCode;
        /// <summary>
        /// varchar(36), the same width as Pub_FunModuleInfo.FunModuleCode.
        /// </summary>
        [Column(Storage="funModuleCode",DbType="varchar(36) Not Null")]
        public string FunModuleCode
        {
            get { return funModuleCode;}
            set { funModuleCode = value; }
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
