/*
 * Keeps records per operator code with an IsOut flag, read and written through the LINQ to SQL
 * table that the constructor takes from Db_Service and also registers with Base_Service, together
 * with a lookup delegate and the table name. A row with IsOut false is the operator's open record.
 * InsertInfo adds one only when none is open, and OptChangeClass closes the open rows with a
 * direct parameterized SQL update that sets the accepting operator, the time and IsOut. Each
 * static helper creates its own short-lived service instance, while ReadInfoListByCondition builds
 * filter SQL as text with escaped values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// Report_ChangeClassInfo数据列表服务类
    /// </summary>
    public class Report_ChangeClassService : Base_Service
    {
        /// <summary>
        /// 数据表dataTableInfos
        /// </summary>
        private System.Data.Linq.Table<Report_ChangeClassInfo> dataTableInfos;

        /// <summary>
        /// 获取未交班的信息列表
        /// </summary>
        /// <returns>信息列表</returns>
        public static List<Report_ChangeClassInfo> GetNotOutInfoList()
        {
            // Each static helper owns a fresh instance and disposes it in finally, so the instance
            // is released even when the query throws.
            Report_ChangeClassService curService = new Report_ChangeClassService();
            try
            {
                return curService.ReadInfoListIsNotOut();
            }
            finally
            {
                curService.Dispose();
            }
        }


        public static Report_ChangeClassInfo ReadCurOptChangeClassInfo()
        {
            // With no current operator this returns null without querying. Otherwise it looks up
            // that operator's record that still has IsOut false.
            if (Pub_OptInfoService.CurOptInfo == null) return null;
            // OptCode is passed as the optName argument, and ReadOneInfo compares that argument
            // with the OptCode column.
            return ReadChangeClassInfo(Pub_OptInfoService.CurOptInfo.OptCode, false);
        }

        /// <summary>
        /// Returns the first row whose OptCode equals optName and whose IsOut equals isOut, or null
        /// when there is none.
        /// </summary>
        public static Report_ChangeClassInfo ReadChangeClassInfo(string optName, bool isOut)
        {
            Report_ChangeClassService curService = new Report_ChangeClassService();
            try
            {
                return curService.ReadOneInfo(optName ,isOut);
            }
            finally
            {
                curService.Dispose();
            }
        }

        public static void InsertInfo(Pub_OptInfo optInfo)
        {
            Report_ChangeClassService curService = new Report_ChangeClassService();
            try
            {
                // The existing-row check makes repeated calls for one operator leave a single open
                // record.
                Report_ChangeClassInfo tempClassInfo = curService.ReadOneInfo(optInfo.OptCode, false);
                if (tempClassInfo == null)
                {
                    // The new record is built from optInfo and handed to OptOneDataInfo with
                    // DataOptType.Update.
                    tempClassInfo = new Report_ChangeClassInfo(optInfo);
                    curService.OptOneDataInfo(DataOptType.Update, tempClassInfo);
                }
            }
            finally
            {
                curService.Dispose();
            }
        }

        public static void OptChangeClass(Pub_OptInfo optInfo, Pub_OptInfo acceptOptInfo)
        {
            // If either operator is missing, nothing is written.
            if (optInfo == null || acceptOptInfo == null) return;

            // Every row for optInfo.OptCode that has IsOut=0 is closed, and ChangeTime comes from
            // the database server clock through getdate(). Afterwards ReadOneInfo(code, false)
            // finds nothing for that operator until InsertInfo runs again. All values go in as
            // SqlParameters, so no escaping is needed.
            string sqlStr = "update Report_ChangeClassInfo set AcceptOptCode=@AcceptOptCode,AcceptOptName=@AcceptOptName,ChangeTime=getdate(),IsOut=1 where OptCode=@OptCode and IsOut=0";
            // AcceptOptName is filled from acceptOptInfo.OptName.
            Helpers.SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, sqlStr,
                new System.Data.SqlClient.SqlParameter("@AcceptOptCode", acceptOptInfo.OptCode),
                new System.Data.SqlClient.SqlParameter("@AcceptOptName", acceptOptInfo.OptName),
                new System.Data.SqlClient.SqlParameter("@OptCode", optInfo.OptCode)
            );
        }

        /// <summary>
        /// Base_Service members such as OptOneDataInfo and ReadInfoListBySQL use TableInfos,
        /// ReadOneInfoDel and TableName, so all three are set here before any call.
        /// </summary>
        public Report_ChangeClassService()
        {
            dataTableInfos = Db_Service.Report_ChangeClassInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            this.TableName = "Report_ChangeClassInfo";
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
            // Doubling quotes keeps a value inside its SQL literal; for example ab'c becomes
            // ab''c. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// OptOneDataInfo的读取一条数据的委托方法过程
        /// </summary>
        /// <param name="dataInfo">数据对象</param>
        /// <returns>读到的对象</returns>
        private Report_ChangeClassInfo readOneInfoDelegateProc(object dataInfo)
        {
            // dataInfo must be a Report_ChangeClassInfo; otherwise chargeInfo is null and the next
            // line throws.
            Report_ChangeClassInfo chargeInfo = dataInfo as Report_ChangeClassInfo;
            // The row is found by RecordID first. If no row has that ID, the method falls back to
            // the row with the same OptCode and IsOut.
            Report_ChangeClassInfo result = ReadOneInfo(chargeInfo.RecordID);
            if (result != null) return result;
            return ReadOneInfo(chargeInfo.OptCode,chargeInfo.IsOut);
        }

        /// <summary>
        /// 读取一条信息
        /// </summary>
        /// <param name="recordID">记录标识号</param>
        /// <returns>信息：如果没找到返回null</returns>
        public Report_ChangeClassInfo ReadOneInfo(System.Guid recordID)
        {
            Report_ChangeClassInfo curInfo = null;

            IQueryable<Report_ChangeClassInfo> infoList =
                from dataInfo in dataTableInfos
                where (dataInfo.RecordID.Equals(recordID))
                select dataInfo;

            // Count and First each send a query. With no match the method returns null, and with
            // several matches First takes whichever row the database returns first.
            if (infoList.Count() > 0)
            {
                curInfo = infoList.First();
            }
            return curInfo;
        }

        /// <summary>
        /// 读取一条信息
        /// </summary>
        /// <param name="optCode">操作员编码</param>
        /// <param name="isOut">是否已交班</param>
        /// <returns>信息：如果没找到返回null</returns>
        public Report_ChangeClassInfo ReadOneInfo(string optCode, bool isOut)
        {
            Report_ChangeClassInfo curInfo = null;
            try
            {


                // Both OptCode and IsOut must match. Because there is no ordering, First picks
                // whichever matching row the database returns first.
                IQueryable<Report_ChangeClassInfo> infoList =
                    from dataInfo in dataTableInfos
                    where (dataInfo.OptCode.Equals(optCode) && dataInfo.IsOut.Equals(isOut))
                    select dataInfo;
      
                // Any query error is passed on to the caller; null means not found.
                if (infoList.Count() > 0)
                {
                    curInfo = infoList.First();
                }
            }
            catch { throw; }
            return curInfo;
        }

        /// <summary>
        /// 读取所有信息列表
        /// </summary>
        /// <returns>信息列表</returns>
        public List<Report_ChangeClassInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 从数据表里读取所有信息
        /// </summary>
        /// <returns>数据集Queryable</returns>
        public IQueryable<Report_ChangeClassInfo> ReadAllInfoQueryable()
        {
            // The query is deferred and ordered by OptName. ReadAllInfoList is what runs it.
            IQueryable<Report_ChangeClassInfo> infoList = from dataInfo in dataTableInfos 
                                             orderby dataInfo.OptName
                                             select dataInfo;
            return infoList;
        }

        /// <summary>
        /// 根据操作员编码读取交班列表
        /// </summary>
        /// <param name="optCode">操作员编码</param>
        /// <returns>交班列表</returns>
        public List<Report_ChangeClassInfo> ReadInfoListByOptName(string optCode)
        {
            // Filters on the OptCode column and sorts oldest AcceptTime first.
            IQueryable<Report_ChangeClassInfo> infoList =
                from dataInfo in dataTableInfos
                where dataInfo.OptCode.Equals(optCode)
                orderby dataInfo.AcceptTime
                select dataInfo;

            return infoList.ToList();
        }

        /// <summary>
        /// 读取当前操作员没有交班的列表
        /// </summary>
        /// <returns>交班列表</returns>
        public List<Report_ChangeClassInfo> ReadInfoListIsNotOut()
        {
            IQueryable<Report_ChangeClassInfo> infoList =
                from dataInfo in dataTableInfos
                where dataInfo.IsOut.Equals(false) && dataInfo.OptCode.Equals(Pub_OptInfoService.CurOptInfo.OptCode)
                orderby dataInfo.OptName
                select dataInfo;

            return infoList.ToList();
        }

        public List<Report_ChangeClassInfo> ReadInfoListByCondition(string optCode, DateTime begChangeTime, DateTime endChangeTime)
        {
            StringBuilder sqlText = new StringBuilder();
            // The 1=1 lets every optional filter start with " and". For example, optCode "-1" with
            // MinValue and MaxValue bounds yields only "where 1=1 order by ChangeTime desc", which
            // returns every row, newest first.
            sqlText.Append("select * from Report_ChangeClassInfo where 1=1 ");

            // optCode "-1" means any operator. A null optCode throws here.
            if (!optCode.Equals("-1"))
            {
                sqlText.Append(" and OptCode = '").Append(EscapeSqlText(optCode)).Append("'");
            }

            if(begChangeTime != DateTime.MinValue)
            {
                // The bounds are written to whole seconds and are inclusive, so fractional seconds
                // on either bound are dropped.
                sqlText.Append(" and ChangeTime >= '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
            }

            if(endChangeTime != DateTime.MaxValue)
            {
                sqlText.Append(" and ChangeTime <= '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
            }

            sqlText.Append(" order by ChangeTime desc");

            // The finished SQL text goes to Base_Service's ReadInfoListBySQL, and the result is
            // copied into a List.
            return ReadInfoListBySQL<Report_ChangeClassInfo>(sqlText.ToString(), null).ToList();
        }
    }
}
