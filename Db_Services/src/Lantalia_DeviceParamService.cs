/*
 * Reads device parameter rows from the Tcc_DeviceParamInfo table, keyed on DeviceID. The
 * constructor binds the shared Db_Service table and registers it with Base_Service, together with
 * a DeviceID-based re-read delegate and the table name. The queries then return one row for a
 * device or the full list sorted by parameter name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// Tcc_DeviceParamInfo 的 摘要说明。
    /// </summary>
    public class Tcc_DeviceParamService : Base_Service
    {
        private Table<Tcc_DeviceParamInfo> dataTableInfos;

        public Tcc_DeviceParamService()
        {
            dataTableInfos = Db_Service.Tcc_DeviceParamInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_DeviceParamInfo";
        }

        public void InitConst()
        {
        }

        Tcc_DeviceParamInfo readOneInfoDelegateProc(object dataInfo)
        {
            return ReadOneInfo((dataInfo as Tcc_DeviceParamInfo).DeviceID);
        }

        /// <summary>
        /// 根据设备ID读取信息
        /// </summary>
        public Tcc_DeviceParamInfo ReadOneInfo(Guid deviceID)
        {
            Tcc_DeviceParamInfo dataCurrentInfo = null;

            // If a device has several parameter rows, First() returns one of them in no defined
            // order; when there is no row, the method returns null.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.DeviceID == deviceID
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }

        /// <summary>
        /// 读取列表
        /// </summary>
        public List<Tcc_DeviceParamInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        public IQueryable<Tcc_DeviceParamInfo> ReadAllInfoQueryable()
        {
            // Deferred query ordered by ParamName; ReadAllInfoList materialises it with ToList().
            var dataInfos = from dataInfo in dataTableInfos
                            orderby dataInfo.ParamName
                            select dataInfo;

            return dataInfos;
        }
    }
}
