/*
 * Runs one background loop that, when the database server is this machine, backs up the database
 * on a schedule and trims old .bak files. Once a day it also purges old image folders, optionally
 * deletes old in-lot records and archives exit records. When the server is remote, the loop only
 * keeps the local clock in step with the server. StartThread first loads the plans into the shared
 * static PlanTaskList through ReadDBMngInfo, then starts doBackUpMainTask. Each plan with
 * AutoBackup set is either a backup plan (RecordType 0), checked about once a minute against its
 * time and cycle, or an archive plan that runs only on the daily pass.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Tcc_UserLibriary.CommFun;
using Db_Models;
using Db_Services;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Net.NetworkInformation;
using System.Data.Linq;

namespace DallaVia.Threads
{
    public class DBAutoBackUp_Thread
    {
        /// <summary>
        /// 自动删除无效的车辆
        /// </summary>
        public static bool AutoDeleteInvalidationCar = false;
        /// <summary>
        /// 自动删除天数
        /// </summary>
        public static int AutoDeleteDays = 0;

        private Thread tccAutoBackUpThread;
        private bool stopFlag;
        private static Pub_SysDbMngService _dataProvide;
        private static readonly object dataProvideLock = new object();
        /// <summary>
        /// Every read disposes the service fetched by the previous read and returns a fresh one
        /// from Data_Provide, so each use in this class works on a new instance; the setter also
        /// disposes the old one.
        /// </summary>
        private static Pub_SysDbMngService dataProvide
        {
            get
            {
                if (_dataProvide != null)
                    _dataProvide.Dispose();
                _dataProvide = null;
                _dataProvide = Data_Provide<Pub_SysDbMngInfo>.GetService() as Pub_SysDbMngService;

                return _dataProvide;
            }
            set
            {
                if (_dataProvide != null)
                    _dataProvide.Dispose();

                _dataProvide = value;
            }
        }

        /// <summary>
        /// Reread from the XML configuration on each access; index 0 is matched against this host's
        /// name and address, and index 1 is used as the database name in the backup statement.
        /// </summary>
        private string[] DbConnectionStr
        {
            get
            {
                return DB_ConnectMng.GetDbConnectStringFromXml();
            }
        }

        /// <summary>
        /// Next moment at which the daily cleanup and archive pass is due; IsDBLocalHost moves it
        /// to midnight at the start of yesterday.
        /// </summary>
        private static DateTime AutoDelTime = DateTime.Now.AddDays(-1);
        /// <summary>
        /// Time of the last plan check, advanced in one-minute steps; setting it two minutes back makes the main loop's first
        /// minute-wait end at its first ten-second check.
        /// </summary>
        private static DateTime LastRunTime = DateTime.Now.AddMinutes(-2);
        /// <summary>
        /// Time that compareTime tests the backup plans against on the current pass.
        /// </summary>
        private DateTime checkTime = DateTime.Now;

        /// <summary>
        /// Shared by ReadDBMngInfo, which can reload it at any time, and the worker loop, which
        /// walks it about once a minute.
        /// </summary>
        private static List<Pub_SysDbMngInfo> PlanTaskList = null;

        public bool StopFlag
        {
            get { return stopFlag; }
            set { stopFlag = value; }
        }

        public void StartThread()
        {
            // Plans are loaded before the worker starts, so its first pass already sees them.
            ReadDBMngInfo();
            tccAutoBackUpThread = new Thread(new ThreadStart(doBackUpMainTask));
            tccAutoBackUpThread.IsBackground = true;
            tccAutoBackUpThread.Start();
        }

        /// <summary>
        /// Reloads the plans and rewinds LastRunTime two minutes, so the worker checks the reloaded
        /// plans at its next ten-second check instead of waiting out a full minute. For each
        /// auto-backup plan the folder is verified or created, and if a fallback folder had to be
        /// used, the plan row is updated to point at it. A failure is logged; if the read itself
        /// threw, the previous list stays.
        /// </summary>
        public static void ReadDBMngInfo()
        {
            try
            {
                lock (dataProvideLock)
                    PlanTaskList = dataProvide.ReadAllInfoList();
                LastRunTime = DateTime.Now.AddMinutes(-2);

                //修正路径 文件目录已经被删除时，自动保存到系统路径下
                if (PlanTaskList != null && PlanTaskList.Count() > 0)
                {
                    for (int i = 0; i < PlanTaskList.Count; i++)
                    {
                        if (PlanTaskList[i].AutoBackup == true)
                        {
                            string backupPath = CheckFilePathIsOK(PlanTaskList[i].BackupPath);
                            // Only a different, existing folder is saved back; an empty result
                            // from CheckFilePathIsOK means both folders failed, and then the row
                            // is left as it is.
                            if (Directory.Exists(backupPath) && backupPath != PlanTaskList[i].BackupPath)
                            {
                                PlanTaskList[i].BackupPath = backupPath;
                                lock (dataProvideLock)
                                    dataProvide.OptOneDataInfo(DataOptType.Update, PlanTaskList[i]);
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        static Func<string, string> bs;
        private void doBackUpMainTask()
        {
            // Starts far above 100 so the very first sleep step already triggers the LastRunTime
            // check.
            int sleepCount = 600;

            // With a remote database server, no backup, archive or cleanup runs here; the thread
            // only syncs the clock about every five seconds (50 sleeps of 100 ms) until stopped.
            if (!IsDBLocalHost())
            {
                while (!stopFlag)
                {
                    SyncServerTime();//和数据库服务器时间同步

                    int openLockCount = 0;
                    while (!stopFlag)
                    {
                        Thread.Sleep(100);
                        openLockCount++;
                        if (openLockCount > 50)
                            break;
                    }
                }
                return;
            }
   
            int iNeedDeleteScrap = 0;
            while (!stopFlag)
            {
                try
                {
                    // AutoDelTime advances one day per pass while it lies in the past, so after a
                    // start it catches up. Started at 10:00 with yesterday 00:00, one pass moves
                    // it to today 00:00 and the next pass to tomorrow 00:00, and each of those
                    // passes runs the daily work. After that it fires once after each midnight.
                    if (AutoDelTime < DateTime.Now)
                    {
                        AutoDelTime = AutoDelTime.AddDays(1);
                        iNeedDeleteScrap = 1;
                        // ImageSaveDays is parsed outside that method's try, so a non-numeric
                        // value throws into this loop's catch and skips the rest of this pass.
                        doDeleteImagesFile();

                        if (AutoDeleteInvalidationCar && AutoDeleteDays > 0)
                        {
                            SysExceptInfo.WriteLogToTxt("autobak", "自动删除" + AutoDeleteDays + "天之前的场内记录");
                            Db_Service db_Service = new Db_Service();
                            // The cutoff is the local time AutoDeleteDays days ago, written into
                            // the SQL text in the current culture's DateTime format.
                            db_Service.ExecuteSQL(string.Format("delete from Report_VehicleInInfo where InTime<'{0}'", DateTime.Now.AddDays(-AutoDeleteDays)));
                        }
                    }
                    

                    //每100毫秒检查一次线程状态
                    for (int i = 0; !stopFlag; i++)
                    {
                        Thread.Sleep(100);
                        sleepCount++;
                        if (sleepCount >= 100)
                        {
                            sleepCount = 0;
                            if (LastRunTime.AddMinutes(1) <= DateTime.Now)
                                break;
                        }
                    }
                    sleepCount = 0;
                    // Advance in one-minute steps so each 60-second backup window meets exactly
                    // one check; after a reload or a delay of over a minute, restart from now.
                    checkTime = LastRunTime.AddMinutes(1) > DateTime.Now.AddMinutes(-1) ? LastRunTime.AddMinutes(1) : DateTime.Now;
                    LastRunTime = checkTime;

                    if (!stopFlag&&
                        PlanTaskList != null && PlanTaskList.Count() > 0)
                    {
                        foreach (Pub_SysDbMngInfo DbMngInfo in PlanTaskList)
                        {
                            if (DbMngInfo.AutoBackup == true)
                            {
                                // RecordType 0 marks a backup plan that is checked every minute;
                                // any other value is an archive plan that runs only on the pass
                                // where the daily trigger fired.
                                if (DbMngInfo.RecordType == 0)
                                {
                                    if (compareTime(DbMngInfo.BackupTime))
                                    {
                                        doBackUpBusiness(DbMngInfo);
                                    }
                                }
                                else if (iNeedDeleteScrap == 1)
                                {
                                    SysExceptInfo.WriteLogToTxt("autobak", "自动归档离场记录");
                                    doPigeonholeBusiness(DbMngInfo);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }

                // Cleared after every pass, including one that threw, so archiving runs once per
                // daily trigger.
                iNeedDeleteScrap = 0;
            }
        }

        /// <summary>
        /// 归档主记录表；保存场内出场表到备份
        /// </summary>
        /// <param name="DbMngInfo"></param>
        private void doPigeonholeBusiness(Pub_SysDbMngInfo DbMngInfo)
        {
            try
            {
                // For archive plans SaveFileCount is a number of days: rows whose OutTime is at or
                // before this cutoff are moved.
                DateTime dt = DateTime.Now.AddDays(-DbMngInfo.SaveFileCount);
                string strSQL = string.Format(@"insert into Report_VehicleInOutInfoHis ([RecordID]
      ,[VehicleNo]
      ,[CardNo]
      ,[CardTypeCode]
      ,[UserTypeName]
      ,[UserNo]
      ,[UserName]
      ,[DeptName]
      ,[InTime]
      ,[InChannelName]
      ,[InOptCode]
      ,[InOptName]
      ,[OutTime]
      ,[OutChannelName]
      ,[OutOptCode]
      ,[OutOptName]
      ,[TimeLength]
      ,[TimeLengthShow]
      ,[ChargeMoney]
      ,[MustMoney]
      ,[ChargeTime]
      ,[PayBegTime]
      ,[PayEndTime]
      ,[FreeCause]
      ,[InImageFile]
      ,[OutImageFile]
      ,[VehicleImageFile]
      ,[UserImageFile]
      ,[CardMoney]
      ,[ChargeKind]
      ,[RecordType]
      ,[AreaID]
      ,[AreaName]
      ,[CaptureImageFile]
      ,[Remark]
      ,[TotalFlat]
      ,[OutTimeStamp]) 
select [RecordID]
      ,[VehicleNo]
      ,[CardNo]
      ,[CardTypeCode]
      ,[UserTypeName]
      ,[UserNo]
      ,[UserName]
      ,[DeptName]
      ,[InTime]
      ,[InChannelName]
      ,[InOptCode]
      ,[InOptName]
      ,[OutTime]
      ,[OutChannelName]
      ,[OutOptCode]
      ,[OutOptName]
      ,[TimeLength]
      ,[TimeLengthShow]
      ,[ChargeMoney]
      ,[MustMoney]
      ,[ChargeTime]
      ,[PayBegTime]
      ,[PayEndTime]
      ,[FreeCause]
      ,[InImageFile]
      ,[OutImageFile]
      ,[VehicleImageFile]
      ,[UserImageFile]
      ,[CardMoney]
      ,[ChargeKind]
      ,[RecordType]
      ,[AreaID]
      ,[AreaName]
      ,[CaptureImageFile]
      ,[Remark]
      ,[TotalFlat]
      ,[OutTimeStamp] from  Report_VehicleInOutInfo where OutTime<='{0}'", dt);

                // Rows are deleted only after the copy succeeded, and only those whose RecordID
                // appears in the history table with OutTime at or before the same cutoff.
                lock (dataProvideLock)
                {
                    if (dataProvide.ExecuteSQL(strSQL))
                    {
                        if (dataProvide.ExecuteSQL(string.Format("delete from Report_VehicleInOutInfo Where RecordID In(select RecordID From Report_VehicleInOutInfoHis Where OutTime<='{0}')", dt)))
                            Report_SysLogService.SaveSysOptLog("自动归档出场表数据成功");
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// 备份数据库数据
        /// </summary>
        /// <param name="DbMngInfo"></param>
        private void doBackUpBusiness(Pub_SysDbMngInfo DbMngInfo)
        {
            int backUpOk = 0;
            // Cycle 01 backs up on every day the time matches. Cycle 02 compares SelectDay with
            // DayOfWeek, where Sunday is 0. Cycle 03 compares SelectDay with the day of the month,
            // so a SelectDay of 31 matches only in months that have a 31st.
            switch (DbMngInfo.BackupCyc)
            {
                case "01"://天
                    doDBBackUp(DbMngInfo.BackupPath);
                    backUpOk = 1;
                    break;
                case "02"://周
                    if (compareWeek(DbMngInfo.SelectDay) == true)
                    {
                        doDBBackUp(DbMngInfo.BackupPath);
                        backUpOk = 1;
                    }
                    break;
                case "03"://月
                    if (compareDay(DbMngInfo.SelectDay) == true)
                    {
                        doDBBackUp(DbMngInfo.BackupPath);
                        backUpOk = 1;
                    }
                    break;
                default:
                    break;
            }

            // SaveFileCount -1 keeps every backup file; any other value is the number of .bak
            // files left after trimming, which runs only after a backup call.
            if (DbMngInfo.SaveFileCount != -1 && backUpOk > 0)
                doDeleteFile(DbMngInfo.BackupPath, DbMngInfo.SaveFileCount);
        }

        /// <summary>
        /// 删除本地文件数据
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="saveFileCount"></param>
        private void doDeleteFile(string directory, int saveFileCount)
        {
            try
            {
                // Names are sorted as strings and the first ones are deleted. With 10 files and
                // saveFileCount 7, deleteCount is 3, and the three lowest names are removed. Any
                // error, such as a missing folder, is swallowed.
                string[] files = Directory.GetFiles(directory, "*.bak");
                if (files.Count() > saveFileCount)
                {
                    int deleteCount = files.Count() - saveFileCount;
                    var files1 = from file in files
                                 orderby file
                                 select file;

                    int i = 0;
                    foreach (var file in files1)
                    {
                        if (i >= deleteCount)
                            break;
                        File.Delete(file);
                        Application.DoEvents();
                        i++;
                    }
                        
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 删除图片文件数据
        /// </summary>
        private void doDeleteImagesFile()
        {
            int saveDays = int.Parse(Tcc_GeneralParams.GetTccGeneralParam("ImageSaveDays"));
            string imagePath = Tcc_GeneralParams.GetTccGeneralParam("ImageSavePath");
            if (saveDays > 0)//大于0表示要删除图片文件
            {
                try
                {
                    SysExceptInfo.WriteLogToTxt("autobak", "自动删除图片");
                    // The expected layout is ImageSavePath, then one folder level, then folders
                    // whose names start with a 10-character date. With saveDays 30, a folder dated
                    // the 1st is removed once the 31st has begun. A folder whose name is shorter
                    // or is not a date throws, is logged and is skipped.
                    string[] imageDir = Directory.GetDirectories(imagePath);
                    string dir;
                    DateTime dt;
                    string fileName;
                    foreach (string path in imageDir)
                    {
                        string[] dateDir = Directory.GetDirectories(path);
                        foreach (string date in dateDir)
                        {
                            try
                            {
                                dir = date.Substring(date.LastIndexOf(Path.DirectorySeparatorChar) + 1, 10);
                                dt = DateTime.Parse(dir);

                                if (dt.AddDays(saveDays) <= DateTime.Now)
                                {
                                    fileName = Path.Combine(new string[] { date });
                                    Directory.Delete(fileName, true);//删除
                                }
                            }
                            catch (Exception ex) 
                            {
                                SysExceptInfo.WriteLogToTxt(ex.Message); 
                            }                                                      
                        }
                    }
                }
                catch (Exception ex) 
                {
                    SysExceptInfo.WriteLogToTxt("doDeleteImagesFile:" + ex.Message); 
                }
            }
        }

        /// <summary>
        /// 与备份时间进行对比
        /// min是60或-24小时内不能多次备份
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private bool compareTime(string time)
        {
            // Compares seconds since midnight for the pass's check time and for the plan time, and is true when the check time
            // is 0 to 59 seconds past it: plan 02:00:00 and check 02:00:30 give A = 30. The second
            // test covers a plan in the last minute of the day that is reached after midnight:
            // plan 23:59:30 (86370) and check 00:00:10 (10) give A = -86360, which is below -86340.
            // A BackupTime that DateTime.Parse rejects throws into the main loop's catch.
            DateTime dt = checkTime;
            string dtString = string.Format("{0} {1}", dt.ToString("yyyy-MM-dd"), time);

            DateTime backTime = DateTime.Parse(dtString);

            long backSeconds = backTime.Hour * 3600 + backTime.Minute * 60 + backTime.Second;
            long nowSeconds = dt.Hour * 3600 + dt.Minute * 60 + dt.Second;

            long A = nowSeconds - backSeconds;

            if (A < 60 && A >= 0 || A < -(24 * 3600 - 60))
                return true;
            return false;
        }

        /// <summary>
        /// 与备份时间进行对比
        /// </summary>
        /// <param name="week"></param>
        /// <returns></returns>
        private bool compareWeek(string week)
        {
            // int.Parse throws on a non-numeric SelectDay, and the main loop's catch logs it.
            if ((int)DateTime.Now.DayOfWeek == int.Parse(week))
                return true;
            return false;
        }

        /// <summary>
        ///  与备份时间进行对比
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private bool compareDay(string day)
        {
            if (DateTime.Now.Day == int.Parse(day))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the given folder if it exists or can be created. Otherwise it returns a Database
        /// folder beside the executable, or an empty string after logging if that also fails.
        /// </summary>
        private static string CheckFilePathIsOK(string TestFile)
        {
            string filepath = "";
            if (Directory.Exists(TestFile) == true)
            {
                filepath = TestFile;
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(TestFile);
                    filepath = TestFile;
                }
                catch (Exception)
                {
                    TestFile = Path.Combine(new string[] { Path.GetDirectoryName(Application.ExecutablePath), "Database" });
                    try
                    {
                        Directory.CreateDirectory(TestFile);
                        filepath = TestFile;
                    }
                    catch (Exception e1)
                    {
                        SysExceptInfo exceptInfo = new SysExceptInfo(e1);
                        exceptInfo.WriteExceptLogToTxt();
                    }
                }
            }

            return filepath;
        }

        private void doDBBackUp(string filePath)
        {
            try
            {
                if (DbConnectionStr != null)
                {
                    Db_Service db_Service = new Db_Service();
                    // The file is written into filePath and named from the database name and the
                    // time from DateFormat.getNowFormatTime; doDeleteFile later picks files to
                    // delete by the sorted order of these names.
                    string execSql = string.Format(@"BACKUP DATABASE {0} TO DISK = '{1}\{2}_{3}.bak'", 
                        DbConnectionStr[1], filePath, DbConnectionStr[1], DateFormat.getNowFormatTime());
                    SysExceptInfo.WriteLogToTxt("autobak", "自动备份数据库：" + execSql);

                    // A nonzero result from ExecuteCommand is logged as success and zero as
                    // failure; exceptions go to the exception log instead.
                    if (db_Service.ExecuteCommand(execSql) != 0)
                        Report_SysLogService.SaveSysOptLog("自动备份备份数据库" + DbConnectionStr[1] + "成功");
                    else
                        Report_SysLogService.SaveSysOptLog("自动备份备份数据库" + DbConnectionStr[1] + "失败");
                }
            }        
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        //判断数据库是否运行在本地服务器上
        private bool IsDBLocalHost()
        {
            string localhostName = string.Empty;
            string localhostIp = Tcc_DevicesThread.GetLocalIP(out localhostName);
            // The configured server is matched by substring against local aliases, and by its host
            // part before any instance name or port against this host's address and its name (also
            // with a domain after it), all in upper case.
            string[] dbConnection = DbConnectionStr;
            if (dbConnection == null)
                return false;
            string dbIp = dbConnection[0].ToUpper();
            string dbHost = dbIp.Split('\\', ',')[0].Trim();
            localhostName = localhostName.ToUpper();

            if (dbIp.Equals(".") ||                      //本机SQLSERVER默认名字
                dbIp.IndexOf("LOCALHOST") >= 0 ||
                dbIp.IndexOf("127.0.0.1") >= 0 ||
                dbHost.Equals(localhostIp) ||
                dbHost.Equals(localhostName) ||
                dbHost.StartsWith(localhostName + "."))
            {
                // Side effect: when the server is local, the daily trigger is reset to midnight at
                // the start of yesterday, so the first pass runs the daily work.
                DateTime now = DateTime.Now;
                AutoDelTime = DateTime.Parse(now.AddDays(-1).ToString("yyyy-MM-dd 00:00:00"));
                return true;
            }

            return false;
        }

        private void SyncServerTime()
        {
            try
            {
                // Reads the server's UTC time; a result equal to MinValue is treated as no time
                // read, and the local clock is then left unchanged.
                DateTime dt;
                lock (dataProvideLock)
                    dt = dataProvide.ReadFirstInfoBySQL(DateTime.MinValue, "select GETUTCDATE()");
                if (dt != DateTime.MinValue)
                {
                    SyncLocalTime.SynchroTime(dt);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }
    }
}
