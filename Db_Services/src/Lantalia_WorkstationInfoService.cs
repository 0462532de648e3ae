/*
 * Reads workstation records from Tcc_WorkstationInfo by ID, host name or workstation name. Each
 * static helper creates a service, runs one lookup and disposes the service in a finally block.
 * The host-name static helper goes through the inherited ReadFirstInfoBySQL with a SQL string,
 * while the instance ReadOneInfo(string) matches the host name through LINQ. The constructor binds
 * the shared Db_Service table and gives Base_Service the table, a WorkStationID-based re-read
 * delegate and the table name.
 */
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
    public class Tcc_WorkstationInfoService : Base_Service
    {
        /// <summary>
        /// Typed table assigned in the constructor and queried by every instance lookup.
        /// </summary>
        private Table<Tcc_WorkstationInfo> dataTableInfos;

        /// <summary>
        /// 读取工作站信息
        /// </summary>
        public static Tcc_WorkstationInfo ReadWorkStationInfo(Guid workStationID)
        {
            Tcc_WorkstationInfoService dbService = new Tcc_WorkstationInfoService();

            try
            {
                return dbService.ReadOneInfo(workStationID);
            }
            finally
            {
                dbService.Dispose();
            }
        }
        public static Tcc_WorkstationInfo ReadWorkStationInfo(string hostName)
        {
            Tcc_WorkstationInfoService dbService = new Tcc_WorkstationInfoService();

            try
            {
                // The {0} placeholder is paired with the one-element array holding the host name;
                // ReadFirstInfoBySQL handles the null first argument and how the command is built.
                string sql = "select * from Tcc_WorkstationInfo where HostName={0}";
                return dbService.ReadFirstInfoBySQL<Tcc_WorkstationInfo>(null, sql, new string[] { hostName });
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
            Tcc_WorkstationInfoService dbService = new Tcc_WorkstationInfoService();

            try
            {
                var workStationInfo = dbService.ReadOneInfo(workStationID);
                // When no workstation has this ID, the helper returns String.Empty, not null.
                if (workStationInfo == null)
                    return String.Empty;

                return workStationInfo.WorkStationName;
            }
            finally
            {
                dbService.Dispose();
            }
        }

        public Tcc_WorkstationInfoService()
        {
            dataTableInfos = Db_Service.Tcc_WorkstationInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_WorkstationInfo";
        }

        public void InitConst()
        {
        }

        Tcc_WorkstationInfo readOneInfoDelegateProc(object dataInfo)
        {
            // Re-reads by WorkStationID; an argument that is not a Tcc_WorkstationInfo makes the
            // as-cast null, and this line then throws NullReferenceException.
            return ReadOneInfo((dataInfo as Tcc_WorkstationInfo).WorkStationID);
        }

        /// <summary>
        /// 根据工作站ID读取工作站信息
        /// </summary>
        public Tcc_WorkstationInfo ReadOneInfo(Guid workStationID)
        {
            Tcc_WorkstationInfo dataCurrentInfo = null;

            // First-or-null: Count() and First() each evaluate the query, and duplicate IDs yield
            // one row in no defined order.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.WorkStationID == workStationID
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }
        public Tcc_WorkstationInfo ReadOneInfo(string hostName)
        {
            Tcc_WorkstationInfo dataCurrentInfo = null;

            // Host-name match through LINQ; the method returns null when no workstation has that
            // host name.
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
        public Tcc_WorkstationInfo ReadOneInfoByName(string workStationName)
        {
            Tcc_WorkstationInfo dataCurrentInfo = null;

            // Same first-or-null pattern keyed on WorkStationName.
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
        public List<Tcc_WorkstationInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        public IQueryable<Tcc_WorkstationInfo> ReadAllInfoQueryable()
        {
            // Deferred query ordered by workstation name, materialised by ReadAllInfoList.
            var dataInfos = from dataInfo in dataTableInfos
                            orderby dataInfo.WorkStationName
                            select dataInfo;

            return dataInfos;
        }
    }
}
