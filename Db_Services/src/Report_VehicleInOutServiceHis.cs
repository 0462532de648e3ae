/*
 * Reads vehicle in/out history rows through the LINQ to SQL table that the constructor takes from
 * Db_Service and registers with Base_Service. Lookups go by RecordID or by exact VehicleNo.
 * ReadInfoListByCondition builds SQL text whose ChargeTime range is always applied and whose extra
 * filter column is chosen by the caller, with the column name bracket-quoted and the values
 * escaped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Db_Models;


namespace Db_Services
{
    /// <summary>
    /// Report_VehicleInOutInfoHis数据列表服务类
    /// </summary>
    public class Report_VehicleInOutServiceHis : Base_Service
    {
        /// <summary>
        /// 数据表dataTableInfos
        /// </summary>
        private System.Data.Linq.Table<Report_VehicleInOutInfoHis> dataTableInfos;
        
        public Report_VehicleInOutServiceHis()
        {
            // Base_Service methods use the table, delegate and name set here.
            dataTableInfos = Db_Service.Report_VehicleInOutInfoHisTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            this.TableName = "Report_VehicleInOutInfoHis";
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
            // Quotes are doubled so a value stays inside its literal. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将列名包装为SQL标识符
        /// </summary>
        /// <param name="name">列名</param>
        /// <returns>包装后的列名</returns>
        private static string QuoteSqlName(string name)
        {
            // Wraps the name in brackets and doubles any closing bracket, so a]b becomes [a]]b]
            // and is read as one identifier.
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// OptOneDataInfo的读取一条数据的委托方法过程
        /// </summary>
        /// <param name="dataInfo">数据对象</param>
        /// <returns>读到的对象</returns>
        private Report_VehicleInOutInfoHis readOneInfoDelegateProc(object dataInfo)
        {
            // dataInfo must be a Report_VehicleInOutInfoHis. The row is matched by RecordID only.
            return ReadOneInfo((dataInfo as Report_VehicleInOutInfoHis).RecordID);
        }

        /// <summary>
        /// 读取一条信息
        /// </summary>
        /// <param name="recordID">记录标识号</param>
        /// <returns>信息：如果没找到返回null</returns>
        public Report_VehicleInOutInfoHis ReadOneInfo(System.Guid recordID)
        {
            Report_VehicleInOutInfoHis curInfo = null;

            IQueryable<Report_VehicleInOutInfoHis> infoList =
                from dataInfo in dataTableInfos
                where (dataInfo.RecordID == recordID)
                select dataInfo;

            // Returns null when no row has the ID.
            if (infoList.Count() > 0)
            {
                curInfo = infoList.First();
            }
            return curInfo;
        }

        
        /// <summary>
        /// 读取所有信息列表
        /// </summary>
        /// <returns>信息列表</returns>
        public List<Report_VehicleInOutInfoHis> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 从数据表里读取所有信息
        /// </summary>
        /// <returns>数据集Queryable</returns>
        public IQueryable<Report_VehicleInOutInfoHis> ReadAllInfoQueryable()
        {
            // Deferred query ordered by VehicleNo. ReadAllInfoList runs it.
            IQueryable<Report_VehicleInOutInfoHis> infoList = from dataInfo in dataTableInfos 
                                             orderby dataInfo.VehicleNo
                                             select dataInfo;
            return infoList;
        }

        /// <summary>
        /// 根据车牌号读取出入场信息
        /// </summary>
        /// <param name="vehicleNo">车牌号</param>
        /// <returns>出入场信息</returns>
        public List<Report_VehicleInOutInfoHis> ReadInfoListByVehicleNo(string vehicleNo)
        {
            IQueryable<Report_VehicleInOutInfoHis> infoList =
                from dataInfo in dataTableInfos
                where dataInfo.VehicleNo.Equals(vehicleNo)
                orderby dataInfo.VehicleNo
                select dataInfo;

            return infoList.ToList();
        }

        public List<Report_VehicleInOutInfoHis> ReadInfoListByCondition(string carnum, string optCode, DateTime begChangeTime, DateTime endChangeTime, string DataPropertyName, string DataPropertyValue)
        {
            StringBuilder sqlText = new StringBuilder();
            // The vehicle number is always matched as a substring. An empty carnum matches every
            // non-null VehicleNo.
            sqlText.Append("select * from Report_VehicleInOutInfoHis where VehicleNo like '%").Append(EscapeSqlText(carnum)).Append("%'");

            // "-1" means any operator. Otherwise the value is matched exactly against OutOptCode.
            if (!optCode.Equals("-1"))
            {
                sqlText.Append(" and OutOptCode = '").Append(EscapeSqlText(optCode)).Append("'");
            }

            // BETWEEN is inclusive and always added. MinValue and MaxValue are not treated as open
            // bounds here; they are written into the text as they are.
            sqlText.Append(" and ChargeTime between '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("' and '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");

            // The column UserTypeName gets an exact match, and any other column gets a substring
            // LIKE. DataPropertyName must be non-null.
            if (DataPropertyName.Equals("UserTypeName"))
            {
                sqlText.Append(" and ").Append(QuoteSqlName(DataPropertyName)).Append(" = '").Append(EscapeSqlText(DataPropertyValue)).Append("'");
            }
            else
            {
                sqlText.Append(" and ").Append(QuoteSqlName(DataPropertyName)).Append(" like '%").Append(EscapeSqlText(DataPropertyValue)).Append("%'");
            }

            // The finished SQL text runs through ReadInfoListBySQL, and the result is copied into
            // a List.
            return ReadInfoListBySQL<Report_VehicleInOutInfoHis>(sqlText.ToString(), null).ToList();
        }
    }
}
