/*
 * Stores each grant as a RoleID and FunModuleCode pair. The constructor binds the table and a
 * re-read delegate for Base_Service. InitConst grants every existing module to the administrator
 * group. ReadInfoListByRoleID supplies the operator's permissions to Pub_OptInfoService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 权限组功能权限服务类：每行把一个功能模块授予一个权限组
    /// </summary>
    public class Pub_RolePurviewService : Base_Service
    {
        /// <summary>
        /// 数据表
        /// </summary>
        private Table<Pub_RolePurviewInfo> dataTableInfos;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Pub_RolePurviewService()
        {
            dataTableInfos = Db_Service.Pub_RolePurviewInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Pub_RolePurviewInfo";
        }

        /// <summary>
        /// 初始化常量：系统管理员权限组拥有全部功能模块(模块表须先初始化)；其他权限组的授权不动
        /// </summary>
        public void InitConst()
        {
            List<Pub_RolePurviewInfo> purviewInfos = new List<Pub_RolePurviewInfo>();
            // ToList reads every module first, so an empty module table gives an empty batch and
            // grants nothing.
            foreach (Pub_FunModuleInfo moduleInfo in Db_Service.Pub_FunModuleInfoTable.ToList())
            {
                purviewInfos.Add(new Pub_RolePurviewInfo(Pub_Admin.AdminID, moduleInfo.FunModuleCode));
            }
            OptBatchDataInfo(DataOptType.Insert, purviewInfos.AsQueryable());
        }

        /// <summary>
        /// 读取单条数据的委托方法
        /// </summary>
        Pub_RolePurviewInfo readOneInfoDelegateProc(object dataInfo)
        {
            Pub_RolePurviewInfo info = dataInfo as Pub_RolePurviewInfo;
            // Both key parts are needed, since a role holds many modules.
            return ReadOneInfo(info.RoleID, info.FunModuleCode);
        }

        /// <summary>
        /// 读取权限组的一个功能权限
        /// </summary>
        public Pub_RolePurviewInfo ReadOneInfo(Guid roleID, string funModuleCode)
        {
            // Both IDs must match; null means the role lacks that module.
            return dataTableInfos.Where(dataInfo => dataInfo.RoleID == roleID && dataInfo.FunModuleCode == funModuleCode).FirstOrDefault();
        }

        /// <summary>
        /// 读取权限组的全部功能权限，按功能模块代码排序
        /// </summary>
        public List<Pub_RolePurviewInfo> ReadInfoListByRoleID(Guid roleID)
        {
            // A role with no grants gives an empty list.
            return dataTableInfos.Where(dataInfo => dataInfo.RoleID == roleID).OrderBy(dataInfo => dataInfo.FunModuleCode).ToList();
        }
    }
}
