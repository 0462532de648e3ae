/*
 * Maps one grant of a function module to a role: each row pairs a RoleID with a FunModuleCode, and
 * that pair is the composite key.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name="Pub_RolePurviewInfo")]
    public class Pub_RolePurviewInfo
    {
        public Pub_RolePurviewInfo()
        { }

        /// <summary>
        /// Both key parts come from the caller, and inserting the same pair twice collides on the
        /// key.
        /// </summary>
        public Pub_RolePurviewInfo(Guid roleID, string funModuleCode)
        {
            this.roleID = roleID;
            this.funModuleCode = funModuleCode;
        }

        #region 表的存储属性列
        [Column(IsPrimaryKey = true, Storage = "roleID", DbType = "uniqueidentifier")]
        public Guid RoleID
        {
            get { return roleID; }
            set { roleID = value; }
        }

        [Column(IsPrimaryKey = true, Storage = "funModuleCode", DbType = "varchar(36)")]
        public string FunModuleCode
        {
            get { return funModuleCode; }
            set { funModuleCode = value; }
        }

        /// <summary>
        /// The remark is the only non-key column, and neither constructor sets it.
        /// </summary>
        [Column(Storage="remark",DbType="varchar(128)")]
        public string Remark
        {
            get { return remark;}
            set { remark = value;}
        }
        #endregion

        #region 私有变量
        private Guid roleID;
        private string funModuleCode;
        private string remark;
        #endregion
    }
}
