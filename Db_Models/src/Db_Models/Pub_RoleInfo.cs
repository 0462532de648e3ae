/*
 * Maps a role row keyed by a Guid, with a name, an integer level and a remark. The parameterless
 * constructor, which LINQ to SQL also calls when it reads rows, mints a fresh key that the loaded
 * value then replaces. The other constructors take the key from the caller.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_RoleInfo")]
    public class Pub_RoleInfo
    {
        public Pub_RoleInfo()
        {
            roleID = System.Guid.NewGuid();
        }

        public Pub_RoleInfo(Guid roleID)
        {
            this.roleID = roleID;
        }

        /// <summary>
        /// RoleLevel is not set here and stays 0 until assigned.
        /// </summary>
        public Pub_RoleInfo(Guid roleID, string roleName,string remark)
        {
            this.roleID = roleID;
            this.roleName = roleName;
            this.remark = remark;
        }

        #region 表的存储属性列
        [Column(IsPrimaryKey=true,Storage="roleID",DbType="uniqueidentifier")]
        public Guid RoleID
        {
            get { return roleID; }
            set { roleID = value; }
        }

        /// <summary>
        /// Declared Not Null, so RoleName must be set before the row is inserted.
        /// </summary>
        [Column(Storage = "roleName", DbType = "varchar(80) Not Null")]
        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; }
        }

        [Column(Storage="roleLevel",DbType="int")]
        public int RoleLevel
        {
            get { return roleLevel;}
            set { roleLevel = value;}
        }

        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        #endregion

        #region 私有变量
        private Guid roleID;
        private string roleName;
        private int roleLevel;
        private string remark;
        #endregion
    }
}
