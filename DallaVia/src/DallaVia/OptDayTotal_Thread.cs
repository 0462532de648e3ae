/*
 * Runs a background loop that, every five seconds, builds per-operator, per-area daily summaries
 * from rows still marked TotalFlat <> 1 in Report_VehicleInOutInfo and Report_CenterChargeInfo.
 * StartThread starts the worker only when IsDBLocalHost accepts the connection settings, and
 * doTotalMainTask then polls until StopFlag is set. Each pass takes every operator code and walks
 * the days from the latest to the earliest untotalled ChargeTime. For each day with pending
 * records, getOptDayTotalInfo adds fresh counts and sums onto any stored summary row and saves it;
 * on success the source rows get TotalFlat = 1 so they are never added twice. Each query helper
 * logs its own exception and returns zero or a default, so a failed query lowers a total instead
 * of stopping the pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;

namespace DallaVia
{
    /// <summary>
    /// Owns one worker thread and the stop flag its loops poll; all query helpers run on that
    /// worker thread and share the lazily created dataService.
    /// </summary>
    public class OptDayTotal_Thread
    {
        /// <summary>
        /// Backing field for dataService, created on first use and never disposed in this class.
        /// </summary>
        private Report_VehicleInOutService _dataService = null;
        /// <summary>
        /// Starts five seconds in the past so the first elapsed-time check in doTotalMainTask
        /// passes at once and the first pass runs without waiting.
        /// </summary>
        private DateTime lastDateTime = DateTime.Now.AddSeconds(-5);                //上一次抓取的时间
        /// <summary>
        /// Written through StopFlag from outside and read by the worker at each loop head, so a
        /// stop takes effect after the current query or day finishes.
        /// </summary>
        private bool stopFlag = false;                                              //停止状态标识
        private Thread tccDayTotalThread = null;                                    //完整的线程
        /// <summary>
        /// Filled once when the thread starts; totalOptDayReportInfo only processes operator codes
        /// that also appear in this snapshot.
        /// </summary>
        private List<Pub_OptInfo> optInfoList = null;                               //操作员列表
        private Report_VehicleInOutService dataService
        {
            get
            {
                // The as-cast gives null if Data_Provide returns a service of another type.
                if (this._dataService == null)
                {
                    _dataService = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
                }
                return _dataService;
            }
        }


        public OptDayTotal_Thread()
        {
        }

        public bool StopFlag
        {
            get { return stopFlag; }
            set { stopFlag = value; }
        }

        /// <summary>
        /// Re-read from the XML settings on every access; element 0 is the server part compared in
        /// IsDBLocalHost.
        /// </summary>
        private string[] DbConnectionStr
        {
            get
            {
                return DB_ConnectMng.GetDbConnectStringFromXml();
            }
        }

        private bool IsDBLocalHost()
        {
            string strip2 = "";
            string localIP = Tcc_DevicesThread.GetLocalIP(out strip2);
            string str = DB_ConnectMng.GetTotalStringFromXml();
            if (DbConnectionStr[0].Equals(".") || DbConnectionStr[0].ToUpper().Equals("LOCALHOST") ||
                DbConnectionStr[0].Equals(localIP) || DbConnectionStr[0].Equals(strip2) ||
                DbConnectionStr[0].Equals("127.0.0.1") || str.Equals("1"))
            {
                return true;
            }
            return false;
        }

        //开启线程
        public void StartThread()
        {
            // When the database is on another machine no thread is created and tccDayTotalThread
            // stays null.
            if (!IsDBLocalHost()) return;
            tccDayTotalThread = new Thread(doTotalMainTask);
            // A background thread does not keep the process alive once the foreground threads end.
            tccDayTotalThread.IsBackground = true;
            tccDayTotalThread.Start();
        }

        //线程执行任务
        private void doTotalMainTask()
        {
            // The operator list is loaded once here, and when area info exists the SQL from
            // LoginHelper.InitOptSql runs once before polling begins.
            optInfoList = Pub_OptInfoService.ReadInfoList();
            Tcc_AreaInfo location = Tcc_AreaInfoService.ReadAreaInfo();
            if (location != null)
            {
                Db_Service service = new Db_Service();
                service.ExecuteSQL(LoginHelper.InitOptSql(location));
            }
            while (!stopFlag)                   //如果停止线程则直接退出
            {
                // Sleeps of 5 ms stop the loop from spinning while it waits for the five-second
                // mark, and let an idle worker see stopFlag within about 10 ms.
                Thread.Sleep(5);
                // Example: a pass stamped at 10:00:00 means nothing runs at 10:00:04.99 and a pass
                // starts at 10:00:05. Because the stamp is taken before the pass, a pass longer
                // than five seconds is followed by the next one straight away.
                if ((DateTime.Now - lastDateTime).TotalSeconds >= 5)      //5秒抓取一次生成日结算汇总信息
                {
                    lastDateTime = DateTime.Now;
                    try
                    {
                        totalOptDayReportInfo();
                    }
                    catch (Exception ex)
                    {
                        // Anything escaping a pass is written to the text log so the loop keeps
                        // running.
                        SysExceptInfo ext = new SysExceptInfo(ex);
                        ext.WriteExceptLogToTxt(false);
                    }
                }

                Thread.Sleep(5);
            }
        }

        //统计所有操作员的日结算信息
        private void totalOptDayReportInfo()
        {
            // Codes come from the Pub_OptInfo table on every pass, while optInfoList is the
            // startup snapshot; a code with no match in the snapshot is skipped.
            List<string> optCodeList =getOptCodeList();
            foreach (string optCode in optCodeList)
            {
                if (stopFlag) break;
                Thread.Sleep(5);
                var results = from p in optInfoList
                              where p.OptCode == optCode
                              select p;
                if (results.Count() > 0)
                {
                    Pub_OptInfo optInfo = results.FirstOrDefault();
                    // Both bounds span the untotalled rows of all operators that have OutOptCode
                    // set; if either query throws, DateTime.Now is used for it.
                    DateTime minDate = getMinDate();
                    DateTime maxDate = getMaxDate();
                    // Walks back one day at a time and runs at least once, comparing full
                    // date-times. Example: max at day 5, 09:00 and min at day 3, 08:00 give days
                    // 5, 4 and 3; the next value, day 2 at 09:00, is below min and ends the walk.
                    do
                    {
                        if (stopFlag) break;
                        // Each day goes through executeTotalDayReport, so a failure on one day is
                        // logged and the walk moves on to the previous day.
                        executeTotalDayReport(optInfo, maxDate);
                        maxDate = maxDate.AddDays(-1);
                        Thread.Sleep(5);
                    } while (maxDate >= minDate);
                }
            }
        }

        //执行汇总指定操作员的日结算信息
        private void executeTotalDayReport(Pub_OptInfo curOptInfo, DateTime curDate)
        {
            try
            {
                totalOptDayReportInfo(curOptInfo, curDate);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
        }

        //汇总每日的操作员的统计信息
        private void totalOptDayReportInfo(Pub_OptInfo optInfo, DateTime curDate)
        {
            // Formatting and then parsing drops the time of day. Example: 14:35 on a day gives
            // bounds of 00:00:00 and 23:59:59 on that day, used inclusively by every query.
            DateTime beginTime = DateTime.Parse(curDate.ToString("yyyy-MM-dd"));
            DateTime endTime = DateTime.Parse(curDate.ToString("yyyy-MM-dd 23:59:59"));
            // For the current day the end bound stops at the moment the pass starts, so rows
            // written later are left for the next pass by both the sums and the flag updates.
            DateTime snapshotTime = DateTime.Now;
            if (endTime > snapshotTime) endTime = snapshotTime;

            // Days with no pending records for this operator are skipped before any summary row is
            // read or saved.
            if (!isTotalCount(optInfo.OptCode, beginTime, endTime)) return;

            // A fresh day-total service is made for each day, and the finally block disposes it
            // even when a step throws.
            Report_OptDayTotalService dayTotalService = Data_Provide<Report_OptDayTotalInfo>.GetService() as Report_OptDayTotalService;
            if (dayTotalService == null) return;

            try
            {
                List<Tcc_AreaInfo> areaList = null;
                Report_OptDayTotalInfo dayTotalInfo = null;
                try
                {
                    areaList = ReadAllAreaList();
                    if (areaList != null && areaList.Count > 0)
                    {
                        dayTotalInfo = null;
                        foreach (Tcc_AreaInfo area in areaList)
                        {
                            // Each area gets its own summary row. Records are flagged only when
                            // OptOneDataInfo reports success, so a failed save leaves them
                            // untotalled and a later pass counts them again. A stored row is
                            // saved as an update (an insert of it would change nothing).
                            dayTotalInfo = getOptDayTotalInfo(dayTotalService, area, optInfo, beginTime, endTime);
                            if (dayTotalService.OptOneDataInfo(DataOptType.Update, dayTotalInfo))
                            {
                                // Flagging must follow the summary: every query filters on
                                // TotalFlat <> 1, so flagging first would make all the sums for
                                // this day zero.
                                setOutTotalFlat(optInfo.OptCode, area.AreaID, beginTime, endTime);
                                setCenterTotalFlat(optInfo.OptCode, area.AreaID, beginTime, endTime);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt(false);
                }
            }
            finally
            {
                dayTotalService.Dispose();
            }
        }

        //读取当前所有区域列表信息
        private List<Tcc_AreaInfo> ReadAllAreaList()
        {
            // Areas are read again for every operator-day, so a new area is included from the next
            // day processed.
            string strSQL = "select * from Tcc_AreaInfo";
            return dataService.ReadInfoListBySQL<Tcc_AreaInfo>(strSQL);
        }

        //取得汇总数据
        private Report_OptDayTotalInfo getOptDayTotalInfo(Report_OptDayTotalService dayTotalService,
            Tcc_AreaInfo area, Pub_OptInfo optInfo, DateTime beginTime, DateTime endTime)
        {
            // An existing row for this area, operator and day is loaded and the new figures are
            // added to it, because rows counted earlier are already flagged and excluded; with no
            // row, the constructor makes one seeded from area, operator and day.
            Report_OptDayTotalInfo dayTotalInfo = dayTotalService.ReadOneInfo(area.AreaID,optInfo.OptCode, beginTime);
            if (dayTotalInfo == null)
            {
                dayTotalInfo = new Report_OptDayTotalInfo(area,optInfo, beginTime);
            }

            //月租业务
            dayTotalInfo.SaveACount += getTotalCount(optInfo.OptCode, area.AreaID,"33", beginTime, endTime);
            // Each money figure also includes the central-charge sum for the same card type, while
            // the matching count comes only from entry/exit rows of the Charge record type.
            dayTotalInfo.SaveAMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"33", beginTime, endTime);

            dayTotalInfo.SaveBCount += getTotalCount(optInfo.OptCode, area.AreaID,"34", beginTime, endTime);
            dayTotalInfo.SaveBMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"34", beginTime, endTime);

            dayTotalInfo.SaveCCount += getTotalCount(optInfo.OptCode, area.AreaID,"35", beginTime, endTime);
            dayTotalInfo.SaveCMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"35", beginTime, endTime);

            dayTotalInfo.SaveDCount += getTotalCount(optInfo.OptCode, area.AreaID,"3A", beginTime, endTime);
            dayTotalInfo.SaveDMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"3A", beginTime, endTime);

            // Totals are recomputed from the accumulated parts, not added to, so they always equal
            // the sum of their parts. Example: counts 2, 0, 1 and 0 give 3.
            dayTotalInfo.SaveCountTotal = dayTotalInfo.SaveACount + dayTotalInfo.SaveBCount + dayTotalInfo.SaveCCount + dayTotalInfo.SaveDCount;
            dayTotalInfo.SaveMoneyTotal = dayTotalInfo.SaveAMoney + dayTotalInfo.SaveBMoney + dayTotalInfo.SaveCMoney + dayTotalInfo.SaveDMoney;

            //临时车业务

            dayTotalInfo.TempACount += getTotalCount(optInfo.OptCode, area.AreaID,"36", beginTime, endTime);
            // The same count-and-money pattern is repeated for each card-type code below.
            dayTotalInfo.TempAMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"36", beginTime, endTime);

            dayTotalInfo.TempBCount += getTotalCount(optInfo.OptCode, area.AreaID,"37", beginTime, endTime);
            dayTotalInfo.TempBMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"37", beginTime, endTime);

            dayTotalInfo.TempCCount += getTotalCount(optInfo.OptCode, area.AreaID,"38", beginTime, endTime);
            dayTotalInfo.TempCMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"38", beginTime, endTime);

            dayTotalInfo.TempDCount += getTotalCount(optInfo.OptCode, area.AreaID,"39", beginTime, endTime);
            dayTotalInfo.TempDMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"39", beginTime, endTime);

            dayTotalInfo.TempECount += getTotalCount(optInfo.OptCode, area.AreaID,"43", beginTime, endTime);
            dayTotalInfo.TempEMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"43", beginTime, endTime);

            dayTotalInfo.TempFCount += getTotalCount(optInfo.OptCode, area.AreaID,"44", beginTime, endTime);
            dayTotalInfo.TempFMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"44", beginTime, endTime);

            dayTotalInfo.TempGCount += getTotalCount(optInfo.OptCode, area.AreaID,"45", beginTime, endTime);
            dayTotalInfo.TempGMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"45", beginTime, endTime);

            dayTotalInfo.TempHCount += getTotalCount(optInfo.OptCode, area.AreaID,"46", beginTime, endTime);
            dayTotalInfo.TempHMoney += getTotalMoney(optInfo.OptCode, area.AreaID,"46", beginTime, endTime);


            // Recomputed from all eight accumulated parts, like the totals above.
            dayTotalInfo.TempCountTotal = dayTotalInfo.TempACount + dayTotalInfo.TempBCount + dayTotalInfo.TempCCount + dayTotalInfo.TempDCount +
                    dayTotalInfo.TempECount + dayTotalInfo.TempFCount + dayTotalInfo.TempGCount + dayTotalInfo.TempHCount;
            dayTotalInfo.TempMoneyTotal = dayTotalInfo.TempAMoney + dayTotalInfo.TempBMoney + dayTotalInfo.TempCMoney + dayTotalInfo.TempDMoney +
                    dayTotalInfo.TempEMoney + dayTotalInfo.TempFMoney + dayTotalInfo.TempGMoney + dayTotalInfo.TempHMoney;

            //包月次数
            dayTotalInfo.MonthACount += getTotalCount(optInfo.OptCode, area.AreaID,"32", beginTime, endTime);
            // Count-only fields: no money is summed for these codes.
            dayTotalInfo.MonthBCount += getTotalCount(optInfo.OptCode, area.AreaID,"3B", beginTime, endTime);
            dayTotalInfo.MonthCCount += getTotalCount(optInfo.OptCode, area.AreaID,"3C", beginTime, endTime);
            dayTotalInfo.MonthDCount += getTotalCount(optInfo.OptCode, area.AreaID,"3D", beginTime, endTime);
            dayTotalInfo.MonthCountTotal = dayTotalInfo.MonthACount + dayTotalInfo.MonthBCount + dayTotalInfo.MonthCCount + dayTotalInfo.MonthDCount;

            //免费车次
            dayTotalInfo.FreeACount += getTotalCount(optInfo.OptCode,area.AreaID, "41", beginTime, endTime);
            dayTotalInfo.FreeBCount += getTotalCount(optInfo.OptCode,area.AreaID, "3E", beginTime, endTime);
            // Recomputed from its two accumulated counts.
            dayTotalInfo.FreeCountTotal = dayTotalInfo.FreeACount + dayTotalInfo.FreeBCount;

            //免费金额
            dayTotalInfo.FreeMoneyTotal = dayTotalInfo.FreeAMoney + dayTotalInfo.FreeBMoney;

            // A pass-free record has MustMoney > 0 and ChargeMoney = 0; the count uses entry/exit
            // Charge records only, while the money sums MustMoney from both tables.
            dayTotalInfo.TempFreeCount += getTempFreeTotalCount(optInfo.OptCode, area.AreaID, beginTime, endTime);
            dayTotalInfo.TempFreeMoney += getTempFreeTotalMoney(optInfo.OptCode,area.AreaID, beginTime, endTime);
            // Counts every Charge record for this operator and area whatever the card type.
            dayTotalInfo.ParkCountTotal += getTotalCount(optInfo.OptCode,area.AreaID, beginTime, endTime);
            // Sums ChargeMoney over all untotalled entry/exit rows for this operator and area,
            // plus the central-charge rows.
            dayTotalInfo.ChargeMoneyTotal +=getTotalMoney(optInfo.OptCode,area.AreaID, beginTime, endTime);
            dayTotalInfo.MustMoneyTotal +=getMustTotalMoney(optInfo.OptCode,area.AreaID, beginTime, endTime);

            // Copies the accumulated TempFreeMoney rather than adding it a second time.
            dayTotalInfo.TempFreeMoneyTotal = dayTotalInfo.TempFreeMoney;
            // Counts OpenMoney and ShiftChangeCharge rows where the operator was on either the
            // entry or the exit side.
            dayTotalInfo.ManualWorkTotal +=getWorkOpenTotalCount(optInfo.OptCode, area.AreaID,beginTime, endTime);
            return dayTotalInfo;
        }

        //取得最大时间
        private DateTime getMaxDate()
        {
            // DateTime.Now is passed as the first argument to ReadFirstInfoBySQL and is also kept
            // when the query throws.
            DateTime maxDate = DateTime.Now;
            string strSQL = "Select Max(ChargeTime) Name From Report_VehicleInOutInfo Where (OutOptCode Is Not Null) and (TotalFlat <> 1) ";
            try
            {
                maxDate = dataService.ReadFirstInfoBySQL<DateTime>(DateTime.Now, strSQL, null);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return maxDate;
        }

        //取得最小时间
        private DateTime getMinDate()
        {
            // Same fallback as getMaxDate: DateTime.Now is passed first and kept when the query
            // throws.
            DateTime minDate = DateTime.Now;
            string strSQL = "Select Min(ChargeTime) Name From Report_VehicleInOutInfo Where (OutOptCode Is Not Null) and (TotalFlat <> 1) ";
            try
            {
                minDate = dataService.ReadFirstInfoBySQL<DateTime>(DateTime.Now, strSQL, null);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return minDate;
        }

        //取得操作编码
        private List<string> getOptCodeList()
        {
            // When the query throws, the empty list is returned and the pass processes no
            // operator.
            List<string> optCodeList = new List<string>();
            string strSQL = "Select OptCode From Pub_OptInfo";
            try
            {
                optCodeList = dataService.ReadInfoListBySQL<string>(strSQL, null);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return optCodeList;
        }
        
        /// <summary>
        /// True when any untotalled entry/exit row that day has this operator as OutOptCode with
        /// Charge or ShiftChangeCharge, or as InOptCode with OpenMoney; if not, or if that query
        /// throws, the central-charge count decides.
        /// </summary>
        private bool isTotalCount(string optCode, DateTime beginTime, DateTime endTime)
        {
            // Placeholders {0} to {5} take the arguments in order, and RecordType is compared with
            // the enum names from ToString.
            string strSQL = "Select Count(*) as TotalCount From Report_VehicleInOutInfo Where TotalFlat <> 1 and ChargeTime >= {1} and ChargeTime <= {2}";
            strSQL += " and ((OutOptCode = {0} and (RecordType = {3} OR RecordType = {4})) OR (InOptCode = {0} and RecordType = {5}))";
            int total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<int>(0, strSQL, optCode, beginTime, endTime,
                    TransitState.Out_OK.ToString(), TransitState.ShiftChangeCharge.ToString(), TransitState.OpenMoney.ToString());
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            if (total > 0) return true;
            total = getCenterTotalCount(optCode, beginTime, endTime);
            return (total > 0);
        }

        /// <summary>
        /// Counts central-charge rows for the operator and day across all areas; a failed query
        /// gives 0.
        /// </summary>
        private int getCenterTotalCount(string optCode, DateTime beginTime, DateTime endTime)
        {
            string strSQL = "Select Count(*) as TotalCount From Report_CenterChargeInfo Where ChargeOptCode = {0} ";
            strSQL += "and ChargeTime >= {1} and ChargeTime <= {2} and TotalFlat <> 1 ";
            try
            {
                return dataService.ReadFirstInfoBySQL<int>(0, strSQL, optCode, beginTime, endTime);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return 0;
        }

        //取得总次数
        private int getTotalCount(string optCode, Guid areaId, string cardTypeCode, DateTime beginTime, DateTime endTime)
        {
            // Only Charge records in this area and card type, still untotalled, are counted.
            string strSQL = "Select Count(*) as TotalCount From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            strSQL += "CardTypeCode = {1} and ChargeTime >= {2} and ChargeTime <= {3} and RecordType = {4} and TotalFlat <> 1 and AreaID = {5} ";

            try
            {
                return dataService.ReadFirstInfoBySQL<int>(0, strSQL, optCode, cardTypeCode, beginTime, endTime, TransitState.Out_OK.ToString(),areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return 0;
        }

        //取得总次数
        private int getTotalCount(string optCode,Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Same as the card-typed overload but over every card type.
            string strSQL = "Select Count(*) as TotalCount From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and RecordType = {3} and TotalFlat <> 1  and AreaID = {4}";

            try
            {
                return dataService.ReadFirstInfoBySQL<int>(0, strSQL, optCode, beginTime, endTime, TransitState.Out_OK.ToString(),areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return 0;
        }

        //读取某段时间中某操作的某种卡收入总值
        private decimal getTotalMoney(string optCode, Guid areaId, string cardTypeCode, DateTime beginTime, DateTime endTime)
        {
            decimal total = 0;
            // This sum has no RecordType filter, unlike the counts. Example: entry/exit rows
            // summing 30 and central rows summing 20 give 50. If the first query throws, the total
            // stays 0 and the central sum is still added.
            string strSQL = "Select Sum(ChargeMoney) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            strSQL += "CardTypeCode = {1} and ChargeTime >= {2} and ChargeTime <= {3} and TotalFlat <> 1  and AreaID = {4}";
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, cardTypeCode, beginTime, endTime,areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            total += getCenterTotalMoney(optCode, areaId, cardTypeCode, beginTime, endTime);
            return total;
        }

        //读取某段时间中某操作的某种卡收入总值
        private decimal getTotalMoney(string optCode, Guid areaId,DateTime beginTime, DateTime endTime)
        {
            // Same as the card-typed overload, over every card type, with the central sum added.
            string strSQL = "Select Sum(ChargeMoney) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and TotalFlat <> 1 and AreaID = {3} ";
            decimal total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, beginTime, endTime,areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            total += getCenterTotalMoney(optCode, areaId, beginTime, endTime);
            return total;
        }

        private decimal getCenterTotalMoney(string optCode, Guid areaId,string cardTypeCode, DateTime beginTime, DateTime endTime)
        {
            // Central-charge rows are matched on ChargeOptCode, the field that plays the part
            // OutOptCode plays in entry/exit rows.
            string strSQL = "Select Sum(ChargeMoney) as TotalMoney From Report_CenterChargeInfo Where ChargeOptCode = {0} and ";
            strSQL += "CardTypeCode = {1} and ChargeTime >= {2} and ChargeTime <= {3} and TotalFlat <> 1  and AreaID = {4} ";
            decimal total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, cardTypeCode, beginTime, endTime,areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return total;
        }

        private decimal getCenterTotalMoney(string optCode, Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Central-charge counterpart of the all-card-type money sum; a failed query gives 0.
            string strSQL = "Select Sum(ChargeMoney) as TotalMoney From Report_CenterChargeInfo Where ChargeOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and TotalFlat <> 1  and AreaID = {3} ";
            decimal total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, beginTime, endTime, areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return total;
        }

        //取得临时免费的次数
        private int getTempFreeTotalCount(string optCode, Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Counts only Charge records where money was due but none was taken.
            string strSQL = "Select Count(*) as TotalCount From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and RecordType = {3} and MustMoney > 0 and ChargeMoney = 0 and TotalFlat <> 1  and AreaID = {4} ";

            try
            {
                return dataService.ReadFirstInfoBySQL<int>(0, strSQL, optCode, beginTime, endTime, TransitState.Out_OK.ToString(),areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return 0;
        }

        //取得临时免费的金额
        private decimal getTempFreeTotalMoney(string optCode,Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Sums the amount that was due, not the amount taken, then adds the central-charge
            // equivalent.
            string strSQL = "Select Sum(MustMoney) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and MustMoney > 0 and ChargeMoney = 0 and TotalFlat <> 1  and AreaID = {3} ";
            decimal total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, beginTime, endTime,areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            total += getCenterTempFreeTotalMoney(optCode, areaId, beginTime, endTime);
            return total;
        }

        private decimal getCenterTempFreeTotalMoney(string optCode, Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Central-charge counterpart of the pass-free sum, with the same MustMoney > 0 and
            // ChargeMoney = 0 test.
            string strSQL = "Select Sum(MustMoney) as TotalMoney From Report_CenterChargeInfo Where ChargeOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and MustMoney > 0 and ChargeMoney = 0 and TotalFlat <> 1  and AreaID = {3}";
            decimal total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, beginTime, endTime,areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return total;
        }

        //取得本日处理的总金额
        private decimal getMustTotalMoney(string optCode, Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Sums MustMoney over every untotalled record type for this operator and area, then
            // adds the central-charge sum.
            string strSQL = "Select Sum(MustMoney) as TotalMoney From Report_VehicleInOutInfo Where OutOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and TotalFlat <> 1  and AreaID = {3} ";
            decimal total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, beginTime, endTime,areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            total += getMustCenterTotalMoney(optCode,areaId, beginTime, endTime);
            return total;
        }

        private decimal getMustCenterTotalMoney(string optCode, Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // A failed query gives 0, so the caller still has the entry/exit part.
            string strSQL = "Select Sum(MustMoney) as TotalMoney From Report_CenterChargeInfo Where ChargeOptCode = {0} and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and TotalFlat <> 1  and AreaID = {3} ";
            decimal total = 0;
            try
            {
                total = dataService.ReadFirstInfoBySQL<decimal>(0, strSQL, optCode, beginTime, endTime, areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return total;
        }
        //取得本日的手工开闸总次数
        private int getWorkOpenTotalCount(string optCode, Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // {0} appears twice, so the operator matches on either side; the record type must be
            // OpenMoney or ShiftChangeCharge.
            string strSQL = "Select Count(*) as TotalCount From Report_VehicleInOutInfo Where (InOptCode={0} OR OutOptCode = {0}) and ";
            strSQL += "ChargeTime >= {1} and ChargeTime <= {2} and TotalFlat <> 1 and (RecordType = {3} OR RecordType = {4})  and AreaID = {5} ";
            try
            {
                return dataService.ReadFirstInfoBySQL<int>(0, strSQL, optCode, beginTime, endTime,
                    TransitState.OpenMoney.ToString(), TransitState.ShiftChangeCharge.ToString(),areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
            return 0;
        }

        private void setOutTotalFlat(string optCode,Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Marks rows for this area and day where the operator is OutOptCode with any record
            // type, or InOptCode on an OpenMoney record ({4}, the fifth argument); only rows still
            // at 0 are updated.
            string strSQL = "Update Report_VehicleInOutInfo Set TotalFlat = 1 Where (OutOptCode = {0} OR (InOptCode = {0} and RecordType = {4})) and ChargeTime >= {1} and ChargeTime <= {2} and AreaID={3} and TotalFlat = 0 ";
            try
            {
                dataService.ExecuteSQL(strSQL, optCode, beginTime, endTime, areaId, TransitState.OpenMoney.ToString());
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
        }

        private void setCenterTotalFlat(string optCode,Guid areaId, DateTime beginTime, DateTime endTime)
        {
            // Marks this operator's central-charge rows for the area and day, only those still at
            // 0.
            string strSQL = "Update Report_CenterChargeInfo Set TotalFlat = 1 Where ChargeOptCode = {0} and ChargeTime >= {1} and ChargeTime <= {2} and AreaID={3}  and TotalFlat = 0 ";
            try
            {
                dataService.ExecuteSQL(strSQL, optCode, beginTime, endTime,areaId);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt(false);
            }
        }
    }
}
