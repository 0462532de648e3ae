/*
 * Reads loss-report operation log rows from Report_LossOptLogInfo, using the table and base-class
 * settings wired up in the constructor. It offers a key lookup that returns null on a miss,
 * whole-table and filtered reads sorted by VehicleNo, and a pass-through for SQL written by the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    public class Report_LossOptLogInfoService : Base_Service
    {
        private System.Data.Linq.Table<Report_LossOptLogInfo> dataTableInfos;
        public Report_LossOptLogInfoService()
        {
            dataTableInfos = Db_Service.Report_LossOptLogInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Report_LossOptLogInfo";
        }

        #region 初始化常量【创建配置表时使用】
        /// <summary>
        /// 初始化常量【创建配置表时使用】
        /// </summary>
        public void InitConst()
        {
        }
        #endregion

        #region 基础操作
        /// <summary>
        /// 根据对象主键获取对象
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        new Report_LossOptLogInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The key is RecordID; a null or wrong-type argument throws NullReferenceException.
            return ReadOneInfo((dataInfo as Report_LossOptLogInfo).RecordID);
        }

        /// <summary>
        /// 获取挂失操作表的一条数据
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public Report_LossOptLogInfo ReadOneInfo(Guid recordID)
        {
            Report_LossOptLogInfo info = null;
            var infos = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);
            // This runs a count query and then a fetch; null comes back when nothing matches.
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 读取所有挂失操作表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Report_LossOptLogInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        /// <summary>
        /// 读取所有挂失操作表信息表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Report_LossOptLogInfo> ReadAllInfoQueryable()
        {
            // Deferred until it is enumerated; ReadAllInfoList runs it through ToList.
            IOrderedQueryable<Report_LossOptLogInfo> infos = dataTableInfos.OrderBy(dataInfo => dataInfo.VehicleNo);
            return infos;
        }
        /// <summary>
        /// 根据使用状态读取挂失操作表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Report_LossOptLogInfo> ReadInfoListByChangeType(string useState)
        {
            // Despite the method name, the filter is an exact match on UseState; results are
            // ordered by VehicleNo.
            IOrderedQueryable<Report_LossOptLogInfo> infos = dataTableInfos.Where(dataInfo => dataInfo.UseState == useState).OrderBy(dataInfo => dataInfo.VehicleNo);
            return infos.ToList();
        }
        /// <summary>
        /// 获取查询条件的查询结果
        /// </summary>
        /// <returns></returns>
        public List<Report_LossOptLogInfo> ReadInfoListByCondition(string SqlStr)
        {
            // SqlStr runs as given with a null parameter array, and its results are materialized
            // into a list.
            return ReadInfoListBySQL<Report_LossOptLogInfo>(SqlStr, null).ToList();
        }

        #endregion
    }
}
