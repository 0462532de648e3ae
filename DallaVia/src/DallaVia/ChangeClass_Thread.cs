/*
 * Runs a background worker that, on request, recomputes the statistics of every shift record not
 * yet handed over and writes them back to the database, then repeatedly signals the handover
 * screen. The loop in doTotalMainTask wakes every few milliseconds and acts when three seconds
 * have passed or a recount was asked for. A recount walks the open shift list, fills each record
 * through SQL count and sum queries bounded by the shift's AcceptTime and the current time, and
 * saves it with an update. The caller and the worker thread share the flags through the public
 * properties. The callback should be set before StartThread, because the first pass notifies at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Db_Services;
using Db_Models;

namespace DallaVia
{
    /// <summary>
    /// 交接班线程
    /// </summary>
    public class ChangeClass_Thread
    {
        #region 字段变量
        /// <summary>
        /// Created on first use by the dataService property and then reused for every count and sum
        /// query on this worker.
        /// </summary>
        private Report_VehicleInOutService _dataService = null;
        private Thread lantaliaChangeTotalThread;      //交接班统计线程
        /// <summary>
        /// Read by the worker loop on every pass; once true the loop ends at its next check, and a
        /// thread started while it is still true exits at once.
        /// </summary>
        private bool stopFlag = false;            //线程停止标志
        /// <summary>
        /// Recounting happens only when this is true; the three-second tick alone just re-notifies
        /// the screen with whatever was last saved.
        /// </summary>
        private bool needNewTotal = false;        //需要重新统计标志
        /// <summary>
        /// The worker only ever sets this to true; clearing it is left to code reading
        /// NeedShowInfo.
        /// </summary>
        private bool needShowInfo = false;        //需要显示统计线程
        private UpdateChangeClassDelegate updateChangeClassDel;
        /// <summary>
        /// Starting three seconds in the past makes the first loop pass meet the three-second
        /// condition immediately: constructed at time T, the field holds T minus 3 s, so the first
        /// check already sees at least 3 seconds elapsed.
        /// </summary>
        private DateTime lastDateTime = DateTime.Now.AddSeconds(-3);   //上次刷新时间

        #endregion
        #region 构造函数
        public ChangeClass_Thread()
        {
        }
        /// <summary>
        /// The `as` cast yields null if the provider returns another service type; the first query
        /// then fails with a null reference that the calling method logs.
        /// </summary>
        private Report_VehicleInOutService dataService
        {
            get
            {
                if(_dataService == null)
                {
                    _dataService = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
                }
                return _dataService;
            }
        }
        #endregion
        #region 属性成员
		/// <summary>
		/// 停止线程标志
		/// </summary>
		public bool StopFlag
		{
		    get { return stopFlag; }
		    // Setting true from another thread stops the worker within a few milliseconds, unless
		    // a recount is running, which finishes first.
		    set { stopFlag = value; }
		}
        /// <summary>
        /// 是否需要重新统计
        /// </summary>
        public bool NeedNewTotal
        {
            get { return needNewTotal; }
            // Setting true makes the worker recount all open shifts on its next pass, without
            // waiting for the three-second tick.
            set { needNewTotal = value; }
        }

        /// <summary>
        /// 是否显示统计的信息
        /// </summary>
        public bool NeedShowInfo
        {
            get { return needShowInfo; }
            set { needShowInfo = value; }
        }

        /// <summary>
        /// 设置交接班界面回调函数委托
        /// </summary>
        public UpdateChangeClassDelegate UpdateChangeClassDel
        {
            // Write-only; the worker invokes the delegate on its own thread after each tick, so a
            // Windows Forms handler has to marshal to the UI thread before touching controls.
            set { updateChangeClassDel = value; }
        }
        #endregion
        #region 私有函数
        #region 开始吸收展示主线程
        public void StartThread()
        {
            lantaliaChangeTotalThread = new Thread(doTotalMainTask);
            // As a background thread it does not keep the process running once the foreground
            // threads end, so the application can exit without StopFlag being set.
            lantaliaChangeTotalThread.IsBackground = true;
            lantaliaChangeTotalThread.Start();
        }
        #endregion
        #region 开始吸收展示主线程实现
        private void doTotalMainTask()
        {
            while(!stopFlag)
            {
                // The 5 ms sleep keeps the polling loop from spinning a core while it waits for
                // the tick or a recount request.
                Thread.Sleep(5);
                //3秒钟刷新一次
                if((DateTime.Now-lastDateTime).TotalSeconds >= 3 || needNewTotal)
                {
                    // Only an explicit request triggers database work; a tick with no request
                    // skips straight to notification.
                    if(needNewTotal)
                    {
                        // Cleared before the recount starts, so a request made while it is
                        // running causes another pass.
                        needNewTotal = false;
                        totalChangeClassReportInfo();
                    }
                    needShowInfo = true;
                    // Catches a stop requested during the recount: the loop leaves before
                    // notifying the screen or moving lastDateTime.
                    if(StopFlag == true)
                    {
                        //刷新一次后，此线程即停止
                        break;
                    }
                    Thread.Sleep(5);
                    // A null delegate is skipped, so recounts are still saved when no screen is
                    // attached.
                    if(updateChangeClassDel != null)
                    {
                        updateChangeClassDel();
                    }
                    // Taken after the callback returns, so a slow handler pushes the next tick
                    // back by its own run time.
                    lastDateTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// 统计交接班信息（遍历交接班清单）
        /// </summary>
        private void totalChangeClassReportInfo()
        {
            try
            {
                // Only shifts not yet handed over are recounted, and each is computed and updated
                // on its own.
                List<Report_ChangeClassInfo> dataInfoLs = Report_ChangeClassService.GetNotOutInfoList();
                var dataInfo = dataInfoLs.OrderByDescending(d => d.AcceptTime).FirstOrDefault();
                foreach(var one in dataInfoLs)
                {
                    // A failure inside one record is logged by the overload, and the loop goes on
                    // with the next record.
                    totalChangeClassReportInfo(one);
                    // Puts a short gap between the query sets of successive records.
                    Thread.Sleep(5);
                }
            }
            catch(Exception ex)
            {
                // Reached if fetching the list fails; the tick still notifies the screen
                // afterwards.
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
        }

        /// <summary>
        /// 统计交接班信息
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private void totalChangeClassReportInfo(Report_ChangeClassInfo dataInfo)
        {
            // A fresh service is fetched for each shift record and disposed in finally, so none
            // outlives one update.
            var reportService = Data_Provide<Report_ChangeClassInfo>.GetService() as Report_ChangeClassService;
            if(reportService == null)
            {
                // When the cast fails, the record is neither recomputed nor saved.
                return;
            }
            try
            {
                var totalDataInfo = getTotalChangeClassInfo(dataInfo);
                // getTotalChangeClassInfo returns the same object it received, filled in place, so
                // this writes the original record with its new totals.
                reportService.OptOneDataInfo(DataOptType.Update, totalDataInfo);
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            finally
            {
                reportService.Dispose();
            }
        }
        /// <summary>
        /// 获取交接班统计信息,主要是统计各个类型的进场统计
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private Report_ChangeClassInfo getTotalChangeClassInfo(Report_ChangeClassInfo dataInfo)
        {
            // totalInfo refers to the same object as dataInfo, so the assignments below change the
            // caller's record directly.
            Report_ChangeClassInfo totalInfo = dataInfo;
            // If any query throws past its own handler, the remaining fields keep their previous
            // values, but the partly updated record is still returned and saved.
            try
            {
                // These four counts go through the overload filtered by this shift's operator and
                // time window; card type names match as prefixes.
                totalInfo.MonthCardCount = getInTotalCount(dataInfo, "月租车");
                totalInfo.FreeCardCount = getInTotalCount(dataInfo, "免费车");
                totalInfo.SaveCardCount = getInTotalCount(dataInfo, "储值车");
                totalInfo.TempCardCount = getInTotalCount(dataInfo, "临时车");
                // getWorkOpenTotalCount has no handler of its own, so an exception here skips
                // every money total below.
                totalInfo.ManualWorkTotal = getWorkOpenTotalCount(dataInfo);
                totalInfo.FreeMoneyTotal = getFreeTotalMoney(dataInfo);
                // Clamping keeps a negative free total from being saved.
                if(totalInfo.FreeMoneyTotal < 0)
                {
                    totalInfo.FreeMoneyTotal = 0;
                }
                // Includes the central sum added in getTotalMoney. Each payment total below adds
                // the central table and lane table sums for one ChargeKind code, for example 20
                // from the center plus 35 from lanes gives 55, at the cost of two queries per
                // code.
                totalInfo.ChargeMoneyTotal = getTotalMoney(dataInfo);
                //现金收费
                totalInfo.CashMoneyTotal = getEpayCenterTotalMoney(dataInfo, "01")
                                            + getEpayTotalMoney(dataInfo, "01");
                //机器人收费
                totalInfo.RobotCashMoneyTotal = getEpayCenterTotalMoney(dataInfo, "08")
                                                + getEpayTotalMoney(dataInfo, "08");
                //电子支付与现金分开统计
                totalInfo.EpayMoneyTotal = getEpayCenterTotalMoney(dataInfo, "99")
                                           + getEpayTotalMoney(dataInfo, "99");
                //微信支付
                totalInfo.WxMoneyTotal = getEpayCenterTotalMoney(dataInfo, "04")
                                         + getEpayTotalMoney(dataInfo, "04");
                //支付宝支付
                totalInfo.AlipayMoneyTotal = getEpayCenterTotalMoney(dataInfo, "05")
                                         + getEpayTotalMoney(dataInfo, "05");
                //建行支付
                totalInfo.CcbMoneyTotal = getEpayCenterTotalMoney(dataInfo, "07")
                                         + getEpayTotalMoney(dataInfo, "07");
                //蚂蚁代扣
                totalInfo.DeductMoneyTotal = getEpayCenterTotalMoney(dataInfo, "21")
                                         + getEpayTotalMoney(dataInfo, "21");
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            // Returned even after a caught failure, so callers cannot tell a complete recount from
            // a partial one.
            return totalInfo;
        }

        /// <summary>
        /// 进场统计
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <param name="userTypeName"></param>
        /// <returns></returns>
        private int getInTotalCount(Report_ChangeClassInfo dataInfo, string userTypeName)
        {
            try
            {
                // Counts entries by this shift's operator between AcceptTime and now, inclusive at
                // both ends, with a normal or manual entry record type; the user type matches as a
                // prefix via Like and a trailing %.
                string preSql = @"Select Count(*) as TotalCount From Report_VehicleInInfo Where InOptCode = {0} and InTime >= {1} ";
                preSql = preSql + "and InTime <= {2} and (RecordType = {3} OR RecordType = {4}) and UserTypeName Like {5}";
                return dataService.ReadFirstInfoBySQL<int>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now
                    , TransitState.In_OK.ToString(), TransitState.In_Manual.ToString(), userTypeName + "%");
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            // A failed query returns 0, the same as a shift with no entries.
            return 0;
        }

        /// <summary>
        /// 统计进场数量
        /// </summary>
        /// <param name="userTypeName"></param>
        /// <returns></returns>
        private int getInTotalCount(string userTypeName)
        {
            try
            {
                // The 1=1 condition lets each filter be appended starting with "and".
                string preSql = @"Select Count(*) as TotalCount From Report_VehicleInInfo Where 1=1 ";
                preSql = preSql + " and (RecordType = {0} OR RecordType = {1}) and UserTypeName Like {2}";
                // Only record type and user type prefix filter here, so the result grows with the
                // whole entry history.
                return dataService.ReadFirstInfoBySQL<int>(0, preSql, TransitState.In_OK.ToString(), TransitState.In_Manual.ToString(), userTypeName + "%");
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return 0;
        }

        /// <summary>
        /// 出场统计
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <param name="userTypeName"></param>
        /// <returns></returns>
        private int getOutTotalCount(Report_ChangeClassInfo dataInfo, string userTypeName)
        {
            try
            {
                // Same shape as the entry count, but on Report_VehicleInOutInfo, filtered by
                // OutOptCode and OutTime with normal or manual exit record types.
                string preSql = @"Select Count(*) as TotalCount From Report_VehicleInOutInfo Where OutOptCode = {0} and OutTime >= {1} ";
                preSql = preSql + "and OutTime <= {2} and (RecordType = {3} OR RecordType = {4}) and UserTypeName Like {5}";
                return dataService.ReadFirstInfoBySQL<int>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now
                    , TransitState.Out_OK.ToString(), TransitState.Out_Manual.ToString(), userTypeName + "%");
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return 0;
        }

        /// <summary>
        /// 统计实收金额
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private decimal getTotalMoney(Report_ChangeClassInfo dataInfo)
        {
            // Sums ChargeMoney for this operator's exits whose charge time or exit time falls in
            // the shift window; ISNULL turns an empty set into 0 instead of NULL.
            string preSql = @"Select ISNULL(Sum(ChargeMoney),0) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            // Both conditions are tested on the same row, so a record with both times in the
            // window is summed once, not twice.
            preSql = preSql + "((ChargeTime >= {1} and ChargeTime <= {2}) or (OutTime >= {1} and OutTime <= {2})) ";
            decimal totalMoney = 0;
            try
            {
                // DateTime.Now is read per query, so each sum in a recount ends at a slightly
                // different instant.
                totalMoney = dataService.ReadFirstInfoBySQL<decimal>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now);
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            //还要加上中心收费情况
            totalMoney += getCenterTotalMoney(dataInfo);

            // The central sum is added even when the lane query failed and left totalMoney at 0,
            // so the result then holds only the central part.
            return totalMoney;
        }
        /// <summary>
        /// 统计中心实收金额
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private decimal getCenterTotalMoney(Report_ChangeClassInfo dataInfo)
        {
            // Central charges are matched by ChargeOptCode and ChargeTime only; there is no
            // OutTime branch as in the lane query.
            string preSql = @"Select ISNULL(Sum(ChargeMoney),0) as TotalMoney From Report_CenterChargeInfo Where ChargeOptCode = {0} and ";
            preSql = preSql + "ChargeTime >= {1} and ChargeTime <= {2} ";
            decimal totalMoney = 0;
            try
            {
                totalMoney = dataService.ReadFirstInfoBySQL<decimal>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now);
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }

            return totalMoney;
        }
        /// <summary>
        /// 统计应收金额
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private decimal getMustTotalMoney(Report_ChangeClassInfo dataInfo)
        {
            // The MustMoney counterpart of getTotalMoney, except that lane records are filtered by
            // ChargeTime only.
            string preSql = @"Select ISNULL(Sum(MustMoney),0) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            preSql = preSql + "ChargeTime >= {1} and ChargeTime <= {2} ";
            decimal totalMoney = 0;
            try
            {
                totalMoney = dataService.ReadFirstInfoBySQL<decimal>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now);
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            // Adds the central MustMoney sum, just as getTotalMoney adds the central ChargeMoney
            // sum.
            totalMoney += getMustCenterTotalMoney(dataInfo);

            return totalMoney;
        }
        /// <summary>
        /// 统计中心应收金额
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private decimal getMustCenterTotalMoney(Report_ChangeClassInfo dataInfo)
        {
            string preSql = @"Select ISNULL(Sum(MustMoney),0) as TotalMoney From Report_CenterChargeInfo Where ChargeOptCode = {0} and ";
            preSql = preSql + "ChargeTime >= {1} and ChargeTime <= {2} ";
            decimal totalMoney = 0;
            try
            {
                totalMoney = dataService.ReadFirstInfoBySQL<decimal>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now);
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }

            return totalMoney;
        }

        /// <summary>
        /// 统计免费金额
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private decimal getFreeTotalMoney(Report_ChangeClassInfo dataInfo)
        {
            // Sums MustMoney of lane records with ChargeKind "01" that were charged nothing
            // although something was owed. Example: MustMoney 10 with ChargeMoney 0 adds 10; a row
            // with MustMoney 10 and ChargeMoney 2 adds nothing.
            string preSql = @"Select ISNULL(Sum(MustMoney),0) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            preSql = preSql + "ChargeTime >= {1} and ChargeTime <= {2} and (ChargeKind={3} and ChargeMoney=0 and MustMoney > 0 )";
            decimal totalMoney = 0;
            try
            {
                totalMoney = dataService.ReadFirstInfoBySQL<decimal>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now, "01");
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }

            return totalMoney;
        }

        /// <summary>
        /// 统计电子支付金额
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <param name="chargeKind">电子支付方式</param>
        /// <returns></returns>
        private decimal getEpayTotalMoney(Report_ChangeClassInfo dataInfo, string chargeKind)
        {
            // Lane-side sum of ChargeMoney for one ChargeKind code in this operator's charge
            // window; callers pair it with getEpayCenterTotalMoney.
            string preSql = @"Select ISNULL(Sum(ChargeMoney),0) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            preSql = preSql + "ChargeTime >= {1} and ChargeTime <= {2} and ChargeKind={3}";
            decimal totalMoney = 0;
            try
            {
                totalMoney = dataService.ReadFirstInfoBySQL<decimal>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now, chargeKind);
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }

            return totalMoney;
        }
        /// <summary>
        /// 统计中心电子支付金额
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <param name="chargeKind">电子支付方式</param>
        /// <returns></returns>
        private decimal getEpayCenterTotalMoney(Report_ChangeClassInfo dataInfo, string chargeKind)
        {
            // Central-side counterpart that filters the window on OutTime rather than ChargeTime,
            // so a central charge is counted by its exit time.
            string preSql = @"Select ISNULL(Sum(ChargeMoney),0) as TotalMoney From Report_CenterChargeInfo Where ChargeOptCode = {0} and ";
            preSql = preSql + "OutTime >= {1} and OutTime <= {2} and ChargeKind={3}";
            decimal totalMoney = 0;
            try
            {
                totalMoney = dataService.ReadFirstInfoBySQL<decimal>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now, chargeKind);
            }
            catch(Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }

            return totalMoney;
        }

        /// <summary>
        /// 统计手动开闸数量
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <returns></returns>
        private int getWorkOpenTotalCount(Report_ChangeClassInfo dataInfo)
        {
            // Counts manual entry and exit records where this operator handled either side,
            // windowed on ChargeTime; a row whose InOptCode and OutOptCode both match is counted
            // once.
            string preSql = @"Select Count(*) as TotalCount From Report_VehicleInOutInfo Where (OutOptCode = {0} or InOptCode = {0}) and ";
            preSql = preSql + "ChargeTime >= {1} and ChargeTime <= {2} and (RecordType = {3} OR RecordType = {4}) ";
            // No try here: a failure propagates to getTotalChangeClassInfo, which logs it and
            // skips the money totals.
            return dataService.ReadFirstInfoBySQL<int>(0, preSql, dataInfo.OptCode, dataInfo.AcceptTime, DateTime.Now, TransitState.In_Manual.ToString(), TransitState.Out_Manual.ToString());
        }
        #endregion
        #endregion
    }
}
