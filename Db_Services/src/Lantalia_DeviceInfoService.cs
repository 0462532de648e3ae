/*
 * Looks up test-device records in the Tcc_DeviceInfo table by ID, name, IP address, model, type,
 * or type plus machine number. Each static helper wraps a single instance query in a create, try,
 * finally-Dispose pattern and uses its own short-lived service. The constructor binds the service
 * to Db_Service.Tcc_DeviceInfoTable and registers the table, a re-read delegate keyed on DeviceID
 * and the table name with Base_Service. Single lookups return the first match or null. The full
 * list is sorted by device name descending, while the filtered lists sort ascending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// Tcc_DeviceInfo 的 摘要说明。
    /// </summary>
    public class Tcc_DeviceInfoService : Base_Service
    {
        /// <summary>
        /// Typed table assigned in the constructor and used by every query below.
        /// </summary>
        private Table<Tcc_DeviceInfo> dataTableInfos;

        /// <summary>
        /// 读取检定设备
        /// </summary>
        public static List<Tcc_DeviceInfo> ReadAllDeviceInfo()
        {
            Tcc_DeviceInfoService dbService = new Tcc_DeviceInfoService();

            try
            {
                return dbService.ReadAllInfoList();
            }
            finally
            {
                dbService.Dispose();
            }
        }
        /// <summary>
        /// 读取检定设备信息
        /// </summary>
        public static Tcc_DeviceInfo ReadDeviceInfo(Guid deviceID)
        {
            Tcc_DeviceInfoService dbService = new Tcc_DeviceInfoService();

            try
            {
                return dbService.ReadOneInfo(deviceID);
            }
            finally
            {
                dbService.Dispose();
            }
        }
        /// <summary>
        /// Returns null when no device has exactly this IP string; the address is not normalised
        /// here.
        /// </summary>
        public static Tcc_DeviceInfo ReadInfoByIP(string deviceIP)
        {
            Tcc_DeviceInfoService dbService = new Tcc_DeviceInfoService();

            try
            {
                return dbService.ReadOneInfoByIP(deviceIP);
            }
            finally
            {
                dbService.Dispose();
            }
        }

        /// <summary>
        /// Both device type and machine number must match; when nothing does, the result is an
        /// empty list, not null.
        /// </summary>
        public static List<Tcc_DeviceInfo> ReadInfoByMachineNo(string deviceType, int MachineNo)
        {
            Tcc_DeviceInfoService dbService = new Tcc_DeviceInfoService();

            try
            {
                return dbService.ReadInfoListByMachineNo(deviceType, MachineNo);
            }
            finally
            {
                dbService.Dispose();
            }

        }

        /// <summary>
        /// 读取检定设备名称
        /// </summary>
        public static string GetDeviceName(Guid deviceID)
        {
            Tcc_DeviceInfoService dbService = new Tcc_DeviceInfoService();

            try
            {
                var deviceInfo = dbService.ReadOneInfo(deviceID);
                // When no device has this ID, the helper returns string.Empty, not null.
                if (deviceInfo == null)
                    return string.Empty;

                return deviceInfo.DeviceName;
            }
            finally
            {
                dbService.Dispose();
            }
        }

        public Tcc_DeviceInfoService()
        {
            dataTableInfos = Db_Service.Tcc_DeviceInfoTable;
            TableInfos = dataTableInfos;
            // The delegate extracts DeviceID from a Tcc_DeviceInfo and calls ReadOneInfo(Guid);
            // any other object type makes the as-cast null, and the member access then throws.
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_DeviceInfo";
        }

        public void InitConst()
        {
        }

        Tcc_DeviceInfo readOneInfoDelegateProc(object dataInfo)
        {
            return ReadOneInfo((dataInfo as Tcc_DeviceInfo).DeviceID);
        }

        /// <summary>
        /// 根据检定设备ID读取检定设备信息
        /// </summary>
        public Tcc_DeviceInfo ReadOneInfo(Guid deviceID)
        {
            Tcc_DeviceInfo dataCurrentInfo = null;

            // Count() and then First() evaluate the query twice. No row gives null, and several
            // rows give one picked without ordering.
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
        /// 根据检定设备名称读取检定设备信息
        /// </summary>
        public Tcc_DeviceInfo ReadOneInfo(string deviceName)
        {
            Tcc_DeviceInfo dataCurrentInfo = null;

            // The name match is an exact equality translated by the query provider; when a name is
            // duplicated, only one of its rows is returned.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.DeviceName == deviceName
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }
        public Tcc_DeviceInfo ReadOneInfoByIP(string deviceIP)
        {
            Tcc_DeviceInfo dataCurrentInfo = null;

            // The IP lookup follows the same first-or-null pattern.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.DeviceIP == deviceIP
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }

        /// <summary>
        /// 读取检定设备列表
        /// </summary>
        public List<Tcc_DeviceInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        public IQueryable<Tcc_DeviceInfo> ReadAllInfoQueryable()
        {
            // Sorted by DeviceName descending, so names A1 and B2 come back as B2, A1, unlike the
            // ascending filtered lists below; the query stays deferred until it is enumerated.
            var dataInfos = from dataInfo in dataTableInfos
                            orderby dataInfo.DeviceName descending
                            select dataInfo;

            return dataInfos;
        }

        /// <summary>
        /// 根据设备型号，读取检定设备列表
        /// </summary>
        public List<Tcc_DeviceInfo> ReadInfoListByDeviceModel(string deviceModel)
        {
            // Exact model match, sorted by name ascending; an unmatched model gives an empty list.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.DeviceModel == deviceModel
                            orderby dataInfo.DeviceName
                            select dataInfo;

            return dataInfos.ToList();
        }

        /// <summary>
        /// 根据设备类型，读取检定设备列表
        /// </summary>
        public List<Tcc_DeviceInfo> ReadInfoListByDeviceType(string deviceType)
        {
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.DeviceType == deviceType
                            orderby dataInfo.DeviceName
                            select dataInfo;

            return dataInfos.ToList();
        }

        public List<Tcc_DeviceInfo> ReadInfoListByMachineNo(string deviceType, int MachineNo)
        {
            // Combined filter: for type X and machine 3, only rows holding both values are
            // returned, sorted by name ascending.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.DeviceType == deviceType && dataInfo.MachineNo == MachineNo
                            orderby dataInfo.DeviceName
                            select dataInfo;

            return dataInfos.ToList();
        }
    }
}
