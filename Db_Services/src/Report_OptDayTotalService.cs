/*
 * Reads per-operator daily total rows through the LINQ to SQL table that the constructor takes
 * from Db_Service and registers with Base_Service. The lookup delegate finds a row by area,
 * operator code and ChargeDay through a SQL query run by ReadFirstInfoBySQL. The LINQ readers
 * filter by name, operator or ChargeDay range. ReadInfoListByCondition builds SQL text in which
 * totalType selects either a ChargeDay range or a match on the year alone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// Report_OptDayTotalInfo数据列表服务类
    /// </summary>
    public class Report_OptDayTotalService : Base_Service
    {
        /// <summary>
        /// 数据表dataTableInfos
        /// </summary>
        private System.Data.Linq.Table<Report_OptDayTotalInfo> dataTableInfos;
        
        
        
        public Report_OptDayTotalService()
        {
            // All three base settings are needed before OptOneDataInfo or the SQL readers run.
            dataTableInfos = Db_Service.Report_OptDayTotalInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            this.TableName = "Report_OptDayTotalInfo";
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
            // Quotes are doubled so a value stays inside its literal. Null passes through.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// OptOneDataInfo的读取一条数据的委托方法过程
        /// </summary>
        /// <param name="dataInfo">数据对象</param>
        /// <returns>读到的对象</returns>
        private Report_OptDayTotalInfo readOneInfoDelegateProc(object dataInfo)
        {
            // dataInfo must be a Report_OptDayTotalInfo. A row is identified by the three fields
            // AreaID, OptCode and ChargeDay.
            Report_OptDayTotalInfo chargeInfo = dataInfo as Report_OptDayTotalInfo;
            return ReadOneInfo(chargeInfo.AreaID, chargeInfo.OptCode, chargeInfo.ChargeDay);
        }

        /// <summary>
        /// 读取一条信息
        /// </summary>
        /// <param name="optCode">操作员编码</param>
        /// <param name="chargeDay">收费日期</param>
        /// <returns>信息：如果没找到返回null</returns>
        public Report_OptDayTotalInfo ReadOneInfo(string optCode, DateTime chargeDay)
        {
            Report_OptDayTotalInfo curInfo = null;

            // This overload ignores the area. If one operator has rows for the same ChargeDay in
            // several areas, whichever the database returns first is used. ChargeDay must equal
            // the stored value exactly, including the time part.
            IQueryable<Report_OptDayTotalInfo> infoList =
                from dataInfo in dataTableInfos
                where (dataInfo.OptCode.Equals(optCode) && dataInfo.ChargeDay.Equals(chargeDay))
                select dataInfo;

            if (infoList.Count() > 0)
            {
                curInfo = infoList.First();
            }
            return curInfo;
        }

        /// <summary>
        /// 读取一条信息
        /// </summary>
        /// <param name="areaId">区域标识号</param>
        /// <param name="optCode">操作员编码</param>
        /// <param name="chargeDay">收费日期</param>
        /// <returns>信息</returns>
        public Report_OptDayTotalInfo ReadOneInfo(System.Guid areaId, string optCode, DateTime chargeDay)
        {
            // The placeholders are filled from optCode, areaId and chargeDay in the order they are
            // passed to ReadFirstInfoBySQL.
            string sqlStr = "select * from Report_OptDayTotalInfo where OptCode={0} and AreaID={1} and ChargeDay={2}";
            return ReadFirstInfoBySQL<Report_OptDayTotalInfo>(null, sqlStr,optCode, areaId, chargeDay );
        }

        /// <summary>
        /// 读取所有信息列表
        /// </summary>
        /// <returns>信息列表</returns>
        public List<Report_OptDayTotalInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 从数据表里读取所有信息
        /// </summary>
        /// <returns>数据集Queryable</returns>
        public IQueryable<Report_OptDayTotalInfo> ReadAllInfoQueryable()
        {
            // Deferred query ordered by OptName. ReadAllInfoList runs it.
            IQueryable<Report_OptDayTotalInfo> infoList = from dataInfo in dataTableInfos 
                                             orderby dataInfo.OptName
                                             select dataInfo;
            return infoList;
        }

        /// <summary>
        /// 根据操作员姓名读取统计信息
        /// </summary>
        /// <param name="optName">操作员姓名</param>
        /// <returns>统计信息</returns>
        public List<Report_OptDayTotalInfo> ReadInfoListByOptName(string optName)
        {
            // Exact OptName match, ordered by ChargeDay.
            IQueryable<Report_OptDayTotalInfo> infoList =
                from dataInfo in dataTableInfos
                where dataInfo.OptName.Equals(optName)
                orderby dataInfo.ChargeDay
                select dataInfo;

            return infoList.ToList();
        }

        /// <summary>
        /// 根据操作员编码读取统计信息
        /// </summary>
        /// <param name="optCode">操作员编号</param>
        /// <returns>统计信息</returns>
        public List<Report_OptDayTotalInfo> ReadInfoList(string optCode, DateTime beginDate, DateTime endDate)
        {
            IQueryable<Report_OptDayTotalInfo> infoList =
                from dataInfo in dataTableInfos
                where dataInfo.OptCode.Equals(optCode) && dataInfo.ChargeDay >= beginDate && dataInfo.ChargeDay <= endDate
                orderby dataInfo.ChargeDay
                select dataInfo;

            return infoList.ToList();
        }

        /// <summary>
        /// 读取开始、结束时间段内的操作员日统计信息列表
        /// </summary>
        /// <param name="beginDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <returns>信息列表</returns>
        public List<Report_OptDayTotalInfo> ReadInfoListByVehicleType(DateTime beginDate, DateTime endDate)
        {
            // Filters only on ChargeDay, inclusive at both ends, sorted ascending.
            IQueryable<Report_OptDayTotalInfo> infoList =
        from dataInfo in dataTableInfos
        where (dataInfo.ChargeDay >= beginDate ) && (dataInfo.ChargeDay<= endDate)
        orderby dataInfo.ChargeDay
        select dataInfo;

            return infoList.ToList();
        }

        public List<Report_OptDayTotalInfo> ReadInfoListByCondition(System.Guid areaId, int  totalType, string optCode, DateTime begChangeTime, DateTime endChangeTime)
        {
            StringBuilder sqlText = new StringBuilder();
            // The 1=1 lets each optional filter begin with " and".
            sqlText.Append("select * from Report_OptDayTotalInfo where 1=1 ");

            // The fixed sentinel text turns off the operator filter. Any other value must be an
            // exact OptCode.
            if (!optCode.Equals("所有操作员"))
            {
                sqlText.Append(" and OptCode = '").Append(EscapeSqlText(optCode)).Append("'");
            }

            // Guid.Empty means every area. A Guid appends as hyphenated hex, so it needs no
            // escaping.
            if (areaId != System.Guid.Empty)
            {
                sqlText.Append(" and AreaID = '").Append(areaId).Append("'");
            }

            // totalType 0 or 1 filters by the begin and end bounds, each of which is skipped at
            // MinValue or MaxValue. Any other totalType ignores endChangeTime and filters by year.
            if (totalType == 0 || totalType==1)
            {
                if (begChangeTime != DateTime.MinValue)
                {
                    sqlText.Append(" and ChargeDay >= '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
                }

                if (endChangeTime != DateTime.MaxValue)
                {
                    sqlText.Append(" and ChargeDay <= '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
                }
            }
            else
            {
                // CONVERT style 23 renders ChargeDay as yyyy-mm-dd, so a begChangeTime in year N
                // adds like 'N%' and keeps only rows from that year.
                sqlText.Append(" and CONVERT(varchar(100),ChargeDay,23) like '").Append(begChangeTime.Year).Append("%'");
            }
            
            sqlText.Append(" order by ChargeDay asc");

            // ReadInfoListBySQL's result is cast, not copied, so it must already be a List or the
            // cast throws InvalidCastException.
            return  (List<Report_OptDayTotalInfo>)ReadInfoListBySQL<Report_OptDayTotalInfo>(sqlText.ToString(), null);
        }
    }
}
