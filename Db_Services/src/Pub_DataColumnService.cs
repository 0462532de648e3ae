/*
 * Gives lookups over the Pub_DataColumnInfo table, whose rows are identified by a table name plus
 * a column name. The constructor takes the typed table from the shared Db_Service. It then fills
 * the Base_Service fields with that table, a single-row reader and the table name, so base-class
 * code can re-read a row through ReadOneInfoDel. The other methods all query that same table: one
 * row by its name pair, every row sorted by table name, or one table's columns sorted by column
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;

namespace Db_Services
{
    public class Pub_DataColumnService : Base_Service
    {
        #region 初始化和释放数据

        /// <summary>
        /// 系统数据库
        /// </summary>
        private Table<Pub_DataColumnInfo> dataTableInfos;

        public Pub_DataColumnService()
            : base()
        {
            // dataTableInfos must be set before anything else, because every query below reads it;
            // TableInfos then holds the same table for the base class.
            dataTableInfos = this.Db_Service.Pub_DataColumnInfoTable;
            TableInfos = dataTableInfos;
            // ReadOneInfoDel points at readOneInfoDelegateProc, which re-reads a stored row from a
            // row object's DataTbName and ColumnName.
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);

            this.TableName = "Pub_DataColumnInfo";
        }

        public void InitConst()
        {
        }

        #endregion

        /// <summary>
        /// Only the two key fields of the passed object are used, so the row returned is the one
        /// stored in the table, not the object given.
        /// </summary>
        private Pub_DataColumnInfo readOneInfoDelegateProc(Object dataInfo)
        {
            Pub_DataColumnInfo data = dataInfo as Pub_DataColumnInfo;

            return ReadOneInfo(data.DataTbName, data.ColumnName);
        }

        /// <summary>
        /// 读取一项数据信息
        /// </summary>
        /// <param name="dataTbName">数据表名</param>
        /// <param name="columnName">列名</param>
        /// <returns>数据描述</returns>
        public Pub_DataColumnInfo ReadOneInfo(String dataTbName, String columnName)
        {
            Pub_DataColumnInfo dataResult = null;
            var query = from dataInfo in dataTableInfos
                        where dataInfo.DataTbName.Equals(dataTbName) &&
                        dataInfo.ColumnName.Equals(columnName)
                        select dataInfo;

            // Both names must match. With no match the result stays null, and with several matches
            // only the first row the database returns is given.
            if (query.Count() > 0)
            {
                dataResult = query.First();
            }

            return dataResult;
        }

        public List<Pub_DataColumnInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取所有数据信息
        /// </summary>
        /// <returns>数据描述</returns>
        public IQueryable<Pub_DataColumnInfo> ReadAllInfoQueryable()
        {
            var query = from dataInfo in dataTableInfos
                        orderby dataInfo.DataTbName
                        select dataInfo;

            return query;
        }

        public List<Pub_DataColumnInfo> ReadInfoListDataTbName(String dataTbName)
        {
            var query = from dataInfo in dataTableInfos
                        where dataInfo.DataTbName.Equals(dataTbName)
                        orderby dataInfo.ColumnName
                        select dataInfo;

            return query.ToList();

        }
    }
}
