/*
 * Reads rows of Pub_OrganInfo, keyed by OrgNo. The constructor binds the table from the shared
 * Db_Service and sets the Base_Service fields: the table, a reader that re-reads a row by its
 * OrgNo, and the table name. ReadOneInfo returns one row or null. ReadAllInfoQueryable gives every
 * row ordered by OrgNo, which ReadAllInfoList materializes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;

namespace Db_Services
{
    public class Pub_OrganInfoService : Base_Service
    {
        #region 初始化和释放数据

        /// <summary>
        /// 系统数据库
        /// </summary>
        private Table<Pub_OrganInfo> dataTableInfos;

        public Pub_OrganInfoService()
            : base()
        {
            dataTableInfos = this.Db_Service.Pub_OrganInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);

            this.TableName = "Pub_OrganInfo";
        }

        public void InitConst()
        {
        }

        #endregion

        private Pub_OrganInfo readOneInfoDelegateProc(Object dataInfo)
        {
            return ReadOneInfo((dataInfo as Pub_OrganInfo).OrgNo);
        }

        /// <summary>
        /// 读取一项数据信息
        /// </summary>
        /// <param name="orgNo">机构编号</param>
        /// <returns>数据描述</returns>
        public Pub_OrganInfo ReadOneInfo(String orgNo)
        {
            Pub_OrganInfo dataResult = null;
            var query = from dataInfo in dataTableInfos
                        where dataInfo.OrgNo == orgNo
                        select dataInfo;

            // A count query runs first and First is called only when the count is positive, so no
            // match returns null instead of throwing.
            if (query.Count() > 0)
            {
                dataResult = query.First();
            }

            return dataResult;
        }

        public List<Pub_OrganInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取所有数据信息
        /// </summary>
        /// <returns>数据描述</returns>
        public IQueryable<Pub_OrganInfo> ReadAllInfoQueryable()
        {
            // The query is returned without running; the database is read when the result is
            // enumerated, as ToList does in ReadAllInfoList.
            var query = from dataInfo in dataTableInfos
                        orderby dataInfo.OrgNo
                        select dataInfo;

            return query;
        }
    }
}
