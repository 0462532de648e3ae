/*
 * Maps a database backup settings row: a required backup path, a cycle, a selected day and a time
 * held as text, a SaveFileCount, an automatic-backup flag, a record type and a remark. Field
 * initializers supply the defaults, and LINQ to SQL overwrites them when it loads a row. Both
 * constructors mint a new RecordID, and the path constructor also sets BackupPath and RecordType.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_SysDbMngInfo")]
    public class Pub_SysDbMngInfo
    {
        private Guid recordID;
        [Column(IsPrimaryKey=true,Storage="recordID",DbType="uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        private string backupPath;
        [Column(Storage="backupPath",DbType="varchar(128) Not Null")]
        public string BackupPath
        {
            get { return backupPath; }
            set { backupPath = value; }
        }

        /// <summary>
        /// The cycle and day are varchar text with defaults "01" and "1"; as strings, "01" and "1"
        /// are different values.
        /// </summary>
        private string backupCyc = "01";
        [Column(Storage="backupCyc",DbType="varchar(16)")]
        public string BackupCyc
        {
            get { return backupCyc; }
            set { backupCyc = value; }
        }

        private string selectDay="1";
        [Column(Storage="selectDay",DbType="varchar(16)")]
        public string SelectDay
        {
            get { return selectDay; }
            set { selectDay = value; }
        }

        private string backupTime;
        [Column(Storage="backupTime",DbType="varchar(32)")]
        public string BackupTime
        {
            get { return backupTime; }
            set { backupTime = value; }
        }

        /// <summary>
        /// Defaults to 10 until it is set or loaded.
        /// </summary>
        private int saveFileCount = 10;
        [Column(Storage="saveFileCount",DbType="int")]
        public int SaveFileCount
        {
            get { return saveFileCount; }
            set { saveFileCount = value; }
        }

        private bool autoBackup;
        [Column(Storage="autoBackup",DbType="bit")]
        public bool AutoBackup
        {
            get { return autoBackup; }
            set { autoBackup = value; }
        }

        private int recordType;
        [Column(Storage="recordType",DbType="int")]
        public int RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        private string remark=string.Empty;
        [Column(Storage="remark",DbType="varchar(128)")]
        public string Remark
        {
            get { return remark;}
            set { remark = value;}
        }

        /// <summary>
        /// Leaves BackupPath null even though its column is declared Not Null, so set it before
        /// insert.
        /// </summary>
        public Pub_SysDbMngInfo()
        {
            recordID = Guid.NewGuid();
        }

        /// <summary>
        /// Sets RecordType to 0, the same value its field already holds by default.
        /// </summary>
        public Pub_SysDbMngInfo(string backupPath)
        {
            recordID = Guid.NewGuid();
            this.backupPath = backupPath;
            this.recordType = 0;
        }
    }
}
