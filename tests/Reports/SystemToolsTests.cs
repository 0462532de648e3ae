using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DallaVia;
using DallaVia.Threads;
using Db_Models;
using Db_Services;
using Helpers;
using Tcc_UserLibriary;
using Tests.ZendeVia.Monitoring;
using Xunit;
using ZendeVia;
using ZendeVia.DataOpt;
using ZendeVia.Sys;

namespace Tests.ZendeVia.Reports
{
    /// <summary>
    /// The system tools of the 系统设置 tile (Data_ManagerForm) on the SQL Server stand-in.
    /// </summary>
    [Collection("Db_Manager")]
    public class SystemToolsTests
    {
        static SystemToolsTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        private static object field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Answers each message box a form puts up, as long as it runs.
        /// </summary>
        private static Timer dismissMessageBoxes(List<string> messages)
        {
            Timer dismiss = new Timer { Interval = 100 };
            dismiss.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.GetType().FullName.Contains("MessageBox"))
                    {
                        messages.Add(open.Text);
                        open.Close();
                    }
                }
            };
            dismiss.Start();
            return dismiss;
        }

        /// <summary>
        /// The plans are listed and saved by 保存, and a saved plan is run by the program's backup thread, already
        /// running (FormTccMainEasy starts it), without a restart: its backup file and its log row are written.
        /// </summary>
        [Fact]
        public void ListsAndSavesTheBackupPlansWhichTakeEffect()
        {
            Pub_SysDbMngInfo plan = new Pub_SysDbMngInfo();
            plan.RecordID = Guid.NewGuid();
            plan.BackupPath = "/tmp/backup" + plan.RecordID.ToString("N");
            plan.BackupCyc = "02";
            plan.SelectDay = "1";
            plan.BackupTime = "02:00";
            plan.SaveFileCount = 3;
            plan.AutoBackup = true;
            plan.RecordType = 0;
            using (Pub_SysDbMngService service = new Pub_SysDbMngService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, plan));

            List<string> messages = new List<string>();
            Timer dismiss = dismissMessageBoxes(messages);
            Guid added;
            string folder = Path.Combine(Path.GetTempPath(), "backup" + Guid.NewGuid().ToString("N"));
            DateTime start = DateTime.Now;
            Func<SqlParameter[]> logged = () => new[] { new SqlParameter("@text", "自动备份备份数据库%成功"), new SqlParameter("@time", start) };
            DBAutoBackUp_Thread backups = new DBAutoBackUp_Thread();
            backups.StartThread();
            // Opened from the menu: an operator is logged in and the tile is the current module.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            Pub_FunModuleInfo module = Report_SysLogService.CurModuleInfo;
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo("001002", "系统设置");
            try
            {
                using (Data_ManagerForm form = new Data_ManagerForm())
                {
                    form.Show();
                    DataGridView grid = (DataGridView)field(form, "dgvPlan");
                    List<Pub_SysDbMngInfo> shown = grid.Rows.Cast<DataGridViewRow>().Select(r => (Pub_SysDbMngInfo)r.DataBoundItem).ToList();
                    Pub_SysDbMngInfo listed = Assert.Single(shown, p => p.RecordID == plan.RecordID);

                    // An edit in the grid and a new plan, due now, are both stored by 保存.
                    listed.SaveFileCount = 7;
                    form.GetType().GetMethod("btnAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                    Pub_SysDbMngInfo due = (Pub_SysDbMngInfo)grid.Rows[grid.Rows.Count - 1].DataBoundItem;
                    added = due.RecordID;
                    due.BackupPath = folder;
                    due.BackupTime = DateTime.Now.ToString("HH:mm:ss");
                    form.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                    form.Close();
                }
                Stopwatch watch = Stopwatch.StartNew();
                while (SqlHelper.ExecuteScalar<int>(Db_Manager.SqlConnectString, "select count(*) from Report_SysLogInfo where OptDescription like @text and OptTime >= @time", logged()) == 0
                    && watch.Elapsed.TotalSeconds < 60)
                {
                    System.Threading.Thread.Sleep(500);
                }
                Assert.Single(Directory.GetFiles(folder, "*.bak"));
                Assert.Equal(1, SqlHelper.ExecuteScalar<int>(Db_Manager.SqlConnectString, "select count(*) from Report_SysLogInfo where OptDescription like @text and OptTime >= @time and FunModuleCode = '001002'", logged()));
            }
            finally
            {
                backups.StopFlag = true;
                dismiss.Stop();
                Report_SysLogService.CurModuleInfo = module;
                Pub_OptInfoService.OptLogout();
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, "delete from Report_SysLogInfo where OptDescription like @text and OptTime >= @time", logged());
                foreach (string made in new[] { folder, plan.BackupPath })
                    if (Directory.Exists(made))
                        Directory.Delete(made, true);
            }
            using (Pub_SysDbMngService service = new Pub_SysDbMngService())
            {
                Assert.Equal(7, service.ReadOneInfo(plan.RecordID).SaveFileCount);
                Assert.Equal("01", service.ReadOneInfo(added).BackupCyc);
                Assert.True(service.OptOneDataInfo(DataOptType.Delete, service.ReadOneInfo(added)));
                Assert.True(service.OptOneDataInfo(DataOptType.Delete, service.ReadOneInfo(plan.RecordID)));
            }
        }

        /// <summary>
        /// The picture deletion of 车场功能设置 (ImageSaveDays) is done by the backup thread at its start: with 1 day
        /// to keep, a camera's date folder two days old goes and today's stays.
        /// </summary>
        [Fact]
        public void PictureDeletionRemovesTheDateFoldersPastTheDaysToKeep()
        {
            string images = Path.Combine(Path.GetTempPath(), "images" + Guid.NewGuid().ToString("N"));
            string old = Path.Combine(images, "127.0.0.1", DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd_HH"));
            string today = Path.Combine(images, "127.0.0.1", DateTime.Now.ToString("yyyy-MM-dd_HH"));
            Directory.CreateDirectory(old);
            Directory.CreateDirectory(today);
            string[] saved = { Tcc_GeneralParams.GetTccGeneralParam("ImageSaveDays"), Tcc_GeneralParams.GetTccGeneralParam("ImageSavePath") };
            OnLineMonitoringTests.SetParam("ImageSaveDays", "1");
            OnLineMonitoringTests.SetParam("ImageSavePath", images);
            DBAutoBackUp_Thread backups = new DBAutoBackUp_Thread();
            backups.StartThread();
            try
            {
                Assert.True(OnLineMonitoringTests.PumpUntil(() => !Directory.Exists(old), 20), "two days old");
                Assert.True(Directory.Exists(today));
            }
            finally
            {
                backups.StopFlag = true;
                OnLineMonitoringTests.SetParam("ImageSaveDays", saved[0]);
                OnLineMonitoringTests.SetParam("ImageSavePath", saved[1]);
                Directory.Delete(images, true);
            }
        }

        /// <summary>
        /// 项目规模配置 (001008) with 两进两出 lays out lanes entrance 1, exit 1, entrance 2, exit 2 (initChannel, as its
        /// 确定 runs it on a site with no lanes yet): each lane is stored with the camera and the display of its own
        /// side and number.
        /// </summary>
        [Fact]
        public void TwoInTwoOutLayoutWiresEachLaneToTheDevicesOfItsSide()
        {
            List<Guid> areas = global::Tests.DallaVia.GateFlowTests.Rows<Tcc_AreaInfo>("select * from Tcc_AreaInfo").Select(a => a.AreaID).ToList();
            List<Guid> stations = global::Tests.DallaVia.GateFlowTests.Rows<Tcc_WorkstationInfo>("select * from Tcc_WorkstationInfo").Select(w => w.WorkStationID).ToList();
            List<Tcc_ChannelInfo> lanes = null;
            using (Form form = global::Tests.Forms.ChargeInfoFormTests.OpenFromMenu("001008"))
            {
                ((RadioButton)form.Controls.Find("rdoOne", true).Single()).Checked = false;
                ((RadioButton)form.Controls.Find("rdoTwo", true).Single()).Checked = true;
                try
                {
                    Assert.True((bool)form.GetType().GetMethod("initChannel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
                }
                finally
                {
                    lanes = (List<Tcc_ChannelInfo>)field(form, "channelList");
                }
            }
            try
            {
                Dictionary<Guid, string> names = global::Tests.DallaVia.GateFlowTests.Rows<Tcc_DeviceInfo>("select * from Tcc_DeviceInfo").ToDictionary(d => d.DeviceID, d => d.DeviceName);
                List<string> wiring = lanes.Select(l => global::Tests.DallaVia.GateFlowTests.Rows<Tcc_ChannelInfo>("select * from Tcc_ChannelInfo where ChannelID = {0}", l.ChannelID).Single())
                    .Select(l => l.ChannelName + ":" + names[l.DeviceMain] + "," + names[l.DeviceSub]).ToList();
                Assert.Equal(new[] { "入口车道1:入口相机1,入口显示屏1", "出口车道1:出口相机1,出口显示屏1", "入口车道2:入口相机2,入口显示屏2", "出口车道2:出口相机2,出口显示屏2" }, wiring);
            }
            finally
            {
                foreach (Tcc_ChannelInfo lane in lanes ?? new List<Tcc_ChannelInfo>())
                {
                    SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, "delete from Tcc_DeviceInfo where DeviceID = @main or DeviceID = @sub", new SqlParameter("@main", lane.DeviceMain), new SqlParameter("@sub", lane.DeviceSub));
                    SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, "delete from Tcc_ChannelInfo where ChannelID = @id", new SqlParameter("@id", lane.ChannelID));
                }
                foreach (Tcc_AreaInfo area in global::Tests.DallaVia.GateFlowTests.Rows<Tcc_AreaInfo>("select * from Tcc_AreaInfo").Where(a => !areas.Contains(a.AreaID)))
                    SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, "delete from Tcc_AreaInfo where AreaID = @id", new SqlParameter("@id", area.AreaID));
                foreach (Tcc_WorkstationInfo station in global::Tests.DallaVia.GateFlowTests.Rows<Tcc_WorkstationInfo>("select * from Tcc_WorkstationInfo").Where(w => !stations.Contains(w.WorkStationID)))
                    SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, "delete from Tcc_WorkstationInfo where WorkStationID = @id", new SqlParameter("@id", station.WorkStationID));
            }
        }

        /// <summary>
        /// At a first start (the settings name a database that does not exist yet) the program opens the database
        /// settings dialog before any module is current: a connection test against a wrong server shows its failure
        /// and leaves the dialog usable, one against the stand-in shows success.
        /// </summary>
        [Fact]
        public void FirstStartConnectionTestReportsFailureAndSuccess()
        {
            string savedConnect = Db_Manager.SqlConnectString;
            Pub_FunModuleInfo module = Report_SysLogService.CurModuleInfo;
            string[] settings = DB_ConnectMng.GetDbConnectStringFromXml();
            // What Db_Manager reads from a settings file naming a database not made yet (the file itself is shared
            // by every test run on this machine, so it stays as it is).
            Db_Manager.SqlConnectString = string.Format("Server={0}; Database=Park81NoSuchDb; User ID={1}; Password={2};Connect Timeout=30", settings[0], settings[2], settings[3]);
            Report_SysLogService.CurModuleInfo = null;

            List<string> failed = null, passed = null;
            bool usable = false;
            Exception thrown = null;
            Timer steps = new Timer { Interval = 200 };
            steps.Tick += delegate
            {
                Form_Sys_DBConfig form = Application.OpenForms.OfType<Form_Sys_DBConfig>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                steps.Stop();
                Button test = (Button)field(form, "btnDBTest");
                try
                {
                    ((Control)field(form, "txtServer")).Text = "127.0.0.1,1";
                    failed = Lanes.DismissMessageBoxes(test.PerformClick);
                    usable = test.Enabled;
                    ((Control)field(form, "txtServer")).Text = settings[0];
                    passed = Lanes.DismissMessageBoxes(test.PerformClick);
                }
                catch (Exception ex)
                {
                    thrown = ex;
                }
                // Closed at a first start, the dialog asks for a restart and ends the program.
                Lanes.DismissMessageBoxes(form.Close);
                if (!form.IsDisposed)
                    Application.ExitThread();
            };
            steps.Start();
            try
            {
                typeof(FormTccMainEasy).Assembly.GetType("ZendeVia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            finally
            {
                steps.Dispose();
                Db_Manager.SqlConnectString = savedConnect;
                Report_SysLogService.CurModuleInfo = module;
                // The log's shared service may have been made on the missing database: made again on the tests' one.
                typeof(Report_SysLogService).GetField("sysLogService", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                ConstItemDataMng.ShowCloseConfirmDialog = true;
                SqlHelper.ExecuteNonQuery(savedConnect, "delete from Report_SysLogInfo where OptDescription like @text", new SqlParameter("@text", "测试数据库连接%"));
            }
            Assert.Null(thrown);
            Assert.StartsWith("数据库连接失败,", Assert.Single(failed));
            Assert.True(usable);
            Assert.Equal(new[] { "数据库连接正常" }, passed);
        }

        /// <summary>
        /// Opened from the main window (系统设置's 数据库配置), the database settings dialog stops the main window's
        /// background threads while it is open; closed with the settings unchanged, the program goes on and they run
        /// again: a charge recorded after it closed is totalled into the day totals.
        /// </summary>
        [Fact]
        public void ClosedUnchangedFromTheMainWindowTheStoppedThreadsRunAgain()
        {
            Tcc_AreaInfo area = new Tcc_AreaInfo { AreaID = Guid.NewGuid(), AreaName = "外场", VehicleCount = 100, TempCount = 100, SpareCount = 100, BigAreaL = true, ShowCountMode = "01", FullInMode = "01", ForbidInAction = "01" };
            global::Tests.DallaVia.GateFlowTests.Insert(new Tcc_AreaInfoService(), area);
            FormTccMainEasy main = FormTccMainEasy.GetInstance();
            main.Show();
            try
            {
                using (Form_Sys_DBConfig form = new Form_Sys_DBConfig())
                {
                    form.Show(main);
                    form.Close();
                }
                Report_VehicleInOutInfo charge = global::Tests.DallaVia.DayTotalTests.Charge(5, area.AreaID);
                Assert.NotNull(global::Tests.DallaVia.GateFlowTests.WaitFor(() =>
                {
                    using (Report_VehicleInOutService service = new Report_VehicleInOutService())
                        return service.ReadFirstInfoBySQL<Report_VehicleInOutInfo>(null,
                            "select * from Report_VehicleInOutInfo where RecordID = {0} and TotalFlat = 1", charge.RecordID);
                }, 60));
            }
            finally
            {
                main.StopThread();
                main.Dispose();
            }
        }

        /// <summary>
        /// Form_Sys_DBConfig creates a database from sql\V81_Create.sql on the SQL Server stand-in, as
        /// a user does it from the main window: type a database name, press 创建数据库. The database has
        /// its own name so the other tests' Park81 is untouched; the settings it saves are put back after.
        /// </summary>
        [Fact]
        public void CreatesTheDatabaseFromTheScript()
        {
            string dbName = "Park81T" + (DateTime.Now.Ticks % 100000);
            PropertyInfo xmlProperty = typeof(DB_ConnectMng).GetProperty("xmlFileName", BindingFlags.Static | BindingFlags.NonPublic);
            string xmlFile = (string)xmlProperty.GetValue(null);
            string savedXml = File.Exists(xmlFile) ? File.ReadAllText(xmlFile) : null;
            string savedConnect = Db_Manager.SqlConnectString;
            List<string> messages = new List<string>();
            Timer dismiss = dismissMessageBoxes(messages);
            try
            {
                using (Form_Sys_DBConfig form = new Form_Sys_DBConfig())
                {
                    form.Show(FormTccMainEasy.GetInstance());
                    Assert.Equal(DB_ConnectMng.GetDbConnectStringFromXml()[1], ((Control)field(form, "txtDBName")).Text);
                    ((Control)field(form, "txtDBName")).Text = dbName;
                    // What 创建数据库 does once it has found the script beside the program (here beside
                    // ZendeVia.dll: the test host is the executable).
                    string script = Path.Combine(Path.GetDirectoryName(typeof(FormBaseInfo).Assembly.Location), "sql", "V81_Create.sql");
                    form.GetType().GetMethod("CreateDataBase", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { script });

                    Label tip = (Label)field(form, "lblTipMessage");
                    Stopwatch watch = Stopwatch.StartNew();
                    while (tip.Text != "数据库创建完成" && !tip.Text.Contains("修正后请重试") && watch.Elapsed.TotalSeconds < 60)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.Equal("数据库创建完成", tip.Text);
                    Assert.Equal(dbName, DB_ConnectMng.GetDbConnectStringFromXml()[1]);

                    // Settings back as they were before the form closes, so it goes back to the main window.
                    restore(xmlFile, savedXml);
                    form.Close();
                }
                // Closed unchanged, it started the main window's threads again: the main window is not open here.
                FormTccMainEasy.GetInstance().StopThread();
                string connect = string.Format("Server=127.0.0.1; Database={0}; User ID=Sa; Password=;Connect Timeout=10", dbName);
                // The LINQ tables are there, and those only hand-written SQL uses.
                foreach (string table in new[] { "Report_VehicleInOutInfo", "Report_RobotPay", "Tcc_TempCharge", "SyncTableInfo", "temp_interface" })
                {
                    Assert.Equal(0, SqlHelper.ExecuteScalar<int>(connect, "select count(*) from " + table));
                }
                // Seeded, so the administrator can log in after the restart and has the menu.
                Assert.Equal(1, SqlHelper.ExecuteScalar<int>(connect, "select count(*) from Pub_OptInfo where OptCode = @code", new SqlParameter("@code", Pub_OptInfoService.AdminOptCode)));
                Assert.NotEqual(0, SqlHelper.ExecuteScalar<int>(connect, "select count(*) from Pub_FunModuleInfo where FunModuleCode = @code", new SqlParameter("@code", "005020")));
                Assert.NotEmpty(messages);          // 数据库创建成功，请关闭软件后重启
            }
            finally
            {
                dismiss.Stop();
                restore(xmlFile, savedXml);
                Db_Manager.SqlConnectString = savedConnect;
                try
                {
                    SqlHelper.ExecuteNonQuery("Server=127.0.0.1; Database=master; User ID=Sa; Password=;Connect Timeout=10", "DROP DATABASE [" + dbName + "]");
                }
                catch (SqlException)
                {
                    // not created
                }
            }
        }

        /// <summary>
        /// The create and update workers run each script batch as it is (a batch may hold braces, as a GUID default
        /// does), and the progress each queues shows its own batch, also when the window thread runs it after the loop.
        /// </summary>
        [Fact]
        public void ScriptBatchesWithBracesRunAndShowTheirOwnProgress()
        {
            List<string> tips = new List<string>();
            Timer dismiss = dismissMessageBoxes(new List<string>());
            try
            {
                using (Form_Sys_DBConfig form = new Form_Sys_DBConfig())
                {
                    form.Show(FormTccMainEasy.GetInstance());
                    Label tip = (Label)field(form, "lblTipMessage");
                    tip.TextChanged += delegate { tips.Add(tip.Text); };
                    ((ProgressBar)field(form, "progressBar1")).Maximum = 2;
                    foreach (string worker in new[] { "doCreateDBUpdateProgress", "doUpdateProgress" })
                    {
                        // Run on this (the window) thread, the worker's queued progress runs once it has returned.
                        ((List<string>)field(form, "sqlList")).AddRange(new[] { "select '{x}'", "select '{y}'" });
                        form.GetType().GetMethod(worker, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                        Application.DoEvents();
                    }
                    form.Close();
                }
                FormTccMainEasy.GetInstance().StopThread();
            }
            finally
            {
                dismiss.Stop();
            }
            Assert.Equal(new[] { "数据库创建成功，即将初始化数据表...", "正在创建数据表1/2", "正在创建数据表2/2", "数据库创建完成",
                "正在升级数据库1/2", "正在升级数据库2/2", "数据库升级完成" }, tips);
        }

        private static void restore(string xmlFile, string savedXml)
        {
            if (savedXml == null)
            {
                File.Delete(xmlFile);
            }
            else
            {
                File.WriteAllText(xmlFile, savedXml);
            }
        }
    }
}
