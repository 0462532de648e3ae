/*
 * Wraps a LINQ to SQL DataContext that exposes one Table<T> per entity type and adds insert,
 * update, delete and raw SQL helpers. Callers pass in the target table as ITable and, for checked
 * operations, a delegate that looks up the stored copy of an item. The helpers queue
 * InsertOnSubmit and DeleteOnSubmit calls on that table and finish with one SubmitChanges per
 * call. Most methods catch exceptions, write them to the text log through SysExceptInfo and report
 * failure as false, -1 or null. The parameterized GetEnumerableBySQL lets exceptions reach the
 * caller. Change tracking lives in the context, so the next SubmitChanges sends everything queued
 * on it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Collections.Generic;

using Db_Models;
using Db_Modelso.Lantalia;
using Db_Modelso.Report;

namespace Db_Services
{
    /// <summary>
    /// 直接操作特定类型的数据库服务类
    /// </summary>
    [Serializable]
    public class Db_Service : DataContext
    {
        #region 成员变量

        /// <summary>
        /// DataContext's constructor fills the public Table&lt;T&gt; fields of a derived class, so
        /// these are ready without explicit assignment. [NonSerialized] keeps them out of binary
        /// serialization of this [Serializable] type.
        /// </summary>
        [NonSerialized]
        public Table<Pub_ConstItemInfo> Pub_ConstItemInfoTable;
        [NonSerialized]
        public Table<Pub_FunModuleInfo> Pub_FunModuleInfoTable;
        [NonSerialized]
        public Table<Pub_RoleInfo> Pub_RoleInfoTable;
        [NonSerialized]
        public Table<Pub_RolePurviewInfo> Pub_RolePurviewInfoTable;
        [NonSerialized]
        public Table<Pub_OptInfo> Pub_OptInfoTable;
        [NonSerialized]
        public Table<Pub_OptLoginStatus> Pub_OptLoginStatusTable;
        [NonSerialized]
        public Table<Pub_OrganInfo> Pub_OrganInfoTable;
        [NonSerialized]
        public Table<Pub_DeptInfo> Pub_DeptInfoTable;
        [NonSerialized]
        public Table<Pub_UseBaseInfo> Pub_UseBaseInfoTable;
        [NonSerialized]
        public Table<Pub_ProjectSetInfo> Pub_ProjectSetInfoTable;
        [NonSerialized]
        public Table<Pub_DataColumnInfo> Pub_DataColumnInfoTable;
        [NonSerialized]
        public Table<Pub_SysShortcutInfo> Pub_SysShortcutInfoTable;
        [NonSerialized]
        public Table<Pub_SysDbMngInfo> Pub_SysDbMngInfoTable;
        [NonSerialized]
        public Table<Tcc_VehicleInfo> Tcc_VehicleInfoTable;
        [NonSerialized]
        public Table<Tcc_VehiclePurviewInfo> Tcc_VehiclePurviewInfoTable;
        [NonSerialized]
        public Table<Tcc_FixUserTypeInfo> Tcc_FixUserTypeInfoTable;
        [NonSerialized]
        public Table<Tcc_TempUserTypeInfo> Tcc_TempUserTypeInfoTable;
        [NonSerialized]
        public Table<Tcc_TempUserPurviewInfo> Tcc_TempUserPurviewInfoTable;
        [NonSerialized]
        public Table<Tcc_ChargeInfo> Tcc_ChargeInfoTable;
        [NonSerialized]
        public Table<Tcc_UserAreaCharge> Tcc_UserAreaChargeTable;
        [NonSerialized]
        public Table<Tcc_UserAreaCharge_C> Tcc_UserAreaChargeCTable;
        [NonSerialized]
        public Table<Tcc_AreaInfo> Tcc_AreaInfoTable;
        [NonSerialized]
        public Table<Tcc_WorkstationInfo> Tcc_WorkstationInfoTable;
        [NonSerialized]
        public Table<Tcc_DeviceInfo> Tcc_DeviceInfoTable;
        [NonSerialized]
        public Table<Tcc_DeviceParamInfo> Tcc_DeviceParamInfoTable;
        [NonSerialized]
        public Table<Tcc_CommandDataInfo> Tcc_CommandDataInfoTable;
        [NonSerialized]
        public Table<Tcc_ChannelInfo> Tcc_ChannelInfoTable;
        [NonSerialized]
        public Table<Tcc_ChannelDeviceInfo> Tcc_ChannelDeviceInfoTable;
        [NonSerialized]
        public Table<Tcc_GeneralInfo> Tcc_GeneralInfoTable;
        [NonSerialized]
        public Table<Tcc_SpecialVehicleInfo> Tcc_SpecialVehicleInfoTable;
        [NonSerialized]
        public Table<Tcc_TwofourCharge> Tcc_TwofourChargeTable;
        [NonSerialized]
        public Table<Tcc_FlowBackDataInfo> Tcc_FlowBackDataInfoTable;
        [NonSerialized]
        public Table<Tcc_OnePMVehicleInfo> Tcc_OnePMVehicleInfoTable;
        [NonSerialized]
        public Table<Tcc_GuideInfo> Tcc_GuideInfoTable;
        [NonSerialized]
        public Table<Tcc_OffLineRecord> Tcc_OffLineRecordTable;
        [NonSerialized]
        public Table<Tcc_OrderInfo> Tcc_OrderInfoTable;
        [NonSerialized]
        public Table<Tcc_MonthChargeRule> Tcc_MonthChargeRuleTable;
        [NonSerialized]
        public Table<Tcc_VisitorInfo> Tcc_VisitorInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_AccChangeInfo> Report_AccChangeInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_LossOptLogInfo> Report_LossOptLogInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_VehicleInInfo> Report_VehicleInInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_VehicleInOutInfo> Report_VehicleInOutInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_VehicleInOutInfoHis> Report_VehicleInOutInfoHisTable;
        [NonSerialized]
        public Table<Db_Models.Report_CenterChargeInfo> Report_CenterChargeInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_OptDayTotalInfo> Report_OptDayTotalInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_ChangeClassInfo> Report_ChangeClassInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_OfflineIoInfo> Report_OfflineIoInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_SysLogInfo> Report_SysLogInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report_DeviceLogInfo> Report_DeviceLogInfoTable;
        [NonSerialized]
        public Table<Report_Discount> Report_DiscountInfoTable;
        [NonSerialized]
        public Table<Db_Models.Report.Report_NovelRecord> Report_NovelRecordTable;
        [NonSerialized]
        public Table<Db_Models.Report_EtcPayInfo> Report_EtcPayInfoTable;

        #endregion 成员变量

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Db_Service()
            : base(Db_Manager.SqlConnectString)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connectString">数据连接串</param>
        public Db_Service(string connectString)
            : base(connectString)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connection">数据连接</param>
        public Db_Service(IDbConnection connection)
            : base(connection)
        {
        }

        #endregion 构造函数

        #region 方法

        /// <summary>
        /// 连接检测
        /// </summary>
        /// <returns></returns>
        public bool DbConnectTest()
        {
            bool isOk = true;
            try
            {
                // Opening the connection is the test. A bad connection string, an unreachable
                // server or a refused login throws here, is logged and gives false. On success the
                // connection is closed again, leaving it in the state it was in before.
                Connection.Open();
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
                return false;
            }
            Connection.Close();
            return isOk;
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <returns>0-创建成功，1-数据已存在，-1-创建失败</returns>
        public int CreateDb()
        {
            // Return codes: 1 when DatabaseExists finds the database, 0 after CreateDatabase
            // builds it from the mapped entity types, and -1 when either call throws.
            int result = 0;
            try
            {
                if (DatabaseExists())
                    result = 1;
                else
                    CreateDatabase();
            }
            catch (Exception ex)
            {
                result = -1;
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
            }

            return result;
        }

        /// <summary>
        /// 操作单条数据
        /// </summary>
        /// <param name="dataOptType">数据操作类型</param>
        /// <param name="itemInfo">数据对象</param>
        /// <param name="tableInfos">数据列表</param>
        /// <param name="readOneInfoDel">获取单个对象的函数</param>
        /// <returns></returns>
        public bool OptOneDataInfo(DataOptType dataOptType, object itemInfo, ITable tableInfos, ReadOneInfoDelegate readOneInfoDel)
        {
            if (itemInfo == null)
                return false;

            bool result = false;
            try
            {
                bool needSubmit = false;
                // readOneInfoDel is called before the switch for every operation type. A null
                // delegate throws here, lands in the catch and gives false.
                object fondInfo = readOneInfoDel(itemInfo);
                switch (dataOptType)
                {
                    // Insert only queues the item when no stored copy is found. For an existing
                    // row needSubmit stays false, and the method returns false without touching
                    // the database.
                    case DataOptType.Insert:
                        if (fondInfo == null)
                        {
                            tableInfos.InsertOnSubmit(itemInfo);
                            needSubmit = true;
                        }
                        break;

                    // Update replaces the row: it deletes the stored instance and inserts the
                    // given one, both in one SubmitChanges. When nothing is found, it becomes a
                    // plain insert. A save in browse mode is an update of the row shown.
                    case DataOptType.Browse:
                    case DataOptType.Update:
                        if (fondInfo != null)
                            tableInfos.DeleteOnSubmit(fondInfo);
                        // When itemInfo is fondInfo itself (a row read through this context and
                        // edited, as the forms save it), the insert undoes the delete and
                        // SubmitChanges updates the changed columns.
                        tableInfos.InsertOnSubmit(itemInfo);
                        needSubmit = true;
                        break;

                    // Delete removes the found instance, not itemInfo, so the item passed in need
                    // not belong to this context. A missing row returns false.
                    case DataOptType.Delete:
                        if (fondInfo != null)
                        {
                            tableInfos.DeleteOnSubmit(fondInfo);
                            needSubmit = true;
                        }
                        break;
                }

                if (needSubmit)
                {
                    // SubmitChanges sends every change pending in this context, not only the one
                    // queued above. result becomes true only when it finishes without throwing.
                    SubmitChanges();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Failures for items whose ToString text contains Tcc_AreaInfo are not logged at
                // all. Every other item gets the exception and its own text written. In both cases
                // the method returns false.
                string itemText = itemInfo.ToString();
                if (itemText.IndexOf("Tcc_AreaInfo") < 0)
                {
                    SysExceptInfo sysEx = new SysExceptInfo(ex);
                    sysEx.WriteExceptLogToTxt();
                    // 写本地日志文件文件
                    SysExceptInfo.WriteLogToTxt("OptOneDataInfo", itemText);
                }
            }
            return result;
        }

        /// <summary>
        /// 数据直接写入
        /// </summary>
        /// <param name="itemInfo">数据对象</param>
        /// <param name="tableInfos">数据列表</param>
        /// <returns></returns>
        public bool SaveDataInfo(object itemInfo, ITable tableInfos)
        {
            if (itemInfo == null)
                return false;

            bool result = false;
            try
            {
                // No lookup is done here. An item the database rejects, such as one with a
                // duplicate key, makes SubmitChanges throw, which is logged and gives false.
                tableInfos.InsertOnSubmit(itemInfo);
                SubmitChanges();
                result = true;
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
            }
            return result;
        }

        /// <summary>
        /// 批量操作数据
        /// </summary>
        /// <param name="dataOptType"></param>
        /// <param name="infoList"></param>
        /// <param name="tableInfos"></param>
        /// <param name="readOneInfoDel"></param>
        /// <returns></returns>
        public bool OptBatchDataInfo(DataOptType dataOptType, IQueryable infoList, ITable tableInfos, ReadOneInfoDelegate readOneInfoDel)
        {
            if (infoList == null)
                return false;

            if (readOneInfoDel == null)
                return false;

            bool result = false;
            try
            {
                bool needSubmit = false;
                // Each item is looked up and queued in turn, and nothing reaches the database
                // until the single SubmitChanges after the loop. Browse has no case here, so
                // Browse items are skipped. Example: inserting three items where one already
                // exists queues two inserts and returns true.
                foreach (object itemInfo in infoList)
                {
                    object fondInfo = readOneInfoDel(itemInfo);
                    switch (dataOptType)
                    {
                        case DataOptType.Insert:
                            if (fondInfo == null)
                            {
                                tableInfos.InsertOnSubmit(itemInfo);
                                needSubmit = true;
                            }
                            break;

                        // Update queues delete-then-insert for each item, as OptOneDataInfo does.
                        // A missing row turns into an insert, so every Update item sets
                        // needSubmit.
                        case DataOptType.Update:
                            if (fondInfo != null)
                                tableInfos.DeleteOnSubmit(fondInfo);
                            tableInfos.InsertOnSubmit(itemInfo);
                            needSubmit = true;
                            break;

                        case DataOptType.Delete:
                            if (fondInfo != null)
                            {
                                tableInfos.DeleteOnSubmit(fondInfo);
                                needSubmit = true;
                            }
                            break;
                    }
                }

                // An empty list returns false without submitting. So does a list where every
                // Insert item already exists or every Delete item is missing.
                if (needSubmit)
                {
                    SubmitChanges();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
                // The log gets the text of infoList itself, not of the individual items.
                SysExceptInfo.WriteLogToTxt("OptBatchDataInfo 4", infoList.ToString());
            }
            return result;
        }

        /// <summary>
        /// 批量操作数据
        /// </summary>
        /// <param name="dataOptType"></param>
        /// <param name="infoList"></param>
        /// <param name="tableInfos"></param>
        /// <returns></returns>
        public bool OptBatchDataInfo(DataOptType dataOptType, IQueryable infoList, ITable tableInfos)
        {
            if (infoList == null)
                return false;

            bool result = false;
            try
            {
                bool needSubmit = false;
                // Without a lookup only Insert and Delete do anything; Update and Browse leave
                // needSubmit false and return false. Both active cases set needSubmit even for an
                // empty list, so an empty Insert submits whatever else is pending and returns
                // true.
                switch (dataOptType)
                {
                    case DataOptType.Insert:
                        // IQueryable extends IEnumerable, so this cast always succeeds. All items
                        // are inserted as given, and any the database rejects make SubmitChanges
                        // throw.
                        tableInfos.InsertAllOnSubmit((System.Collections.IEnumerable)infoList);
                        needSubmit = true;
                        break;
                    case DataOptType.Delete:
                        // DeleteAllOnSubmit works on the instances themselves, so the items must
                        // be tracked by this context, for example rows read through it. Untracked
                        // items throw, which is caught and gives false.
                        tableInfos.DeleteAllOnSubmit((System.Collections.IEnumerable)infoList);
                        needSubmit = true;
                        break;
                }

                if (needSubmit)
                {
                    SubmitChanges();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
                SysExceptInfo.WriteLogToTxt("OptBatchDataInfo 3", infoList.ToString());
            }
            return result;
        }

        /// <summary>
        /// 根据语句执行
        /// 除Select语句外，不能有返回值
        /// </summary>
        /// <param name="sqlText">SQL语句</param>
        /// <returns></returns>
        public bool ExecuteSQL(string sqlText)
        {
            bool result = false;
            try
            {
                // ExecuteCommand returns the affected row count, and any count of zero or more
                // counts as success. A DELETE that matches no rows gives true. A -1, which ADO.NET
                // reports for statements without a row count, gives false.
                result = this.ExecuteCommand(sqlText) >= 0;
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
            }
            return result;
        }

        /// <summary>
        /// 根据语句执行
        /// 除Select语句外，不能有返回值
        /// </summary>
        /// <param name="sqlText">SQL语句</param>
        /// <returns></returns>
        public bool ExecuteSQL(string sqlText, params object[] parameters)
        {
            bool result = false;
            try
            {
                // Parameters are referenced as {0}, {1} in sqlText and sent as command parameters.
                // Here the count must be above zero, so an UPDATE that matches no rows returns
                // false, unlike the overload without parameters.
                result = this.ExecuteCommand(sqlText, parameters) > 0;
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt();
            }
            return result;
        }

        /// <summary>
        /// 按照SQL读取数据
        /// 只能从Select语句得到结果
        /// </summary>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        public List<T> ReadInfoListBySQL<T>(string sqlText, params object[] parameters)
        {
            // A null or empty parameter array takes the overload that catches errors, so a failed
            // query gives an empty list. With parameters, query errors reach the caller.
            if (parameters == null || parameters.Length == 0)
            {
                // The first call only tests for the null that marks a failed query, and its rows
                // are not read. The second call runs the SQL again to build the list.
                if (GetEnumerableBySQL<T>(sqlText) != null)
                    return GetEnumerableBySQL<T>(sqlText).ToList();
                return new List<T>();
            }

            return GetEnumerableBySQL<T>(sqlText, parameters).ToList<T>();
        }

        /// <summary>
        /// 按照SQL语句直接获取
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        public IEnumerable<TResult> GetEnumerableBySQL<TResult>(string sqlText)
        {
            IEnumerable<TResult> result;
            try
            {
                // ExecuteQuery maps result columns to TResult members by name and runs the command
                // here, so SQL and connection errors are caught below. The sequence it returns can
                // be enumerated only once.
                result = this.ExecuteQuery<TResult>(sqlText);
                return result;
            }
            catch (Exception ex)
            {
                SysExceptInfo sysEx = new SysExceptInfo(ex);
                sysEx.WriteExceptLogToTxt(true);
                SysExceptInfo.WriteLogToTxt("GetEnumerableBySQL", sqlText);
            }
            // Failure is marked by null, not by an empty sequence, and ReadInfoListBySQL checks
            // for it.
            return null;
        }

        /// <summary>
        /// 按照SQL语句直接获取
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        public IEnumerable<TResult> GetEnumerableBySQL<TResult>(string sqlText, params object[] parameters)
        {
            // This overload has no try block, so its errors reach the caller without being logged.
            return this.ExecuteQuery<TResult>(sqlText, parameters);
        }

        #endregion 方法
    }
}
