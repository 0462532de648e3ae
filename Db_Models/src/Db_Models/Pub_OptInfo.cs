/*
 * Maps an operator row: a Guid key, a code, a name, a stored password string, the Guid of the
 * operator's role and a remark. The parameterless constructor mints a new key, and the others take
 * it from the caller. When no password or role is passed, the password is set to an empty string
 * and the role to Pub_Admin.AdminID.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_OptInfo")]
    public class Pub_OptInfo
    {
        public Pub_OptInfo()
        {
            optID = Guid.NewGuid();
        }

        /// <summary>
        /// Only the key is set here; code, name and role stay unset, and code and name are declared
        /// Not Null.
        /// </summary>
        public Pub_OptInfo(Guid optID)
        {
            this.optID = optID;
        }

        public Pub_OptInfo(Guid optID, string optCode, string optName)
        {
            this.optID = optID;
            this.optCode = optCode;
            this.optName = optName;
            this.optPassword = string.Empty;
            this.roleID = Pub_Admin.AdminID;
        }

        public Pub_OptInfo(Guid optID, string optCode, string optName,Guid roleID)
        {
            this.optID = optID;
            this.optCode = optCode;
            this.optName = optName;
            this.optPassword = string.Empty;
            this.roleID = roleID;
        }

        public Pub_OptInfo(Guid optID, string optCode, string optName,
         string optPassword, Guid roleID)
        {
            this.optID = optID;
            this.optCode = optCode;
            this.optName = optName;
            this.optPassword = optPassword;
            this.roleID = roleID;
        }

        public Pub_OptInfo(Guid optID, string optCode, string optName,
                 string optPassword, Guid roleID,string remark)
        {
            this.optID = optID;
            this.optCode = optCode;
            this.optName = optName;
            this.optPassword = optPassword;
            this.roleID = roleID;
            this.remark = remark;
        }


        #region 表的存储属性列
        [Column(IsPrimaryKey = true, Storage = "optID", DbType = "uniqueidentifier")]
        public Guid OptID
        {
            get { return optID; }
            set { optID = value; }
        }

        /// <summary>
        /// OptCode is not a key, so nothing in this mapping keeps codes unique.
        /// </summary>
        [Column(Storage = "optCode", DbType = "varchar(32) Not Null")]
        public string OptCode
        {
            get { return optCode; }
            set { optCode = value; }
        }

        [Column(Storage = "optName", DbType = "varchar(80) Not Null")]
        public string OptName
        {
            get { return optName; }
            set { optName = value; }
        }

        [Column(Storage = "optPassword", DbType = "varchar(32)")]
        public string OptPassword
        {
            get { return optPassword; }
            set { optPassword = value; }
        }

        /// <summary>
        /// Holds a role's Guid; no association attribute links it to Pub_RoleInfo, so LINQ to SQL
        /// neither loads the role nor checks that it exists.
        /// </summary>
        [Column(Storage = "roleID", DbType = "uniqueidentifier")]
        public Guid RoleID
        {
            get { return roleID; }
            set { roleID = value; }
        }

        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        #endregion

        #region 私有变量
        /// <summary>
        /// These are the fields LINQ to SQL reads and writes through the Storage names, bypassing
        /// the property setters.
        /// </summary>
        private Guid optID;
        private string optCode;
        private string optName;
        private string optPassword;
        private Guid roleID;
        private string remark;
        #endregion
    }
}
