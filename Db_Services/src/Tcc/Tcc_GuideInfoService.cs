/*
 * Keeps the ordered list of guide steps in the Tcc_GuideInfo table, one row per function module
 * code. InitConst rebuilds the table with six fixed steps numbered 1 to 6, all enabled. Readers
 * fetch a step by RecordID or by module code, or list the steps by GuideOrder, optionally only the
 * enabled ones. The constructor binds the table for the base class and registers a delegate that
 * re-reads a row by RecordID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Db_Models;
using Db_Services;

namespace Db_Services.Tcc
{
    /// <summary>
    /// 引导管理信息Infobase,对象表增删改查
    /// </summary>
    public class Tcc_GuideInfoService : Base_Service
    {
        #region  关联数据库定义
        private Table<Tcc_GuideInfo> dataTableInfos;
        #endregion

        #region  静态方法
        /// <summary>
        /// 获得引导详细信息
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public static Tcc_GuideInfo ReadDeviceInfo(Guid recordID)
        {
            // The finally block disposes the service whether or not the read succeeds, and a
            // missing RecordID returns null.
            Tcc_GuideInfoService tempService = new Tcc_GuideInfoService();
            try
            {
                return tempService.ReadOneInfo(recordID);
            }
            finally
            {
                tempService.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_GuideInfoService()
        {
            dataTableInfos = Db_Service.Tcc_GuideInfoTable;
            TableInfos = dataTableInfos;
            // 读取单行数据的委托
            ReadOneInfoDel = readOneInfoDelegateProc;
            this.TableName = "Tcc_GuideInfo";
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void InitConst()
        {
            // 初始化固定值
            List<Tcc_GuideInfo> lstInfos = new List<Tcc_GuideInfo>();
            // Each row gets a fresh Guid, so RecordIDs change every time the table is rebuilt and
            // only the module codes stay the same.
            lstInfos.Add(new Tcc_GuideInfo(System.Guid.NewGuid(), "001002", 1, true, ""));// 预收费
            lstInfos.Add(new Tcc_GuideInfo(System.Guid.NewGuid(), "002005", 2, true, ""));// 车辆进场
            lstInfos.Add(new Tcc_GuideInfo(System.Guid.NewGuid(), "002001", 3, true, ""));// 车辆出场
            lstInfos.Add(new Tcc_GuideInfo(System.Guid.NewGuid(), "002006", 4, true, ""));// 自由码出场
            lstInfos.Add(new Tcc_GuideInfo(System.Guid.NewGuid(), "002007", 5, true, ""));// 固定码出场
            lstInfos.Add(new Tcc_GuideInfo(System.Guid.NewGuid(), "002008", 6, true, ""));// 超时码出场
            // ClearData runs before the insert. Each new row has a new Guid, so inserting alone
            // would never collide with existing rows, and repeated calls would then leave several
            // rows per module code.
            ClearData();
            OptBatchDataInfo(DataOptType.Insert, lstInfos.AsQueryable(), false);
        }
        #region  数据库操作函数
        /// <summary>
        /// 单行数据读取的委托
        /// </summary>
        private Tcc_GuideInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Tcc_GuideInfo; otherwise the cast yields null and the
            // RecordID access throws.
            return ReadOneInfo((dataInfo as Tcc_GuideInfo).RecordID);
        }

        /// <summary>
        /// 主键查询数据信息
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public Tcc_GuideInfo ReadOneInfo(System.Guid recordID)
        {
            Tcc_GuideInfo tempInfo = null;
            // Count and then First each run a query, and no match returns null.
            var datas = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);
            if (datas.Count() > 0)
            {
                tempInfo = datas.First();
            }
            return tempInfo;
        }

        /// <summary>
        /// 按功能模块编码查询数据信息
        /// </summary>
        /// <param name="funcModuleCode"></param>
        /// <returns></returns>
        public Tcc_GuideInfo ReadOneInfo(string funcModuleCode)
        {
            Tcc_GuideInfo tempInfo = null;
            // After InitConst each of the six codes appears once. If several rows match, First
            // takes whichever the database returns first, since no order is applied.
            var datas = dataTableInfos.Where(dataInfo => dataInfo.FunModuleCode.Equals(funcModuleCode));
            if (datas.Count() > 0)
            {
                tempInfo = datas.First();
            }
            return tempInfo;
        }

        /// <summary>
        /// 读取引导信息列表
        /// </summary>
        public System.Collections.Generic.List<Tcc_GuideInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有数据的信息
        /// </summary>
        public System.Linq.IQueryable<Tcc_GuideInfo> ReadAllInfoQueryable()
        {
            // The query is deferred; ReadAllInfoList and ReadAllUseInfoList run it.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.GuideOrder);
        }

        /// <summary>
        /// 读取所有可用信息
        /// </summary>
        /// <returns></returns>
        public List<Tcc_GuideInfo> ReadAllUseInfoList()
        {
            // The GuideState filter is applied on top of the sorted query. For example, if step 3
            // is disabled, the result holds steps 1, 2, 4, 5 and 6 in that order.
            return ReadAllInfoQueryable().Where(p => p.GuideState).OrderBy(p => p.GuideOrder).ToList();
        }
        #endregion
    }
}
