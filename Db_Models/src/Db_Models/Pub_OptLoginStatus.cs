/*
 * Maps one login record: a ComputeName text, an operator code, the last login time and an integer
 * status, all under a Guid key.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_OptLoginStatus")]
    public class Pub_OptLoginStatus
    {
        /// <summary>
        /// LINQ to SQL uses this constructor when it materialises rows. It leaves every field
        /// unset, so RecordId must be assigned before inserting an object built this way.
        /// </summary>
        public Pub_OptLoginStatus()
        { }

        /// <summary>
        /// Mints a new record key and stamps LastLoginTime with the local clock (DateTime.Now), so
        /// each call yields a separate row, even for the same computer and operator.
        /// </summary>
        public Pub_OptLoginStatus(string computeName,string optCode,int loginStatus)
        {
            recordId = System.Guid.NewGuid();
            this.computeName = computeName;
            lastLoginTime = System.DateTime.Now;
            this.loginStatus = loginStatus;
            this.optCode = optCode;
        }

        #region 表的存储属性
        [Column(IsPrimaryKey=true,Storage="recordId",DbType="uniqueidentifier")]
        public Guid RecordId
        {
            get { return recordId;}
            set { recordId = value;}
        }

        [Column(Storage="computeName",DbType="varchar(50) Not Null")]
        public string ComputeName
        {
            get { return computeName;}
            set { computeName = value;}
        }

        [Column(Storage="optCode",DbType="varchar(32) Not Null")]
        public string OptCode
        {
            get { return optCode;}
            set { optCode = value;}
        }

        [Column(Storage="lastLoginTime",DbType="DateTime")]
        public DateTime LastLoginTime
        {
            get { return lastLoginTime;}
            set { lastLoginTime = value;}
        }

        [Column(Storage="loginStatus",DbType="int")]
        public int LoginStatus
        {
            get { return loginStatus;}
            set { loginStatus = value;}
        }
        #endregion

        #region 私有变量
        private Guid recordId;
        private string computeName;
        private string optCode;
        private DateTime lastLoginTime;
        private int loginStatus;
        #endregion
    }
}
