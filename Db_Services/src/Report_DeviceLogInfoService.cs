/*
 * Stores and reads device change log rows through the LINQ to SQL table that the constructor takes
 * from Db_Service and registers with Base_Service. SaveDeviceLogInfo sends one row through
 * OptOneDataInfo using a temporary instance. The LINQ readers match by RecordID, channel name or
 * device name and sort oldest ChangeTime first. ReadInfoListByCondition builds filter SQL as text
 * with escaped values and sorts newest first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// Report_DeviceLogInfo数据列表服务类
    /// </summary>
    public class Report_DeviceLogInfoService : Base_Service
    {
        /// <summary>
        /// 数据表dataTableInfos
        /// </summary>
        private System.Data.Linq.Table<Report_DeviceLogInfo> dataTableInfos;

        public static void SaveDeviceLogInfo(Report_DeviceLogInfo deviceLogInfo)
        {
            // A temporary instance is disposed in finally even if OptOneDataInfo throws.
            Report_DeviceLogInfoService report_DeviceLogInfoService = new Report_DeviceLogInfoService();
            try
            {
                // The row goes to OptOneDataInfo with DataOptType.Update.
                report_DeviceLogInfoService.OptOneDataInfo(DataOptType.Update, deviceLogInfo);
            }
            finally
            {
                report_DeviceLogInfoService.Dispose();
            }
        }
        
        public Report_DeviceLogInfoService()
        {
            // TableInfos, ReadOneInfoDel and TableName must all be set before Base_Service methods
            // are used.
            dataTableInfos = Db_Service.Report_DeviceLogInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            this.TableName = "Report_DeviceLogInfo";
        }
        
      
        public void InitConst()
        {
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始字符串</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles single quotes so a value stays inside its quoted literal. Null is returned
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// OptOneDataInfo的读取一条数据的委托方法过程
        /// </summary>
        /// <param name="dataInfo">数据对象</param>
        /// <returns>读到的对象</returns>
        private Report_DeviceLogInfo readOneInfoDelegateProc(object dataInfo)
        {
            // dataInfo must be a Report_DeviceLogInfo, or the cast yields null and this throws.
            // Rows are matched by RecordID only, with no fallback key.
            return ReadOneInfo((dataInfo as Report_DeviceLogInfo).RecordID);
        }

        /// <summary>
        /// 读取一条信息
        /// </summary>
        /// <param name="recordID">记录标识号</param>
        /// <returns>信息：如果没找到返回null</returns>
        public Report_DeviceLogInfo ReadOneInfo(System.Guid recordID)
        {
            Report_DeviceLogInfo curInfo = null;

            IQueryable<Report_DeviceLogInfo> infoList =
                from dataInfo in dataTableInfos
                where (dataInfo.RecordID.Equals(recordID))
                select dataInfo;

            // Returns null when no row has the ID.
            if (infoList.Count() > 0)
            {
                curInfo = infoList.First();
            }
            return curInfo;
        }
        
        /// <summary>
        /// 读取所有信息列表
        /// </summary>
        /// <returns>信息列表</returns>
        public List<Report_DeviceLogInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 从数据表里读取所有信息
        /// </summary>
        /// <returns>数据集Queryable</returns>
        public IQueryable<Report_DeviceLogInfo> ReadAllInfoQueryable()
        {
            // The query is deferred and ascending by ChangeTime. ReadAllInfoList runs it.
            IQueryable<Report_DeviceLogInfo> infoList = from dataInfo in dataTableInfos 
                                             orderby dataInfo.ChangeTime
                                             select dataInfo;
            return infoList;
        }

        /// <summary>
        /// 根据通道名称读取设备信息变更日志
        /// </summary>
        /// <param name="channelName">通道名称</param>
        /// <returns>设备信息变更日志</returns>
        public List<Report_DeviceLogInfo> ReadInfoListByChannelName(string channelName)
        {
            // Exact channel-name match, oldest first.
            IQueryable<Report_DeviceLogInfo> infoList =
                from dataInfo in dataTableInfos
                where dataInfo.ChannelName.Equals(channelName)
                orderby dataInfo.ChangeTime
                select dataInfo;

            return infoList.ToList();
        }

        /// <summary>
        /// 根据设备名称读取设备信息变更日志
        /// </summary>
        /// <param name="deviceName">设备名称</param>
        /// <returns>设备信息变更日志</returns>
        public List<Report_DeviceLogInfo> ReadInfoListByDeviceName(string deviceName)
        {
            // Exact device-name match, oldest first.
            IQueryable<Report_DeviceLogInfo> infoList =
                from dataInfo in dataTableInfos
                where dataInfo.DeviceName.Equals(deviceName)
                orderby dataInfo.ChangeTime
                select dataInfo;

            return infoList.ToList();
        }

        public List<Report_DeviceLogInfo> ReadInfoListByCondition(string deviceName, string optCode, string deviceModel, DateTime begChangeTime, DateTime endChangeTime)
        {
            StringBuilder sqlText = new StringBuilder();
            // The device-name filter is always applied as a substring LIKE. An empty deviceName
            // gives like '%%', which matches every non-null DeviceName.
            sqlText.Append("select * from Report_DeviceLogInfo where DeviceName like '%").Append(EscapeSqlText(deviceName)).Append("%'");

            // optCode "-1" means any operator and an empty deviceModel means any model. Both
            // arguments must be non-null, since Equals is called on them.
            if (!optCode.Equals("-1"))
            {
                sqlText.Append(" and OptCode = '").Append(EscapeSqlText(optCode)).Append("'");
            }

            if (!deviceModel.Equals(""))
            {
                sqlText.Append(" and DeviceModel = '").Append(EscapeSqlText(deviceModel)).Append("'");
            }

            if(begChangeTime != DateTime.MinValue)
            {
                // Inclusive bounds written to whole seconds. MinValue and MaxValue leave that side
                // open.
                sqlText.Append(" and ChangeTime >='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}",begChangeTime)).Append("'");
            }

            if (endChangeTime != DateTime.MaxValue)
            {
                sqlText.Append(" and ChangeTime <='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", endChangeTime)).Append("'");
            }

            // Newest first, unlike the ascending LINQ readers above.
            sqlText.Append(" order by ChangeTime desc");

            return ReadInfoListBySQL<Report_DeviceLogInfo>(sqlText.ToString(), null).ToList();
        }
    }
}
