/*
 * Records and reads system operation log rows in the Report_SysLogInfo table. Writes go through
 * the static SaveSysOptLog overloads. They stamp each entry with a new Guid, the current time and
 * the operator held by Pub_OptInfoService.CurOptInfo, then insert it through one shared instance
 * that GetInstance creates lazily. Reads use LINQ queries over the table the constructor takes
 * from Db_Service; the filtered ReadInfoList adds each condition only when its argument differs
 * from its no-filter value. The one-argument SaveSysOptLog depends on CurModuleInfo having been
 * set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;

namespace Db_Services
{
    public class Report_SysLogService : Base_Service
    {
        /// <summary>
        /// Static and public, so the module stored here is shared by every caller in the process
        /// until it is replaced; the CurModuleInfo property reads and writes this same field.
        /// </summary>
        public static Pub_FunModuleInfo curModuleInfo;

        private Table<Report_SysLogInfo> dataTableInfos;

        /// <summary>
        /// 操作当前功能模块信息
        /// </summary>
        public static Pub_FunModuleInfo CurModuleInfo
        {
            get
            {
                return curModuleInfo;
            }
            set
            {
                curModuleInfo = value;
            }
        }

        private static Report_SysLogService sysLogService;

        private static Report_SysLogService SysLogService
        {
            set
            {
                sysLogService = value;
            }
        }

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object afterwards;
        /// the static SaveSysOptLog inserts through it.
        /// </summary>
        public static Report_SysLogService GetInstance()
        {
            if (sysLogService == null)
            {
                sysLogService = new Report_SysLogService();

            }
            return sysLogService;
        }

        public Report_SysLogService()
        {
            this.dataTableInfos = Db_Service.Report_SysLogInfoTable;
            base.TableInfos = this.dataTableInfos;
            base.ReadOneInfoDel = new ReadOneInfoDelegate(this.readOneInfoDelegateProc);
            this.TableName = "Report_SysLogInfo";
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
        private Report_SysLogInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Report_SysLogInfo; the row is read again by its RecordID.
            return ReadOneInfo((dataInfo as Report_SysLogInfo).RecordID);
        }

        /// <summary>
        /// 根据记录ID查询一条信息
        /// </summary>
        public Report_SysLogInfo ReadOneInfo(Guid recordID)
        {
            Report_SysLogInfo oneInfo = null;
            var info = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);
            // Count and First each run a query; with no matching row the result is null.
            if (info.Count() > 0)
            {
                oneInfo = info.First();
            }
            return oneInfo;
        }

        /// <summary>
        /// 获取所有信息列表
        /// </summary>
        public List<Report_SysLogInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有信息可查询对象
        /// </summary>
        public IQueryable<Report_SysLogInfo> ReadAllInfoQueryable()
        {
            // Deferred and ordered by operator code; nothing runs until the caller enumerates.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.OptCode);
        }

        /// <summary>
        /// 根据操作编码获取信息表
        /// </summary>
        public List<Report_SysLogInfo> ReadInfoList(string optCode)
        {
            IQueryable<Report_SysLogInfo> infos = dataTableInfos
                .Where(dataInfo => dataInfo.OptCode == optCode).OrderBy(dataInfo => dataInfo.OptCode);
            return infos.ToList();
        }

        /// <summary>
        /// 根据查询条件查询系统操作信息
        /// </summary>
        public List<Report_SysLogInfo> ReadInfoList(string optCode, DateTime begDateTime,
            DateTime endDateTime, string moduleName, string actionDesc)
        {
            IQueryable<Report_SysLogInfo> infos = null;
            // -1 means every operator. Otherwise rows of that operator and rows with an empty
            // OptCode are kept, so entries SaveSysOptLog wrote while no operator was current show
            // up under every operator.
            if (optCode.Equals("-1"))
            {
                infos = dataTableInfos.OrderByDescending(dataInfo => dataInfo.OptTime);
            }
            else
            {
                infos = dataTableInfos.Where(dataInfo => dataInfo.OptCode == optCode || dataInfo.OptCode == string.Empty).OrderByDescending(dataInfo => dataInfo.OptTime);
            }
            // MinValue and MaxValue act as open bounds; any other value is an inclusive limit on
            // OptTime. Each Where extends the deferred query, so all filters run as one query at
            // ToList.
            if (begDateTime != DateTime.MinValue)
            {
                infos = infos.Where(p => p.OptTime >= begDateTime);
            }
            if (endDateTime != DateTime.MaxValue)
            {
                infos = infos.Where(p => p.OptTime <= endDateTime);
            }
            // An empty string skips the filter; otherwise only rows whose module name contains
            // moduleName are kept. A null argument throws at Equals.
            if (!moduleName.Equals(""))
            {
                infos = infos.Where(p => p.FunModuleName.IndexOf(moduleName) >= 0);
            }
            if (!actionDesc.Equals(""))
            {
                infos = infos.Where(p => p.OptDescription.IndexOf(actionDesc) >= 0);
            }
            return infos.ToList();
        }


        #region 库操作

        /// <summary>
        /// 保存系统操作日志信息(系统操作调用该方法)
        /// </summary>
        /// <remarks>该方法灵活性好，功能模块代码和功能模块名称通过相应变量封装</remarks>
        public static void SaveSysOptLog(string OptDescription)
        {
            // CurModuleInfo must be set beforehand; while it is null this line throws.
            SaveSysOptLog(CurModuleInfo.FunModuleCode, CurModuleInfo.FunModuleName, OptDescription);
        }

        /// <summary>
        /// 保存系统操作日志信息(系统初始化等不需要操作员操作的情况调用该方法)
        /// </summary>
        /// <remarks>该方法只用于系统初始化等无法调用CurModuleInfo属性的情况下</remarks>
        public static void SaveSysOptLog(string funModuleCode, string funModuleName, string OptDescription)
        {
            string optCode = "";
            string optName = "";
            // With no operator current, the entry is saved with an empty operator code and name.
            if (Pub_OptInfoService.CurOptInfo != null)
            {
                optCode = Pub_OptInfoService.CurOptInfo.OptCode;
                optName = Pub_OptInfoService.CurOptInfo.OptName;
            }

            Report_SysLogInfo sysLogInfo = new Report_SysLogInfo(Guid.NewGuid(), funModuleCode
                , funModuleName, DateTime.Now, OptDescription, optCode, optName);
            // Every log write goes through the single shared instance from GetInstance.
            GetInstance().OptOneDataInfo(DataOptType.Insert, sysLogInfo);
        }
        #endregion
    }
}
