/*
 * Reads and inserts Report_NovelRecord rows, mostly through LINQ over a typed table that the
 * constructor binds to the base service. GetInstance creates a static instance on first use and
 * shares it, and SaveSysOptLog inserts through that instance. Readers fetch by key, in OptCode
 * order, by exact OptCode, or by an effect-time window with optional code and plate filters.
 * ReadInfoListByCondition runs a SQL string supplied by the caller as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Models.Report;
using System.Linq.Expressions;

namespace Db_Services
{
    public class Report_NovelRecordService : Base_Service
    {
        #region Properties

        /// <summary>
        /// Shared instance returned by GetInstance; it stays null until the first call.
        /// </summary>
        private static Report_NovelRecordService novelRecordService;

        private System.Data.Linq.Table<Db_Models.Report.Report_NovelRecord> dataTableInfos;

        /// <summary>
        /// 记录类型单例的设置
        /// </summary>
        private static Report_NovelRecordService NovelRecordService
        {
            set
            {
                // Replaces the cached instance, so later GetInstance calls return the assigned
                // one; assigning null makes the next call build a new one.
                novelRecordService = value;
            }
        }
        #endregion Properties
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public static Report_NovelRecordService GetInstance()
        {
            // Created on the first call and reused afterwards, so every caller of GetInstance
            // shares one service and its table.
            if (novelRecordService == null)
            {
                novelRecordService = new Report_NovelRecordService();
            }
            return novelRecordService;
        }
        public Report_NovelRecordService()
            : base()
        {
            // The typed table is kept for LINQ and handed to the base, along with a re-read
            // delegate and the table name.
            dataTableInfos = Db_Service.Report_NovelRecordTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Report_NovelRecord";
        }

        /// <summary>
        ///常量初始化
        /// </summary>
        public void InitConst()
        {
        }

        #region delegate method

        private Report_NovelRecord readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Report_NovelRecord; otherwise the as cast gives null and
            // reading RecordID throws.
            return this.ReadOneInfo((dataInfo as Report_NovelRecord).RecordID); ;
        }
        #endregion
        #region IService 成员
        /// <summary>
        /// 读取一个流水注册表
        /// </summary>
        /// <param name="recordID">记录标识</param>
        /// <returns></returns>
        public Report_NovelRecord ReadOneInfo(Guid recordID)
        {
            Report_NovelRecord recordInfo = null;
            var query = from dataInfo in dataTableInfos
                        where dataInfo.RecordID == recordID
                        select dataInfo;
            // Returns null when no row has the key.
            if (query.Count() > 0)
            {
                recordInfo = query.First();
            }
            return recordInfo;
        }

        /// <summary>
        /// 读取所有记录列表
        /// </summary>
        /// <returns></returns>
        public List<Report_NovelRecord> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 读取所有记录查询
        /// </summary>
        /// <returns></returns>
        public System.Linq.IQueryable<Report_NovelRecord> ReadAllInfoQueryable()
        {
            var query = from dataInfo in dataTableInfos
                        orderby dataInfo.OptCode ascending
                        select dataInfo;

            return query;
        }

        /// <summary>
        /// 根据查询条件读取车辆通行列表
        /// </summary>
        /// <param name="optCode">类型编码</param>
        /// <returns></returns>
        public List<Report_NovelRecord> ReadInfoList(string optCode)
        {
            var query = from dataInfo in dataTableInfos
                        where dataInfo.OptCode == optCode
                        orderby dataInfo.OptCode ascending
                        select dataInfo;

            return query.ToList();
        }
        public List<Report_NovelRecord> ReadInfoList(string optCode, DateTime begDateTime, DateTime endDateTime, string vehicleNo)
        {
            // Both ends of the EffectTime window are inclusive. Further filters are added to the
            // same query, which runs once at ToList.
            var query = from dataInfo in dataTableInfos
                        where dataInfo.EffectTime >= begDateTime && dataInfo.EffectTime <= endDateTime
                        select dataInfo;
            // "-1" stands for any code; optCode must not be null, because Equals is called on it.
            if (!optCode.Equals("-1"))
            {
                query = query.Where(p => p.OptCode == optCode);
            }
            if (!vehicleNo.Equals(""))
            {
                // Substring match, so the given text may appear anywhere in VehicleNo; an empty
                // vehicleNo skips this filter.
                query = query.Where(p => p.VehicleNo.IndexOf(vehicleNo)>=0);
            }
            return query.ToList();
        }
        /// <summary>
        /// 根据条件读取交易信息
        /// </summary>
        /// <param name="SqlStr"></param>
        /// <returns></returns>
        public List<Report_NovelRecord> ReadInfoListByCondition(string SqlStr)
        {
            // SqlStr is run as the whole statement, with no parameters.
            var List = ReadInfoListBySQL<Report_NovelRecord>(SqlStr, null);
            return List.ToList();
        }
        #endregion IService 成员

        /// <summary>
        /// 保存操作日志信息
        /// <param name="vehicleNo">车牌号</param>
        /// <param name="channelName">通道名称</param>
        /// <param name="inOutSign">进出标识</param>
        /// <param name="remark">备注</param>
        /// </summary>
        public static void SaveSysOptLog(string vehicleNo, string channelName, string inOutSign, string remark,string ImageFile)
        {
            // The record is built from the current operator in Pub_OptInfoService.CurOptInfo plus
            // the given values.
            Report_NovelRecord dataInfo = new Report_NovelRecord(Pub_OptInfoService.CurOptInfo, vehicleNo, channelName, inOutSign, remark, ImageFile);

          // Inserted through the shared instance, which is not disposed here.
          Report_NovelRecordService.GetInstance().OptOneDataInfo(DataOptType.Insert, dataInfo);
        }
    }
}
