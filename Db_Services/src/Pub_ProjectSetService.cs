/*
 * Reads rows of Pub_ProjectSetInfo, which are identified by a Guid RecordID and can be listed by
 * ProCode or ProName. The constructor binds the table from the shared Db_Service. It then sets the
 * Base_Service fields for the table, a reader that re-reads a row by RecordID, and the table name.
 * The list readers run their queries at once with ToList, while ReadAllInfoQueryable returns a
 * query sorted by ProCode that runs only when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;


using Db_Models;

namespace Db_Services
{
    public class Pub_ProjectSetService : Base_Service
    {
        #region 初始化和释放数据

        /// <summary>
        /// 系统数据库
        /// </summary>
        private Table<Pub_ProjectSetInfo> dataTableInfos;

        public Pub_ProjectSetService()
            : base()
        {
            dataTableInfos = this.Db_Service.Pub_ProjectSetInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);

            this.TableName = "Pub_ProjectSetInfo";
        }

        public void InitConst()
        {
        }

        #endregion

        private Pub_ProjectSetInfo readOneInfoDelegateProc(Object dataInfo)
        {
            // Re-reads the stored row by the RecordID of the object passed in.
            return ReadOneInfo((dataInfo as Pub_ProjectSetInfo).RecordID);
        }

        /// <summary>
        /// 读取一项数据信息
        /// </summary>
        /// <param name="recordID">记录ID</param>
        /// <returns>数据描述</returns>
        public Pub_ProjectSetInfo ReadOneInfo(Guid recordID)
        {
            Pub_ProjectSetInfo dataResult = null;

            var query = from dataInfo in dataTableInfos
                        where dataInfo.RecordID == recordID
                        select dataInfo;

            // Without a matching RecordID the method returns null rather than throwing; a second
            // query then fetches the first match.
            if (query.Count() > 0)
            {
                dataResult = query.First();
            }

            return dataResult;
        }

        public List<Pub_ProjectSetInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取所有数据信息
        /// </summary>
        /// <returns>数据描述</returns>
        public IQueryable<Pub_ProjectSetInfo> ReadAllInfoQueryable()
        {
            var query = from dataInfo in dataTableInfos
                        orderby dataInfo.ProCode
                        select dataInfo;

            return query;
        }

        public List<Pub_ProjectSetInfo> ReadInfoListByProCode(int proCode)
        {
            // Every row returned shares the given ProCode, so ordering on it does not fix the
            // order among those rows.
            var query = from dataInfo in dataTableInfos
                        where dataInfo.ProCode == proCode
                        orderby dataInfo.ProCode
                        select dataInfo;

            return query.ToList();
        }

        public List<Pub_ProjectSetInfo> ReadInfoListByProName(String proName)
        {
            // Names are matched exactly. A name used by several project rows returns them all, and
            // no match gives an empty list.
            var query = from dataInfo in dataTableInfos
                        where dataInfo.ProName == proName
                        orderby dataInfo.ProName
                        select dataInfo;

            return query.ToList();
        }
    }
}
