using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Windows.Forms;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 工作站 的 摘要说明。
    /// </summary>
    public class Lantalia_WorkstationInfoService : Base_Service
    {
        /// <summary>
        /// Typed handle to the workstation table, shared with the base class through TableInfos.
        /// </summary>
        private Table<Lantalia_WorkstationInfo> dataTableInfos;

        /// <summary>
        /// 读取工作站信息
        /// </summary>
        public static Lantalia_WorkstationInfo ReadWorkStationInfo(Guid workStationID)
        {
            // Opens and disposes a service per call, so results are detached from any long-lived
            // context.
            Lantalia_WorkstationInfoService dbService = new Lantalia_WorkstationInfoService();

            try
            {
                return dbService.ReadOneInfo(workStationID);
            }
            finally
            {
                dbService.Dispose();
            }
        }
        /// <summary>
        /// Unlike the instance ReadOneInfo(string), this overload runs raw SQL; {0} is passed as a
        /// parameter array element, not spliced into the text.
        /// </summary>
        public static Lantalia_WorkstationInfo ReadWorkStationInfo(string hostName)
        {
            Lantalia_WorkstationInfoService dbService = new Lantalia_WorkstationInfoService();

            try
            {
                string sql = "select * from Lantalia_WorkstationInfo where HostName={0}";
                // Returns null when no workstation has this host name.
                return dbService.ReadFirstInfoBySQL<Lantalia_WorkstationInfo>(null, sql, new string[] { hostName });
            }
            finally
            {
                dbService.Dispose();
            }
        }

        /// <summary>
        /// 返回工作站名称
        /// </summary>
        public static string GetWorkStationName(Guid workStationID)
        {
            Lantalia_WorkstationInfoService dbService = new Lantalia_WorkstationInfoService();

            try
            {
                var workStationInfo = dbService.ReadOneInfo(workStationID);
                // Missing workstation yields an empty string instead of null.
                if (workStationInfo == null)
                    return String.Empty;

                return workStationInfo.WorkStationName;
            }
            finally
            {
                dbService.Dispose();
            }
        }

        /// <summary>
        /// All four base members must be set here for the base read and save operations to address
        /// this table.
        /// </summary>
        public Lantalia_WorkstationInfoService()
        {
            dataTableInfos = Db_Service.Lantalia_WorkstationInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Lantalia_WorkstationInfo";
        }

        public void InitConst()
        {
        }

        /// <summary>
        /// A non-workstation argument makes the as-cast null and throws.
        /// </summary>
        Lantalia_WorkstationInfo readOneInfoDelegateProc(object dataInfo)
        {
            return ReadOneInfo((dataInfo as Lantalia_WorkstationInfo).WorkStationID);
        }

        /// <summary>
        /// 根据工作站ID读取工作站信息
        /// </summary>
        public Lantalia_WorkstationInfo ReadOneInfo(Guid workStationID)
        {
            Lantalia_WorkstationInfo dataCurrentInfo = null;

            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.WorkStationID == workStationID
                            select dataInfo;
            // Count() then First() means two round trips; the first matching row is kept if IDs
            // repeat.
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }
        public Lantalia_WorkstationInfo ReadOneInfo(string hostName)
        {
            Lantalia_WorkstationInfo dataCurrentInfo = null;

            // Same lookup as the static SQL-based host name overload but through LINQ; duplicate
            // host names return the first match.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.HostName.Equals(hostName)
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }
        /// <summary>
        /// 根据工作站名称读取工作站信息
        /// </summary>
        public Lantalia_WorkstationInfo ReadOneInfoByName(string workStationName)
        {
            Lantalia_WorkstationInfo dataCurrentInfo = null;

            // Workstation names are not forced unique here, so duplicate names return whichever
            // row comes first.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.WorkStationName.Equals(workStationName)
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }

        /// <summary>
        /// 读取工作站列表
        /// </summary>
        public List<Lantalia_WorkstationInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        /// <summary>
        /// Deferred query sorted by WorkStationName, ascending.
        /// </summary>
        public IQueryable<Lantalia_WorkstationInfo> ReadAllInfoQueryable()
        {
            var dataInfos = from dataInfo in dataTableInfos
                            orderby dataInfo.WorkStationName
                            select dataInfo;

            return dataInfos;
        }
    }
}
