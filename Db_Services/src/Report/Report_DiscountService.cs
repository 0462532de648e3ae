/*
 * Stores and reads discount records in Report_Discount. Each static helper opens a
 * Report_DiscountService in a using block for a single call. SaveDiscountInfo passes a record to
 * OptOneDataInfo with DataOptType.Update. ReadOneDiscount returns a vehicle's earliest open
 * discount, and ReadOneDiscount_New returns all of them. Here an open discount means DiscountState
 * equals 0, and earliest means the smallest DiscountTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Modelso.Report;

namespace Db_Services.Report
{
    public class Report_DiscountService : Base_Service
    {
        private System.Data.Linq.Table<Report_Discount> dataTableInfos;

        /// <summary>
        /// 保存优惠折扣信息
        /// </summary>
        /// <param name="discount"></param>
        public static void SaveDiscountInfo(Report_Discount discount)
        {
            // The service is disposed as soon as the call returns, so each save uses a fresh
            // instance.
            using (Report_DiscountService service = new Report_DiscountService())
            {
                service.OptOneDataInfo(DataOptType.Update, discount);
            }            
        }
        /// <summary>
        /// 读取车辆优惠折扣
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static Db_Modelso.Report.Report_Discount ReadOneDiscount(string vehicleNo)
        {
            using (Report_DiscountService service = new Report_DiscountService())
            {
                // Count and First run inside the callee, so the record is loaded before the
                // service is disposed.
                return service.ReadInfoListByVehicleNo(vehicleNo);
            }         
        }
        public Report_DiscountService()
        {
            dataTableInfos = Db_Service.Report_DiscountInfoTable;
            TableInfos = dataTableInfos;
            ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
            TableName = "Report_Discount";
        }
        #region 初始化常量【创建配置表时使用】
        /// <summary>
        /// 初始化常量【创建配置表时使用】
        /// </summary>
        public void InitConst()
        {
        }
        #endregion

        #region 基础操作
        /// <summary>
        /// 根据对象主键获取对象
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        new Report_Discount readOneInfoDelegateProc(object dataInfo)
        {            
            // Looks up by RecordID; a null or non-Report_Discount argument throws
            // NullReferenceException.
            return ReadOneInfo((dataInfo as Report_Discount).RecordID);
        }

        /// <summary>
        /// 获取优惠折扣表的一条数据
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public Db_Modelso.Report.Report_Discount ReadOneInfo(Guid recordID)
        {
            Db_Modelso.Report.Report_Discount info = null;
            IQueryable<Db_Modelso.Report.Report_Discount> infos = dataTableInfos.Where(dataInfo => dataInfo.RecordID.Equals(recordID));
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 读取所有优惠折扣表信息列表
        /// </summary>
        /// <returns></returns>
        public List<Report_Discount> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }
        /// <summary>
        /// 读取所有优惠折扣表信息表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Report_Discount> ReadAllInfoQueryable()
        {
            // Ascending DiscountTime; the query only runs when it is enumerated.
            IOrderedQueryable<Report_Discount> infos = dataTableInfos.OrderBy(dataInfo => dataInfo.DiscountTime);
            return infos;
        }

        /// <summary>
        /// 获取车辆优惠信息
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public Db_Modelso.Report.Report_Discount ReadInfoListByVehicleNo(string vehicleNo)
        {
            Db_Modelso.Report.Report_Discount info = null;
            // Example: vehicle V has rows with DiscountState 0 at 09:00 and 08:00, plus a row with
            // state 1 at 07:00. The result is the 08:00 row; the state-1 row is filtered out even
            // though it is the earliest.
            IOrderedQueryable<Report_Discount> infos = dataTableInfos.Where(dataInfo => dataInfo.VehicleNo.Equals(vehicleNo) && dataInfo.DiscountState == 0).OrderBy(dataInfo => dataInfo.DiscountTime);
            if (infos.Count() > 0)
            {
                info = infos.First();
            }
            return info;
        }
        /// <summary>
        /// 获取查询条件的查询结果
        /// </summary>
        /// <returns></returns>
        public List<Report_Discount> ReadInfoListByCondition(string sqlstr)
        {
            // The caller's SQL text runs as given with no parameter values, so all filtering and
            // ordering must be written into sqlstr.
            return ReadInfoListBySQL<Report_Discount>(sqlstr, null).ToList();
        }

        /// <summary>
        /// 读取车辆优惠折扣
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static List<Report_Discount> ReadOneDiscount_New(string vehicleNo)
        {
            using (Report_DiscountService service = new Report_DiscountService())
            {
                // ToList in the callee materializes the rows before the service is disposed, so
                // the returned list stays usable.
                return service.ReadInfoListByVehicleNo_New(vehicleNo);
            }
        }
        /// <summary>
        /// 获取车辆优惠信息
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public List<Report_Discount> ReadInfoListByVehicleNo_New(string vehicleNo)
        {
            // Same filter and ascending DiscountTime order as ReadInfoListByVehicleNo, but every
            // matching row is returned; an empty list means the vehicle has no open discount.
            IQueryable<Report_Discount> infos = dataTableInfos.Where(dataInfo => dataInfo.VehicleNo.Equals(vehicleNo) && dataInfo.DiscountState == 0).OrderBy(dataInfo => dataInfo.DiscountTime);
            return infos.ToList();
        }
        #endregion
    } 
}
