using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// Base Service
    /// </summary>
    public class Base_Service : IDisposable
    {
        /// <summary>
        /// Every Base_Service builds its own Db_Service in the constructor, so each service
        /// instance has a separate data context and change tracker.
        /// </summary>
        private Db_Service db_Service;
        /// <summary>
        /// Must be set before any insert, update or delete call, since those pass it straight to
        /// Db_Service with no null check.
        /// </summary>
        private ITable tableInfos;
        /// <summary>
        /// Returns the stored row matching a given record, or null. The checked single and batch
        /// operations rely on it to decide between insert, replace and skip.
        /// </summary>
        private ReadOneInfoDelegate readOneInfoDel;

        /// <summary>
        /// An empty value makes ClearData return false without touching the database.
        /// </summary>
        private string tableName = string.Empty;

        /// <summary>
        /// Constructor base service
        /// </summary>
        public Base_Service()
        {
            db_Service = new Db_Service();
        }

        /// <summary>
        /// DB Service
        /// </summary>
        public Db_Service Db_Service
        {
            get { return db_Service; }
        }

        /// <summary>
        /// TableName
        /// </summary>
        public string TableName
        {
            // The value is pasted unescaped into the DELETE statement built by ClearData, so it
            // must be a plain table name.
            set { tableName = value; }
        }

        /// <summary>
        /// 集成Table成员对象
        /// </summary>
        public ITable TableInfos
        {
            set { tableInfos = value; }
        }

        /// <summary>
        /// 单个数据读取判断是否存在代理
        /// </summary>
        public ReadOneInfoDelegate ReadOneInfoDel
        {
            set { readOneInfoDel = value; }
        }

        /// <summary>
        /// 提交变更
        /// </summary>
        public void SubmitChanges()
        {
            // Submit failures are logged and then rethrown, so callers know nothing was written.
            try
            {
                db_Service.SubmitChanges();
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
                throw;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="mode">更新模式</param>
        /// <param name="infoList">需要更新的数据集</param>
        public void RefurbishData(RefreshMode mode, IQueryable infoList)
        {
            try
            {
                // The IQueryable is passed as IEnumerable to DataContext.Refresh, which refreshes
                // each tracked entity in it according to the mode.
                db_Service.Refresh(mode, infoList as System.Collections.IEnumerable);
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// 操作单项数据，增、删、改
        /// </summary>
        /// <param name="dataOptType">数据操作类型</param>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        public bool OptOneDataInfo(DataOptType dataOptType,  object dataInfo)
        {
            // Returns true only if a change was queued and submitted. An insert of an existing
            // record or a delete of a missing one returns false.
            return db_Service.OptOneDataInfo(dataOptType, dataInfo, tableInfos, readOneInfoDel);
        }

        /// <summary>
        /// 数据直接写入
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        public bool SaveOneDataInfo(object dataInfo)
        {
            // Inserts without looking for an existing row first, so a duplicate key surfaces as a
            // logged failure and a false result.
            return db_Service.SaveDataInfo(dataInfo, tableInfos);
        }

        /// <summary>
        /// 批量数据操作，增、删、改带条件核对
        /// </summary>
        /// <param name="dataOptType">数据操作类型</param>
        /// <param name="infoList">数据集合</param>
        /// <returns></returns>
        public bool OptBatchDataInfo(DataOptType dataOptType, IQueryable infoList)
        {
            return db_Service.OptBatchDataInfo(dataOptType, infoList, tableInfos, readOneInfoDel);
        }

        /// <summary>
        /// 批量数据操作，增、删、改带条件核对
        /// </summary>
        /// <param name="dataOptType">数据操作类型</param>
        /// <param name="infoList">集合，使用集合必须自己检测数据存在</param>
        /// <param name="needCheck">是否需要检测存储</param>
        /// <returns></returns>
        public bool OptBatchDataInfo(DataOptType dataOptType, IQueryable infoList,bool needCheck)
        {
            // With needCheck false, the unchecked overload performs only Insert and Delete. Update
            // queues nothing and returns false.
            if (needCheck)
                return db_Service.OptBatchDataInfo(dataOptType, infoList, tableInfos, readOneInfoDel);
            else
                return db_Service.OptBatchDataInfo(dataOptType, infoList, tableInfos);
        }

        /// <summary>
        /// 批量数据操作，增、删、改带条件核对
        /// </summary>
        /// <param name="dataOptType">数据操作类型</param>
        /// <param name="infoList">需要遍历的列表</param>
        /// <returns></returns>
        public bool OptBatchDataInfo(DataOptType dataOptType, object[] infoList)
        {
            // The array is wrapped with AsQueryable so it can go through the checked batch path,
            // which means every element is looked up with the read delegate.
            return OptBatchDataInfo(dataOptType, infoList.AsQueryable());
        }

        /// <summary>
        /// 创建语句执行SQL操作,增删改
        /// </summary>
        /// <param name="sqlText">SQL语句</param>
        /// <returns></returns>
        public bool ExecuteSQL(string sqlText)
        {
            // Succeeds when ExecuteCommand returns zero or more rows affected, so a DELETE that
            // matched nothing still returns true.
            return db_Service.ExecuteSQL(sqlText);
        }

        /// <summary>
        /// 创建语句执行SQL操作,增删改
        /// </summary>
        /// <param name="sqlText">SQL语句</param>
        /// <returns></returns>
        public bool ExecuteSQL(string sqlText, params object[] parameters)
        {
            // Unlike the overload without parameters, this requires at least one affected row. A
            // command that matched nothing returns false.
            return db_Service.ExecuteSQL(sqlText, parameters);
        }

        /// <summary>
        /// 按照SQL查询信息
        /// </summary>
        /// <param name="sqlText">SQL查询语句</param>
        /// <param name="parameters">得到的信息</param>
        /// <returns></returns>
        public List<T> ReadInfoListBySQL<T>(string sqlText, params object[] parameters)
        {
            return db_Service.ReadInfoListBySQL<T>(sqlText, parameters);
        }

        /// <summary>
        /// 按照SQL查询信息
        /// </summary>
        /// <param name="sqlText">SQL查询语句</param>
        /// <param name="parameters">得到的信息</param>
        /// <returns></returns>
        public T ReadFirstInfoBySQL<T>(T defaultValue, string sqlText, params object[] parameters)
        {
            // The whole result set is materialised just to take the first element.
            List<T> infoList = ReadInfoListBySQL<T>(sqlText, parameters);
            if (infoList.Count > 0)
                return infoList.First();
            // Returned both for an empty result and whenever the underlying query yields no rows.
            return defaultValue;
        }

        /// <summary>
        /// 按照SQL直接得到列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        public IEnumerable<T> GetEnumerableBySQL<T>(string sqlText)
        {
            // Can return null when the query fails, because Db_Service logs the error and returns
            // null in that case.
            return db_Service.GetEnumerableBySQL<T>(sqlText);
        }

        /// <summary>
        /// 按照SQL直接得到列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        public IEnumerable<T> GetEnumerableBySQL<T>(string sqlText,params object[] parameters)
        {
            // Exceptions from this overload are not caught and reach the caller.
            return db_Service.GetEnumerableBySQL<T>(sqlText, parameters);
        }

        /// <summary>
        /// 清除当前的数据
        /// </summary>
        /// <returns></returns>
        public bool ClearData()
        {
            if (tableName == string.Empty)
                return false;

            // With tableName set to "Pub_RoleInfo", this produces "Delete From Pub_RoleInfo" and
            // removes every row in that table.
            string sqlText = string.Format("Delete From {0}", tableName);
            return db_Service.ExecuteSQL(sqlText);
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Disposes the context created in the constructor. The service must not be used after
            // this call.
            db_Service.Dispose();
        }
    }
}
