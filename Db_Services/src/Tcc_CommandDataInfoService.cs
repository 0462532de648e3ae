/*
 * Reads and saves Tcc_CommandDataInfo rows through a LINQ to SQL table taken from Db_Service,
 * building on the inherited Base_Service members. Each static helper creates a short-lived
 * service, runs one query or save, and disposes it in a finally block, so the instance is released
 * even when the call throws. Instance queries filter the table by device, model, command level,
 * state or kind and sort by CommandName. The device queries also drop rows whose CommandState is
 * "01". The constructor wires the table, the table name and the single-row lookup delegate into
 * inherited members before any query can use them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;
using System.Windows.Forms;

namespace Db_Services
{
    public class Tcc_CommandDataInfoService : Base_Service
    {
        /// <summary>
        /// The same table is handed to the base class as TableInfos in the constructor; queries
        /// built on it run against the database only when enumerated, here by ToList, Count or
        /// First.
        /// </summary>
        private System.Data.Linq.Table<Tcc_CommandDataInfo> dataTableInfos;
        /// <summary>
        /// Returns the non-"01" commands of one device at one command level, sorted by CommandName;
        /// a new service is made per call, so no state carries between calls.
        /// </summary>
        public static List<Tcc_CommandDataInfo> ReadInfoList(Guid deviceID, DeviceCmdLevel cmdLevel)
        {
            Tcc_CommandDataInfoService dataTableInfoService = new Tcc_CommandDataInfoService();
            try
            {
                return dataTableInfoService.ReadInfoListByDeviceID(deviceID, cmdLevel);
            }
            finally
            {
                dataTableInfoService.Dispose();
            }
        }

        /// <summary>
        /// Same as the two-argument helper but also requires DeviceModel to equal the given model,
        /// so a model string that differs from the stored one yields an empty list.
        /// </summary>
        public static List<Tcc_CommandDataInfo> ReadInfoList(Guid deviceID,
            string deviceModel, DeviceCmdLevel cmdLevel)
        {
            Tcc_CommandDataInfoService dataTableInfoService = new Tcc_CommandDataInfoService();
            try
            {
                return dataTableInfoService.ReadInfoListByDeviceID(
                    deviceID, deviceModel,cmdLevel);
            }
            finally
            {
                dataTableInfoService.Dispose();
                dataTableInfoService = null;
            }
        }

        /// <summary>
        /// Saves one record by passing it to the inherited OptOneDataInfo with DataOptType.Update;
        /// no null guard is applied here, the record goes straight through.
        /// </summary>
        public static void SaveTccCommandDataInfo(Tcc_CommandDataInfo cmdDataInfo)
        {
            Tcc_CommandDataInfoService dataTableInfoService =
                    new Tcc_CommandDataInfoService();
            try
            {
                dataTableInfoService.OptOneDataInfo(DataOptType.Update, cmdDataInfo);
            }
            finally
            {
                dataTableInfoService.Dispose();
            }
        }

        public static void SaveTccCommandDataInfo(List<Tcc_CommandDataInfo> cmdDataInfoList)
        {
            // Null and empty lists return before any service is created, so nothing is opened or
            // disposed for them.
            if (cmdDataInfoList == null || cmdDataInfoList.Count == 0)
            {
                return;
            }
            Tcc_CommandDataInfoService dataTableInfoService =
                    new Tcc_CommandDataInfoService();
            try
            {
                // AsQueryable wraps the in-memory list to fit the IQueryable parameter of
                // OptBatchDataInfo; every item is sent with the same Update operation.
                dataTableInfoService.OptBatchDataInfo(DataOptType.Update,
                    cmdDataInfoList.AsQueryable());
            }
            finally
            {
                dataTableInfoService.Dispose();
            }
        }

        public Tcc_CommandDataInfoService()
        {
            dataTableInfos = Db_Service.Tcc_CommandDataInfoTable;
            TableInfos = dataTableInfos;
            // ReadOneInfoDel is set to the method below, which finds the stored row by the
            // DeviceID and CommandID of the record passed in.
            ReadOneInfoDel = readOneInfoDelegateProc;
            this.TableName = "Tcc_CommandDataInfo";
        }

        public void InitConst()
        { }
        
        #region ReadOneInfoDel
        private Tcc_CommandDataInfo readOneInfoDelegateProc( object dataInfo)
        {
            // The as-cast yields null for any object that is not a Tcc_CommandDataInfo, and the
            // next line would then throw, so callers must pass this entity type.
            Tcc_CommandDataInfo tempDataInfo = dataInfo as Tcc_CommandDataInfo;
            return this.ReadOneInfo(tempDataInfo.DeviceID, tempDataInfo.CommandID);
        }
        #endregion ReadOneInfoDel

        #region 属性及其他常用查询方法
        /// <summary>
        /// 根据设备ID和命令ID获取命令数据
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="commandID"></param>
        /// <returns></returns>
        public Tcc_CommandDataInfo ReadOneInfo(Guid deviceID, string commandID)
        {
            Tcc_CommandDataInfo resultDataInfo = null;
            var tempQuery = dataTableInfos.Where(
                dataInfo => (dataInfo.DeviceID.Equals(deviceID)
                        && dataInfo.CommandID.Equals(commandID)));
            // Count and First issue two separate queries; with no match resultDataInfo stays null,
            // and with several matches an unspecified one is returned since no order is set.
            if (tempQuery.Count() > 0)
            {
                resultDataInfo = tempQuery.First();
            }
            return resultDataInfo;
        }

        /// <summary>
        /// 获取列表信息
        /// </summary>
        /// <returns></returns>
        public List<Tcc_CommandDataInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        /// <summary>
        /// Returns a deferred query, so callers can add filters or paging that still run in the
        /// database; ReadAllInfoList materializes it. No state filter is applied here.
        /// </summary>
        public IQueryable<Tcc_CommandDataInfo> ReadAllInfoQueryable()
        {
            return dataTableInfos.OrderBy(dataInfo => dataInfo.CommandName);
        }

        public List<Tcc_CommandDataInfo> ReadInfoListByDeviceID(Guid deviceID)
        {
            // Unlike the overloads below, this one ignores command level and returns every command
            // of the device whose CommandState is not "01".
            var tempQuery = (
                dataTableInfos.Where(
                        dataInfo => dataInfo.DeviceID.Equals(deviceID) &&
                        dataInfo.CommandState != "01"
                        ))
                        .OrderBy(dataInfo => dataInfo.CommandName);
            return tempQuery.ToList();
        }

        /// <summary>
        /// 根据设备编号和命令级别，读取设备的命令
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="cmdLevel"></param>
        /// <returns></returns>
        public List<Tcc_CommandDataInfo> ReadInfoListByDeviceID(Guid deviceID, DeviceCmdLevel cmdLevel)
        {
            var tempQuery = (
                dataTableInfos.Where(dataInfo =>
                            dataInfo.DeviceID.Equals(deviceID)
                            && dataInfo.CommandLevel.Equals(cmdLevel)
                            && dataInfo.CommandState != "01")
                        .OrderBy(dataInfo => dataInfo.CommandName));
            return tempQuery.ToList();
        }

        /// <summary>
        /// 根据设备的ID，类别信息及命令类型，读取设备对应的命令
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="deviceModel"></param>
        /// <param name="cmdLevel"></param>
        /// <returns></returns>
        public List<Tcc_CommandDataInfo> ReadInfoListByDeviceID(Guid deviceID, string deviceModel, DeviceCmdLevel cmdLevel)
        {
            var tempQuery = (
                dataTableInfos.Where(
                    dataInfo => dataInfo.DeviceID.Equals(deviceID) &&
                            dataInfo.DeviceModel.Equals(deviceModel) &&
                            dataInfo.CommandLevel.Equals(cmdLevel) &&
                            dataInfo.CommandState != "01")
                    .OrderBy(dataInfo => dataInfo.CommandName));
            // Like the other device queries, this overload returns every match.
            return tempQuery.ToList();
        }

        /// <summary>
        /// 根据命令级别，查询对应的命令信息
        /// </summary>
        /// <param name="commandLevel"></param>
        /// <returns></returns>
        public List<Tcc_CommandDataInfo> ReadInfoListByCommandLevel(int commandLevel)
        {
            // Unlike the device queries, the level, state and kind lookups keep rows whose
            // CommandState is "01".
            var tempQuery = (
                dataTableInfos.Where(dataInfo => dataInfo.CommandLevel == commandLevel)
                    .OrderBy(dataInfo => dataInfo.CommandName));
            return tempQuery.ToList();
        }

        public List<Tcc_CommandDataInfo> ReadInfoListByCommandState(string commandState)
        {
            // Passing "01" here returns exactly the rows that the device queries leave out.
            var tempQuery = (dataTableInfos.Where(dataInfo => dataInfo.CommandState == commandState)
                    .OrderBy(dataInfo => dataInfo.CommandName));
            return tempQuery.ToList();
        }

        public List<Tcc_CommandDataInfo> ReadInfoListByCommandKind(string commandKind)
        {
            // Matches CommandKind exactly; results are ordered by CommandName, as in every list
            // query here.
            var tempQuery = (dataTableInfos.Where(dataInfo => dataInfo.CommandKind == commandKind)
                    .OrderBy(dataInfo => dataInfo.CommandName));
            return tempQuery.ToList();
        }
        #endregion
    }
}
