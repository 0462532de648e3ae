/*
 * Reads vehicle entry and exit report rows to find one exit record or to list records for reports.
 * Single lookups use LINQ queries over the Report_VehicleInOutInfo table the constructor takes
 * from Db_Service. List queries build SQL text and run it through the base class's generic
 * ReadInfoListBySQL, doubling single quotes in values and bracketing identifiers with
 * QuoteIdentifier. Several methods treat sentinel arguments as no filter: -1 for the operator,
 * DateTime.MinValue or MaxValue for open time bounds, and fixed captions or empty strings for the
 * rest. The static ReadVehicleInOutInfo wraps one lookup in a short-lived instance that it
 * disposes.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;
using Db_Models;

namespace Db_Services
{
    public class Report_VehicleInOutService : Base_Service
    {

        private Table<Report_VehicleInOutInfo> dataTableInfos;

        /// <summary>
        /// 根据车号查询一条信息
        /// </summary>
        public static Report_VehicleInOutInfo ReadVehicleInOutInfo(string vehicleNo, DateTime outTime, Guid areaID)
        {
            // A fresh instance is created for this single lookup and disposed in finally, so it is
            // released even when the query throws.
            Report_VehicleInOutService dataService = new Report_VehicleInOutService();
            try
            {
                return dataService.ReadOneVehicleOutInfo(vehicleNo, outTime, areaID);
            }
            finally
            {
                dataService.Dispose();
            }
        }

        public Report_VehicleInOutService()
        {
            this.dataTableInfos = Db_Service.Report_VehicleInOutInfoTable;
            base.TableInfos = this.dataTableInfos;
            base.ReadOneInfoDel = new ReadOneInfoDelegate(this.readOneInfoDelegateProc);
            this.TableName = "Report_VehicleInOutInfo";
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
        private Report_VehicleInOutInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Report_VehicleInOutInfo; the row is read again by its
            // RecordID.
            return ReadOneInfo((dataInfo as Report_VehicleInOutInfo).RecordID);
        }

        /// <summary>
        /// 根据记录ID查询一条信息
        /// </summary>
        public Report_VehicleInOutInfo ReadOneInfo(Guid recordID)
        {
            Report_VehicleInOutInfo oneInfo = null;
            var info = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);
            // Count and First each run a query; with no matching row the result is null.
            if (info.Count() > 0)
            {
                oneInfo = info.First();
            }
            return oneInfo;
        }

        public Report_VehicleInOutInfo ReadOneVehicleOutInfo(string vehicleNo, DateTime outTime, Guid areaID)
        {
            Report_VehicleInOutInfo oneInfo = null;
            // Round-trips outTime through text to drop the fraction of a second, e.g. 10:15:30.750
            // becomes 10:15:30, so a row stored at either precision matches.
            DateTime ToutTime = DateTime.Parse(outTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // Plate, exit time and area must all match; when several rows do, the first one the
            // database returns is used.
            var info = dataTableInfos.Where(dataInfo => dataInfo.VehicleNo.Equals(vehicleNo)
                  && (dataInfo.OutTime.Equals(outTime) || dataInfo.OutTime.Equals(ToutTime)) && dataInfo.AreaID.Equals(areaID));
                
            if (info.Count() > 0)
            {
                oneInfo = info.First();
            }
            return oneInfo;
        }

        /// <summary>
        /// 获取所有信息列表
        /// </summary>
        public List<Report_VehicleInOutInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有信息可查询对象
        /// </summary>
        public IQueryable<Report_VehicleInOutInfo> ReadAllInfoQueryable()
        {
            // Deferred and ordered by plate number; nothing runs until the caller enumerates.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.VehicleNo);
        }

        /// <summary>
        /// 根据车号获取信息表
        /// </summary>
        public List<Report_VehicleInOutInfo> ReadInfoListByVehicleNo(string vehicleNo)
        {
            IQueryable<Report_VehicleInOutInfo> infos = dataTableInfos
                .Where(dataInfo => dataInfo.VehicleNo == vehicleNo).OrderBy(dataInfo => dataInfo.VehicleNo);
            return infos.ToList();
        }

        public List<Report_VehicleInOutInfo> ReadInfoListByCondition(string tablename, string carnum, 
            string optCode, DateTime begChangeTime, DateTime endChangeTime, DateTime begInTime, DateTime endInTime, 
            string DataPropertyName, string DataPropertyValue)
        {
            StringBuilder sql = new StringBuilder();
            // tablename lets the same query run against any table with these columns; it is
            // bracketed as an identifier, e.g. dbo.X becomes [dbo].[X]. The plate is matched as a
            // substring.
            sql.Append("select * from ").Append(QuoteIdentifier(tablename)).Append(" where VehicleNo like '%").Append(carnum.Replace("'", "''")).Append("%'");
            // -1 means any exit operator and adds no filter.
            if (!optCode.Equals("-1"))
            {
                sql.Append(" and OutOptCode = '").Append(optCode.Replace("'", "''")).Append("'");
            }
            // Bounds are minute-precise: a start gets :00 and an end gets :59, so an end of 18:30
            // keeps rows up to 18:30:59. MinValue and MaxValue leave that side open.
            if (begChangeTime != DateTime.MinValue)
            {
                sql.Append(" and ChargeTime >= '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm")).Append(":00'");
            }
            if (endChangeTime != DateTime.MaxValue)
            {
                sql.Append(" and ChargeTime <= '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm")).Append(":59'");
            }
            if (begInTime != DateTime.MinValue)
            {
                sql.Append(" and InTime >= '").Append(begInTime.ToString("yyyy-MM-dd HH:mm")).Append(":00'");
            }
            if (endInTime != DateTime.MaxValue)
            {
                sql.Append(" and InTime <= '").Append(endInTime.ToString("yyyy-MM-dd HH:mm")).Append(":59'");
            }
            
            
            // This caption value means every value and skips the property filter.
            if (!DataPropertyValue.Equals("全部"))
            {
                // The money columns are compared as numbers, such as 12 or 12.5; a value that is not
                // a number, such as abc, matches no row; "" adds no filter.
                if (DataPropertyName.Equals("ChargeMoney") || DataPropertyName.Equals("MustMoney") || DataPropertyName.Equals("CardMoney"))
                {
                    decimal money;
                    if (decimal.TryParse(DataPropertyValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out money))
                    {
                        // The column name here is one of the three checked above, and the number
                        // is written with invariant culture so 12.5 keeps its dot in the SQL.
                        sql.Append(" and ").Append(DataPropertyName).Append("=").Append(money.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else if (DataPropertyValue.Length > 0)
                    {
                        sql.Append(" and 1 = 0");
                    }
                }
                else
                {
                    // Any other column needs an exact text match.
                    sql.Append(" and ").Append(QuoteIdentifier(DataPropertyName)).Append(" = '").Append(DataPropertyValue.Replace("'", "''")).Append("'");
                }
                
            }

            // Newest charge first.
            sql.Append(" order by ChargeTime desc");

            List<Report_VehicleInOutInfo> dataInfos = ReadInfoListBySQL<Report_VehicleInOutInfo>(sql.ToString());

            return dataInfos.ToList();
        }

        private static string QuoteIdentifier(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// 根据区域查询车辆出场信息
        /// </summary>
        public Report_VehicleInOutInfo ReadVehicleInOutInfo(Guid areaID, string vehicleNo, DateTime minTransiTime)
        {
            // An empty area or plate returns null without querying the table.
            if (areaID == Guid.Empty || vehicleNo == string.Empty)
            {
                return null;
            }
            // Only Out_OK records whose exit time is no earlier than minTransiTime count.
            var info = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID)
                && dataInfo.VehicleNo.Equals(vehicleNo) && dataInfo.OutTime >= minTransiTime
                    && dataInfo.RecordType.Equals(TransitState.Out_OK.ToString()));
            if (info == null)
            {
                return null;
            }
            // When several exits qualify, whichever row the database returns first is used; no
            // ordering is applied.
            if (info.Count() > 0)
            {
                return info.FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// sqlWhere must start with a where clause, since and-conditions are appended after it;
        /// only Out_OK rows are returned, ordered by entry time.
        /// </summary>
        public List<Report_VehicleInOutInfo> ReadInfoListBySQL(string sqlWhere)
        {
            string sql = "Select * From Report_VehicleInOutInfo " + sqlWhere;
            sql += String.Format(" and (RecordType = '{0}') order by intime ", TransitState.Out_OK.ToString());
            return ReadInfoListBySQL<Report_VehicleInOutInfo>(sql);
        }

        /// <summary>
        /// 查询人工车辆进出场信息
        /// </summary>
        public List<Report_VehicleInOutInfo> ReadOnePMInOutInfo(string vehicleNo, DateTime begTime, DateTime endTime, string userNo, string userName)
        {
            StringBuilder sqlWhere = new StringBuilder();
            
            // Exit time lies between begTime and endTime, inclusive, to the second; the subquery
            // keeps only user numbers that appear more than once in Tcc_VehicleInfo.
            sqlWhere.Append("select * from Report_VehicleInOutInfo where ").Append(" (OutTime Between '")
                .Append(begTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("' and '")
                .Append(endTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("') ")
                .Append(" and UserNo in(select distinct(UserNo) from dbo.Tcc_VehicleInfo group by UserNo having COUNT(UserNo)>1 )");

            // A plate shorter than seven characters adds no filter, so a partial plate is ignored
            // rather than matched.
            if (vehicleNo.Length >= 7)
            {
                sqlWhere.Append(" and VehicleNo = '").Append(vehicleNo.Replace("'", "''")).Append("'");
            }
            // The caption value or a blank, after trimming, means every user number; otherwise the
            // untrimmed value is compared.
            if (!((userNo.Trim()).Equals("所有编号")) && (!userNo.Trim().Equals("")))
            {
                sqlWhere.Append(" and UserNo ='").Append(userNo.Replace("'", "''")).Append("'");
            }
            // The caption value or a blank, after trimming, means every user name.
            if (!(userName.Trim()).Equals("所有人员") && (!userName.Trim().Equals("")))
            {
                sqlWhere.Append(" and UserName ='").Append(userName.Replace("'", "''")).Append("'");
            }
            // The text goes straight to the base generic method, so unlike the ReadInfoListBySQL
            // above no Out_OK condition is added.
            return ReadInfoListBySQL<Report_VehicleInOutInfo>(sqlWhere.ToString());
        }
    }
}
