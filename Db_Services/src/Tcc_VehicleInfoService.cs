/*
 * Reads and writes Tcc_VehicleInfo vehicle records on top of Base_Service. The constructor binds
 * the shared table from Db_Service and hands it, a single-record reader delegate and the table
 * name to the base class. After that, each read method does one of two things: it composes a LINQ
 * query over that table, or it builds a SQL string with numbered placeholders and passes it with
 * its values to ReadInfoListBySQL. Methods that return a LINQ query over the table leave it
 * unexecuted until the caller enumerates it. The two static helpers wrap a fresh service in a
 * using block for a single call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Db_Models;
using System.Data.Linq;
using System.Windows.Forms;
namespace Db_Services {
    /// <summary>
    /// 车辆信息表基础服务类
    /// </summary>
    public class Tcc_VehicleInfoService : Base_Service {
        /// <summary>
        /// 车辆信息表数据操作
        /// </summary>
        private Table<Tcc_VehicleInfo> dataTableInfos = null;

        /// <summary>
        /// 保存基础车辆信息
        /// </summary>
        /// <param name="vehicleInfo">车辆信息</param>
        public static void SaveVehicleInfo(Tcc_VehicleInfo vehicleInfo)
        {
            // Creates a short-lived service just for this save; the using block disposes it when
            // the call ends, even if the update throws.
            using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService()) {
                // Saving is always requested as DataOptType.Update through the base class's
                // OptOneDataInfo; no other operation type is chosen here.
                service.OptOneDataInfo(DataOptType.Update, vehicleInfo);
            }
        }

        /// <summary>
        /// Returns true only when the table holds more than 20 records: 21 rows gives true, exactly
        /// 20 gives false. The whole table is loaded into a list just to count it.
        /// </summary>
        public static bool CheckVehicleInfoCount()
        {
            using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService()) {
                return service.ReadAllInfoList().Count > 20;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_VehicleInfoService() {
            // The table from Db_Service.Tcc_VehicleInfoTable is kept in a typed field for the LINQ
            // queries below and also assigned to the base class's TableInfos, so both work on the
            // same table object.
            dataTableInfos = Db_Service.Tcc_VehicleInfoTable;
            TableInfos = dataTableInfos;
            //读取单条记录委托实例化
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);

            // TableName is set to the same literal table name that the raw SQL strings in this
            // class select from.
            TableName = "Tcc_VehicleInfo";
        }

        /// <summary>
        /// InitConst has an empty body, so calling it has no effect.
        /// </summary>
        public void InitConst() {
        }

        //读取单条记录的委托处理方法
        private Tcc_VehicleInfo readOneInfoDelegateProc(object dataInfo) {
            // Maps an object passed in by the base class back to a fresh read by VehicleID. The
            // object must be a Tcc_VehicleInfo: for any other type the as cast yields null, and
            // reading VehicleID then throws a NullReferenceException.
            return ReadOneInfo((dataInfo as Tcc_VehicleInfo).VehicleID);
        }

        /// <summary>
        /// 添加查询参数，返回参数占位符
        /// </summary>
        /// <param name="parameters">参数列表</param>
        /// <param name="value">参数值</param>
        /// <returns>占位符</returns>
        private static string AddParameter(List<object> parameters, object value)
        {
            // Appends the value and returns a placeholder numbered by its zero-based position, so
            // the first call yields {0} and the second {1}. Placeholders and the final
            // parameters.ToArray() stay aligned only while every value goes through this helper in
            // the order the SQL text is built.
            parameters.Add(value);
            return "{" + (parameters.Count - 1) + "}";
        }

        /// <summary>
        /// 读取单条信息
        /// </summary>
        /// <param name="vehicleID">主键</param>
        /// <returns>获取记录，无则为null</returns>
        public Tcc_VehicleInfo ReadOneInfo(Guid vehicleID) {
            Tcc_VehicleInfo retInfo = null;
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.VehicleID.Equals(vehicleID)
                         select dataInfo;

            // Count and First each execute the query, so a match costs two round trips; with no
            // match the method returns null instead of throwing.
            if (models.Count() > 0) {
                retInfo = models.First();
            }
            return retInfo;
        }

        /// <summary>
        /// 读取单条信息
        /// </summary>
        /// <param name="vehicleNo">车牌号</param>
        /// <returns>记录信息</returns>
        public Tcc_VehicleInfo ReadOneInfo(string vehicleNo) {
            Tcc_VehicleInfo retInfo = null;
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.VehicleNo == vehicleNo
                         select dataInfo;

            // This is an exact whole-string match on VehicleNo. If several rows share the plate,
            // First takes whichever row the query returns first, since no ordering is applied.
            if (models.Count() > 0) {
                retInfo = models.First();
            }
            return retInfo;
        }

        /// <summary>
        /// 读取单条信息，按车牌后endsWithLen位
        /// </summary>
        /// <param name="vehicleNo">车牌号</param>
        /// <returns>记录信息</returns>
        public Tcc_VehicleInfo ReadOneInfo(string vehicleNo, int endsWithLen)
        {
            //取后几位
            int beginIndex = 0, len = vehicleNo.Length;
            // Only the last endsWithLen characters of the plate are matched; a shorter plate is
            // used whole. For example, a 7-character plate with endsWithLen 5 gives beginIndex 2
            // and keeps 5 characters, while a 3-character plate with endsWithLen 5 keeps all 3. A
            // negative endsWithLen makes Substring throw ArgumentOutOfRangeException.
            if (vehicleNo.Length >= endsWithLen) { 
                beginIndex = vehicleNo.Length - endsWithLen;
                len = endsWithLen;
            }
            string vehicleNoEnd = vehicleNo.Substring(beginIndex, len);

            Tcc_VehicleInfo retInfo = null;
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.VehicleNo.EndsWith(vehicleNoEnd)
                         select dataInfo;

            // EndsWith can match several plates, and without an orderby the row taken by First is
            // whichever the query returns first.
            if (models.Count() > 0)
            {
                retInfo = models.First();
            }
            return retInfo;
        }

        /// <summary>
        /// 读取全部记录信息列表
        /// </summary>
        /// <returns>列表</returns>
        public List<Tcc_VehicleInfo> ReadAllInfoList() {
            // Materializes every row of the table into a list.
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取全部记录，可扩展成翻页读取
        /// </summary>
        /// <returns>列表</returns>
        public IQueryable<Tcc_VehicleInfo> ReadAllInfoQueryable() {
            IQueryable<Tcc_VehicleInfo> models = from dataInfo in dataTableInfos
                                                 select dataInfo;
            // The query is an unfiltered select of the whole table, and AsQueryable only changes
            // the static type. Nothing runs until the caller enumerates, so Skip and Take can
            // still be applied to the result for paging.
            return models.AsQueryable();
        }

        /// <summary>
        /// 通过sql条件查询车辆信息列表
        /// </summary>
        /// <param name="sqlWhere">Sql条件</param>
        /// <returns>列表</returns>
        public List<Tcc_VehicleInfo> ReadInfoListBySQL(string sqlWhere)
        {
            // sqlWhere is appended verbatim after the table name, so it has to bring its own
            // keyword such as where or order by; empty text returns all rows. No parameter values
            // are passed, so any values must already be in the text.
            string sql = "Select * From Tcc_VehicleInfo " + sqlWhere;
            return ReadInfoListBySQL<Tcc_VehicleInfo>(sql, null);
        }

        /// <summary>
        /// 通过用户唯一主键查询车辆
        /// </summary>
        /// <param name="userID">用户唯一主键查询</param>
        /// <returns>列表</returns>
        public IQueryable<Tcc_VehicleInfo> ReadInfoListByUserID(Guid userID)
        {
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.UserID == userID
                         select dataInfo;
            // Returned unexecuted; each enumeration by the caller runs the query again against the
            // table.
            return models;
        }

        /// <summary>
        /// 通过用户编号查询
        /// </summary>
        /// <param name="userNo">用户编号</param>
        /// <returns>列表</returns>
        public IQueryable<Tcc_VehicleInfo> ReadInfoListByUserNo(string userNo)
        {
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.UserNo == userNo
                         select dataInfo;
            // Exact match on UserNo, returned as an unexecuted query like the UserID lookup above.
            return models;
        }

        /// <summary>
        /// 通过用户类型查询
        /// </summary>
        /// <param name="cardTypeCode">用户类型</param>
        /// <returns>列表</returns>
        public List<Tcc_VehicleInfo> ReadInfoListByCardTypeID(string cardTypeCode)
        {
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.CardTypeCode == cardTypeCode
                         orderby dataInfo.VehicleNo
                         select dataInfo;
            // Unlike the user-based lookups above, results are sorted by plate and materialized
            // immediately.
            return models.ToList();
        }

        /// <summary>
        /// 通过状态查询
        /// </summary>
        /// <param name="useState">状态</param>
        /// <returns>列表</returns>
        public List<Tcc_VehicleInfo> ReadInfoListByUseState(string useState)
        {
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.UseState == useState
                         orderby dataInfo.VehicleNo
                         select dataInfo;
            // Exact match on UseState, sorted by plate and materialized at once.
            return models.ToList();
        }

        /// <summary>
        /// 通过状态和carnum查询
        /// </summary>
        /// <param name="useState">状态</param>
        /// <param name="vehicleNo">车牌号</param>
        /// <returns>列表</returns>
        public List<Tcc_VehicleInfo> ReadInfoListByUseStateAndCarnum(string useState,string vehicleNo)
        {
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.UseState == useState && dataInfo.VehicleNo.IndexOf(vehicleNo) >= 0
                         orderby dataInfo.VehicleNo
                         select dataInfo;
            // IndexOf(vehicleNo) >= 0 acts as a contains test on the plate, combined with an exact
            // UseState match.
            return models.ToList();
        }

        /// <summary>
        /// 通过车型查询
        /// </summary>
        /// <param name="vehicleModel">车型编号</param>
        /// <returns>列表</returns>
        public List<Tcc_VehicleInfo> ReadInfoListByVehicleType(string vehicleModel)
        {
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.VehicleModel.Equals(vehicleModel)
                         orderby dataInfo.VehicleNo
                         select dataInfo;
            // Although it shares its name with the date overload below, this overload filters on
            // VehicleModel by exact equality.
            return models.ToList();
        }

        /// <summary>
        /// 通过添加日期查询车型信息列表
        /// </summary>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns>列表</returns>
        public List<Tcc_VehicleInfo> ReadInfoListByVehicleType(DateTime beginDate,DateTime endDate)
        {
            //实例化查询器
            var models = from dataInfo in dataTableInfos
                         where dataInfo.BeginDate >= beginDate && dataInfo.BeginDate <= endDate
                         orderby dataInfo.VehicleNo
                         select dataInfo;

            // Both bounds on BeginDate are inclusive. With a midnight endDate, a row dated later
            // on that same day falls outside the range.
            return models.ToList();
        }

        /// <summary>
        /// 查询本人所授权或非授权本人车辆
        /// </summary>
        /// <param name="deptCode">用户部门代码</param>
        /// <returns>车辆列表</returns>
        public List<Tcc_VehicleInfo> ReadInfoListByDeptCode(string deptCode)
        {
            // Department membership comes through the UserID link to Pub_UseBaseInfo, not through
            // the vehicle's own DeptCode column. Rows whose UseState equals
            // DemoBaseInfo.VehicleState04_Unauthorized are left out.
            string sql = "select * from Tcc_VehicleInfo where UserID in (select UserID from Pub_UseBaseInfo where DeptCode={0}) and UseState != {1}";
            // Values bind by position: deptCode fills {0} and the state constant fills {1}.
            return ReadInfoListBySQL<Tcc_VehicleInfo>(sql, new object[] { deptCode, DemoBaseInfo.VehicleState04_Unauthorized });
        }

        /// <summary>
        /// 通过车牌和日期查询信息列表
        /// </summary>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="carnum">车牌号</param>
        /// <returns>列表</returns>
        public IQueryable<Tcc_VehicleInfo> ReadInfoListByTermAndCarNum(DateTime beginDate, DateTime endDate, string carnum)
        {
            //实例化查询器
            StringBuilder sql = new StringBuilder();
            // The vehicle columns are listed one by one so that the VehicleColor slot can be
            // filled from the user's Addres column; the rows are still read as Tcc_VehicleInfo.
            sql.Append("select v.VehicleID,v.UserID,v.UserNo,v.UserName,v.DeptCode,v.VehicleNo,v.UseState,v.CardTypeCode,v.VehicleModel,v.BeginDate,v.EndDate").
                Append(" ,u.Addres as VehicleColor,v.Photos,v.Foregifts,v.AccountMoney,v.StationNo,v.OpenRule,v.PublishTime,v.Remark,v.ChangeTime,v.OptCode,v.PublishOptCode,v.flag").
                Append(" from Tcc_VehicleInfo v,Pub_UseBaseInfo u " +
                              " where v.UserID=u.UserID").
                Append(" and v.EndDate between {0} and {1}").
                Append(" and VehicleNo like {2} and CardTypeCode in('32','3B','3C','3D','3E','41')").
                Append(" order by v.PublishTime asc");

            // The dates are passed as yyyy-MM-dd HH:mm:ss text into the between clause on EndDate,
            // so both ends are inclusive. The plate is wrapped for a substring like, so carnum AB1
            // becomes %AB1%.
            IQueryable< Tcc_VehicleInfo> qvi = ReadInfoListBySQL<Tcc_VehicleInfo>(sql.ToString(), beginDate.ToString("yyyy-MM-dd HH:mm:ss"), endDate.ToString("yyyy-MM-dd HH:mm:ss"), "%" + carnum + "%").AsQueryable();

            return qvi;
        }

        /// <summary>
        /// 查询所有车辆根据条件查询车辆信息列表
        /// </summary>
        /// <param name="SqlStr">查询条件</param>
        /// <returns></returns>
        public List<Tcc_VehicleInfo> ReadInfoListByCondition(string SqlStr) {
            // SqlStr is run as a complete statement with no parameters; its select list must
            // produce rows that map onto Tcc_VehicleInfo.
            return ReadInfoListBySQL<Tcc_VehicleInfo>(SqlStr, null).ToList();
        }

        /// <summary>
        /// 根据车牌号获取车辆信息
        /// </summary>
        /// <param name="carnum">车牌号</param>
        /// <returns></returns>
        public Tcc_VehicleInfo ReadOneInfoByCarNum(string carnum)
        {
            //实例化查询器
            var vi = from dataInfo in dataTableInfos
                          where dataInfo.VehicleNo.Equals(carnum.Trim())
                          orderby dataInfo.VehicleNo
                          select dataInfo;
            // Only the search plate is trimmed, not the stored one. vi is a query object, so the
            // Count test is what decides the null result, and together with First it runs the
            // query twice.
            if (vi == null || vi.Count() <= 0)
            {
                return null;
            }
            return vi.First();
        }


        /// <summary>
        /// 车辆信息卡判断
        /// </summary>
        /// <param name="vehicle">车辆信息</param>
        /// <returns></returns>
        public Tcc_VehicleInfo ReadOneInfoByCarNum(Tcc_VehicleInfo vehicle)
        {
            //实例化查询器
            var vi = from dataInfo in dataTableInfos
                     where dataInfo.VehicleNo.Equals(vehicle.VehicleNo) && dataInfo.VehicleID !=vehicle.VehicleID
                     orderby dataInfo.VehicleNo
                     select dataInfo;
            // Finds a different record that has the same plate, identified by a different
            // VehicleID. A record compared against itself is never returned, so null means the
            // plate is not used by any other vehicle.
            if (vi == null || vi.Count() <= 0)
            {
                return null;
            }
            return vi.First();
        }

        /// <summary>
        /// 实现车辆无障碍查询
        /// </summary>
        /// <returns></returns>
        public IQueryable<Tcc_VehicleInfo> ReadNoBlackVehicleInfo()
        {
            //实例化查询器
            var vi = from dataInfo in dataTableInfos
                     where dataInfo.UseState != "04" 
                     select dataInfo;
            // Excludes UseState 04 and orders by UserNo; the query runs only when the caller
            // enumerates it.
            return vi.OrderBy(dataInfo=>dataInfo.UserNo);
        }

        /// <summary>
        /// 读取黑名单列表
        /// </summary>
        /// <param name="carnum">车牌号</param>
        /// <param name="cardTypeCode">卡类型</param>
        /// <returns></returns>
        public IQueryable<Tcc_VehicleInfo> ReadBlackVehicleInfo(string carnum,string cardTypeCode)
        {
            // Keeps rows in UseState 04 or 02 whose plate contains carnum. An empty cardTypeCode
            // turns the card clause into true so every card type passes; otherwise the card type
            // must match exactly.
            var vi = from dataInfo in dataTableInfos
                     where (dataInfo.UseState.Equals("04") || dataInfo.UseState.Equals("02")) && dataInfo.VehicleNo.IndexOf(carnum) >= 0 && (cardTypeCode.Equals("")?true:dataInfo.CardTypeCode.Equals(cardTypeCode))
                     select dataInfo;
                     
            return vi.OrderBy(dataInfo => dataInfo.VehicleNo);
        }

        /// <summary>
        /// Same filter shape as the plate-and-card ReadBlackVehicleInfo, but it keeps UseState 01
        /// and additionally requires one of six fixed card type codes. A cardTypeCode outside that
        /// list therefore returns no rows.
        /// </summary>
        public IQueryable<Tcc_VehicleInfo> ReadWhiteVehicleInfo(string carnum, string cardTypeCode)
        {
            // The six codes are held in a list that the query uses as a membership test on
            // CardTypeCode.
            List<string> cardTypeCodeList = new List<string>();
            cardTypeCodeList.Add("32");
            cardTypeCodeList.Add("3B");
            cardTypeCodeList.Add("3C");
            cardTypeCodeList.Add("3D");
            cardTypeCodeList.Add("3E");
            cardTypeCodeList.Add("41");
            var vi = from dataInfo in dataTableInfos
                     where dataInfo.UseState.Equals("01") && dataInfo.VehicleNo.IndexOf(carnum) >= 0 && (cardTypeCode.Equals("") ? true : dataInfo.CardTypeCode.Equals(cardTypeCode)) && cardTypeCodeList.Contains(dataInfo.CardTypeCode)
                     select dataInfo;

            return vi.OrderBy(dataInfo => dataInfo.VehicleNo);
        }

        /// <summary>
        /// 读取校级注册授权用户
        /// </summary>
        /// <param name="carnum">车牌</param>
        /// <param name="cardTypeCode">用户类别</param>
        /// <param name="begDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <returns></returns>
        public IQueryable<Tcc_VehicleInfo> ReadAuthVehicleInfo(string carnum, string cardTypeCode, DateTime begDate,DateTime endDate)
        {
            StringBuilder strSql = new StringBuilder();//用户基本信息sql
            List<object> parameters = new List<object>();

            strSql.Append("select v.* from Tcc_VehicleInfo v");
            // The two state values are concatenated into the text from the DemoBaseInfo constants
            // without quotes, while the later filters use numbered placeholders.
            strSql.Append(" where (UseState=").Append(DemoBaseInfo.VehicleState01_Authorized);
            strSql.Append(" or UseState=").Append(DemoBaseInfo.VehicleState03_Exhaustion).Append(")");

            //车牌号
            strSql.Append(" and v.VehicleNo like ").Append(AddParameter(parameters, "%" + carnum + "%"));

            //添加日期
            if (begDate > DateTime.MinValue)
            {
                // Each date side is added only for a real bound; passing DateTime.MinValue or
                // DateTime.MaxValue disables that side. Bounds are sent as yyyy-MM-dd HH:mm:ss
                // text against PublishTime.
                strSql.Append(" and v.PublishTime >= ").Append(AddParameter(parameters, string.Format("{0:yyyy-MM-dd HH:mm:ss}", begDate)));
            }

            //添加日期
            if (endDate < DateTime.MaxValue)
            {
                strSql.Append(" and v.PublishTime <= ").Append(AddParameter(parameters, string.Format("{0:yyyy-MM-dd HH:mm:ss}", endDate)));
            }

            // An empty cardTypeCode skips card filtering. The values -1 to -4 each add a fixed
            // group of codes written directly into the SQL, and any other value is matched exactly
            // through a placeholder. For example, -2 adds four literal codes, while 3B adds
            // v.CardTypeCode = {n}.
            if (!cardTypeCode.Equals(""))
            {
                switch (cardTypeCode)
                {
                    case "-1"://临牌车
                        strSql.Append(" and v.CardTypeCode in ('3E','41') ");
                        break;
                    case "-2"://固牌车
                        strSql.Append(" and v.CardTypeCode in ('32','3B','3C','3D') ");
                        break;
                    case "-3":
                        strSql.Append(" and v.CardTypeCode in ('33','34','35','3A') ");
                        break;
                    case "-4":
                        strSql.Append(" and v.CardTypeCode in ('36','37','38','39','43','44','45','46') ");
                        break;
                    default:
                        strSql.Append(" and v.CardTypeCode = ").Append(AddParameter(parameters, cardTypeCode));
                        break;

                }
            }

            strSql.Append(" order by v.UserNo asc");

            // Placeholder numbers depend on which filters were added. With both dates and a
            // specific card type, the plate is {0}, the dates {1} and {2}, and the card type {3};
            // with neither date, the card type becomes {1}.
            return ReadInfoListBySQL<Tcc_VehicleInfo>(strSql.ToString(), parameters.ToArray()).AsQueryable();
        }

        /// <summary>
        /// 复核时用
        /// </summary>
        /// <param name="carnum">车牌</param>
        /// <param name="cardTypeCode">用户类别</param>
        /// <param name="begDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="UseState">1审核，2复核，其他为全部</param>
        /// <returns></returns>
        public IQueryable<Tcc_VehicleInfo> ReadAuthVehicleInfo(string carnum, string cardTypeCode, DateTime begDate, DateTime endDate,byte UseState)
        {
            List<object> parameters = new List<object>();

            // Unlike the other overload, this one swaps codes for display text. DeptCode carries
            // DeptName, UseState carries the item name from Pub_ConstItemInfo, and CardTypeCode
            // carries the card type name.
            string sql = "select v.[VehicleID],v.[UserID], v.[UserNo],v.[UserName],d.[DeptName] as [DeptCode]";
            sql += ",v.[VehicleNo],i.ItemName as [UseState],f.[CardTypeName] as [CardTypeCode],v.[VehicleModel]";
            sql += ",v.[BeginDate],v.[EndDate],v.[VehicleColor],v.[Photos],v.[Foregifts],v.[AccountMoney],v.[StationNo]";
            sql += ",v.[OpenRule],v.[PublishTime],v.[Remark],v.[ChangeTime],v.[OptCode],v.[PublishOptCode],v.[flag]";
            sql += " from Tcc_VehicleInfo v left join Pub_DeptInfo d on d.[DeptCode] = v.[DeptCode] ";
            // Left joins keep a vehicle even when no department, state item or card type name
            // matches; in that case those fields come back null.
            sql += " left join Pub_ConstItemInfo i on i.[ItemCode] = v.[UseState] and i.ItemKind = 'VehicleState' ";
            // Card type names come from both the fixed and the temporary type tables, combined
            // with union, which also drops duplicate code-name pairs.
            sql += " left join (select CardTypeCode,CardTypeName from Tcc_FixUserTypeInfo union " + 
                               " select CardTypeCode,CardTypeName from Tcc_TempUserTypeInfo)f ";
            sql += " on f.[CardTypeCode] = v.[CardTypeCode]  ";

            // UseState 1 keeps state 01, 2 keeps state 03, and any other byte value keeps both.
            switch(UseState) {
                case 1://审核
                    sql+= " where v.UseState = '01'";
                    break;
                case 2://复核
                    sql+= " where v.UseState = '03'";
                    break;
                default://都
                    sql += " where (v.UseState = '03' or v.UseState = '01') ";
                    break;               
            }

            //车牌号
            if (carnum.Length>0)
            {
                // Unlike the first overload, an empty carnum adds no plate filter, so the first
                // placeholder may belong to a date or to the card type.
                sql += " and v.VehicleNo like " + AddParameter(parameters, "%" + carnum + "%");
            }

            //开始日期
            if (begDate > DateTime.MinValue)
            {
                // Uses the same MinValue and MaxValue convention as the first overload to switch
                // each date side off.
                sql += " and v.PublishTime >= " + AddParameter(parameters, begDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            //结束日期
            if (endDate < DateTime.MaxValue)
            {
                sql += " and v.PublishTime <= " + AddParameter(parameters, endDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (!cardTypeCode.Equals(""))
            {
                switch (cardTypeCode)
                {
                    case "-1"://临牌车
                        sql += " and v.CardTypeCode in ('3E','41')";
                        break;
                    case "-2"://固牌车
                        sql += " and v.CardTypeCode in ('32','3B','3C','3D') ";
                        break;
                    case "-3":
                        sql += " and v.CardTypeCode in ('33','34','35','3A') ";
                        break;
                    case "-4":
                        sql += " and v.CardTypeCode in ('36','37','38','39','43','44','45','46') ";
                        break;
                    default:
                        sql += " and v.CardTypeCode = " + AddParameter(parameters, cardTypeCode);
                        break;

                }
            }

            sql += " order by v.UserNo asc";

            // Numbering follows the order of AddParameter calls. For example, with only carnum and
            // card type 3C, the plate is {0} and the card type {1}.
            return ReadInfoListBySQL<Tcc_VehicleInfo>(sql, parameters.ToArray()).AsQueryable();
        }

        /// <summary>
        /// 读取校级禁入用户
        /// </summary>
        /// <param name="carnum">车牌</param>
        /// <param name="username">用户名</param>
        /// <param name="begTime">开始日期</param>
        /// <param name="endTime">结束日期</param>
        /// <param name="userCardType">卡类型</param>
        /// <param name="userno">用户编号</param>
        /// <param name="deptCode">部门代码</param>
        /// <returns></returns>
        public IQueryable<Tcc_VehicleInfo> ReadDenyVehicleInfo(string carnum, string username,
            DateTime begTime, DateTime endTime, string userCardType, string userno, string deptCode)
        {
            //拼写查询SQL
            StringBuilder strSql = new StringBuilder();
            List<object> parameters = new List<object>();
            // Each vehicle is joined to its user so that the name filter tests the user's UserName
            // rather than the name stored on the vehicle.
            strSql.Append("select v.* from Tcc_VehicleInfo v,Pub_UseBaseInfo u");
            strSql.Append(" where v.UserID=u.UserID");

            //用户编号
            strSql.Append(" and v.UserNo like ").Append(AddParameter(parameters, "%" + userno + "%"));

            //状态
            strSql.Append(" and v.UseState='").Append(DemoBaseInfo.VehicleState01_Authorized).Append("'");

            //车牌
            strSql.Append(" and v.VehicleNo like ").Append(AddParameter(parameters, "%" + carnum + "%"));

            //用户名

            strSql.Append(" and u.UserName like ").Append(AddParameter(parameters, "%" + username + "%"));


            //开始时间
            if (begTime > DateTime.MinValue)
            {
                // Here the bounds are passed as DateTime values rather than formatted text, unlike
                // the other date filters in this class.
                strSql.Append(" and v.PublishTime >= ").Append(AddParameter(parameters, begTime));
            }

            //结束时间
            if (endTime < DateTime.MaxValue)
            {
                strSql.Append(" and v.PublishTime <= ").Append(AddParameter(parameters, endTime));
            }
            // Empty userCardType skips the exact card type filter; any other value must match
            // exactly.
            if (!userCardType.Equals(""))
            {
                strSql.Append(" and v.CardTypeCode = ").Append(AddParameter(parameters, userCardType));
            }

            // Only empty text skips the department filter, since deptCode is compared with
            // string.Empty.
            if (deptCode != string.Empty)
            {
                strSql.Append(" and v.DeptCode = ").Append(AddParameter(parameters, deptCode));
            }

            // The six-code card filter is always added, so a userCardType outside it yields no
            // rows. Results are ordered newest PublishTime first.
            strSql.Append(" and v.CardTypeCode in ('32','3B','3C','3D','3E','41') order by v.PublishTime desc");

            return ReadInfoListBySQL<Tcc_VehicleInfo>(strSql.ToString(), parameters.ToArray()).AsQueryable();
        }

        /// <summary>
        /// 读取没有障碍的用户
        /// </summary>
        /// <returns></returns>
        public IQueryable<Tcc_VehicleInfo> ReadWhiteVehicleInfo()
        {
            List<string> cardTypeCodeList = new List<string>();
            cardTypeCodeList.Add("32");
            cardTypeCodeList.Add("3B");
            cardTypeCodeList.Add("3C");
            cardTypeCodeList.Add("3D");
            cardTypeCodeList.Add("3E");
            cardTypeCodeList.Add("41");
            //实例化查询器
            var vi = from dataInfo in dataTableInfos
                     where dataInfo.UseState.Equals("01") && cardTypeCodeList.Contains(dataInfo.CardTypeCode)
                     select dataInfo;
            // Same result as the plate-and-card ReadWhiteVehicleInfo with no plate or card type
            // narrowing: UseState 01 within the six fixed codes, sorted by plate.
            return vi.OrderBy(dataInfo => dataInfo.VehicleNo);
        }

        /// <summary>
        /// 读取所有不让校内入口的车辆
        /// </summary>
        /// <returns></returns>
        public IQueryable<Tcc_VehicleInfo> ReadBlackVehicleInfo()
        {
            //实例化查询器
            var vi = from dataInfo in dataTableInfos
                     where dataInfo.UseState.Equals("04")
                     select dataInfo;
            // Keeps only UseState 04, sorted by plate, as an unexecuted query.
            return vi.OrderBy(dataInfo => dataInfo.VehicleNo);
        }

        /// <summary>
        /// 复核核对数据重复
        /// </summary>
        /// <returns></returns>
        public List<string> ReadOnePMUserNo()
        {
            // Returns each UserNo that appears on two or more vehicle rows; a user with three
            // vehicles is returned once.
            string sql = "select distinct(UserNo) from dbo.Tcc_VehicleInfo group by UserNo having COUNT(UserNo)>1";
            return ReadInfoListBySQL<string>(sql, null);
        }

        /// <summary>
        /// 复核核对数据重复
        /// </summary>
        /// <returns></returns>
        public List<string> ReadOnePMUserName()
        {
            // Same check on UserName. NULL names give a COUNT(UserName) of zero, so they never
            // appear in the result.
            string sql = "select distinct(UserName) from dbo.Tcc_VehicleInfo group by UserName having COUNT(UserName)>1";
            return ReadInfoListBySQL<string>(sql, null);
        }

        /// <summary>
        /// 复核核对数据重复
        /// </summary>
        /// <returns></returns>
        public List<Tcc_VehicleInfo> ReadOnePMVehicleList(string VehicleNo, string userNo, string userName)
        {
            StringBuilder strSql = new StringBuilder();
            List<object> parameters = new List<object>();
            // Starts from every vehicle whose UserNo occurs more than once and narrows that set
            // with the optional filters below.
            strSql.Append("select * from Tcc_VehicleInfo where UserNo in(select distinct(UserNo) from dbo.Tcc_VehicleInfo group by UserNo having COUNT(UserNo)>1)");

            // The plate filter applies only when more than two characters are given; one or two
            // characters leave the duplicates unfiltered by plate.
            if (VehicleNo.Length > 2)
            {
                strSql.Append(" and VehicleNo like ").Append(AddParameter(parameters, "%" + VehicleNo + "%"));
            }

            // Blank text and the literal 所有编号 both skip the UserNo filter. The blank check trims,
            // but the value bound is the untrimmed userNo.
            if (!userNo.Trim().Equals("") && !userNo.Equals("所有编号"))
            {
                strSql.Append(" and UserNo =").Append(AddParameter(parameters, userNo));
            }

            // Blank text and the literal 所有人员 both skip the UserName filter, with the same
            // trim-only-for-the-check behaviour.
            if (!userName.Trim().Equals("") && !userName.Equals("所有人员"))
            {
                strSql.Append(" and UserName =").Append(AddParameter(parameters, userName));
            }

            // Placeholders are numbered in the order plate, UserNo, UserName, skipping any filter
            // that was not added.
            return ReadInfoListBySQL<Tcc_VehicleInfo>(strSql.ToString(), parameters.ToArray()); 
        }



    }
}
