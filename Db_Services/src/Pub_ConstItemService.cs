/*
 * Reads and seeds a dictionary table of constant items, each identified by a kind and a code and
 * carrying a display name, through a LINQ to SQL table taken in the constructor. A lazily created
 * shared instance backs the static helpers. These read by exact or substring kind, by name
 * substring with a length bound, or by kind and code to return a display name. Instance queries
 * are built on the table and run when ToList enumerates them; one method instead sends raw SQL
 * through the base class. InitConst collects hard-coded entries into a buffer through the init
 * methods, then calls ClearData and passes the buffer to a batch insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// The base class receives this service's table, a re-read callback and a table name. Lookups
    /// key on the ItemKind and ItemCode pair, because the same code appears under many kinds; for
    /// example, "01" is used by many of the kinds seeded in InitConst.
    /// </summary>
    public class Pub_ConstItemService : Base_Service
    {
        /// <summary>
        /// Created on the first GetInstance call and reused by every static helper, so the static
        /// methods share one dataTableInfos and one initconstList.
        /// </summary>
        private static Pub_ConstItemService constItemService;//Service接口对象

        /// <summary>
        /// Every LINQ query in this class runs against this table; the constructor also hands it to
        /// the base class as TableInfos.
        /// </summary>
        private System.Data.Linq.Table<Pub_ConstItemInfo> dataTableInfos;//LINQ数据库表对象

        /// <summary>
        /// Has only a setter, so code in this class can replace the instance that GetInstance
        /// returns, while reads still go through GetInstance.
        /// </summary>
        private static Pub_ConstItemService ConstItemService
        {
            set { constItemService = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public Pub_ConstItemService()
        {
            //设置操作的数据表
            dataTableInfos = Db_Service.Pub_ConstItemInfoTable;

            // The callback re-reads a record by its ItemKind plus ItemCode, so that pair serves as
            // the record's key for the base class.
            this.TableInfos = dataTableInfos;
            this.ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            // Same table name that ReadTempCardTypeList writes into its raw SQL.
            TableName = "Pub_ConstItemInfo";
        }

        /// <summary>
        /// 初始化对象指针
        /// </summary>
        /// <returns></returns>
        public static Pub_ConstItemService GetInstance()
        {
            // Lazy creation: the first call builds the instance, and every later call returns that
            // same object.
            if (constItemService == null)
            {
                constItemService = new Pub_ConstItemService();
            }
            return constItemService;
        }

        public static List<Pub_ConstItemInfo> ReadInfoList()
        {
            // Returns all kinds mixed together, ordered by ItemCode only.
            return GetInstance().ReadAllInfoList();
        }

        public static List<Pub_ConstItemInfo> ReadInfoList(string itemKind)
        {
            // Exact match on ItemKind, ordered by ItemCode.
            return GetInstance().ReadInfoListByItemKind(itemKind);
        }

        public static List<Pub_ConstItemInfo> ReadInfoList(string itemKind, bool likeQuery)
        {
            // A true likeQuery switches to a substring match on ItemKind, ordered by ItemKind then
            // ItemName. For example, "UserType" then matches both "FixUserType" and
            // "TempUserType".
            if (likeQuery)
            {
                return GetInstance().ReadInfoListIndexOf(itemKind);
            }
            return ReadInfoList(itemKind);
        }

        public static List<Pub_ConstItemInfo> ReadInfoListByItemName(string itemName)
        {
            List<Pub_ConstItemInfo> retList = new List<Pub_ConstItemInfo>();
            // Any exception is logged and turns the result into null, including the one thrown by
            // a null itemName at Length. Callers must tell null (failure) apart from an empty list
            // (no match).
            try
            {
                // The query keeps any name that contains itemName; this bound then narrows the
                // result to names at most one character longer. Example: itemName "ABC" gives
                // itemNameLen 4, so "ABC" and "ABCD" are kept and "XABCD" (length 5) is dropped.
                int itemNameLen = itemName.Length + 1;//控制精确查询
                // Rows come back ordered by ItemKind then ItemName, and the filter below keeps
                // that order.
                List<Pub_ConstItemInfo> tempList = GetInstance().ReadInfoListLikeItemName(itemName);
                if (tempList != null && tempList.Count > 0)
                {
                    foreach (Pub_ConstItemInfo constInfo in tempList)
                    {
                        if (constInfo.ItemName.Length <= itemNameLen)
                        {
                            retList.Add(constInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
                // Null signals failure here; the empty retList built above is discarded.
                return null;
            }
            return retList;
        }

        /// <summary>
        /// 查询多个不同类型参数
        /// </summary>
        /// <param name="itemNames">指定类型,例如:TempUserType|VehicleType</param>
        /// <returns></returns>
        public static List<Pub_ConstItemInfo> ReadInfoListByItemName(params string[] itemNames)
        {
            List<Pub_ConstItemInfo> retList = new List<Pub_ConstItemInfo>();
            try
            {
                int itemNameLen = 0;
                // A null or empty argument array gives an empty list, not null.
                if (itemNames == null || itemNames.Length == 0)
                {
                    return retList;
                }
                // Results are appended name by name in argument order, with no duplicates removed,
                // so an item that matches two of the names appears twice. A null entry throws at
                // Length and makes the whole call return null.
                foreach (string item in itemNames)
                {
                    // Uses the same bound as the single-name overload, computed for each name.
                    itemNameLen = item.Length + 1;
                    // With a single string argument, C# picks the non-params overload above, so
                    // this does not recurse. A null from that overload, which signals its own
                    // failure, only skips this name.
                    List<Pub_ConstItemInfo> tempList = ReadInfoListByItemName(item);
                    if (tempList != null && tempList.Count > 0)
                    {
                        foreach (Pub_ConstItemInfo constInfo in tempList)
                        {
                            if (constInfo.ItemName.Length <= itemNameLen)
                            {
                                retList.Add(constInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
                return null;
            }
            return retList;
        }

        /// <summary>
        /// 通用函数返回itemName
        /// </summary>
        /// <param name="itemKind"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public static string GetItemName(string itemKind, string itemCode)
        {
            // ReadOneInfo returns null both when no row matches and when the query failed and was
            // logged. Both cases become an empty string here.
            Pub_ConstItemInfo constInfo = GetInstance().ReadOneInfo(itemKind, itemCode);
            if (constInfo == null)
            {
                return string.Empty;
            }
            return constInfo.ItemName;
        }

        /// <summary>
        /// 从list中读取
        /// </summary>
        /// <param name="infoList"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public static string GetItemName(List<Pub_ConstItemInfo> infoList, string itemCode)
        {
            // A null list or an empty code returns an empty string without searching.
            if (infoList == null || itemCode == string.Empty)
            {
                return string.Empty;
            }
            // LINQ to Objects over the given list, so no database access happens here.
            var infoquery = from p in infoList
                            where p.ItemCode == itemCode
                            select p;
            // When several items share the code, the one earliest in the list wins, so the list's
            // order decides which kind's name is returned.
            if (infoquery.Count() > 0)
            {
                Pub_ConstItemInfo constInfo = infoquery.First();
                return constInfo.ItemName;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获得用户类型名称
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public static string GetUserTypeName(string itemCode)
        {
            // In the seeded data, the FixUserType codes (such as "32", "3B") and the TempUserType
            // codes (such as "33", "46") do not overlap, so a code found through this substring
            // match maps to a single name.
            List<Pub_ConstItemInfo> infoList = ReadInfoList("UserType", true);
            if (infoList == null)
            {
                return string.Empty;
            }
            // The list came from the substring query, ordered by ItemKind then ItemName, which
            // decides the winner if a code appears under two matching kinds.
            return GetItemName(infoList, itemCode);
        }

        /// <summary>
        /// 读取指定信息
        /// </summary>
        /// <param name="itemKind"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public Pub_ConstItemInfo ReadOneInfo(string itemKind, string itemCode)
        {
            Pub_ConstItemInfo dataInfo = null;
            try
            {
                // Both kind and code must match exactly. The re-read callback registered in the
                // constructor also goes through this method.
                var infoQueryable = from info in dataTableInfos
                                        where info.ItemKind.Equals(itemKind)
                                        && info.ItemCode.Equals(itemCode)
                                    select info;
                // If several rows share the pair, the first one the database returns is used.
                if (infoQueryable.Count() > 0)
                {
                    dataInfo = infoQueryable.First();
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                // The error is only logged; dataInfo stays null, the same result as no match.
                exceptInfo.WriteExceptLogToTxt(false);
            }
            return dataInfo;
        }

        /// <summary>
        /// 读取所有列表
        /// </summary>
        /// <returns></returns>
        public List<Pub_ConstItemInfo> ReadAllInfoList()
        {
            // Enumerating the queryable here runs the query and copies the rows into a list.
            return ReadAllInfoQueryable().ToList<Pub_ConstItemInfo>();
        }

        /// <summary>
        /// 查询参数表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Pub_ConstItemInfo> ReadAllInfoQueryable()
        {
            //按itemCode排序
            var infos = from dataInfo in dataTableInfos
                        orderby dataInfo.ItemCode
                        select dataInfo;
            // Deferred: nothing runs until the caller enumerates it. The order is by ItemCode
            // only, so entries of different kinds that share a code end up next to each other.
            return infos;
        }

        /// <summary>
        /// 根据参数类型查询字典数据
        /// </summary>
        /// <returns></returns>
        public List<Pub_ConstItemInfo> ReadInfoListByItemKind(string itemKind)
        {
            var infos = from dataInfo in dataTableInfos
                            where dataInfo.ItemKind.Equals(itemKind)
                            orderby dataInfo.ItemCode
                            select dataInfo;
            // ToList runs the exact-kind query once and returns its rows.
            return infos.ToList<Pub_ConstItemInfo>();
        }

        /// <summary>
        /// 根据参数类型查询字典数据,like查询
        /// </summary>
        /// <returns></returns>
        public List<Pub_ConstItemInfo> ReadInfoListIndexOf(string itemKind)
        {
            // IndexOf inside this LINQ to SQL query is evaluated as part of the SQL, so any kind
            // containing itemKind anywhere matches, with -1 meaning no occurrence.
            var infos = from dataInfo in dataTableInfos
                        where dataInfo.ItemKind.IndexOf(itemKind) != -1
                        orderby dataInfo.ItemKind, dataInfo.ItemName
                        select dataInfo;
            return infos.ToList<Pub_ConstItemInfo>();
        }
        /// <summary>
        /// 根据参数名称like查询
        /// </summary>
        /// <returns></returns>
        public List<Pub_ConstItemInfo> ReadInfoListLikeItemName(string itemName)
        {
            // Substring match on ItemName; ReadInfoListByItemName then applies its length bound to
            // these rows.
            var infos = from dataInfo in dataTableInfos
                        where dataInfo.ItemName.IndexOf(itemName) != -1
                        orderby dataInfo.ItemKind, dataInfo.ItemName
                        select dataInfo;
            return infos.ToList<Pub_ConstItemInfo>();
        }

        /// <summary>
        /// 查询临时卡发行类型
        /// </summary>
        /// <param name="ItemCode">字典编码</param>
        /// <param name="ItemKind">字典种类</param>
        /// <returns></returns>
        public List<Pub_ConstItemInfo> ReadTempCardTypeList(string ItemCode, string ItemKind)
        {
            // Builds raw SQL that returns entries of the given ItemKind whose ItemCode is not
            // already used as a VehicleType in Tcc_TempUserTypeInfo.
            StringBuilder strCommand = new StringBuilder();
            strCommand.Append("select * from Pub_ConstItemInfo");
            strCommand.Append(" where ItemCode not in");

            // With no code given, every vehicle type already in use is excluded.
            if (ItemCode == null || ItemCode.Equals(""))
            {
                // IS NOT NULL matters because in SQL a NULL inside a NOT IN list makes the
                // condition unknown for every row, so nothing would be returned.
                strCommand.Append("(select VehicleType from Tcc_TempUserTypeInfo where VehicleType Is NOT NULL)");
            }
            else
            {
                // Example: if Tcc_TempUserTypeInfo holds VehicleType "00" and "01" and ItemCode is
                // "01", only "00" is excluded, so the record's own current type stays selectable.
                // Single quotes are doubled so the value stays inside the SQL string literal.
                strCommand.Append("(select VehicleType from Tcc_TempUserTypeInfo where VehicleType Is NOT NULL and VehicleType != '").Append(ItemCode.Replace("'", "''")).Append("')");
            }
            // ItemKind is written as a quoted literal, with its quotes doubled in the same way.
            strCommand.Append(" and ItemKind = '").Append(ItemKind == null ? ItemKind : ItemKind.Replace("'", "''")).Append("'");

            // The finished command text goes to the base class's ReadInfoListBySQL, with null as
            // the second argument.
            return ReadInfoListBySQL<Pub_ConstItemInfo>(strCommand.ToString(), null);
        }

        /// <summary>
        /// Buffer filled by the init methods and written by InitConst. It is an instance field that
        /// InitConst empties before refilling, so each call on the shared instance writes one copy
        /// of every entry.
        /// </summary>
        private List<Pub_ConstItemInfo> initconstList=new List<Pub_ConstItemInfo>();

        /// <summary>
        /// 读取主键回调函数
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private Pub_ConstItemInfo readOneInfoDelegateProc(Object dataInfo)
        {
            // The base class passes the record as an object; it is re-read by its kind and code,
            // which returns null when no row matches.
            Pub_ConstItemInfo info = dataInfo as Pub_ConstItemInfo;
            return ReadOneInfo(info.ItemKind, info.ItemCode);
        }

        /// <summary>
        /// 车辆类型
        /// </summary>
        private void initVehicleType(string itemKind)
        {
            // Each entry is built from a code, a display name and the kind that InitConst passes
            // in; codes "00" to "08" are unique within this kind.
            initconstList.Add(new Pub_ConstItemInfo("00", "临时蓝牌", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("01", "临时单层黄牌", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "临时双层黄牌", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "临时警车", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("04", "临时武警", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("05", "临时单层军牌", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("06", "临时双层军牌", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("07", "临时香港牌", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("08", "临时澳门牌", itemKind));
        }

        /// <summary>
        /// 用户性别
        /// </summary>
        private void initUserSexs(string itemKind)
        {
            // Three entries for the kind passed in, with codes "01" to "03".
            initconstList.Add(new Pub_ConstItemInfo("01", "男性", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "女性", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "未知", itemKind));
        }

        /// <summary>
        /// 固定车类型
        /// </summary>
        /// <param name="itemKind"></param>
        private void initFixUser(string itemKind)
        {
            // Codes are two-character strings that mix digits and letters and are compared as
            // text; none repeat a TempUserType code.
            initconstList.Add(new Pub_ConstItemInfo("32", "月租车A", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("3B", "月租车B", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("3C", "月租车C", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("3D", "月租车D", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("41", "免费车A", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("3E", "免费车B", itemKind));
        }

        /// <summary>
        /// 临时车类型
        /// </summary>
        /// <param name="itemKind"></param>
        private void initTempUser(string itemKind)
        {
            // Twelve entries with no code shared with the FixUserType set, which keeps the lookup
            // in GetUserTypeName unambiguous over the seeded data.
            initconstList.Add(new Pub_ConstItemInfo("33", "储值车A", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("34", "储值车B", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("35", "储值车C", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("3A", "储值车D", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("36", "临时车A", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("37", "临时车B", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("38", "临时车C", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("39", "临时车D", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("43", "临时车E", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("44", "临时车F", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("45", "临时车G", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("46", "临时车H", itemKind));
        }
        /// <summary>
        /// 车辆卡状态
        /// </summary>
        /// <param name="itemKind"></param>
        private void initVehicleState(string itemKind)
        {
            // Five entries with codes "01" to "05".
            initconstList.Add(new Pub_ConstItemInfo("01", "正常", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "报停", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "未使用", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("04", "黑名单", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("05", "删除黑名单", itemKind));
        }
        /// <summary>
        /// 收费周期
        /// </summary>
        /// <param name="itemKind"></param>
        private void initChargeCycle(string itemKind)
        {
            // Three entries with codes "01" to "03".
            initconstList.Add(new Pub_ConstItemInfo("01", "月", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "周", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "日", itemKind));
        }
        /// <summary>
        /// 设备型号
        /// </summary>
        private void initDeviceModel(string itemKind)
        {
            // Codes are not added in order ("34" comes before "31"). The kind queries in this
            // class sort by ItemCode or ItemName, so insertion order does not decide their output
            // order.
            initconstList.Add(new Pub_ConstItemInfo("01", "F款摄像机", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "C款摄像机", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "A款摄像机", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("04", "G款/H款相机", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("11", "PelbeLix摄像机", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("20", "标准控制板", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("30", "标准车位显示屏", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("34", "单行显示屏", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("31", "两行显示屏", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("32", "四行显示屏", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("33", "两行显示屏(大)", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("35", "竖屏", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("36", "双色竖屏(大)", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("60", "手机号码输入终端", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("61", "证件抓拍相机", itemKind));
        }
        /// <summary>
        /// 车辆品牌
        /// </summary>
        /// <param name="itemKind"></param>
        private void initVehicleModel(string itemKind)
        {
            // Twenty-four entries with codes "01" to "24", each used once.
            initconstList.Add(new Pub_ConstItemInfo("01", "汽车", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "货车", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "摩托车", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("04", "比亚迪", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("05", "奔驰", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("06", "宝马", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("07", "奥迪", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("08", "丰田", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("09", "三菱", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("10", "富康", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("11", "本田", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("12", "捷达", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("13", "尼桑", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("14", "吉利", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("15", "解放", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("16", "红旗", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("17", "吉普", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("18", "林肯", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("19", "富豪", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("20", "斯泰尔", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("21", "桑塔纳", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("22", "凯迪拉克", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("23", "劳斯莱斯", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("24", "其它车型", itemKind));
        }

        /// <summary>
        /// 多参数种类
        /// </summary>
        /// <returns></returns>
        private void initMulItemKind()
        {
            //设备类型
            initconstList.Add(new Pub_ConstItemInfo("01", "相机", "DeviceType"));
            // Unlike most init methods, this one and the two after it write their kind strings
            // inline, and each block adds a different kind. Codes restart at "01" in every block
            // except CommandState, which starts at "00".
            initconstList.Add(new Pub_ConstItemInfo("02", "显示屏", "DeviceType"));
            initconstList.Add(new Pub_ConstItemInfo("03", "其他设备", "DeviceType"));

            // ConnectMode has two entries.
            initconstList.Add(new Pub_ConstItemInfo("01", "网络", "ConnectMode"));
            initconstList.Add(new Pub_ConstItemInfo("02", "相机透传", "ConnectMode"));
            //设备命令类型
            initconstList.Add(new Pub_ConstItemInfo("01", "黑白名单管理", "CommandKind"));
            initconstList.Add(new Pub_ConstItemInfo("02", "配置参数管理", "CommandKind"));
            //命令执行状态
            initconstList.Add(new Pub_ConstItemInfo("00", "未执行", "CommandState"));
            initconstList.Add(new Pub_ConstItemInfo("01", "执行成功", "CommandState"));
            initconstList.Add(new Pub_ConstItemInfo("02", "执行失败", "CommandState"));

            // InOutSign has three entries, codes "01" to "03".
            initconstList.Add(new Pub_ConstItemInfo("01", "入口", "InOutSign"));
            initconstList.Add(new Pub_ConstItemInfo("02", "出口", "InOutSign"));
            initconstList.Add(new Pub_ConstItemInfo("03", "出口(中心收费)", "InOutSign"));

            // ChannelUseState has three entries, codes "01" to "03".
            initconstList.Add(new Pub_ConstItemInfo("01", "启用", "ChannelUseState"));
            initconstList.Add(new Pub_ConstItemInfo("02", "预留", "ChannelUseState"));
            initconstList.Add(new Pub_ConstItemInfo("03", "停用", "ChannelUseState"));
            //开闸方式
            initconstList.Add(new Pub_ConstItemInfo("01", "临时车确定开闸", "ChannelOpenMode"));
            // ChannelOpenMode has four entries, codes "01" to "04".
            initconstList.Add(new Pub_ConstItemInfo("02", "全部确定开闸", "ChannelOpenMode"));
            initconstList.Add(new Pub_ConstItemInfo("03", "全部自动开闸", "ChannelOpenMode"));
            initconstList.Add(new Pub_ConstItemInfo("04", "用户自定义开闸", "ChannelOpenMode"));
            //临时卡使用规则
            initconstList.Add(new Pub_ConstItemInfo("01", "车牌", "OpenRule"));
            initconstList.Add(new Pub_ConstItemInfo("02", "车+车牌", "OpenRule"));
            initconstList.Add(new Pub_ConstItemInfo("03", "手机号", "OpenRule"));

            //车满未操作
            initconstList.Add(new Pub_ConstItemInfo("01", "不开闸", "FullInAction"));
            initconstList.Add(new Pub_ConstItemInfo("02", "人工确认开闸", "FullInAction"));
            initconstList.Add(new Pub_ConstItemInfo("03", "有空位自动开闸", "FullInAction"));
        }
        /// <summary>
        /// 车牌类型
        /// </summary>
        private void initVehicleChar()
        {
            //车牌类型
            initconstList.Add(new Pub_ConstItemInfo("01", "在车牌最前面", "PutPlace"));
            // Despite the method's name, two kinds are added here: PutPlace and ActionType.
            initconstList.Add(new Pub_ConstItemInfo("02", "在车牌最后面", "PutPlace"));
            //报警处理方式类型
            initconstList.Add(new Pub_ConstItemInfo("01", "开闸放行", "ActionType"));
            // ActionType codes restart at "01", independent of PutPlace.
            initconstList.Add(new Pub_ConstItemInfo("02", "禁止通行", "ActionType"));
            initconstList.Add(new Pub_ConstItemInfo("03", "人工放行", "ActionType"));
        }
        /// <summary>
        /// 车位提示
        /// </summary>
        private void initSpareShowFull()
        {
            //车位提示
            initconstList.Add(new Pub_ConstItemInfo("01", "显示所有车剩余车位", "ShowCountMode"));
            // Two kinds are added here: ShowCountMode and FullInMode, each with codes "01" to
            // "03".
            initconstList.Add(new Pub_ConstItemInfo("02", "显示临时车剩余车位", "ShowCountMode"));
            initconstList.Add(new Pub_ConstItemInfo("03", "显示固定车剩余车位", "ShowCountMode"));
            //满车开闸
            initconstList.Add(new Pub_ConstItemInfo("01", "禁止所有车入场", "FullInMode"));
            initconstList.Add(new Pub_ConstItemInfo("02", "允许所有车入场", "FullInMode"));
            initconstList.Add(new Pub_ConstItemInfo("03", "允许指定车入场", "FullInMode"));
        }
        /// <summary>
        /// 现金对话框类型
        /// </summary>
        private void initMoneyDialogType(string itemKind)
        {
            // Codes are single characters ("0" to "3"), unlike the two-character codes elsewhere,
            // so a lookup must pass "0", not "00".
            initconstList.Add(new Pub_ConstItemInfo("0", "人工确认", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("1", "自动确认", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("2", "自动放弃", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("3", "自动关闭", itemKind));
        }

        /// <summary>
        /// 其它LED和语音类型
        /// </summary>
        private void initOtherLedSoundType(string itemKind)
        {
            // Uses the same single-character codes. The fourth name begins with a space and is
            // stored as written.
            initconstList.Add(new Pub_ConstItemInfo("0", "入口欢迎光临，出口一路顺风", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("1", "入口你好，出口一路平安", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("2", "入口欢迎光临，出口一路平安", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("3", " 入口你好，出口一路顺风", itemKind));
        }

        /// <summary>
        /// 金额变动类型
        /// </summary>
        /// <param name="itemKind"></param>
        private void initChangeType(string itemKind)
        {
            //00:发行,01:押金,02:延期,03:充值,04:退款,05:退押,06:其它
            initconstList.Add(new Pub_ConstItemInfo("00", "发行", itemKind));
            // Seven entries with codes "00" to "06".
            initconstList.Add(new Pub_ConstItemInfo("01", "押金", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "延期", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "充值", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("04", "退款", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("05", "退押", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("06", "其它", itemKind));
        }
        /// <summary>
        /// 支付方式
        /// </summary>
        /// <param name="itemKind"></param>
        private void initMoneyChargeKind(string itemKind)
        {
            //01:现金支付,02:储值扣款,03:银联支付,04:微信支付,05:支付宝支付,06:其它支付,99:云无感支付
            initconstList.Add(new Pub_ConstItemInfo("01", "现金支付", itemKind));
            // Codes are neither contiguous nor in order: "07" to "09" come before "06", and "99"
            // and "21" close the list. The kind queries sort them when reading.
            initconstList.Add(new Pub_ConstItemInfo("02", "储值扣款", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "银联支付", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("04", "微信支付", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("05", "支付宝支付", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("07", "建行无感支付", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("08", "机器人现金支付", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("09", "建行无感支付(分行)", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("06", "其它支付", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("99", "云无感支付", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("21", "ETC支付", itemKind));
        }

        /// <summary>
        /// 车辆操作类型
        /// </summary>
        /// <param name="itemKind"></param>
        private void initVehicleOptKind(string itemKind)
        {
            //01:发行,02:报停,03:恢复,04:延期,05:充值,06:改车,07:注销,08:退款,09:延期缴费,10:删除
            initconstList.Add(new Pub_ConstItemInfo("08", "退款", itemKind));
            // Inserted out of code order; each code from "01" to "10" appears exactly once.
            initconstList.Add(new Pub_ConstItemInfo("07", "注销", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("04", "延期", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("09", "延期缴费", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("01", "发行", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("02", "报停", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("03", "恢复", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("06", "改车", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("05", "充值", itemKind));
            initconstList.Add(new Pub_ConstItemInfo("10", "删除", itemKind));
        }

        /// <summary>
        /// 初始化字典常量表
        /// </summary>
        public void InitConst()
        {
            // Each kind below is added by exactly one call, and codes are unique within each kind,
            // so no kind and code pair repeats in the buffer. The call order only sets insertion
            // order.
            initconstList.Clear();
            initVehicleType("VehicleType");
            initUserSexs("UserSexs");
            // The kind strings passed here are what the queries match on. GetUserTypeName's
            // substring "UserType" finds this kind and "TempUserType".
            initFixUser("FixUserType");
            initTempUser("TempUserType");
            initVehicleState("VehicleState");
            initChargeCycle("ChargeCycle");
            initDeviceModel("DeviceModel");
            initVehicleModel("VehicleModel");
            initMulItemKind();
            initVehicleChar();
            initSpareShowFull();
            initMoneyDialogType("MoneyDialogType");
            initOtherLedSoundType("OtherLedSoundType");
            // These entries are stored under "MoneyChangeType", not under the method's name.
            initChangeType("MoneyChangeType");
            initMoneyChargeKind("MoneyChargeKind");
            // Callers must query with "VehicleOptState" to reach these entries.
            initVehicleOptKind("VehicleOptState");

            // ClearData is called before the insert.
            ClearData();
            // The in-memory buffer is passed as an IQueryable with the Insert operation, and false
            // as the last argument.
            OptBatchDataInfo(DataOptType.Insert, initconstList.AsQueryable(), false);
        }
    }
}
