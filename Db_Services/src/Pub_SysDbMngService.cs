/*
 * Reads rows of the Pub_SysDbMngInfo table through a LINQ to SQL table taken from Db_Service. The
 * constructor gives Base_Service the same table, a key-lookup delegate and the table name. The
 * public readers query the typed table directly. Single-row reads return null when nothing
 * matches, and the list reader logs any exception and returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    public class Pub_SysDbMngService : Base_Service
    {
        /// <summary>
        /// Typed reference to the same table that is assigned to TableInfos; every query in this
        /// class runs against it.
        /// </summary>
        private System.Data.Linq.Table<Pub_SysDbMngInfo> dataTableInfos;
        public Pub_SysDbMngService()
        {
            dataTableInfos = Db_Service.Pub_SysDbMngInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Pub_SysDbMngInfo";
        }
        #region 初始化常量【创建配置表时使用】
        /// <summary>
        /// 初始化常量【创建配置表时使用】
        /// </summary>
        public void InitConst()
        {
        }
        #endregion
        

        #region 基础操作
        /// <summary>
        /// 根据对象主键获取对象
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        new Pub_SysDbMngInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The as cast yields null for a null or non-matching argument, and the next line then
            // throws NullReferenceException; the lookup uses RecordID only.
            Pub_SysDbMngInfo dataInfoTemp = dataInfo as Pub_SysDbMngInfo;
            return ReadOneInfo(dataInfoTemp.RecordID);
        }

        /// <summary>
        /// 获取数据库管理表的一条数据
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public Pub_SysDbMngInfo ReadOneInfo(Guid recordID)
        {
            Pub_SysDbMngInfo info = null;
            var infos = dataTableInfos.Where(dataInfo => dataInfo.RecordID.Equals(recordID));
            // Count() and First() each run their own query against the database; when nothing
            // matches, info stays null.
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 读取第一条数据信息
        /// </summary>
        /// <returns></returns>
        public Pub_SysDbMngInfo ReadFirstInfo()
        {
            Pub_SysDbMngInfo info = null;
            // No ordering is applied, so the database decides which row comes first.
            var infos = dataTableInfos.Select(dataInfo => dataInfo);
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 根据记录类型读取第一条数据信息
        /// </summary>
        /// <returns></returns>
        public Pub_SysDbMngInfo ReadFirstInfo(int recordType)
        {
            Pub_SysDbMngInfo info = null;
            var infos = dataTableInfos.Where(dataInfo => dataInfo.RecordType == recordType);
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 读取所有数据库管理表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Pub_SysDbMngInfo> ReadAllInfoList()
        {
            try
            {
                return ReadAllInfoQueryable().ToList();
            }
            catch (Exception ex)
            {
                // The failure is written to the text log and swallowed, so callers get null rather
                // than an empty list when the read fails.
                SysExceptInfo info = new SysExceptInfo(ex);
                info.WriteExceptLogToTxt();
            }
            return null;
        }
        /// <summary>
        /// 读取所有数据库管理表信息表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Pub_SysDbMngInfo> ReadAllInfoQueryable()
        {
            var infos = dataTableInfos.Select(dataInfo => dataInfo);
            return infos;
        }
        #endregion
    }
}
