/*
 * Reads and changes refund flow records kept in the Tcc_FlowBackDataInfo table. Each static helper
 * builds a service instance, runs one operation on it and disposes it in a finally block, so
 * callers never hold an instance. The constructor hands the table, its name and a single-record
 * lookup delegate to Base_Service, whose OptOneDataInfo does the inserts and deletes. A record is
 * identified by device, vehicle number and transit time together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 流水退款处理类
    /// </summary>
    public class Tcc_FlowBackDataInfoService : Base_Service
    {
        /// <summary>
        /// The table bound in the constructor; every query in this class runs against it.
        /// </summary>
        System.Data.Linq.Table<Tcc_FlowBackDataInfo> dataTableInfos;

        /// <summary>
        /// 同步修改流水退款信息表的对象
        /// </summary>
        /// <param name="dataOptType">数据操作类型</param>
        /// <param name="flowBackDataInfo">传入的对象</param>
        public static void OptFlowBackDataInfo(DataOptType dataOptType, Tcc_FlowBackDataInfo flowBackDataInfo)
        {
            Tcc_FlowBackDataInfoService productService = new Tcc_FlowBackDataInfoService();
            try
            {
                productService.OptOneDataInfo(dataOptType, flowBackDataInfo);
            }
            finally
            {
                productService.Dispose();
            }
        }

        /// <summary>
        /// Replaces a record in two steps on one instance: the old one is deleted, then the new one
        /// is inserted. The new record may therefore carry a different device, vehicle number or
        /// transit time from the old one.
        /// </summary>
        public static void UpdateFlowBackDataInfo(Tcc_FlowBackDataInfo flowBackDataInfo, Tcc_FlowBackDataInfo newFlowBackDataInfo)
        {
            Tcc_FlowBackDataInfoService productService = new Tcc_FlowBackDataInfoService();
            try
            {
                productService.OptOneDataInfo(DataOptType.Delete, flowBackDataInfo);
                productService.OptOneDataInfo(DataOptType.Insert, newFlowBackDataInfo);
            }
            finally
            {
                productService.Dispose();
            }
        }

        /// <summary>
        /// 通过设备编号读取流水退款信息列表
        /// </summary>
        /// <returns></returns>
        public static List<Tcc_FlowBackDataInfo> ReadInfoList(Guid deviceID)
        {
            Tcc_FlowBackDataInfoService productService = new Tcc_FlowBackDataInfoService();
            try
            {
                // ToList inside ReadInfoListByDeviceID runs the query before Dispose runs in
                // finally, so the caller gets records that are already read.
                return productService.ReadInfoListByDeviceID(deviceID);
            }
            finally
            {
                productService.Dispose();
            }
        }

        /// <summary>
        /// 获取一个对象
        /// </summary>
        /// <param name="deviceID">设备编号</param>
        /// <returns></returns>
        public static Tcc_FlowBackDataInfo ReadOneDataInfo(Guid deviceID, string carnum, DateTime transitTime)
        {
            Tcc_FlowBackDataInfoService productService = new Tcc_FlowBackDataInfoService();
            try
            {
                return productService.ReadOneInfo(deviceID, carnum, transitTime);
            }
            finally
            {
                productService.Dispose();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_FlowBackDataInfoService()
        {
            // The table, the lookup delegate and the table name are set here on Base_Service
            // members.
            dataTableInfos = Db_Service.Tcc_FlowBackDataInfoTable;

            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Tcc_FlowBackDataInfo";
        }

        /// <summary>
        /// 初始化常量字段
        /// </summary>
        public void InitConst()
        {
        }

        /// <summary>
        /// 基类的ReadOneInfo方法的代理方法
        /// </summary>
        /// <param name="dataInfo">传入用于查询的数据参数</param>
        /// <returns></returns>
        private Tcc_FlowBackDataInfo readOneInfoDelegateProc(Object dataInfo)
        {
            // The argument must be a Tcc_FlowBackDataInfo; null or another type gives null here,
            // and the next line throws NullReferenceException.
            Tcc_FlowBackDataInfo flowBackDataInfo = dataInfo as Tcc_FlowBackDataInfo;
            return ReadOneInfo(flowBackDataInfo.DeviceID, flowBackDataInfo.VehicleNo, flowBackDataInfo.TransitTime);
        }

        /// <summary>
        /// 获取一个对象
        /// </summary>
        /// <param name="deviceID">设备编号</param>
        /// <returns></returns>
        public Tcc_FlowBackDataInfo ReadOneInfo(Guid deviceID, string vehicleNo, DateTime transitTime)
        {
            Tcc_FlowBackDataInfo dataInfo = null;
            // All three fields must match exactly, including the full transit time, for a row to
            // be found.
            IQueryable<Tcc_FlowBackDataInfo> Query = from data in dataTableInfos
                                                     where (data.DeviceID.Equals(deviceID) && data.VehicleNo.Equals(vehicleNo)
                                                            && data.TransitTime.Equals(transitTime))
                                                     select data;
            // Count and First each run the query. Null is returned when nothing matches, and when
            // several rows match, First picks one with no set order.
            if (Query.Count() > 0)
            {
                dataInfo = Query.First();
            }

            return dataInfo;
        }

        /// <summary>
        /// 读取所有的流水退款信息列表
        /// </summary>
        /// <returns></returns>
        public List<Tcc_FlowBackDataInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        public IQueryable<Tcc_FlowBackDataInfo> ReadAllInfoQueryable()
        {
            // A deferred query ordered by transit time, earliest first; it runs only when
            // enumerated.
            return from data in dataTableInfos orderby data.TransitTime select data;
        }

        /// <summary>
        /// 通过设备编号读取对应的流水退款数据列表
        /// </summary>
        /// <param name="deviceID">设备编号</param>
        /// <returns>List<Tcc_FlowBackDataInfo></returns>
        public List<Tcc_FlowBackDataInfo> ReadInfoListByDeviceID(Guid deviceID)
        {
            // Failures are logged and turned into an empty list, so callers cannot tell an error
            // from a device with no records.
            try
            {
                IQueryable<Tcc_FlowBackDataInfo> Query = from dataInfo in dataTableInfos
                                                         where dataInfo.DeviceID.Equals(deviceID)
                                                         orderby dataInfo.TransitTime
                                                         select dataInfo;
                return Query.ToList();
            }
            catch (Exception exp)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt(false);
            }

            return new List<Tcc_FlowBackDataInfo>();
        }
    }
}
