/*
 * Provides read and update access to ETC payment report rows, both through LINQ over a typed table
 * and through SQL strings built by hand and passed to the base class's ReadInfoListBySQL. The
 * constructor binds the table, the table name and a re-read delegate to the base service. The LINQ
 * readers fetch by record key, by plate or in plate order. The condition readers add filters one
 * at a time, quoting free text through EscapeSqlValue and identifiers through EscapeSqlName.
 * Saving uses a short-lived service instance that is disposed after the update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using System.Text;

namespace Db_Services
{
    public class Report_EtcPayInfoService : Base_Service
    {
        #region Properties

        /// <summary>
        /// Typed table that every LINQ reader in this class queries; it is also handed to the base
        /// class as TableInfos.
        /// </summary>
        private System.Data.Linq.Table<Report_EtcPayInfo> dataTableInfos;

        #endregion Properties

        #region Constructors
        public Report_EtcPayInfoService()
            : base()
        {
            // The same table object is kept typed here and assigned untyped to the base, and
            // ReadOneInfoDel lets the base re-read a row by its RecordID.
            dataTableInfos = Db_Service.Report_EtcPayInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Report_EtcPayInfo";
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        ///常量初始化
        /// </summary>
        public void InitConst()
        {
        }

        #region delegate method

        private Report_EtcPayInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Report_EtcPayInfo: the as cast gives null for anything else,
            // and reading RecordID then throws. The row is fetched again from the table by its
            // key.
            return this.ReadOneInfo((dataInfo as Report_EtcPayInfo).RecordID); ;
        }
        #endregion

        /// <summary>
        /// 读取ETC交易信息
        /// </summary>
        /// <param name="recordID">记录标识</param>
        /// <returns></returns>
        public Report_EtcPayInfo ReadOneInfo(Guid recordID)
        {
            Report_EtcPayInfo dataInfo = null;
            var query = from dataInfo1 in dataTableInfos
                        where dataInfo1.RecordID == recordID
                        select dataInfo1;
            // Returns null when no row has the key; otherwise returns the first match.
            if (query.Count() > 0)
            {
                dataInfo = query.First();
            }
            return dataInfo;
        }

        /// <summary>
        /// 读取ETC交易列表
        /// </summary>
        /// <returns></returns>
        public List<Report_EtcPayInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取ETC交易查询
        /// </summary>
        /// <returns></returns>
        public System.Linq.IQueryable<Report_EtcPayInfo> ReadAllInfoQueryable()
        {
            // Returned unexecuted, so callers can add filters before it runs; ReadAllInfoList runs
            // it sorted by VehicleNo.
            var query = from dataInfo in dataTableInfos
                        orderby dataInfo.VehicleNo ascending
                        select dataInfo;

            return query;
        }

        /// <summary>
        /// 根据车牌号读取ETC交易信息列表
        /// </summary>
        /// <param name="vehicleNo">车牌号</param>
        /// <returns></returns>
        public List<Report_EtcPayInfo> ReadInfoListByVehicleNo(string vehicleNo)
        {
            // Matches the plate exactly, unlike the substring match used in
            // ReadInfoListByCondition.
            var query = from dataInfo in dataTableInfos
                        where dataInfo.VehicleNo == vehicleNo
                        orderby dataInfo.VehicleNo ascending
                        select dataInfo;

            return query.ToList();
        }

        /// <summary>
        /// 根据条件读取一卡通消费信息
        /// </summary>
        /// <param name="carnum">车牌号</param>
        /// <param name="begChangeTime">开始消费时间</param>
        /// <param name="endChangeTime">结束消费时间</param>
        /// <param name="begInTime">开始入口通行时间</param>
        /// <param name="endInTime">结束入口通行时间</param>
        /// <returns></returns>
        public List<Db_Models.Report_EtcPayInfo> ReadInfoListByCondition(string tablename, string carnum, string optCode, DateTime begChangeTime, DateTime endChangeTime, DateTime begInTime, DateTime endInTime, string DataPropertyName, string DataPropertyValue, string EtcCardNO, string OBUID)
        {
            StringBuilder sql = new StringBuilder();
            // The table name is reduced to identifier characters. The plate is always applied as a
            // substring match, so an empty carnum matches every row with a non-null VehicleNo.
            // optCode must not be null, because Equals is called on it.
            sql.Append("select * from ").Append(EscapeSqlName(tablename)).Append(" where VehicleNo like '%").Append(EscapeSqlValue(carnum)).Append("%'");
            if (!optCode.Equals(""))
            {
                sql.AppendFormat(" and OutOptName like '%{0}%' ", EscapeSqlValue(optCode));
            }
            if (begChangeTime != DateTime.MinValue)
            {
                // Bounds cover whole minutes: a begin of 14:30 becomes 14:30:00 and an end of
                // 14:30 becomes 14:30:59, so that minute is included. MinValue and MaxValue mean
                // there is no bound.
                sql.Append(" and ChargeTime >= '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm")).Append(":00'");
            }
            if (endChangeTime != DateTime.MaxValue)
            {
                sql.Append(" and ChargeTime <= '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm")).Append(":59'");
            }
            // Each placeholder index is taken from parameters.Count before its value is added, so
            // indices match array positions. With begInTime and a property filter set, InTime uses
            // {0} and the LIKE uses {1}; with only the property filter set, the LIKE uses {0}.
            List<object> parameters = new List<object>();
            if (begInTime != DateTime.MinValue)
            {
                sql.Append(" and InTime >= {").Append(parameters.Count).Append("}");
                parameters.Add(begInTime.ToString("yyyy-MM-dd HH:mm") + ":00");
            }
            if (endInTime != DateTime.MaxValue)
            {
                sql.Append(" and InTime <= {").Append(parameters.Count).Append("}");
                parameters.Add(endInTime.ToString("yyyy-MM-dd HH:mm") + ":59");
            }
            // Both name and value are needed. The column name goes into the text after filtering,
            // while the value is wrapped in % and passed as a parameter.
            if (!string.IsNullOrEmpty(DataPropertyName) && !string.IsNullOrEmpty(DataPropertyValue))
            {
                sql.Append(" and ").Append(EscapeSqlName(DataPropertyName)).Append(" like {").Append(parameters.Count).Append("}");
                parameters.Add("%" + DataPropertyValue + "%");
            }
            if (!string.IsNullOrEmpty(EtcCardNO))
            {
                sql.AppendFormat(" and Unionpay_card_id like '%{0}%' ", EscapeSqlValue(EtcCardNO));
            }
            if (!string.IsNullOrEmpty(OBUID))
            {
                sql.AppendFormat(" and OBUID like '%{0}%' ", EscapeSqlValue(OBUID));
            }
            sql.Append(" order by ChargeTime desc");
            var List = ReadInfoListBySQL<Db_Models.Report_EtcPayInfo>(sql.ToString(), parameters.ToArray());
            return List.ToList();
        }
        /// <summary>
        /// 厂内查询
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public List<Report_EtcPayInfo> ReadInfoListBySQL(string sqlWhere)
        {
            // sqlWhere is inserted right after the table name and followed by " and", so it must
            // start with a WHERE clause that holds at least one condition. Rows are limited to the
            // RecordType named by TransitState.YKTTransitState and sorted by entry time.
            string SqlStr = "Select * From Report_EtcPayInfo " + sqlWhere;

            SqlStr = SqlStr + string.Format(" and (RecordType = '{0}') order by intime ", TransitState.YKTTransitState.ToString());
            return ReadInfoListBySQL<Db_Models.Report_EtcPayInfo>(SqlStr, null);
        }
        public List<Report_EtcPayInfo> ReadOnePMInOutInfo(string vehicleNo, DateTime begTime, DateTime endTime, string userNo, string userName)
        {
            StringBuilder sql = new StringBuilder();
            // OutTime must fall between the two bounds, inclusive and to the second, and UserNo
            // must appear more than once in Tcc_VehicleInfo.
            sql.Append("select * from Report_EtcPayInfo where ")
                .Append(" (OutTime Between '").Append(begTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("' and '").Append(endTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("') ")
                .Append(" and UserNo in(select distinct(UserNo) from dbo.Tcc_VehicleInfo group by UserNo having COUNT(UserNo)>1 )");

            // Plates shorter than seven characters add no plate filter at all; vehicleNo must not
            // be null.
            if (vehicleNo.Length >= 7)
            {
                sql.Append(" and VehicleNo = '").Append(EscapeSqlValue(vehicleNo)).Append("'");
            }
            // Blank values and the 所有编号 / 所有人员 entries skip the filter, so they stand for all.
            // Neither argument may be null, because Trim is called on each.
            if (!userNo.Trim().Equals("") && !userNo.Trim().Equals("所有编号"))
            {
                sql.Append(" and UserNo ='").Append(EscapeSqlValue(userNo)).Append("'");
            }
            if (!userName.Trim().Equals("") && !userName.Trim().Equals("所有人员"))
            {
                sql.Append(" and UserName ='").Append(EscapeSqlValue(userName)).Append("'");
            }
            var List = ReadInfoListBySQL<Db_Models.Report_EtcPayInfo>(sql.ToString(), null);
            return List.ToList();
        }
        /// <summary>
        /// 保存ETC交易信息
        /// </summary>
        /// <param name="vehicleInfo"></param>
        public static void SaveVehicleInfo(Report_EtcPayInfo vehicleInfo)
        {
            // A new service is created for each call and disposed in finally, even when the update
            // throws.
            Report_EtcPayInfoService service = new Report_EtcPayInfoService();
            try
            {
                service.OptOneDataInfo(DataOptType.Update, vehicleInfo);
            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote for use inside a quoted literal, so a'b becomes a''b; null
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 只保留表名中允许的字符
        /// </summary>
        private static string EscapeSqlName(string name)
        {
            if (name == null)
            {
                return null;
            }
            // Drops every character that is not a letter, digit, underscore, dot or bracket, so
            // "Report EtcPay-Info" becomes "ReportEtcPayInfo". A name with none of these
            // characters gives an empty string.
            StringBuilder result = new StringBuilder();
            foreach (char c in name)
            {
                if (char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']')
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        #endregion Methods
    }
}
