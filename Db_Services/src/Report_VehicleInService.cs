/*
 * Reads, counts and updates records of vehicles currently parked, stored in the
 * Report_VehicleInInfo table, which Report_VehicleInService reaches through Base_Service. Some
 * methods filter the table's LINQ to SQL mapping, and others build raw SQL text that the inherited
 * ReadInfoListBySQL<T> and ReadFirstInfoBySQL<T> helpers run. Most queries keep only rows whose
 * RecordType is the In_OK state; a few also accept In_Allow. The occupancy methods count each area
 * with AccountAreaPlace, and for a big area they subtract the summed counts of all non-big areas
 * and never return less than zero. The static entry points each create their own service and
 * dispose it in a finally block, even when the query throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;


using Db_Models;

namespace Db_Services
{
    public class Report_VehicleInService : Base_Service
    {
        /*场内车信息记录*/
        private Table<Report_VehicleInInfo> dataTableInfos;
        /// <summary>
        /// Cached column list, join and "where 1 =1" prefix for ReadInfoListByCondition. It is
        /// built on the first call and reused for the life of this instance.
        /// </summary>
        private string SqlCondStr = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public Report_VehicleInService()
        {
            // The same table is passed to the base class as TableInfos, so the inherited helpers
            // and this class's LINQ queries work on one table object.
            dataTableInfos = Db_Service.Report_VehicleInInfoTable;
            TableInfos = dataTableInfos;
            // The base class calls this delegate to reload one record; it is routed to
            // readOneInfoDelegateProc, which looks the record up by RecordID.
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Report_VehicleInInfo";
        }

        /// <summary>
        /// 查询场内进场车辆的集合
        /// </summary>
        public static List<Report_VehicleInInfo> ReadInfoListInOK()
        {
            // A short-lived service is created for this one call and disposed in finally, so the
            // caller never holds an instance.
            Report_VehicleInService server = new Report_VehicleInService();
            try
            {
                // Uses the parameterless overload: every In_OK record, newest InTime first.
                return server.ReadInfoListBySQL();
            }
            finally
            {
                server.Dispose();
            }
        }

        /// <summary>
        /// 查询一条入场信息
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="inTime"></param>
        /// <param name="areaID"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo ReadVehicleInInfo(string vehicleNo, DateTime inTime, Guid areaID)
        {
            Report_VehicleInService server = new Report_VehicleInService();
            try
            {
                // Matches on plate, area and entry time; entry time is matched either exactly or
                // cut to whole seconds.
                return server.ReadOneVehicleInInfo(vehicleNo,inTime,areaID);
            }
            finally
            {
                server.Dispose();
            }
        }

        /// <summary>
        /// 统计一个大区停车数量
        /// </summary>
        /// <param name="sareaInfo"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        private int AccountAreaPlace(Tcc_AreaInfo sareaInfo, bool AllFlag)
        {
            // The area's excluded card types become a comma list of two-digit decimal codes, such
            // as "05,54". A null or empty array gives an empty string, and then no NOT IN clause
            // is added.
            string CardTypeCodes = getNoCountCardTypes(sareaInfo.NoCountCardTypes);
            StringBuilder sbSql_Str=new StringBuilder();
            // Counts the In_OK rows of one area. The AreaID is put straight into the SQL text as a
            // quoted GUID string.
            sbSql_Str.Append("Select Count(*) From Report_VehicleInInfo Where AreaID = '"
                         + sareaInfo.AreaID.ToString() +"' and RecordType = 'In_OK'");
            if (CardTypeCodes.Length > 0)
            {
                sbSql_Str.Append(" and CardTypeCode Not In ("
                             + CardTypeCodes + ")");
            }
            // With AllFlag false, the area's ShowCountMode narrows the count. "01" and any unknown
            // mode add no filter, "02" keeps the listed codes, and "03" keeps the monthly codes
            // 50, 59, 60 and 61. With AllFlag true only the excluded types are removed.
            if (!AllFlag)
            {
                switch (sareaInfo.ShowCountMode)
                {
                    case "01":
                        break;
                    case "02":
                        sbSql_Str.Append(" and CardTypeCode in (51,52,53,54,55,56,57,58,67,68,69,70)");
                        break;
                    case "03":
                        sbSql_Str.Append(" and CardTypeCode in (50,59,60,61)");
                        break;

                    default:
                        break;
                }
            }
            
            // The inherited helper runs the SQL and returns the single count value. The 0 is
            // passed through to it unchanged.
            return ReadFirstInfoBySQL<int>(0,sbSql_Str.ToString());
        }

        /// <summary>
        /// Sums the parked count of every area whose BigAreaL flag is false. Each area is counted
        /// by its own ShowCountMode and excluded types, and each one is a separate database query.
        /// With no areas the sum is 0.
        /// </summary>
        private int AccountSmallPlace(bool AllFlag)
        {
            int smallPlace_N = 0;
            List<Tcc_AreaInfo> listInfo = Tcc_AreaInfoService.ReadAllAreaInfo();
            if (listInfo.Count > 0)
            {
                foreach (Tcc_AreaInfo areaInfo in listInfo)
                {
                    if (!areaInfo.BigAreaL)
                    {
                        smallPlace_N = smallPlace_N + AccountAreaPlace(areaInfo, AllFlag);
                    }
                }
            }
            return smallPlace_N;
        }

        /// <summary>
        /// Tells whether the plate has an In_OK record in any big area. When it does, cardType
        /// receives the first matching record's CardTypeCode; when it does not, cardType stays 0.
        /// </summary>
        public static bool BigArealIsVehicleInInfo(string vehicleNo, out byte cardType)
        {
            cardType = 0;
            bool existVehicleNo = false;
            List<Guid> bigArealIDs = Tcc_AreaInfoService.GetBigArealID();
            Report_VehicleInService server = new Report_VehicleInService();
            try
            {
                // Loads every In_OK record for the plate, then filters in memory by the big-area
                // IDs, so Count and First below do not query the database again.
                List<Report_VehicleInInfo> infolist = server.ReadInfoListByVehicleNo(vehicleNo);
                var infoquary = infolist.Where(p => bigArealIDs.Contains(p.AreaID));
                existVehicleNo = infoquary.Count() > 0;
                if (existVehicleNo)
                {
                    cardType =  infoquary.First().CardTypeCode;
                }
            } 
            finally
            {
                server.Dispose();
            }
            return existVehicleNo;
        }

        /// <summary>
        /// 初始化常量
        /// </summary>
        public void InitConst()
        {
        }

        /// <summary>
        /// 对接口的实现 读取第一条数据
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private Report_VehicleInInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Report_VehicleInInfo. Any other type makes the as cast give
            // null, and reading RecordID then throws.
            return ReadOneInfo((dataInfo as Report_VehicleInInfo).RecordID);
        }

        /// <summary>
        /// 查询一条车辆全信息
        /// </summary>
        /// <param name="carNum"></param>
        /// <returns></returns>
        public Report_VehicleInInfo ReadOneInfo(Guid recordID)
        {
            Report_VehicleInInfo vehicleInInfo = null;
            // Count and First each send their own query, so returning a record takes two round
            // trips; when none matches, the result is null.
            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);

            if (tempQueryable != null && tempQueryable.Count() > 0)
                vehicleInInfo = tempQueryable.First();
            return vehicleInInfo;
        }

        /// <summary>
        /// 查询入场车辆
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public Report_VehicleInInfo ReadOneVehicleInInfo(string vehicleNo, DateTime inTime, Guid areaID)
        {
            Report_VehicleInInfo vehicleInInfo = null;

            // Formatting to "yyyy-MM-dd HH:mm:ss" and parsing back drops the fractional seconds.
            // For example, 10:15:30.456 becomes 10:15:30, so a row stored with whole seconds still
            // matches an inTime that carries milliseconds.
            DateTime TinTime = DateTime.Parse(inTime.ToString("yyyy-MM-dd HH:mm:ss"));

            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.VehicleNo.Equals(vehicleNo)
                && ((dataInfo.InTime.Equals(inTime)) || (dataInfo.InTime.Equals(TinTime)))
                && dataInfo.AreaID.Equals(areaID));

            // With no match the result is null. With several matches the first is returned, in no
            // stated order.
            if (tempQueryable.Count() >0)
                vehicleInInfo = tempQueryable.First();
            return vehicleInInfo;
        }

        /// <summary>
        /// 读取全部场内信息
        /// /// </summary>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取全部场内
        /// </summary>
        /// <returns></returns>
        public IQueryable<Report_VehicleInInfo> ReadAllInfoQueryable()
        {
            // The query is returned unexecuted, sorted by plate. It runs only when the caller
            // enumerates it, as ReadAllInfoList does with ToList.
            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.OrderBy(dataInfo => dataInfo.VehicleNo);

            return tempQueryable;
        }

        /// <summary>
        /// 查询场内车辆
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadInfoListBySQL(string sqlWhere)
        {
            // sqlWhere is added right after the table name, and " and (RecordType ...)" is added
            // after it. It must therefore be a WHERE clause that already has a condition, such as
            // "Where 1=1", or the SQL will not parse. Its text is used as given.
            string sqlStr = "Select * From Report_VehicleInInfo " + sqlWhere;
            sqlStr += string.Format(" and (RecordType = '{0}') ", TransitState.In_OK.ToString());
            return ReadInfoListBySQL<Report_VehicleInInfo>(sqlStr, null);
        }

        /// <summary>
        /// 查询场内车辆
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadInfoListBySQL(string sqlWhere,bool AllFlag)
        {
            // Accepts both In_OK and In_Allow rows and sorts them by InTime, oldest first. The
            // AllFlag argument takes no part in the SQL.
            string sqlStr = "Select * From Report_VehicleInInfo " + sqlWhere;
            sqlStr += string.Format(" and (RecordType = '{0}' or RecordType = '{1}') ", TransitState.In_OK.ToString(),TransitState.In_Allow.ToString());
            sqlStr += " order by InTime ";
            return ReadInfoListBySQL<Report_VehicleInInfo>(sqlStr, null);
        }

        /// <summary>
        /// 查找一个车辆进场记录
        /// </summary>
        public Report_VehicleInInfo ReadOneInfoListBySQL(string sqlWhere)
        {
            // Goes through the In_OK-only overload and returns its first row, or null for an empty
            // result. With no ORDER BY, the database decides which row comes first.
            List<Report_VehicleInInfo> vehicleInList = ReadInfoListBySQL(sqlWhere);
            if (vehicleInList != null && vehicleInList.Count > 0)
            {
                return vehicleInList.FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 查询场内车辆（进场成功）
        /// </summary>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadInfoListBySQLAndRecordType(string sqlWhere)
        {
            // Same filter as the two-argument ReadInfoListBySQL, In_OK or In_Allow, but without
            // sorting. sqlWhere has the same "Where ..." precondition.
            string sqlStr = "Select * From Report_VehicleInInfo " + sqlWhere;
            sqlStr += string.Format(" and (RecordType = '{0}' or RecordType= '{1}') ", TransitState.In_OK.ToString(), TransitState.In_Allow.ToString());
            return ReadInfoListBySQL<Report_VehicleInInfo>(sqlStr, null);

        }

        /// <summary>
        /// 查询场内车辆
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadTop50InfoListBySQL(string sqlWhere)
        {
            // TOP 50 without ORDER BY: when more than 50 rows match, which 50 come back is up to
            // the database.
            string sqlStr = "Select top 50 * From Report_VehicleInInfo " + sqlWhere;
            sqlStr += string.Format(" and (RecordType = '{0}') ", TransitState.In_OK.ToString());
            return ReadInfoListBySQL<Report_VehicleInInfo>(sqlStr, null);
        }

        /// <summary>
        /// 查询车辆记录信息（按时间降序）
        /// </summary>
        public List<Report_VehicleInInfo> ReadInfoListBySQL()
        {
            // This overload builds its own WHERE clause, so it takes no caller text.
            string sqlStr = "Select * From Report_VehicleInInfo ";
            sqlStr += string.Format("Where (RecordType = '{0}') Order By InTime Desc ",
                Db_Models.TransitState.In_OK.ToString());
            return ReadInfoListBySQL<Report_VehicleInInfo>(sqlStr, null);
        }

        /// <summary>
        /// 查询场内车信息
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadInfoListByVehicleNo(string vehicleNo)
        {
            // Exact plate match on In_OK rows. Ordering by the plate that was just matched leaves
            // the row order open.
            IQueryable<Report_VehicleInInfo> tempQueryable =
                dataTableInfos.Where(dataInfo => dataInfo.VehicleNo.Equals(vehicleNo) && dataInfo.RecordType.Equals(TransitState.In_OK.ToString())).OrderBy(dataInfo => dataInfo.VehicleNo);

            return tempQueryable.ToList();
        }

        /// <summary>
        /// 根据区域ID  查询场内车辆
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="carNum"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadInfoListByAreaID(Guid areaID)
        {
            // Every In_OK record of one area, unsorted.
            IQueryable<Report_VehicleInInfo> tempQueryable =
                dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID)
                        && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));
            return tempQueryable.ToList();
        }

        /// <summary>
        /// 根据车牌号  查询场内车辆
        /// </summary>
        /// <param name="carNum"></param>
        /// <returns></returns>
        public Report_VehicleInInfo ReadVehicleInInfo(Guid areaID, string vehicleNo)
        {
            // An empty GUID or empty plate returns null without a query. A null plate is not equal
            // to string.Empty, so it goes on to the query.
            if (areaID == Guid.Empty || vehicleNo == string.Empty)
            {
                return null;
            }

            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID)
                                                                                           && dataInfo.VehicleNo.Equals(vehicleNo)
                                                                                           && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));
            if (tempQueryable == null)
            {
                return null;
            }
            // Count then FirstOrDefault means two database queries. When several rows match, which
            // one is returned is not defined.
            if (tempQueryable.Count() > 0)
            {
                return tempQueryable.FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 根据车牌号  查询场内车辆
        /// </summary>
        public Report_VehicleInInfo ReadVehicleInInfo(Guid areaID, string vehicleNo,DateTime minTransiTime)
        {
            // Same lookup as the two-argument overload, plus the rule that InTime is on or after
            // minTransiTime (inclusive).
            if (areaID == Guid.Empty || vehicleNo == string.Empty)
            {
                return null;
            }

            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID)
                                                                                           && dataInfo.VehicleNo.Equals(vehicleNo)
                                                                                           && dataInfo.InTime >= minTransiTime
                                                                                           && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));
            if (tempQueryable == null)
            {
                return null;
            }
            if (tempQueryable.Count() > 0)
            {
                return tempQueryable.FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 读取按月卡车停车收费的用户车辆记录
        /// </summary>
        public void UpdatePayEndTime(Tcc_TransitInfo transitInfo, bool ProcessByArea)
        {
            // Does nothing unless the transit has an area and a user whose UserNo is not empty.
            if (transitInfo.AreaInfo == null || transitInfo.UseBaseInfo == null || transitInfo.UseBaseInfo.UserNo == string.Empty)
            {
                return;
            }

            IQueryable<Report_VehicleInInfo> tempQueryable = null;
            // ProcessByArea true scopes the search to the transit's own area. Otherwise it covers
            // every big area from GetBigArealID.
            if (ProcessByArea)
            {
                tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(transitInfo.AreaInfo.AreaID) 
                    && dataInfo.UserNo.Equals(transitInfo.UseBaseInfo.UserNo) 
                    && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()))
                                                                        .OrderBy(dataInfo => dataInfo.InTime);
            }
            else
            {
                List<Guid> AreaIDList = Tcc_AreaInfoService.GetBigArealID();
                tempQueryable = dataTableInfos.Where(dataInfo => AreaIDList.Contains(dataInfo.AreaID)
                                                                       && dataInfo.UserNo.Equals(transitInfo.UseBaseInfo.UserNo)
                    && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()))
                                                                        .OrderBy(dataInfo => dataInfo.InTime);
            }

            // Codes 54 to 57 are the temporary card types named in the comment below. Only those
            // rows are candidates for conversion.
            byte[] tempCardTypeCodes = new byte[] { 54, 55, 56, 57 };
            //临时卡或临时免费卡
            tempQueryable = tempQueryable.Where(p =>tempCardTypeCodes.Contains(p.CardTypeCode));

            // Only the record with the earliest InTime is converted, even when the user has
            // several matching cars parked.
            if (tempQueryable.Count() > 0)
            {
                Report_VehicleInInfo vehicleInfo = tempQueryable.First();
                DateTime payEndTime = transitInfo.PlateResult.TransitTime;
                // The original code is saved as two-digit hex before it is overwritten below, for
                // example 54 becomes "36" and 57 becomes "39". After the next line the old value
                // is gone.
                string tempCardTypeCode = vehicleInfo.CardTypeCode.ToString("X2");
                string cardTypeName = string.Empty;
                vehicleInfo.CardTypeCode = getMonthCardTypeCode(vehicleInfo.CardTypeCode, out cardTypeName);
                vehicleInfo.UserTypeName = cardTypeName;
                // Writes the changed card type and user type name back through the base class's
                // update operation.
                this.OptOneDataInfo(DataOptType.Update, vehicleInfo);
                //修改已付的临时车在场表,以便另一进口车辆当临时车进出（在场表)
                Tcc_OnePMVehicleInfo onePMVehicleInfo = new Tcc_OnePMVehicleInfo(vehicleInfo.VehicleNo,tempCardTypeCode,payEndTime);
                Tcc_OnePMVehicleInfoService.SaveOnePMVehicleInfo(onePMVehicleInfo);
            }
        }

        /// <summary>
        /// 根据临时卡获取月租车卡类型
        /// </summary>
        private byte getMonthCardTypeCode(byte tempCardTypeCode, out string cardTypeName)
        {
            // Maps temporary codes to monthly codes: 54 to 50, 55 to 59, 56 to 60, 57 to 61.
            // cardTypeName gets the matching "月租车" A to D label. Any other code falls back to 50
            // and "月租车A".
            byte cardTypeCode = 50;
            cardTypeName = "月租车A";
            switch (tempCardTypeCode)
            {
                case 54:
                    cardTypeCode = 50;
                    cardTypeName = "月租车A";
                    break;
                case 55:
                    cardTypeCode = 59;
                    cardTypeName = "月租车B";
                    break;
                case 56:
                    cardTypeCode = 60;
                    cardTypeName = "月租车C";
                    break;
                case 57:
                    cardTypeCode = 61;
                    cardTypeName = "月租车D";
                    break;
                default:
                    break;
            }
            return cardTypeCode;
        }

        /// <summary>
        /// 根据车牌号尾码  查询场内场内车辆
        /// </summary>
        /// <param name="carNum"></param>
        /// <returns></returns>
        public Report_VehicleInInfo ReadVehicleInInfo(Guid areaID, string vehicleNo,int endsWithLen)
        {
            // Takes the last endsWithLen characters of the plate; a plate shorter than that is
            // used whole. For example, "ABC1234" with 4 gives "1234", and "AB1" with 4 gives
            // "AB1". This runs before the empty checks, so vehicleNo must not be null and
            // endsWithLen must not be negative.
            int startIndex = 0;
            int subStrLen = vehicleNo.Length;
            if (vehicleNo.Length >= endsWithLen)
            {
                startIndex = vehicleNo.Length - endsWithLen;
                subStrLen = endsWithLen;
            }
            string vehicleNoEnd = vehicleNo.Substring(startIndex, subStrLen);

            if (areaID == Guid.Empty || vehicleNo == string.Empty)
            {
                return null;
            }

            // Suffix match within the area. If endsWithLen is 0 the suffix is empty and every
            // In_OK row of the area matches. When several plates share the suffix, the first one
            // found is returned.
            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID)
            && dataInfo.VehicleNo.EndsWith(vehicleNoEnd)
            && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));

            if (tempQueryable.Count() > 0)
                return tempQueryable.First();

            return null;
        }

        /// <summary>
        /// 查询车辆数
        /// </summary>
        public int ReadVehiclerCount(Guid areaID, string userNo, bool proessByArea)
        {
            // The empty-area guard applies even when proessByArea is false and the area ID is not
            // used in the filter.
            if (areaID == Guid.Empty || userNo == string.Empty)
            {
                return 0;
            }

            IQueryable<Report_VehicleInInfo> tempQueryable = null;
            if (proessByArea)
            {
                tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID) 
                    && dataInfo.UserNo.Equals(userNo) 
                    && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));
            }
            else
            {
                List<Guid> bigAreaIDList = Tcc_AreaInfoService.GetBigArealID();
                tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.UserNo.Equals(userNo) 
                    && bigAreaIDList.Contains(dataInfo.AreaID) 
                    && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));            
            }
            // Only the monthly codes 50, 59, 60 and 61 are counted, so the result is the number of
            // this user's monthly-card cars that are parked now.
            byte[] tempCardTypeCodes = new byte[] { 50, 59, 60, 61 };
            //月租车
            tempQueryable = tempQueryable.Where(p =>tempCardTypeCodes.Contains(p.CardTypeCode));
   
            return tempQueryable.Count();
        }
         
        /// <summary>
        /// 查询车辆列表
        /// </summary>
        public string ReadVehiclerList(Guid areaID, string userNo, bool proessByArea)
        {
            // Uses the same user, scope and monthly-code filter as ReadVehiclerCount, but returns
            // the plates instead of a count.
            string vehiclerList = "";
            if (areaID == Guid.Empty || userNo == string.Empty)
            {
                return vehiclerList;
            }

            IQueryable<Report_VehicleInInfo> tempQueryable = null;
            if (proessByArea)
            {
                tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.AreaID.Equals(areaID) 
                    && dataInfo.UserNo.Equals(userNo) 
                    && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));
            }
            else
            {
                List<Guid> bigAreaIDList = Tcc_AreaInfoService.GetBigArealID();
                tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.UserNo.Equals(userNo) 
                    && bigAreaIDList.Contains(dataInfo.AreaID) 
                    && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));            
            }
            byte[] tempCardTypeCodes = new byte[] { 50, 59, 60, 61 };
            //月租车
            tempQueryable = tempQueryable.Where(p => tempCardTypeCodes.Contains(p.CardTypeCode));

            // An early return gives an empty string both for the guard cases and for no matches.
            // Callers cannot tell these cases apart.
            if (tempQueryable.Count() <= 0)
            {
                return vehiclerList;
            }

            List<Report_VehicleInInfo> inVehicleInfoList = tempQueryable.ToList();
            // Joins the plates with commas and no spaces, for example "A123,B456". The order is
            // whatever the database returns.
            for (int index = 0; index < inVehicleInfoList.Count(); index++)
            {
                if (index > 0)
                {
                    vehiclerList += ",";
                }
                vehiclerList += inVehicleInfoList[index].VehicleNo;
            }
            return vehiclerList;
        }

        /// <summary>
        /// 查询车辆数
        /// </summary>
        public int ReadVehiclerCount(string userNo)
        {
            // Big-area form of the count with no guard. An empty userNo is used in the query as
            // given.
            List<Guid> bigAreaIDList = Tcc_AreaInfoService.GetBigArealID();
            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.Where(dataInfo => dataInfo.UserNo.Equals(userNo) 
                && bigAreaIDList.Contains(dataInfo.AreaID) 
                && dataInfo.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));
            
            byte[] tempCardTypeCodes = new byte[] { 50, 59, 60, 61 };
            //月租车
            tempQueryable = tempQueryable.Where(p =>tempCardTypeCodes.Contains(p.CardTypeCode)); 

            return tempQueryable.Count();
        }

        /// <summary>
        /// 统计一个区域停车数量
        /// </summary>
        /// <returns></returns>
        public int ReadAreaInVehiclerCount(Tcc_AreaInfo areaInfo)
        {
            if (areaInfo == null)
            {
                return 0;
            }

            // With smallPlace_N fixed at 0, the subtraction and the branch below leave the result
            // equal to the area's own filtered count.
            int smallPlace_N = 0;

            int areaCount_N = AccountAreaPlace(areaInfo, false);
            if (areaCount_N >= smallPlace_N)
            {
                return areaCount_N - smallPlace_N;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 统计一个区域停车数量
        /// </summary>
        /// <returns></returns>
        public int ReadGigAreaInVehiclerCount(Tcc_AreaInfo areaInfo)
        {
            if (areaInfo == null)
            {
                return 0;
            }
            // The big area's count, filtered by ShowCountMode, minus the total of all non-big
            // areas. For example, 120 in the big area and 30 + 20 in small areas gives 70; small
            // areas totalling 150 give 0, never a negative number.
            int smallPlace_N = AccountSmallPlace(false);
            int arealCount_N = AccountAreaPlace(areaInfo, false);
            if (arealCount_N >= smallPlace_N)
            {
                return arealCount_N - smallPlace_N;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 统计一个大区停车场数量(包含所有成员)
        /// </summary>
        /// <returns></returns>
        public int ReadGigAreaInVehiclerCount_EX(Tcc_AreaInfo areaInfo)
        {
            if (areaInfo == null)
            {
                return 0;
            }

            // AllFlag true ignores ShowCountMode on both sides, so all card types count except
            // each area's excluded types, before the same clamped subtraction.
            int smallPlace_N = AccountSmallPlace(true);

            int arealCount_N = AccountAreaPlace(areaInfo, true);
            if (arealCount_N >= smallPlace_N)
            {
                return arealCount_N - smallPlace_N;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 统计一个大区停车数量
        /// </summary>
        /// <returns></returns>
        public int ReadAreaInVehiclerCount_EX(Tcc_AreaInfo areaInfo)
        {
            if (areaInfo == null)
            {
                return 0;
            }

            // Same shape as ReadAreaInVehiclerCount, but AllFlag is true, so ShowCountMode is
            // ignored; with nothing subtracted the result is the area's full count.
            int smallPlace_N = 0;

            int areaCount_N = AccountAreaPlace(areaInfo, true);
            if (areaCount_N >= smallPlace_N)
            {
                return areaCount_N - smallPlace_N;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// 不统计的类型
        /// </summary>
        /// <param name="cardTypes"></param>
        /// <returns></returns>
        private List<string> getNoCountCardTypesList(byte[] cardTypes)
        {
            // Formats each code as quoted two-digit hex, for example 54 becomes "'36'". This
            // differs from getNoCountCardTypes, which writes decimal.
            List<string> cardTypeList = new List<string>();

            foreach (byte cardType in cardTypes)
            {
                string TempCardType = string.Format("'{0}'", cardType.ToString("X2"));
                cardTypeList.Add(TempCardType);
            }

            return cardTypeList;
        }

        private string getNoCountCardTypes(byte[] cardTypes)
        {
            if (cardTypes == null)
            {
                return string.Empty;
            }

            string sCardTypes = string.Empty;
            foreach (byte cardType in cardTypes)
            {
                // The "00" format writes the code in decimal with at least two digits, for example
                // 5 becomes "05" and 54 stays "54". The CardTypeCode column is then compared with
                // those numbers in NOT IN.
                string TempCardType = string.Format("{0}", cardType.ToString("00"));
                if (sCardTypes == string.Empty)
                {
                    sCardTypes = TempCardType;
                }
                else
                {
                    sCardTypes = sCardTypes + "," + TempCardType;
                }
            }
            return sCardTypes;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil. Null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据通道ID查询场内车辆
        /// </summary>
        public List<Report_VehicleInInfo> ReadInfoListByChannelID(Guid channelID)
        {
            // Filters only by entry channel, with no RecordType rule, so rows of every state for
            // that channel are returned, sorted by plate.
            IQueryable<Report_VehicleInInfo> tempQueryable =
                dataTableInfos.Where(dataInfo => dataInfo.InChannelID.Equals(channelID)).OrderBy(dataInfo => dataInfo.VehicleNo);

            return tempQueryable.ToList();
        }

        /// <summary>
        /// 查询车辆信息  并按照车牌号排序
        /// </summary>
        public List<Report_VehicleInInfo> ReadInfoListByCondition(string carnum, string optCode, DateTime begChangeTime, DateTime endChangeTime, string DataPropertyName, string DataPropertyValue,bool ShowRepeatRecord)
        {
            StringBuilder sbSql = new StringBuilder();

            // The prefix ends in "where 1 =1", so each optional filter below can start with " and"
            // no matter which filters are present.
            if (SqlCondStr.Length == 0)
            {
                SqlCondStr = " a.RecordID,a.VehicleNo,a.CardNo,a.CardTypeCode,a.UserTypeName,a.UserNo,a.UserName,a.DeptName,a.InTime,a.TimeStamp";
                SqlCondStr += ",a.InChannelID,a.InChannelName,a.InOptCode,a.InOptName,a.InImageFile,a.VehicleImageFile";
                SqlCondStr += ",a.UserImageFile,a.AreaID,a.AreaName,RecordType,a.Remark,b.Tels as chnld ";
                SqlCondStr += " from Report_VehicleInInfo a left join Pub_UseBaseInfo b on a.UserNo = b.UserNo where 1 =1 ";
            }

            sbSql.Append(" select ").Append(SqlCondStr);

            if (carnum.Length > 0)
            {
                // carnum must not be null. It is matched as a substring, and any % or _ in it
                // still acts as a LIKE wildcard.
                sbSql.Append(" and a.VehicleNo like '%").Append(EscapeSql(carnum)).Append("%'");
            }

            // "-1" means any operator. optCode must not be null.
            if(!optCode.Equals("-1"))
            {
                sbSql.Append(" and a.InOptCode = '").Append(EscapeSql(optCode)).Append("'");
            }
            
            // DateTime.MinValue and DateTime.MaxValue mean no lower bound and no upper bound. Both
            // bounds are inclusive.
            if (begChangeTime != DateTime.MinValue)
            {
                sbSql.Append(" and a.InTime >= '").Append(begChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
            }

            if (endChangeTime != DateTime.MaxValue)
            {
                sbSql.Append(" and a.InTime <= '").Append(endChangeTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("'");
            }

            // "全部" means no property filter. Otherwise the column name is bracket-quoted with any
            // "]" doubled, and the value is quote-escaped.
            if (!DataPropertyValue.Equals("全部"))
            {
                sbSql.Append(" and a.[").Append(DataPropertyName == null ? DataPropertyName : DataPropertyName.Replace("]", "]]")).Append("] = '").Append(EscapeSql(DataPropertyValue)).Append("'");
            }

            //置上入场记录
            if (ShowRepeatRecord)
            {
                sbSql.Append(" and (a.RecordType='").Append(TransitState.In_OK).Append("'");
                sbSql.Append(" or a.RecordType='").Append(TransitState.In_Allow).Append("')");
            }
            else
            {
                sbSql.Append(" and a.RecordType='").Append(TransitState.In_OK).Append("'");
            }

            sbSql.Append(" order by a.InTime desc");
            List<Report_VehicleInInfo> vehicleInList = ReadInfoListBySQL<Report_VehicleInInfo>(sbSql.ToString(), null);
            return vehicleInList;
        }

        /// <summary>
        /// 按车牌号查询场内车辆(前50条)
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="begTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadInfoList(string vehicleNo, DateTime begTime, DateTime endTime)
        {
            // Returns up to 50 In_OK rows whose plate contains vehicleNo, with its quotes escaped.
            // There is no ORDER BY, so which 50 is up to the database.
            string strSql = "Select top 50 * From Report_VehicleInInfo Where (VehicleNo like '%{0}%') and RecordType = '{1}' ";

            strSql = string.Format(strSql, EscapeSql(vehicleNo), Db_Models.TransitState.In_OK.ToString());

            return ReadInfoListBySQL<Report_VehicleInInfo>(strSql, null);
        }

        /// <summary>
        /// 读取超时车辆
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="begTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> ReadOverInfoList(string vehicleNo, DateTime begTime, DateTime endTime)
        {
            // BETWEEN includes both ends. A row is kept only if its InTime equals some InTime in
            // Report_CenterChargeInfo.
            string strSql = "Select top 50 * From Report_VehicleInInfo Where (VehicleNo like '%{0}%') and RecordType = '{1}' and (InTime Between '{2}' and '{3}') ";
            strSql += " and InTime In(Select InTime From Report_CenterChargeInfo)";
            strSql = string.Format(strSql, EscapeSql(vehicleNo), Db_Models.TransitState.In_OK.ToString(), begTime.ToString("yyyy-MM-dd HH:mm:ss"), endTime.ToString("yyyy-MM-dd HH:mm:ss"));

            return ReadInfoListBySQL<Report_VehicleInInfo>(strSql, null);
        }

        /// <summary>
        /// 中央收费前读取场内车进场记录
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="begTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<Report_VehicleInInfo> CenterReadInfoList(string vehicleNo, DateTime begTime, DateTime endTime)
        {
            // The opposite of ReadOverInfoList: rows whose InTime has no match in
            // Report_CenterChargeInfo. It also drops card codes 50, 59, 60, 61, 62 and 65,
            // including all four monthly codes.
            string strSql = "Select * From Report_VehicleInInfo Where (VehicleNo like '%{0}%') and RecordType = '{1}' and (InTime Between '{2}' and '{3}') ";
            strSql += "and InTime Not In(Select InTime From Report_CenterChargeInfo) ";
            strSql += "and CardTypeCode Not In(50,59,60,61,62,65) ";
            strSql = string.Format(strSql, EscapeSql(vehicleNo), Db_Models.TransitState.In_OK.ToString(), begTime.ToString("yyyy-MM-dd HH:mm:ss"), endTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // The full SQL text is written to the text log before it runs.
            Db_Models.SysExceptInfo.WriteLogToTxt("中央收费的场内记录", "首次中央收费的场内记录:" + strSql);
            try
            {
                return ReadInfoListBySQL<Report_VehicleInInfo>(strSql, null);
            }
            catch (System.Exception ex)
            {
                Db_Models.SysExceptInfo.WriteLogToTxt("中央收费的场内记录", "首次中央收费的场内记录:" + ex.ToString());
                return null;    
            }
        }

        /// <summary>
        /// 查询临时车的进场记录
        /// </summary>
        public List<Db_Models.Report_VehicleInInfo> ReadOnePMInInfo(string vehicleNo, DateTime begTime, DateTime endTime, string userNo, string userName)
        {
          
            StringBuilder sbSql = new StringBuilder();
            // Keeps rows in the inclusive time range whose UserNo appears more than once in
            // Tcc_VehicleInfo. No RecordType filter is applied, so rows in any state qualify.
            sbSql.Append("select * from Report_VehicleInInfo where ")
            .Append(" (InTime Between '").Append(begTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("' and '").Append(endTime.ToString("yyyy-MM-dd HH:mm:ss")).Append("') ")
            .Append(" and UserNo in(select distinct(UserNo) from dbo.Tcc_VehicleInfo group by UserNo having COUNT(UserNo)>1 )");
            // The plate filter is used only for plates of 7 or more characters, and then as an
            // exact match. For example, "AB12" adds no plate condition.
            if (vehicleNo.Length >= 7)
            {
                sbSql.Append(" and VehicleNo = '").Append(EscapeSql(vehicleNo)).Append("'");
            }
            // Blank or "所有编号" means any user number, and blank or "所有人员" means any user name. Both
            // arguments must not be null.
            if (!userNo.Trim().Equals("") && !userNo.Equals("所有编号"))
            {
                sbSql.Append(" and UserNo ='").Append(EscapeSql(userNo)).Append("'");
            }
            if (!userName.Trim().Equals("") && !userName.Equals("所有人员"))
            {
                sbSql.Append(" and UserName ='").Append(EscapeSql(userName)).Append("'");
            }
            List<Report_VehicleInInfo> vehicleIn = ReadInfoListBySQL<Report_VehicleInInfo>(sbSql.ToString(), null);
            return vehicleIn;
        }

        /// <summary>
        /// 读取超时车辆
        /// </summary>
        public List<Report_VehicleInInfo> ReadOverDueVehicleInfo(string cardTypeCode, DateTime overDueTime, string carnum)
        {
            // In_OK rows that entered at or before overDueTime.
            IQueryable<Report_VehicleInInfo> tempQueryable = dataTableInfos.Where(p => p.InTime <= overDueTime && p.RecordType.Equals(Db_Models.TransitState.In_OK.ToString()));
       
            if (!carnum.Equals(""))
            {
                // A substring match on the plate; an empty carnum skips it.
                tempQueryable = tempQueryable.Where(p => p.VehicleNo.IndexOf(carnum) >= 0);
            }

            if (!cardTypeCode.Equals(""))
            {
                // cardTypeCode is read as hexadecimal, which matches the X2 strings used
                // elsewhere. For example, "36" selects code 54; the text must be valid hex.
                tempQueryable = tempQueryable.Where(p => p.CardTypeCode == Convert.ToByte(cardTypeCode, 16));
            }
            return tempQueryable.ToList(); 
        }
    }
}
