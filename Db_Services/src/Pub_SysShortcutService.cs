/*
 * Manages per-operator shortcut rows in Pub_SysShortcutInfo. InitConst clears the table, then
 * handles three fixed Pub_Admin IDs: for each one it finds the operators whose RoleID equals that
 * ID and writes seven fixed module-code entries per operator through OptBatchDataInfo. The Guid
 * overload writes the same seven entries for a single operator. The readers look rows up by
 * RecordID or by operator and module code. ReadInfoListByOptID returns one operator's rows sorted
 * numerically by Remark, using raw SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 快捷方式服务类
    /// </summary>
    public class Pub_SysShortcutService : Base_Service
    {
        private System.Data.Linq.Table<Pub_SysShortcutInfo> dataTableInfos;
        public Pub_SysShortcutService()
        {
            dataTableInfos = Db_Service.Pub_SysShortcutInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Pub_SysShortcutInfo";
        }
        #region 初始化常量【创建配置表时使用】
        /// <summary>
        /// 初始化常量【创建配置表时使用】
        /// </summary>
        public void InitConst()
        {
            /// 先清空快捷方式表
            ClearData();
            // These calls run after ClearData, so together they rebuild the table from scratch; an
            // ID with no matching operators adds nothing.
            InitAdminConst(Pub_Admin.AdminID);
            InitAdminConst(Pub_Admin.OptID);
            InitAdminConst(Pub_Admin.CwID);
        }
        /// <summary>
        /// 管理员快捷方式数据
        /// </summary>
        /// <param name="optID"></param>
        public void InitAdminConst(Guid optID)
        {
            /// 获取属于该角色的所有操作员
            List<Pub_OptInfo> lstOpts = ReadAllInfoOpListByOptID(optID);
            // lstOpts holds every operator whose RoleID equals optID; an empty result skips the
            // whole block.
            if (lstOpts.Count > 0)
            {
                // Worked example: with tickTemp = T, the first operator gets the strings T+1, T+2,
                // T+3 and T+6 through T+9. tickTemp += 10 then makes the next operator start at
                // T+11, so the values never repeat across operators and grow in insertion order.
                long tickTemp = DateTime.Now.Ticks;
                List<Pub_SysShortcutInfo> infos = new List<Pub_SysShortcutInfo>();
                foreach (Pub_OptInfo opt in lstOpts)
                {
                    infos.Add(new Pub_SysShortcutInfo(opt.OptID, "005002", (tickTemp + 1).ToString()));
                    infos.Add(new Pub_SysShortcutInfo(opt.OptID, "005007", (tickTemp + 2).ToString()));
                    infos.Add(new Pub_SysShortcutInfo(opt.OptID, "004001", (tickTemp + 3).ToString()));
                    infos.Add(new Pub_SysShortcutInfo(opt.OptID, "005010", (tickTemp + 6).ToString()));
                    infos.Add(new Pub_SysShortcutInfo(opt.OptID, "005006", (tickTemp + 7).ToString()));
                    infos.Add(new Pub_SysShortcutInfo(opt.OptID, "005014", (tickTemp + 8).ToString()));
                    infos.Add(new Pub_SysShortcutInfo(opt.OptID, "002010", (tickTemp + 9).ToString()));
                    OptBatchDataInfo(DataOptType.Update, infos.AsQueryable());
                    tickTemp += 10;
                }
            }
        }
        /// <summary>
        /// Writes the same seven module codes as InitAdminConst for one operator in a single batch;
        /// it does not call ClearData first.
        /// </summary>
        public void InitConst(Guid optID)
        {
            List<Pub_SysShortcutInfo> infos = new List<Pub_SysShortcutInfo>();
            // One tick snapshot gives the seven strings T+1 to T+9, with the same gaps as
            // InitAdminConst.
            long tickTemp = DateTime.Now.Ticks;
            infos.Add(new Pub_SysShortcutInfo(optID, "005002", (tickTemp + 1).ToString()));
            infos.Add(new Pub_SysShortcutInfo(optID, "005007", (tickTemp + 2).ToString()));
            infos.Add(new Pub_SysShortcutInfo(optID, "004001", (tickTemp + 3).ToString()));
            infos.Add(new Pub_SysShortcutInfo(optID, "005010", (tickTemp + 6).ToString()));
            infos.Add(new Pub_SysShortcutInfo(optID, "005006", (tickTemp + 7).ToString()));
            infos.Add(new Pub_SysShortcutInfo(optID, "005014", (tickTemp + 8).ToString()));
            infos.Add(new Pub_SysShortcutInfo(optID, "002010", (tickTemp + 9).ToString()));
            OptBatchDataInfo(DataOptType.Update, infos.AsQueryable());
        }  
        #endregion

        #region 基础操作
        /// <summary>
        /// 根据操作员ID和功能代码获取对象
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        new Pub_SysShortcutInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The lookup key is the pair of OptID and FunModuleCode, not RecordID; a null or
            // wrong-type argument throws NullReferenceException on this line.
            Pub_SysShortcutInfo dataInfoTemp = dataInfo as Pub_SysShortcutInfo;
            return ReadOneInfo(dataInfoTemp.OptID, dataInfoTemp.FunModuleCode);
        }
        /// <summary>
        /// 获取快捷方式表的一条数据
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public Pub_SysShortcutInfo ReadOneInfo(Guid recordID)
        {
            Pub_SysShortcutInfo info = null;
            var infos = dataTableInfos.Where(dataInfo => dataInfo.RecordID.Equals(recordID));
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 根据操作员ID和一级菜单代码获取某一个操作员对应某一个功能的一条数据
        /// </summary>
        /// <param name="optID"></param>
        /// <param name="funModuleCode"></param>
        /// <returns></returns>
        public Pub_SysShortcutInfo ReadOneInfo(Guid optID, string funModuleCode)
        {
            Pub_SysShortcutInfo info = null;
            // Both conditions must hold; if several rows share the pair, First returns one of them
            // with no ordering applied.
            var infos = dataTableInfos.Where(dataInfo => dataInfo.OptID.Equals(optID) && dataInfo.FunModuleCode.Equals(funModuleCode));
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 读取所有快捷方式表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Pub_SysShortcutInfo> ReadAllInfoList()
        {
            // No exception is caught here, so database errors reach the caller.
            return ReadAllInfoQueryable().ToList();
        }
        /// <summary>
        /// 读取所有快捷方式表信息表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Pub_SysShortcutInfo> ReadAllInfoQueryable()
        {
            // Sorting by OptID keeps each operator's rows together; the order within one operator
            // is not fixed.
            var infos = dataTableInfos.OrderBy(dataInfo => dataInfo.OptID);
            return infos;
        }
        /// <summary>
        /// 根据操作员ID读取快捷方式信息
        /// </summary>
        /// <returns></returns>
        public List<Pub_SysShortcutInfo> ReadInfoListByOptID(Guid optID)
        {
            string sqlStr = "select * from dbo.Pub_SysShortcutInfo";
            sqlStr += " where optID = '" + optID + "'";
            // convert(bigint, Remark) sorts numerically, so a Remark of 9 comes before 10, where a
            // text sort would put 10 first; a Remark that is not an integer makes SQL Server fail
            // the whole query.
            sqlStr += " order by convert(bigint ,Remark)";
            IQueryable<Pub_SysShortcutInfo> infoList = ReadInfoListBySQL<Pub_SysShortcutInfo>(sqlStr).AsQueryable();
            return infoList.ToList();
        }
        /// <summary>
        /// 根据角色ID读取操作员信息
        /// </summary>
        /// <returns></returns>
        public List<Pub_OptInfo> ReadAllInfoOpListByOptID(Guid optID)
        {
            string sqlStr = "select * from dbo.Pub_OptInfo";
            // Despite the parameter name, this filters Pub_OptInfo by RoleID; InitAdminConst
            // relies on that to find every operator in a role.
            sqlStr += " where RoleID = '" + optID + "'";
            IQueryable<Pub_OptInfo> infoList = ReadInfoListBySQL<Pub_OptInfo>(sqlStr).AsQueryable();
            return infoList.ToList();
        }
        #endregion
    }
}
