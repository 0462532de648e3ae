/*
 * Reads Tcc_ChannelInfo channel rows from the shared LINQ to SQL context, and the constructor
 * registers the table, a ChannelID lookup delegate and the table name with Base_Service.
 * Single-row lookups by ID, name or device return the first match or null. List reads filter by
 * InOutSign, UseState or AreaID and sort by ChannelName. The static CheckTowCamera creates its own
 * service, collects the channels whose main device is in a given device list for one InOutSign,
 * and disposes the service in a finally block.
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
    public class Tcc_ChannelInfoService : Base_Service
    {
        //线路信息....
        System.Data.Linq.Table<Db_Models.Tcc_ChannelInfo> dataTableInfos = null;
        public Tcc_ChannelInfoService()
            : base()
        {
            this.dataTableInfos = this.Db_Service.Tcc_ChannelInfoTable;
            this.TableInfos = dataTableInfos;
            this.ReadOneInfoDel = this.readOneInfoDelegateProc;
            this.TableName = "Tcc_ChannelInfo";
        }

        public void InitConst()
        { }
        private Tcc_ChannelInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The delegate identifies a channel by ChannelID alone, so the other fields of the
            // passed object are ignored.
            return ReadOneInfo((dataInfo as Tcc_ChannelInfo).ChannelID);
        }

        /// <summary>
        /// 根据////查询一个...
        /// </summary>
        public Tcc_ChannelInfo ReadOneInfo(Guid channelID)
        {
            Tcc_ChannelInfo dataInfo = null;

            var query = dataTableInfos.Where(dataInfo1 => dataInfo1.ChannelID.Equals(channelID));
            if (query.Count() > 0)
            {
                dataInfo = query.First();
            }

            return dataInfo;
        }

        /// <summary>
        /// 根据////查询一个...
        /// </summary>
        public Tcc_ChannelInfo ReadOneInfo(string channelName)
        {
            Tcc_ChannelInfo dataInfo = null;

            // No order is applied, so if several channels share a name, the one returned is
            // whichever the database yields first.
            var query = dataTableInfos.Where(dataInfo1 => dataInfo1.ChannelName.Equals(channelName));
            if (query.Count() > 0)
            {
                dataInfo = query.First();
            }

            return dataInfo;
        }

        /// <summary>
        /// 根据设备查询一个...
        /// </summary>
        public Tcc_ChannelInfo ReadOneInfoByDeviceID(Guid deviceID)
        {
            Tcc_ChannelInfo dataInfo = null;

            // The device may sit in any of three slots (DeviceMain, DeviceSub, DeviceCaptue). If
            // it is assigned to more than one channel, only the first row returned is used.
            var query = dataTableInfos.Where(dataInfo1 => dataInfo1.DeviceMain.Equals(deviceID) || dataInfo1.DeviceSub.Equals(deviceID) || dataInfo1.DeviceCaptue.Equals(deviceID));
            if (query.Count() > 0)
            {
                dataInfo = query.First();
            }

            return dataInfo;
        }
        /// <summary>
        /// 读取设备信息.........
        /// </summary>
        public Tcc_ChannelInfo ReadOneInfoDeviceMain(Guid deviceID)
        {
            Tcc_ChannelInfo dataInfo = null;

            // Unlike ReadOneInfoByDeviceID, this lookup matches only the main slot.
            var query = dataTableInfos.Where(dataInfo1 => dataInfo1.DeviceMain.Equals(deviceID));
            if (query.Count() > 0)
            {
                dataInfo = query.First();
            }

            return dataInfo;
        }

        /// <summary>
        /// 读取所有信息列表...
        /// </summary>
        public List<Tcc_ChannelInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList<Tcc_ChannelInfo>();
        }
        /// <summary>
        /// 读取所有信息列表...
        /// </summary>
        public IQueryable<Tcc_ChannelInfo> ReadAllInfoQueryable()
        {
            // This ordering is descending by name, while the filtered lists below sort ascending.
            // ReadAllInfoList inherits the descending order.
            var dataInfos = dataTableInfos.OrderByDescending(dataInfo1 => dataInfo1.ChannelName);
            return dataInfos;
        }
        /// <summary>
        /// 读取所有内容...
        /// </summary>
        public List<Tcc_ChannelInfo> ReadInfoListByInOutSign(string inOutSign)
        {
            var dataInfos = dataTableInfos.Where(dataInfo => dataInfo.InOutSign == inOutSign).OrderBy(dataInfo1 => dataInfo1.ChannelName);
            return dataInfos.ToList<Tcc_ChannelInfo>();
        }
        /// <summary>
        /// 读取所有内容...
        /// </summary>
        public List<Tcc_ChannelInfo> ReadInfoListByUseState(string useState)
        {
            var dataInfos = dataTableInfos.Where(dataInfo => dataInfo.UseState == useState).OrderBy(dataInfo1 => dataInfo1.ChannelName);
            return dataInfos.ToList<Tcc_ChannelInfo>();
        }
        /// <summary>
        /// 读取所有内容...
        /// </summary>
        public List<Tcc_ChannelInfo> ReadInfoListByAreaID(Guid areaID)
        {
            var dataInfos = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID)).OrderBy(dataInfo1 => dataInfo1.ChannelName);
            return dataInfos.ToList<Tcc_ChannelInfo>();
        }
        /// <summary>
        /// 通道可用性检测 （凭一个机号只能分配一个通道使用）
        /// </summary>
        public List<Tcc_ChannelInfo> ReadChannelByMachineNo(string inOutSign, List<Guid> deviceIdList)
        {
            // deviceIdList.Contains is translated into an SQL IN test over the list's IDs, so an
            // empty list matches no channel. Only DeviceMain is compared, not the sub or capture
            // slots.
            var dataInfos = from dataInfo in dataTableInfos
                            where deviceIdList.Contains(dataInfo.DeviceMain) && dataInfo.InOutSign == inOutSign
                            orderby dataInfo.ChannelName
                            select dataInfo;
            return dataInfos.ToList<Tcc_ChannelInfo>();
        }
        //多个设备判断.....
        static public bool CheckTowCamera(string inOutSign, List<Tcc_DeviceInfo> deviceList, out List<Guid> channelIDList)
        {
            // A fresh service with its own Db_Service is created for this single query and
            // disposed in the finally block, even if the query throws.
            Tcc_ChannelInfoService channelInfoService = new Tcc_ChannelInfoService();
            List<Guid> deviceIDList = new List<Guid>();
            foreach (Tcc_DeviceInfo deviceInfo in deviceList)
            {
                deviceIDList.Add(deviceInfo.DeviceID);
            }

            try
            {
                List<Tcc_ChannelInfo> allDatas = channelInfoService.ReadChannelByMachineNo(inOutSign, deviceIDList);

                // channelIDList is assigned only on the path that returns normally. If the query
                // throws, the exception propagates and the out value is never used.
                channelIDList = new List<Guid>();
                foreach (Tcc_ChannelInfo channelInfo in allDatas)
                {
                    channelIDList.Add(channelInfo.ChannelID);
                }

                // Example: if devices A and B are each the DeviceMain of a channel with the
                // requested InOutSign, two rows are returned and the result is true. With one
                // matching channel or none, the result is false, but channelIDList still holds the
                // zero or one IDs found.
                return allDatas.Count() > 1; ;
            }
            finally
            {
                channelInfoService.Dispose();
            }
        }
    }
}
