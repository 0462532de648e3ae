/*
 * Keeps vehicle records in the Tcc_OnePMVehicleInfo table, looked up by vehicle number. Static
 * helpers read one record, collect the records for a list of vehicles, save one record and delete
 * one by vehicle number. Each helper uses its service once and disposes it in finally, even when
 * the work throws. Reads go through ReadOneInfo, which returns the first match or null, and writes
 * go through the base class OptOneDataInfo with an operation type.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 单月车辆数据信息
    /// </summary>
    public class Tcc_OnePMVehicleInfoService : Base_Service
    {

        static public Tcc_OnePMVehicleInfo ReadOnePMVehicleInfo(string vehicleNo)
        {
            Tcc_OnePMVehicleInfoService service = new Tcc_OnePMVehicleInfoService();
            try
            {
                return service.ReadOneInfo(vehicleNo);
            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// One service serves the whole loop. Vehicles with no record are skipped, so the result
        /// may be shorter than vehicleList but keeps its order. An empty list gives an empty
        /// result, and three vehicles with records only for the first and third give two entries.
        /// </summary>
        static public List<Tcc_OnePMVehicleInfo> ReadOnPMListByVehicleList(List<Tcc_VehicleInfo> vehicleList)
        {
            Tcc_OnePMVehicleInfoService service = new Tcc_OnePMVehicleInfoService();
            List<Tcc_OnePMVehicleInfo> onePMVehicleInfoList = new List<Tcc_OnePMVehicleInfo>();
            Tcc_OnePMVehicleInfo onePMVehicleInfo;
            try
            {
                onePMVehicleInfo = null;
                foreach (Tcc_VehicleInfo vehicleInfo in vehicleList)
                {
                    onePMVehicleInfo = service.ReadOneInfo(vehicleInfo.VehicleNo);
                    if (onePMVehicleInfo != null)
                    {
                        onePMVehicleInfoList.Add(onePMVehicleInfo);
                    }
                }

                return onePMVehicleInfoList;
            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// 保存单月车辆信息
        /// </summary>
        /// <param name="onePMVehicleInfo"></param>
        static public void SaveOnePMVehicleInfo(Tcc_OnePMVehicleInfo onePMVehicleInfo)
        {
            Tcc_OnePMVehicleInfoService service = new Tcc_OnePMVehicleInfoService();
            try
            {
                // The record is always sent as an Update operation.
                service.OptOneDataInfo(DataOptType.Update, onePMVehicleInfo);
            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// 删除单月车辆数据信息，主要用于车辆出场
        /// </summary>
        /// <param name="vehicleNo"></param>
        static public void DeleteOnePMVehicleInfo(string vehicleNo)
        {
            Tcc_OnePMVehicleInfoService service = new Tcc_OnePMVehicleInfoService();
            try
            {
                // The record is read first so that OptOneDataInfo receives the stored entity
                // rather than a bare vehicle number. When nothing matches, nothing is deleted and
                // no error is raised.
                Tcc_OnePMVehicleInfo onePMVehicleInfo = service.ReadOneInfo(vehicleNo);
                if (onePMVehicleInfo != null)
                {
                    service.OptOneDataInfo(DataOptType.Delete, onePMVehicleInfo);
                }
            }
            finally
            {
                service.Dispose();
            }
        }

    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 单个单月车辆数据（如： 某个月、年 用户信息）
    /// </summary>
    private System.Data.Linq.Table<Tcc_OnePMVehicleInfo> dataTableInfos;

    /// <summary>
    /// 构造函数
    /// </summary>
    public Tcc_OnePMVehicleInfoService()
    {
        // 数据表
        dataTableInfos = Db_Service.Tcc_OnePMVehicleInfoTable;
        this.TableInfos = dataTableInfos;   //合约用户基类只能处理TableInfos结构的数据类型

        this.ReadOneInfoDel = this.readOneInfoDelegateProc;   // 记录读取委托函数

        this.TableName = "Tcc_OnePMVehicleInfo";
    }

    /// <summary>
    /// 初始化相关参数
    /// </summary>
    public void InitConst()
    {
    }

    private Tcc_OnePMVehicleInfo readOneInfoDelegateProc(object dataInfo)
    {
        // The argument must be a Tcc_OnePMVehicleInfo, because any other type makes the as cast
        // null and reading VehicleNo then throws.
        return this.ReadOneInfo((dataInfo as Tcc_OnePMVehicleInfo).VehicleNo);
    }

    /// <summary>
    /// 读取一个单个单月车辆数据信息
    /// </summary>
    /// <returns></returns>
    public Tcc_OnePMVehicleInfo ReadOneInfo(string vehicleNo)
    {
        Tcc_OnePMVehicleInfo dataInfo = null;
        // Count() and First() each run the query, so a hit reads the table twice. With no orderby,
        // First() takes whichever match the store returns first.
        var readQuery = from strInfo in dataTableInfos
                        where strInfo.VehicleNo.Equals(vehicleNo)
                        select strInfo;

        // 如果查到数据
        if (readQuery.Count() > 0)
        {
            dataInfo = readQuery.First();
        }

        return dataInfo;
    }

    /// <summary>
    /// 读取单月车辆数据信息列表
    /// </summary>
    /// <returns></returns>
    public List<Tcc_OnePMVehicleInfo> ReadAllInfoList()
    {
        return this.ReadAllInfoQueryable().ToList();
    }

    /// <summary>
    /// 读取单月车辆数据信息列表（以缴费截止时间排序）
    /// </summary>
    /// <returns></returns>
    public IQueryable<Tcc_OnePMVehicleInfo> ReadAllInfoQueryable()
    {
        // Rows are ordered by PayEndTime ascending, earliest first. The query is left unexecuted
        // so callers may add filters.
        var readQuery = from dataInfo in dataTableInfos
                        orderby dataInfo.PayEndTime
                        select dataInfo;

        return readQuery;
    }
    }
}
