/*
 * Reads and saves area records from the Tcc_AreaInfo LINQ to SQL table. Each static helper creates
 * a short-lived service, runs one instance query and disposes the service in a finally block, so
 * disposal happens even when the query throws. The constructor points the service at the shared
 * Db_Service.Tcc_AreaInfoTable and passes the table, a key-based re-read delegate and the table
 * name to Base_Service. Lookups return the first match or null. List reads are ordered by area
 * name, and that order decides which big area counts as the first one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// Tcc_AreaInfo 的 摘要说明。
    /// </summary>
    public class Tcc_AreaInfoService : Base_Service
    {
        /// <summary>
        /// Typed table set once in the constructor; every query in this class is built against it.
        /// </summary>
        private Table<Tcc_AreaInfo> dataTableInfos;

        /// <summary>
        /// 返回区域信息
        /// </summary>
        public static Tcc_AreaInfo ReadAreaInfo(Guid areaID)
        {
            Tcc_AreaInfoService dbService = new Tcc_AreaInfoService();

            try
            {
                return dbService.ReadOneInfo(areaID);
            }
            finally
            {
                dbService.Dispose();
            }
        }

        public static Tcc_AreaInfo ReadAreaInfo()
        {
            Tcc_AreaInfoService dbService = new Tcc_AreaInfoService();

            try
            {
                return dbService.ReadOneAreaInfo();
            }
            finally
            {
                dbService.Dispose();
            }
        }

        /// <summary>
        /// 保存区域信息
        /// </summary>
        public static void SaveAreaInfo(Tcc_AreaInfo areaInfo)
        {
            Tcc_AreaInfoService dbService = new Tcc_AreaInfoService();

            try
            {
                // The record is passed to the inherited OptOneDataInfo with DataOptType.Update;
                // how the change is applied is decided by Base_Service.
                dbService.OptOneDataInfo(DataOptType.Update, areaInfo);
            }
            finally
            {
                dbService.Dispose();
            }
        }

        /// <summary>
        /// 返回区域名称
        /// </summary>
        public static string GetAreaName(Guid areaID)
        {
            Tcc_AreaInfoService dbService = new Tcc_AreaInfoService();

            try
            {
                var areaInfo = dbService.ReadOneInfo(areaID);
                // When no area has this ID, the helper returns String.Empty, not null.
                if (areaInfo == null)
                    return String.Empty;

                return areaInfo.AreaName;
            }
            finally
            {
                dbService.Dispose();
            }
        }

        /// <summary>
        /// 返回大区域
        /// </summary>
        public static List<Guid> GetBigArealID()
        {
            List<Guid> bigAreaIDs = new List<Guid>();

            Tcc_AreaInfoService dbService = new Tcc_AreaInfoService();
            try
            {
                // Loads every area already sorted by name and filters in memory, so the IDs follow
                // area-name order; for East (big), North (not big) and West (big) the result is
                // East, West.
                var areaInfos = dbService.ReadAllInfoList();
                foreach (var info in areaInfos)
                {
                    if (info.BigAreaL == true)
                        bigAreaIDs.Add(info.AreaID);
                }

                return bigAreaIDs;
            }
            finally
            {
                dbService.Dispose();
            }
        }

        public static List<Tcc_AreaInfo> ReadAllAreaInfo()
        {
            Tcc_AreaInfoService dbService = new Tcc_AreaInfoService();

            try
            {
                return dbService.ReadAllInfoList();
            }
            finally
            {
                dbService.Dispose();
            }
        }


        public Tcc_AreaInfoService()
        {
            // The table is kept here, typed, for the queries below, and also in the inherited
            // TableInfos; ReadOneInfoDel and TableName are handed to Base_Service in the same way.
            dataTableInfos = Db_Service.Tcc_AreaInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_AreaInfo";
        }

        public void InitConst()
        {
        }

        /// <summary>
        /// Throws NullReferenceException if the argument is not a Tcc_AreaInfo, because the
        /// as-cast yields null.
        /// </summary>
        Tcc_AreaInfo readOneInfoDelegateProc(object dataInfo)
        {
            return ReadOneInfo((dataInfo as Tcc_AreaInfo).AreaID);
        }

        /// <summary>
        /// 根据区域ID读取区域信息
        /// </summary>
        public Tcc_AreaInfo ReadOneInfo(Guid areaID)
        {
            Tcc_AreaInfo dataCurrentInfo = null;

            // Count() and First() each evaluate the query. With no matching row the method returns
            // null, and when several rows share the ID, First() takes one without any ordering.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.AreaID.Equals(areaID)
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }
        /// <summary>
        /// 根据区域名称读取对应区域信息
        /// </summary>
        public Tcc_AreaInfo ReadOneInfo(string areaName)
        {
            Tcc_AreaInfo dataCurrentInfo = null;

            // Same first-or-null pattern keyed on AreaName; the query provider does the
            // comparison.
            var dataInfos = from dataInfo in dataTableInfos
                            where dataInfo.AreaName.Equals(areaName)
                            select dataInfo;
            if (dataInfos.Count() > 0)
            {
                dataCurrentInfo = dataInfos.First();
            }
            return dataCurrentInfo;
        }

        /// <summary>
        /// 读取区域列表
        /// </summary>
        public List<Tcc_AreaInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        public IQueryable<Tcc_AreaInfo> ReadAllInfoQueryable()
        {
            // Deferred query: nothing is read until it is enumerated, as ReadAllInfoList does with
            // ToList().
            var dataInfos = from dataInfo in dataTableInfos
                            orderby dataInfo.AreaName
                            select dataInfo;

            return dataInfos;
        }

        /// <summary>
        /// 读取大区域
        /// </summary>
        public Tcc_AreaInfo ReadOneAreaInfo()
        {
            // The big-area filter runs in memory on the name-sorted list, so the alphabetically
            // first big area wins: with East and West both big, East is returned, and with no big
            // area the method returns null.
            var areaInfos = ReadAllInfoList().Where(p => p.BigAreaL).ToList();
            if (areaInfos.Count > 0)
            {
                return areaInfos.First();
            }

            return null;
        }
    }

}
