/*
 * Reads center charge report rows from a LINQ to SQL table that Db_Service exposes. Some reads use
 * LINQ queries. Others pass SQL text with {n} placeholders and a value array to ReadInfoListBySQL.
 * The constructor binds the table and registers readOneInfoDelegateProc as ReadOneInfoDel. It also
 * sets TableName, so those members are ready before other calls. Single-row lookups return null
 * when nothing matches, and list reads return materialized lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq.Expressions;

using Db_Models;

using Db_Services;

namespace Db_Services
{
    public class Report_CenterChargeService : Base_Service
    {
        /// <summary>
        /// The same table object is also assigned to TableInfos, so the base class and this class
        /// query one source.
        /// </summary>
        System.Data.Linq.Table<Report_CenterChargeInfo> dataTableInfos;

        public Report_CenterChargeService()
        {

            dataTableInfos = Db_Service.Report_CenterChargeInfoTable;
            TableInfos = dataTableInfos;

            // The delegate receives an untyped object. If that object is not a
            // Report_CenterChargeInfo, the cast yields null and reading RecordID throws a
            // NullReferenceException.
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);

            TableName = "Report_CenterChargeInfo";

        }



        public void InitConst()
        {

        }


        private Report_CenterChargeInfo readOneInfoDelegateProc(object dataInfo)
        {

            return ReadOneInfo((dataInfo as Report_CenterChargeInfo).RecordID);

        }


        public Report_CenterChargeInfo ReadOneInfo(Guid recordID)
        {

            Report_CenterChargeInfo dataInfo = null;

            var infos = from p in dataTableInfos
                        where p.RecordID == recordID
                        select p;


            // Returns null when no row has that RecordID, and otherwise the first matching row.
            if (infos.Count() > 0)
            {

                dataInfo = infos.First();

            }


            return dataInfo;
        }


        //在Report_CenterChargeInfoTable中检索是否存在该记录

        public Report_CenterChargeInfo ReadFirstInfo(string vehicleNo, DateTime inTime, Guid areaID)
        {

            Report_CenterChargeInfo dataInfo = null;



            var sql = "select * from Report_CenterChargeInfo where AreaID = {0}";
            sql += " and VehicleNo = {1}";
            // InTime is compared as text in style 120 (yyyy-mm-dd hh:mi:ss). The argument on the
            // next lines uses the same layout, so the match is exact to the second and fractions
            // of a second are ignored.
            sql += " and convert(varchar(20), InTime, 120) = {2}";

            // Newest charge first, so the row returned is the latest charge for that area, vehicle
            // and entry time.
            sql += " order by ChargeTime desc ";
            // A null vehicleNo is sent as an empty string, and the area ID is sent as its string
            // form.
            var infos = ReadInfoListBySQL<Report_CenterChargeInfo>(sql, areaID.ToString(), vehicleNo ?? string.Empty, inTime.ToString("yyyy-MM-dd HH:mm:ss")).AsQueryable();



            if (infos.Count() > 0)
            {

                dataInfo = infos.First();

            }

            return dataInfo;


        }

        public List<Report_CenterChargeInfo> ReadAllInfoList()
        {
            var allInfos = ReadAllInfoQueryable();

            return allInfos.ToList();
        }


        /// <summary>
        /// The query is deferred and ordered by VehicleNo. ReadAllInfoList runs it by calling
        /// ToList.
        /// </summary>
        public IQueryable<Report_CenterChargeInfo> ReadAllInfoQueryable()
        {
            var allInfos = from p in dataTableInfos
                           orderby p.VehicleNo
                           select p;

            return allInfos;
        }

        public List<Report_CenterChargeInfo> ReadInfoListByVehicleNo(string vehicleNo)
        {
            var infos = from p in dataTableInfos
                        where p.VehicleNo == vehicleNo
                        orderby p.VehicleNo
                        select p;

            return infos.ToList();
        }

        //检索缴费记录
        public List<Report_CenterChargeInfo> ReadInfoListByCondition(string carnum, string optCode, DateTime begTime, DateTime endTime, string dataPropertyName, string dataProertyValue)
        {

            StringBuilder strBuilder = new StringBuilder();
            List<object> parameters = new List<object>();

            // VehicleNo is a substring match. A null or empty carnum becomes '', so the pattern
            // '%%' matches every non-null VehicleNo.
            strBuilder.Append("select * from Report_CenterChargeInfo where VehicleNo like '%' + {0} + '%'");
            parameters.Add(carnum ?? string.Empty);
            // "-1" means no operator filter. optCode must not be null.
            if (!optCode.Equals("-1"))
            {
                // Each placeholder number is parameters.Count taken before the Add. For example,
                // with only carnum added, Count is 1, so the text becomes {1} and points at
                // optCode.
                strBuilder.Append(" and ChargeOptCode = {").Append(parameters.Count).Append("}");
                parameters.Add(optCode);
            }

            // MinValue and MaxValue mean an open bound. Both bounds are inclusive and are sent as
            // formatted text.
            if (begTime != DateTime.MinValue)
            {

                strBuilder.Append(" and ChargeTime >= {").Append(parameters.Count).Append("}");
                parameters.Add(begTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (endTime != DateTime.MaxValue)
            {
                strBuilder.Append(" and ChargeTime <= {").Append(parameters.Count).Append("}");
                parameters.Add(endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (dataPropertyName.Equals("UserTypeName") || dataPropertyName.Equals("InOptName"))
            {
                // The labels for all vehicle types and all operators skip the filter. The column
                // name is appended as text, which is possible only because it is one of two fixed
                // names.
                if (!dataProertyValue.Equals("所有车类") && !dataProertyValue.Equals("所有操作员"))
                {
                    //严格匹配
                    strBuilder.Append(" and ").Append(dataPropertyName).Append(" = {").Append(parameters.Count).Append("}");
                    parameters.Add(dataProertyValue);
                }
            }
            else if (dataPropertyName.Equals("ChargeMoney") || dataPropertyName.Equals("MustMoney") || dataPropertyName.Equals("CardMoney"))
            {
                // The value is sent as a number, such as 12 or 12.5; text that is not a number,
                // such as abc, matches no row; "" adds no money filter.
                decimal money;
                // The value is parsed with the invariant culture. For example, "12.5" becomes
                // 12.5m and adds "ChargeMoney = {n}".
                if (decimal.TryParse(dataProertyValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out money))
                {
                    strBuilder.Append(" and ").Append(dataPropertyName).Append(" = {").Append(parameters.Count).Append("}");
                    parameters.Add(money);
                }
                else if (dataProertyValue.Length > 0)
                {
                    // An always-false condition, so the query returns no rows.
                    strBuilder.Append(" and 1 = 0");
                }
            }
            else if (!dataProertyValue.Equals("-1") && Regex.IsMatch(dataPropertyName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                // Any other property name filters only when the value is not "-1" and the name is
                // a plain identifier. Otherwise no filter is added.
                strBuilder.Append(" and ").Append(dataPropertyName).Append(" = {").Append(parameters.Count).Append("}");
                parameters.Add(dataProertyValue);
            }
            // Results are listed newest charge first.
            strBuilder.Append(" order by ChargeTime desc");


            //先写SQL语句，再用linq to sql返回集合
            return ReadInfoListBySQL<Report_CenterChargeInfo>(strBuilder.ToString(), parameters.ToArray()).ToList();
        }

    }
}
