/*
 * Reads Tcc_ChannelDeviceInfo rows, each pairing a ChannelID with a DeviceID, through a LINQ to
 * SQL table taken from the base class's Db_Service. The constructor gives Base_Service the table,
 * a delegate that re-reads a row by its channel/device pair, and the table name. Single lookups
 * return the first match or null, and list reads sort by ChannelID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Db_Models;
using System.Linq.Expressions;

namespace Db_Services
{
    /// <summary>
    /// 缴费服务中...
    /// </summary>
    public class Tcc_ChannelDeviceService : Base_Service
    {
        //线路信息....
        System.Data.Linq.Table<Db_Models.Tcc_ChannelDeviceInfo> dataTableInfos = null;
        public Tcc_ChannelDeviceService()
            : base()
        {
            // Db_Service is read here after the base() constructor has run, and the same table is
            // kept both locally and in the base class's TableInfos.
            this.dataTableInfos = this.Db_Service.Tcc_ChannelDeviceInfoTable;
            this.TableInfos = dataTableInfos;
            // The delegate casts with "as", so it must receive a Tcc_ChannelDeviceInfo; any other
            // object gives null and the property access in readOneInfoDelegateProc throws
            // NullReferenceException.
            this.ReadOneInfoDel = this.readOneInfoDelegateProc;
            this.TableName = "Tcc_ChannelDeviceInfo";
        }

        public void InitConst()
        { }
        private Tcc_ChannelDeviceInfo readOneInfoDelegateProc(object dataInfo)
        {
            Tcc_ChannelDeviceInfo deviceInfo = dataInfo as Tcc_ChannelDeviceInfo;
            return ReadOneInfo(deviceInfo.ChannelID, deviceInfo.DeviceID);
        }

        /// <summary>
        /// 根据////查询一个...
        /// </summary>
        public Tcc_ChannelDeviceInfo ReadOneInfo(Guid channelID, Guid deviceID)
        {
            Tcc_ChannelDeviceInfo dataInfo = null;

            var query = dataTableInfos.Where(dataInfo1 => dataInfo1.ChannelID.Equals(channelID) && dataInfo1.DeviceID.Equals(deviceID));
            // Count() and First() each send their own query to the database; with no matching pair
            // the method returns null instead of throwing.
            if (query.Count() > 0)
            {
                dataInfo = query.First();
            }

            return dataInfo;
        }
        /// <summary>
        /// 读取所有信息列表...
        /// </summary>
        public List<Tcc_ChannelDeviceInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList<Tcc_ChannelDeviceInfo>();
        }
        /// <summary>
        /// 读取所有信息列表...
        /// </summary>
        public IQueryable<Tcc_ChannelDeviceInfo> ReadAllInfoQueryable()
        {
            // Returns an unexecuted query, so callers can add further Where clauses that run in
            // the same SQL statement before ToList executes it.
            var dataInfos = dataTableInfos.OrderBy(dataInfo1 => dataInfo1.ChannelID);
            return dataInfos;
        }
        /// <summary>
        /// 读取所有内容...
        /// </summary>
        public List<Tcc_ChannelDeviceInfo> ReadInfoListByChannelID(Guid channelID)
        {
            var dataInfos = dataTableInfos.Where(dataInfo => dataInfo.ChannelID.Equals(channelID)).OrderBy(dataInfo1 => dataInfo1.ChannelID);
            return dataInfos.ToList<Tcc_ChannelDeviceInfo>();
        }
        /// <summary>
        /// 读取所有内容...
        /// </summary>
        public List<Tcc_ChannelDeviceInfo> ReadInfoListByDeviceID(Guid deviceID)
        {
            // One device can belong to several channels; those rows come back sorted by ChannelID.
            var dataInfos = dataTableInfos.Where(dataInfo => dataInfo.DeviceID.Equals(deviceID)).OrderBy(dataInfo1 => dataInfo1.ChannelID);
            return dataInfos.ToList<Tcc_ChannelDeviceInfo>();
        }
    }
}
