/*
 * Gives read access to the function-module table and seeds it with a fixed set of module rows. The
 * constructor takes the Pub_FunModuleInfo table from Db_Service and registers it on Base_Service,
 * together with a per-row re-read callback and the table name. Every query method then reads from
 * that same table field. Queries either return a deferred IQueryable or run at once through
 * ToList. InitConst builds the whole seed list in memory before clearing the table and inserting
 * the list in one batch call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 模块服务类
    /// </summary>
    public class Pub_FunModuleService : Base_Service
    {
        #region ========成员变量定义区域========
        /// <summary>
        /// 数据表
        /// </summary>
        System.Data.Linq.Table<Db_Models.Pub_FunModuleInfo> dataTableInfos;
        #endregion

        #region ========构造函数定义区域========
        /// <summary>
        /// 构造函数
        /// </summary>
        public Pub_FunModuleService()
        {
            // Every query method reads through this field, and the constructor is the only place
            // that assigns it.
            dataTableInfos = Db_Service.Pub_FunModuleInfoTable;

            this.TableInfos = dataTableInfos;
            // The callback re-reads a row from the table by its FunModuleCode.
            this.ReadOneInfoDel = readOneInfoDelegateProc;

            this.TableName = "Pub_FunModuleInfo";
        }
        #endregion

        #region ========方法定义区域========
        /// <summary>
        /// 读取单条数据的委托方法
        /// </summary>
        /// <param name="dataInfo">数据信息</param>
        /// <returns>单条数据信息</returns>
        Pub_FunModuleInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The as cast yields null for any object that is not a Pub_FunModuleInfo, and the next
            // line then throws NullReferenceException, so callers must pass this row type.
            Pub_FunModuleInfo info = dataInfo as Pub_FunModuleInfo;
            // Returns the stored row with the same code, not the object passed in, or null when no
            // stored row has that code.
            return ReadOneInfo(info.FunModuleCode);
        }

        public Pub_FunModuleInfo ReadOneInfo(string funModuleCode)
        {
            Pub_FunModuleInfo info = null;

            var datas = from dataInfo in dataTableInfos
                        where dataInfo.FunModuleCode == funModuleCode
                        select dataInfo;

            // Count and First each run the query, so the table is read twice when a match exists.
            // With several matches, only the first row the query yields is returned.
            if (datas.Count() > 0)
            {
                info = datas.First();
            }
            
            return info;
        }

        /// <summary>
        /// 读取全部数据表的数据列表，按ModuleOrder排序
        /// </summary>
        /// <returns>全部数据表的数据列表</returns>
        public List<Pub_FunModuleInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取全部数据表的数据简单查询，按ModuleOrder排序
        /// </summary>
        /// <returns>全部数据表的数据可查询对象</returns>
        public IQueryable<Pub_FunModuleInfo> ReadAllInfoQueryable()
        {
            // Rows with equal ModuleOrder are ordered by FunModuleCode, so the order is fully
            // determined when codes are unique.
            var datas = from dataInfo in dataTableInfos
                        orderby dataInfo.ModuleOrder, dataInfo.FunModuleCode
                        select dataInfo;

            // The query is deferred and runs only when the caller enumerates it, so callers can
            // add filters before it executes.
            return datas;
        }

        /// <summary>
        /// 获取指定模块类型的信息
        /// </summary>
        /// <param name="funModuleType">模块类型</param>
        /// <returns>数据信息</returns>
        public List<Pub_FunModuleInfo> ReadInfoListByFunModuleType(string funModuleType)
        {
            var datas = from dataInfo in dataTableInfos
                        where dataInfo.FunModuleType == funModuleType
                        orderby dataInfo.FunModuleCode
                        select dataInfo;

            // ToList runs the query immediately. An unmatched type gives an empty list, not null.
            return datas.ToList();
        }

        /// <summary>
        /// 获取指定父编码的信息
        /// </summary>
        /// <param name="fatherCode">父编码</param>
        /// <returns>信息列表</returns>
        public List<Pub_FunModuleInfo> ReadInfoListByFatherCode(string fatherCode)
        {
            var datas = from dataInfo in dataTableInfos
                        where dataInfo.FatherCode == fatherCode
                        orderby dataInfo.FunModuleCode
                        select dataInfo;

            // Runs immediately, sorted by code, and is empty when no row has this father code.
            return datas.ToList();
        }

        /// <summary>
        /// 初始化模块数据
        /// </summary>
        public void InitConst()
        {
            // The list is built completely before any data call, so an exception while
            // constructing an entry leaves the table untouched.
            List<Pub_FunModuleInfo> deptInfos = new List<Pub_FunModuleInfo>();
            deptInfos.Add(new Pub_FunModuleInfo("000", @"在线监控", 1));
            deptInfos.Add(new Pub_FunModuleInfo("000001", @"车场在线监控", 1));

            deptInfos.Add(new Pub_FunModuleInfo("001", @"系统管理", 2));
            deptInfos.Add(new Pub_FunModuleInfo("001002", @"系统设置", 2));
            deptInfos.Add(new Pub_FunModuleInfo("001003", @"部门信息管理", 3));
            deptInfos.Add(new Pub_FunModuleInfo("001004", @"权限组管理", 4));
            deptInfos.Add(new Pub_FunModuleInfo("001005", @"权限管理", 5));
            deptInfos.Add(new Pub_FunModuleInfo("001008", @"系统参数设置", 6));
            deptInfos.Add(new Pub_FunModuleInfo("001006", @"快捷操作管理", 7));

            deptInfos.Add(new Pub_FunModuleInfo("002", @"车场管理", 3));
            deptInfos.Add(new Pub_FunModuleInfo("002001", @"车场电脑管理", 1));
            deptInfos.Add(new Pub_FunModuleInfo("002003", @"临时车权限管理", 7));
            deptInfos.Add(new Pub_FunModuleInfo("002004", @"车场功能设置", 8));

            deptInfos.Add(new Pub_FunModuleInfo("002005", @"车场区域管理", 2));
            deptInfos.Add(new Pub_FunModuleInfo("002006", @"车场设备管理", 3));
            deptInfos.Add(new Pub_FunModuleInfo("002007", @"车场车道管理", 4));
            deptInfos.Add(new Pub_FunModuleInfo("002008", @"收费标准管理", 5));
            deptInfos.Add(new Pub_FunModuleInfo("002009", @"收费标准设置", 6));

            deptInfos.Add(new Pub_FunModuleInfo("002011", @"特殊车牌管理", 9));
            deptInfos.Add(new Pub_FunModuleInfo("002012", @"相机名单管理", 10));
            deptInfos.Add(new Pub_FunModuleInfo("002013", @"设备调试", 11));
            // The trailing numbers do not follow listing order within a group: here 002014 gets
            // 13, while 002016 below gets 12.
            deptInfos.Add(new Pub_FunModuleInfo("002014", @"提取脱机记录", 13));
            deptInfos.Add(new Pub_FunModuleInfo("002016", @"超时收费设置", 12));

            deptInfos.Add(new Pub_FunModuleInfo("004", @"车辆管理", 5));
            deptInfos.Add(new Pub_FunModuleInfo("004001", @"车牌管理", 1));
            deptInfos.Add(new Pub_FunModuleInfo("004004", @"人员基本信息管理", 2));
            deptInfos.Add(new Pub_FunModuleInfo("004005", @"车道授权", 3));
            deptInfos.Add(new Pub_FunModuleInfo("004006", @"车辆快速授权", 4));
            deptInfos.Add(new Pub_FunModuleInfo("004008", @"黑名单管理", 8));

            // These entries use the six-argument constructor and pass "004" as the third value,
            // although their codes start with "002". The two empty strings fill the remaining text
            // parameters.
            deptInfos.Add(new Pub_FunModuleInfo("002010", @"中央收费", @"004", "", "", 9));
            deptInfos.Add(new Pub_FunModuleInfo("002015", @"优惠打折", @"004", "", "", 10));

            
            deptInfos.Add(new Pub_FunModuleInfo("005", @"报表管理", 6));
            deptInfos.Add(new Pub_FunModuleInfo("005002", @"车辆收费报表", 1));
            deptInfos.Add(new Pub_FunModuleInfo("005010", @"车辆授权报表", 2));
            deptInfos.Add(new Pub_FunModuleInfo("005007", @"场内车辆报表", 3));
            deptInfos.Add(new Pub_FunModuleInfo("005001", @"发生金额报表", 4));
            deptInfos.Add(new Pub_FunModuleInfo("005005", @"收费汇总报表", 5));            
            // Code "001007" sits in the report block of this list and is passed "005" as its third
            // value.
            deptInfos.Add(new Pub_FunModuleInfo("001007", @"操作日志报表", @"005", "", "", 6));
            deptInfos.Add(new Pub_FunModuleInfo("005004", @"值班收费报表", 7));
            deptInfos.Add(new Pub_FunModuleInfo("005003", @"中央收费报表", 8));
            deptInfos.Add(new Pub_FunModuleInfo("005006", @"车辆期限查询", 9));
            deptInfos.Add(new Pub_FunModuleInfo("005008", @"逾期车辆报表", 10));
            deptInfos.Add(new Pub_FunModuleInfo("005009", @"车辆操作记录", 11));
            deptInfos.Add(new Pub_FunModuleInfo("005012", @"设备日志报表", 13));
            deptInfos.Add(new Pub_FunModuleInfo("005011", @"下载记录报表", 12));

            deptInfos.Add(new Pub_FunModuleInfo("005013", @"优惠打折报表", 14));
            deptInfos.Add(new Pub_FunModuleInfo("005014", @"一位多车报表", 15));
            deptInfos.Add(new Pub_FunModuleInfo("005015", @"异常处理记录", 16));
            deptInfos.Add(new Pub_FunModuleInfo("005016", @"车辆进出报表", 17));
            deptInfos.Add(new Pub_FunModuleInfo("005017", @"车辆延期报表", 18));
            deptInfos.Add(new Pub_FunModuleInfo("005018", @"车辆报停报表", 19));
            deptInfos.Add(new Pub_FunModuleInfo("005019", @"车辆退租报表", 20));

            // No three-character "003" entry exists in this list, and both codes here are passed
            // "005" as their third value.
            deptInfos.Add(new Pub_FunModuleInfo("003002", @"访客报表", @"005", "", "", 21));
            deptInfos.Add(new Pub_FunModuleInfo("004002", @"机器人收费报表", @"005", "", "", 22));
            deptInfos.Add(new Pub_FunModuleInfo("005020", @"ETC收费报表", 24));
            deptInfos.Add(new Pub_FunModuleInfo("005021", @"脱机进出报表", 23));

            // ClearData is called first and the batch insert second. The insert receives the full
            // list wrapped by AsQueryable to fit its IQueryable parameter.
            ClearData();
            OptBatchDataInfo(DataOptType.Insert, deptInfos.AsQueryable());
        }
        #endregion
    }
}
