/*
 * Reads offline in/out report rows from the Report_OfflineIoInfo table in two ways: LINQ queries
 * over the table the constructor takes from Db_Service, or a SQL string built in
 * ReadInfoListByCondition and run by the base class's generic ReadInfoListBySQL. The constructor
 * hands the table, the table name and a single-record reader to Base_Service, so it must run
 * before any inherited member that relies on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;
using Db_Models;

namespace Db_Services
{
    public class Report_OfflineIoService : Base_Service
    {

        private Table<Report_OfflineIoInfo> dataTableInfos;

        public Report_OfflineIoService()
        {
            this.dataTableInfos = Db_Service.Report_OfflineIoInfoTable;
            base.TableInfos = this.dataTableInfos;
            base.ReadOneInfoDel = new ReadOneInfoDelegate(this.readOneInfoDelegateProc);
            this.TableName = "Report_OfflineIoInfo";
        }

        /// <summary>
        /// 初始化常量
        /// </summary>
        public void InitConst()
        {
   
        }

        /// <summary>
        /// 读取单个对象委托过程
        /// </summary>
        private Report_OfflineIoInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Report_OfflineIoInfo; the row is fetched again by its
            // RecordID, so the result reflects what the table holds for that ID, or null if no row
            // has it.
            return ReadOneInfo((dataInfo as Report_OfflineIoInfo).RecordID);
        }

        /// <summary>
        /// 根据记录ID查询一条信息
        /// </summary>
        public Report_OfflineIoInfo ReadOneInfo(Guid recordID)
        {
            Report_OfflineIoInfo oneInfo = null;
            var info = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);
            // Count and First each run a query; when no row has the ID the method returns null
            // rather than throwing.
            if (info.Count() > 0)
            {
                oneInfo = info.First();
            }
            return oneInfo;
        }

        /// <summary>
        /// 获取所有信息列表
        /// </summary>
        public List<Report_OfflineIoInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有信息可查询对象
        /// </summary>
        public IQueryable<Report_OfflineIoInfo> ReadAllInfoQueryable()
        {
            // The query is deferred, so nothing runs until the caller enumerates it, and further
            // filters added by the caller go into the same query.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.VehicleNo);
        }

        /// <summary>
        /// 根据车号获取信息表
        /// </summary>
        public List<Report_OfflineIoInfo> ReadInfoListByVehicleNo(string vehicleNo)
        {
            IQueryable<Report_OfflineIoInfo> infos = dataTableInfos
                .Where(dataInfo => dataInfo.VehicleNo == vehicleNo).OrderBy(dataInfo => dataInfo.VehicleNo);
            return infos.ToList();
        }

        /// <summary>
        /// 根据查询条件查询信息
        /// </summary>
        public List<Report_OfflineIoInfo> ReadInfoListByCondition(string carnum, 
            string optCode, DateTime begChangeTime, DateTime endChangeTime, 
            string DataPropertyName, string DataPropertyValue)
        {
            StringBuilder sql = new StringBuilder();
            // The plate number is matched as a substring, with single quotes doubled so the value
            // stays inside its literal; an empty carnum matches every row.
            sql.Append("select * from Report_OfflineIoInfo where VehicleNo like '%").Append(carnum.Replace("'", "''")).Append("%'");
            // The value -1 stands for any operator and adds no filter.
            if (!optCode.Equals("-1"))
            {
                sql.Append(" and OptCode = '").Append(optCode.Replace("'", "''")).Append("'");
            }
            // Both ends are inclusive and cut to whole seconds by the format, e.g. an end of
            // 18:30:45.900 becomes 18:30:45.
            sql.Append(" and InOutTime between '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("' and '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
            // The two type-name columns need an exact match; every other column is matched as a
            // substring, e.g. the value 12 also matches 312.
            if (DataPropertyName.Equals("UserTypeName") || DataPropertyName.Equals("VehicleTypeName"))
            {
                sql.Append(" and ").Append(QuoteIdentifier(DataPropertyName)).Append(" = '").Append(DataPropertyValue.Replace("'", "''")).Append("'");
            }
            else
            {
                sql.Append(" and ").Append(QuoteIdentifier(DataPropertyName)).Append(" like '%").Append(DataPropertyValue.Replace("'", "''")).Append("%'");
            }
            sql.Append(" order by InOutTime desc");

            List<Report_OfflineIoInfo> dataInfos = ReadInfoListBySQL<Report_OfflineIoInfo>(sql.ToString());

            return dataInfos.ToList();
        }

        /// <summary>
        /// Wraps each dot-separated part in brackets and doubles any closing bracket inside it, so
        /// a.b]c becomes [a].[b]]c].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        
    }

    
}
