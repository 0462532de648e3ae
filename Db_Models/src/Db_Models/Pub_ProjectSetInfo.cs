/*
 * Maps one field setting for a project to a table row: an integer ProCode and a ProName, a
 * FieldEnName and FieldChTitle pair, and a selection flag. Each field sits beside its property. No
 * constructor assigns RecordID, so callers must give each row its own Guid before inserting it.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_ProjectSetInfo")]
    public class Pub_ProjectSetInfo
    {
        private Guid recordID;
        /// <summary>
        /// RecordID is the only key, so several rows may share the same ProCode and FieldEnName.
        /// </summary>
        [Column(IsPrimaryKey=true,Storage="recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        private int proCode;
        [Column(Storage="proCode", DbType = "int Not Null")]
        public int ProCode
        {
            get { return proCode; }
            set { proCode = value; }
        }

        private string proName;
        [Column(Storage = "proName", DbType = "varchar(80) Not Null")]
        public string ProName
        {
            get { return proName; }
            set { proName = value; }
        }

        private string fieldEnName;
        [Column(Storage = "fieldEnName", DbType = "varchar(80) Not Null")]
        public string FieldEnName
        {
            get { return fieldEnName; }
            set { fieldEnName = value; }
        }

        private string fieldChTitle;
        [Column(Storage = "fieldChTitle", DbType = "varchar(80) Not Null")]
        public string FieldChTitle
        {
            get { return fieldChTitle; }
            set { fieldChTitle = value; }
        }

        /// <summary>
        /// The bool maps to a bit column, and a new object holds false until it is set.
        /// </summary>
        private bool selectTag;
        [Column(Storage = "selectTag", DbType = "bit Not Null")]
        public bool SelectTag
        {
            get { return selectTag; }
            set { selectTag = value; }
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
