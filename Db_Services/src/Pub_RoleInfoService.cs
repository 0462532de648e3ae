/*
 * Reads and seeds permission groups, where a smaller RoleLevel ranks higher. The constructor binds
 * the table and a re-read delegate for Base_Service. InitConst offers three fixed groups to a
 * batch insert, and ReadAllInfoQueryable filters groups by a level threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 权限组服务类。RoleLevel越小权限越高，操作员只能看到与自己同级或更低的权限组
    /// </summary>
    public class Pub_RoleInfoService : Base_Service
    {
        /// <summary>
        /// 数据表
        /// </summary>
        private Table<Pub_RoleInfo> dataTableInfos;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Pub_RoleInfoService()
        {
            dataTableInfos = Db_Service.Pub_RoleInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Pub_RoleInfo";
        }

        /// <summary>
        /// 初始化常量：Pub_Admin的三个权限组(系统管理员、操作员、财务)，已有的不覆盖
        /// </summary>
        public void InitConst()
        {
            List<Pub_RoleInfo> roleInfos = new List<Pub_RoleInfo>();
            // Level 0 is the highest rank, given only to the administrator group; the other two
            // share level 1.
            roleInfos.Add(new Pub_RoleInfo(Pub_Admin.AdminID, "系统管理员", string.Empty) { RoleLevel = 0 });
            roleInfos.Add(new Pub_RoleInfo(Pub_Admin.OptID, "操作员", string.Empty) { RoleLevel = 1 });
            roleInfos.Add(new Pub_RoleInfo(Pub_Admin.CwID, "财务", string.Empty) { RoleLevel = 1 });
            // AsQueryable wraps the in-memory list; no database query is built from it.
            OptBatchDataInfo(DataOptType.Insert, roleInfos.AsQueryable());
        }

        /// <summary>
        /// 读取单条数据的委托方法
        /// </summary>
        Pub_RoleInfo readOneInfoDelegateProc(object dataInfo)
        {
            // A non-Pub_RoleInfo argument makes the cast null and throws.
            return ReadOneInfo((dataInfo as Pub_RoleInfo).RoleID);
        }

        /// <summary>
        /// 根据权限组ID读取
        /// </summary>
        public Pub_RoleInfo ReadOneInfo(Guid roleID)
        {
            return dataTableInfos.Where(dataInfo => dataInfo.RoleID == roleID).FirstOrDefault();
        }

        /// <summary>
        /// 根据权限组名称读取
        /// </summary>
        public Pub_RoleInfo ReadOneInfo(string roleName)
        {
            // The lookup by name returns null when no group has that name.
            return dataTableInfos.Where(dataInfo => dataInfo.RoleName == roleName).FirstOrDefault();
        }

        /// <summary>
        /// 读取等级不高于roleLevel(RoleLevel >= roleLevel)的权限组列表
        /// </summary>
        public List<Pub_RoleInfo> ReadAllInfoList(int roleLevel)
        {
            return ReadAllInfoQueryable(roleLevel).ToList();
        }

        /// <summary>
        /// 读取等级不高于roleLevel(RoleLevel >= roleLevel)的权限组查询，按等级、名称排序
        /// </summary>
        public IQueryable<Pub_RoleInfo> ReadAllInfoQueryable(int roleLevel)
        {
            // With roleLevel 1, the operator and finance groups are returned but not the
            // administrator; with 0, all three are returned, administrator first, then level 1 by
            // name.
            return dataTableInfos.Where(dataInfo => dataInfo.RoleLevel >= roleLevel)
                .OrderBy(dataInfo => dataInfo.RoleLevel).ThenBy(dataInfo => dataInfo.RoleName);
        }
    }
}
