/*
 * Edits the database connection settings as a four-element array (server, database name, login
 * user, password) read from and saved to an XML store through DB_ConnectMng, and tests them by
 * opening a SqlClient connection. Creating a database runs CREATE DATABASE against master, saves the
 * settings, then splits a script into batches in sqlList. It runs every batch in one transaction
 * on a background thread that posts progress to the UI with BeginInvoke. The upgrade button does
 * the same with an update script. On close the stored settings are compared with a snapshot taken
 * at construction, and a change makes the application exit; closed unchanged from the main window,
 * the main window's threads that Load stopped start again. btnSave.Enabled doubles as the idle
 * flag, so closing is refused while any operation has the buttons disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tcc_UserLibriary;
using System.Threading;
using Db_Services;
using DallaVia;
using System.IO;
using Db_Models;
using System.Data.SqlClient;


namespace ZendeVia.Sys
{
    /// <summary>
    /// 数据库连接设置窗口
    /// </summary>
    public partial class Form_Sys_DBConfig : Form
    {
        /// <summary>
        /// Shallow copy of the stored settings taken when the form is built; compareDBStr compares
        /// it with the store when the form closes.
        /// </summary>
        string[] mOldDbConnectString;

        public Form_Sys_DBConfig()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
            try
            {
                // If the store returns null, Clone throws and the empty catch leaves this field
                // null, which compareDBStr then reports as a change.
                mOldDbConnectString = (string[])(DbConnectString.Clone());

            }
            catch
            {
                
            }
          
        }

        #region 创建数据库相关参数

        /// <summary>
        /// Set true by Load and stopThread and never reset in this class; FormClosed exits the
        /// application only when it is true, otherwise it restores the main form's login check.
        /// </summary>
        private bool exitFlag = false;

        /// <summary>
        /// 初始的连接字符串
        /// </summary>
        string[] initDbConnectString;

        /// <summary>
        /// Result of createDB polled by doProgress: 0 while pending, 1 when InitDb returned 0, 2
        /// when it returned 1, 3 for any other return; updateProgress turns 1, 2 and 3 into
        /// messages.
        /// </summary>
        int createResult = 0;
        /// <summary>
        /// Bound to updateProgress and rebuilt on every tick of doProgress before being posted with
        /// BeginInvoke.
        /// </summary>
        ProgressEvent doProgressEvent;

        public static bool StopFlag = true;

        /// <summary>
        /// Set by FormClosing; doProgress checks it every tick and leaves its loop once it is true.
        /// </summary>
        bool threadStop = false;

        /// <summary>
        /// Makes the body of FormClosed run at most once, even if the close event is raised again.
        /// </summary>
        bool isClose = false;
        #endregion

        /// <summary>
        /// 加载DB连接配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Sys_DBConfig_Load(object sender, EventArgs e)
        {
            // Because Load always sets this, a close after loading takes the exit branch whenever
            // FormClosed sees changed settings.
            exitFlag = true;
            // Cleared while the dialog is open; FormClosed sets it back to true only on the branches
            // that do not exit.
            FormTccMainEasy.checkLoginStatus = false;
            this.initDBConnectionString();
            // Asks the main form instance to stop its thread while the connection may be changed.
            this.stopThread();

        }

        private void stopThread()
        {
            exitFlag = true;
            FormTccMainEasy.GetInstance().StopThread();
        }

        /// <summary>
        /// 当前数据库连接配置
        /// </summary>
        private string[] DbConnectString
        {
            get
            {
                // Every access calls GetDbConnectStringFromXml again; index 0 is the server, 1 the
                // database name, 2 the user, 3 the password, matching saveConnStr.
                return DB_ConnectMng.GetDbConnectStringFromXml();
            }
        }

        /// <summary>
        /// 初始化数据库连接配置
        /// </summary>
        private void initDBConnectionString()
        {
            // The property is read again for the null check and for each field, so each use is a
            // separate read of the store.
            if (this.DbConnectString != null)
            {

                initDbConnectString = this.DbConnectString;
                this.txtServer.Text = this.DbConnectString[0];
                this.txtDBName.Text = this.DbConnectString[1];
                this.txtDBUser.Text = this.DbConnectString[2];
                this.txtDBPwd.Text = this.DbConnectString[3];
            }
            else
            {
                SysMessageBox.ShowMessageBoxError(this, "加载数据库配置信息失败");
            }
        }

        /// <summary>
        /// btnUpdate is not touched here and keeps whatever state it has; btnSave's state set here
        /// is what FormClosing uses to allow or refuse a close.
        /// </summary>
        private void setButtonEnabled(bool enabled)
        {

            btnCancel.Enabled = enabled;
            btnCreateDB.Enabled = enabled;
            btnDBTest.Enabled = enabled;
            btnSave.Enabled = enabled;

        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateDB_Click(object sender, EventArgs e)
        {
            // The group box is re-enabled as soon as CreateDataBase returns, which can be while
            // table batches still run on the worker; the buttons stay disabled until the worker
            // re-enables them.
            gbxDBConfig.Enabled = false;
            try
            {

                // The create script is looked up in a sql folder beside the executable.
                string dbScriptPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\sql\\V81_Create.sql";
                if (File.Exists(dbScriptPath))
                {
                    CreateDataBase(dbScriptPath);
                }
                else
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "数据库脚本不存在");
                }

            }
            catch (Exception ex)
            {
                // Covers failures from CreateDataBase that escape it, including a failed Open on
                // master; the error is shown and written to the text log.
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);//弹出异常信息，用于记录本次操作中的异常
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();

            }
            gbxDBConfig.Enabled = true;

        }



        /// <summary>
        /// Runs the database creation through Db_Manager.InitDb and publishes the outcome in
        /// createResult for doProgress to pick up.
        /// </summary>
        private void createDB()
        {
            try
            {


                // Reset first so a polling doProgress keeps animating until this run produces its
                // own result.
                createResult = 0;
                // Points Db_Manager.SqlConnectString at the entered settings before InitDb runs.
                initConnectionStr();
                int createResult_t = Db_Manager.InitDb();

                // InitDb's return is mapped: 0 logs the creation, runs InitConst and gives 1; 1
                // gives 2; anything else gives 3.
                if (createResult_t == 0)
                {
                    Report_SysLogService.SaveSysOptLog(string.Format("创建数据库:{0}", this.txtDBName.Text));
                    Db_Manager.InitConst();
                    createResult = 1;
                }
                else if (createResult_t == 1)
                {
                    createResult = 2;
                }
                else
                {
                    createResult = 3;
                }
            }
            catch (Exception ex)
            {


                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);//弹出异常信息，用于记录本次操作中的异常
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();


            }

        }

        private void doCreateProgress()
        {
            // 访问用户界面元素的工作线程。

            Thread myThread = new Thread(new ThreadStart(doProgress));
            // Background threads do not keep the process alive, so Application.Exit is not blocked
            // by a running batch or animation.
            myThread.IsBackground = true;
            myThread.Start();
        }

        private void doCreateUpdateProgress()
        {
            // 访问用户界面元素的工作线程。

            Thread myThread = new Thread(new ThreadStart(doUpdateProgress));
            myThread.IsBackground = true;
            myThread.Start();
        }

        private void doCreateDataBaseProgress()
        {
            // 访问用户界面元素的工作线程。

            Thread myThread = new Thread(new ThreadStart(doCreateDBUpdateProgress));
            myThread.IsBackground = true;
            myThread.Start();
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        private void doCreateDBUpdateProgress()
        {
            // Runs on a worker thread; every UI change is queued to the UI thread with
            // BeginInvoke, which returns without waiting for it.
            MethodInvoker mi = new MethodInvoker(delegate()
            {
                this.lblTipMessage.Text = "数据库创建成功，即将初始化数据表...";
                this.progressBar1.Value = this.progressBar1.Maximum;
            });
            this.BeginInvoke(mi);
            // Leaves the queued message on screen for about a second before the batches start.
            Thread.Sleep(1000);

            // Connects to the newly created database by name with a 5 second connect timeout; note
            // the placeholder order: {0} server, {1} user, {2} password, {3} database.
            string connectString = string.Format("Server={0}; Database={3}; User ID={1}; Password={2};Connect Timeout=5",
    this.txtServer.Text, this.txtDBUser.Text, this.txtDBPwd.Text, this.txtDBName.Text.Trim());
            try
            {
                using (SqlConnection conn = new SqlConnection(connectString))
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    conn.Open();
                    // All batches share one transaction, so Commit is reached only after every
                    // batch has run without throwing.
                    SqlTransaction sqlTrans = conn.BeginTransaction();
                    MethodInvoker mi1 = null;
                    for (int i = 0; i < sqlList.Count(); i++)
                    {
                        cmd.Transaction = sqlTrans;
                        cmd.CommandText = sqlList[i];
                        cmd.ExecuteNonQuery();
                        // The delegate runs later on the UI thread, when the loop has moved on and the list may
                        // be cleared: it shows this batch's number and the count as they are now.
                        int n = i + 1, count = sqlList.Count();
                        mi1 = new MethodInvoker(delegate()
                        {
                            this.lblTipMessage.Text = string.Format("正在创建数据表{0}/{1}", n, count);
                            this.progressBar1.Value = n;
                        });
                        this.BeginInvoke(mi1);
                        // Paces the batches by at least 100 ms each, so a 40-batch script takes
                        // four seconds or more.
                        Thread.Sleep(100);

                    }
                    sqlTrans.Commit();
                    sqlTrans.Dispose();
                    conn.Close();
                }
                // The new tables get the program's constant data (menu, roles, the administrator),
                // as createDB does; Db_Manager already points at the new database.
                Db_Manager.InitConst();

                MethodInvoker mi2 = new MethodInvoker(delegate()
                {
                    this.lblTipMessage.Text = "数据库创建完成";
                    this.progressBar1.Value = this.progressBar1.Maximum;
                    // On success the user is told to restart, and the buttons are enabled again so
                    // the form can be closed.
                    SysMessageBox.ShowMessageBoxInfo(this, "数据库创建成功，请关闭软件后重启");
                    this.setButtonEnabled(true);
                    sqlList.Clear();
                });
                this.BeginInvoke(mi2);




            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MethodInvoker mi2 = new MethodInvoker(delegate()
                {
                    // The error text is shown in the progress label, the bar is filled and the
                    // buttons come back so the user can correct and retry.
                    this.lblTipMessage.Text = ex.Message + "修正后请重试";
                    this.progressBar1.Value = this.progressBar1.Maximum;
                    this.setButtonEnabled(true);
                });
                this.BeginInvoke(mi2);
            }
            finally
            {
                // Empties the batch list on every path so the next create or upgrade starts from a
                // clean list.
                sqlList.Clear();
            }
        }

        /// <summary>
        /// Animates the bar independently of the real work: the counter rises by one per tick of at
        /// least 5 ms up to 600, so a result is shown no sooner than about three seconds. Example:
        /// if createResult becomes 1 after one second, ticks continue until the counter hits 600,
        /// then one final call carries the result.
        /// </summary>
        private void doProgress()
        {
            MethodInvoker mi = new MethodInvoker(delegate()
            {
                this.lblTipMessage.Text = "正在创建数据库...";
                this.progressBar1.Value = 0;
            });
            this.BeginInvoke(mi);
            try
            {
                int i = 0;
                while (true)
                {
                    // The stop flag is checked after each sleep, so FormClosing's 100 ms wait
                    // covers many ticks.
                    Thread.Sleep(5);
                    if (threadStop)
                    {
                        break;
                    }
                    i++;
                    // Clamped at 600, the bar's Maximum from the layout code, so repeated ticks
                    // after that keep posting the same value.
                    if (i > 600)
                    {
                        i = 600;
                    }

                    this.doProgressEvent = new ProgressEvent(this.updateProgress);
                    this.BeginInvoke(doProgressEvent, new object[] { i, 0 });
                    // Ends the loop only when both a result exists and the counter has reached
                    // 600.
                    if (createResult == 1 || createResult == 2 || createResult == 3)
                    {
                        if (i >= 600)
                        {
                            this.BeginInvoke(doProgressEvent, new object[] { 600, createResult });
                            break;
                        }
                    }

                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Same transaction and progress pattern as doCreateDBUpdateProgress, for the batches from
        /// the update script; success only updates the label and re-enables the buttons.
        /// </summary>
        private void doUpdateProgress()
        {
            string connectString = string.Format("Server={0}; Database={3}; User ID={1}; Password={2};Connect Timeout=5",
                this.txtServer.Text, this.txtDBUser.Text, this.txtDBPwd.Text, this.txtDBName.Text.Trim());
            try
            {
                using (SqlConnection conn = new SqlConnection(connectString))
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    conn.Open();
                    SqlTransaction sqlTrans = conn.BeginTransaction();
                    MethodInvoker mi = null;
                    // The bar's Maximum was set to the batch count by the caller, so Value i + 1
                    // ends exactly at Maximum.
                    for (int i = 0; i < sqlList.Count(); i++)
                    {
                        cmd.Transaction = sqlTrans;
                        cmd.CommandText = sqlList[i];
                        cmd.ExecuteNonQuery();
                        int n = i + 1, count = sqlList.Count();
                        mi = new MethodInvoker(delegate()
                        {
                            this.lblTipMessage.Text = string.Format("正在升级数据库{0}/{1}", n, count);
                            this.progressBar1.Value = n;
                        });
                        this.BeginInvoke(mi);
                        Thread.Sleep(100);

                    }
                    sqlTrans.Commit();
                    sqlTrans.Dispose();
                    conn.Close();
                }

                MethodInvoker mi2 = new MethodInvoker(delegate()
                {
                    this.lblTipMessage.Text = "数据库升级完成";
                    this.progressBar1.Value = this.progressBar1.Maximum;
                    this.setButtonEnabled(true);
                });
                this.BeginInvoke(mi2);




            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MethodInvoker mi2 = new MethodInvoker(delegate()
                {
                    this.lblTipMessage.Text = ex.Message + "修正后请重试";
                    this.progressBar1.Value = this.progressBar1.Maximum;
                    this.setButtonEnabled(true);
                });
                this.BeginInvoke(mi2);
            }
            finally
            {
                sqlList.Clear();
            }
        }

        /// <summary>
        /// 数据库创建过程中的显示金动态
        /// </summary>
        /// <param name="progress"></param>
        private void updateProgress(int progress, int result)
        {
            // Runs on the UI thread through BeginInvoke; a result of 0 only moves the bar.
            this.progressBar1.Value = progress;
            if (result == 1)
            {
                // Result 1 also saves the entered settings, with the save outcome shown in green
                // or red in lblMessage.
                if (this.saveConnStr())
                {
                    this.showTipMessage(Color.Green, "数据库连接字符串保存成功！");
                }
                else
                {
                    this.showTipMessage(Color.Red, "数据库连接字符串保存失败！");
                }

                this.lblTipMessage.Text = "数据库创建成功";
                SysMessageBox.ShowMessageBoxInfo(this, "数据库创建成功");
                this.setButtonEnabled(true);

            }

            if (result == 2)
            {
                this.lblTipMessage.Text = "数据库已经存在，不能重复创建";
                SysMessageBox.ShowMessageBoxWarning(this, "数据库已经存在，不能重复创建");

                this.setButtonEnabled(true);
            }

            if (result == 3)
            {
                this.lblTipMessage.Text = "数据库创建失败，请检查数据库配置信息是否正确";
                SysMessageBox.ShowMessageBoxError(this, "数据库创建失败，请检查数据库配置信息是否正确");
                this.setButtonEnabled(true);
            }
        }

        /// <summary>
        /// Signature matches updateProgress so it can be posted with an object array of progress
        /// and result.
        /// </summary>
        private delegate void ProgressEvent(int i, int result);

        /// <summary>
        /// 数据库连接测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDBTest_Click(object sender, EventArgs e)
        {
            // The test runs on the UI thread, so the form is unresponsive until Open succeeds or
            // the 5 second timeout ends.
            this.setButtonEnabled(false);

            // With showTip true a failure already shows its own error, so only success is reported
            // here.
            if (this.TestDBConnect(this.getConnectString(), true))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "数据库连接正常");
                Report_SysLogService.SaveSysOptLog("测试数据库连接成功");
            }
            this.setButtonEnabled(true);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {



            // Goes through FormClosing, which refuses the close while btnSave is disabled.
            this.Close();
        }

        /// <summary>
        /// 保存数据库连接配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless a live connection with the entered values succeeds first.
            this.setButtonEnabled(false);
            this.Cursor = Cursors.WaitCursor;
            if (TestDBConnect(this.getConnectString(), true))
            {
                if (this.saveConnStr())
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "数据库连接配置信息保存成功");
                    Db_Services.Db_Manager.SqlConnectString = string.Empty;
                }
                else
                {
                    SysMessageBox.ShowMessageBoxError(this, "数据库连接配置信息保存失败");
                }
            }
            this.Cursor = Cursors.Default;
            this.setButtonEnabled(true);
        }

        private bool saveConnStr()
        {
            // Server, database name and user are trimmed but the password is stored as typed, so
            // spaces around it are kept; the order matches the indexes read by DbConnectString.
            return DB_ConnectMng.SaveDbConnectStringToXml(
                  new string[] { this.txtServer.Text.Trim(), this.txtDBName.Text.Trim(),
                      this.txtDBUser.Text.Trim(), this.txtDBPwd.Text  }
               );
        }

        /// <summary>
        /// lblMessage carries save results, separate from lblTipMessage which carries progress
        /// text.
        /// </summary>
        private void showTipMessage(Color color, string message)
        {
            this.lblMessage.ForeColor = color;
            this.lblMessage.Text = message;
        }

        /// <summary>
        /// 初始化数据库连接字符串
        /// </summary>
        private void initConnectionStr()
        {
            // Unlike the other connection strings in this form, this one uses a 10
            // second timeout and does not trim the values.
            Db_Manager.SqlConnectString = string.Format("Server={0}; Database={1}; User ID={2}; Password={3};Connect Timeout = 10",
           txtServer.Text, txtDBName.Text, txtDBUser.Text, txtDBPwd.Text);

        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Sys_DBConfig_FormClosed(object sender, FormClosedEventArgs e)
        {

            FormTccMainEasy mainForm = null;
            try
            {
                // A direct cast throws when the owner is another form type; the empty catch then
                // leaves mainForm null, which counts like having no owner.
                mainForm = (FormTccMainEasy)this.Owner;
            }
            catch
            {
            }
            // Reduces to: no main-form owner, or settings in the store differ from the snapshot
            // taken in the constructor.
            if (mainForm == null || (mainForm != null && !compareDBStr()))
            {
                if (!isClose)
                {

                    isClose = true;
                    if (exitFlag)
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "系统需退出后重启");
                        // Cleared before Application.Exit, so it is already false while the other
                        // forms close.
                        ConstItemDataMng.ShowCloseConfirmDialog = false;
                        Application.Exit();
                    }
                    else
                    {
                        FormTccMainEasy.checkLoginStatus = true;
                    }
                }
            }
            else if (!isClose)
            {
                // Closed unchanged from the main window: the program goes on, so the login check
                // and the main window's threads that Load stopped start again.
                isClose = true;
                FormTccMainEasy.checkLoginStatus = true;
                mainForm.StartThread();
            }
        }

        /// <summary>
        /// 检测连接字符算是否有改变
        /// </summary>
        /// <returns></returns>
        private bool compareDBStr()
        {
            // Returns true only when both arrays exist and all four elements are equal by ordinal
            // string comparison; for example, a changed password alone returns false at index 3.
            var mConnectString = this.DbConnectString;
            if (mConnectString != null && mOldDbConnectString != null)
            {
                if (mConnectString[0] != mOldDbConnectString[0])
                {
                    return false;
                }
                if (mConnectString[1] != mOldDbConnectString[1])
                {
                    return false;
                }
                if (mConnectString[2] != mOldDbConnectString[2])
                {
                    return false;
                }
                if (mConnectString[3] != mOldDbConnectString[3])
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 窗口关闭中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Sys_DBConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnSave is disabled throughout test, save, create and upgrade, so this refuses a
            // close while any of them is running.
            if (btnSave.Enabled)
            {
                e.Cancel = false;
                // Signals doProgress to stop, and the 100 ms sleep gives its 5 ms loop time to see
                // the flag before the form goes away.
                this.threadStop = true;
                Thread.Sleep(100);

            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <returns></returns>
        private string getConnectString()
        {
            // Used by test and save; values are not trimmed here, unlike saveConnStr, and the
            // connect timeout is 5 seconds.
            string str = string.Format("Server={0}; Database={1}; User ID={2}; Password={3};Connect Timeout=5",
txtServer.Text, txtDBName.Text, txtDBUser.Text, txtDBPwd.Text);
            return str;
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="connectStr"></param>
        /// <returns></returns>
        private bool TestDBConnect(string connectStr, bool showTip)
        {
            // Returns true only if Open succeeds and leaves the connection open; the using block
            // disposes the connection on every path.
            using (SqlConnection con = new SqlConnection(connectStr))
            {
                try
                {
                    con.Open();
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // The failure always goes to the text log; with showTip it is also written to
                    // the system log and shown to the user.
                    if (showTip)
                    {
                        Report_SysLogService.SaveSysOptLog("测试数据库连接失败," + ex.Message);
                        SysMessageBox.ShowMessageBoxError(this, "数据库连接失败," + ex.Message);
                    }
                    SysExceptInfo.WriteLogToTxt(ex.Message);
                    return false;
                }
            }

        }

        string databasePath = @"D:\Database";
        string databasePath_bak = @"C:\Database";
        /// <summary>
        /// Sets path to the D drive folder and creates it if missing; if that throws, for example
        /// because the drive is absent, it tries the C drive folder and sets path to it. Returns
        /// false only when both attempts throw.
        /// </summary>
        private bool createDirctry(ref string path)
        {
            try
            {
                path = databasePath;
                if (!Directory.Exists(databasePath))
                {
                    //如果为真，说明没有，所以创建该目录 
                    Directory.CreateDirectory(databasePath);
                }
                return true;
            }
            catch (Exception)
            {
                try
                {
                    if (!Directory.Exists(databasePath_bak))
                    {
                        Directory.CreateDirectory(databasePath_bak);
                    }
                    path = databasePath_bak;
                    return true;
                }
                catch (Exception)
                {
                    return false;

                }

            }

        }


        private void CreateDataBase(string SqlFilePath)
        {
            string mPath = string.Empty;
            if (createDirctry(ref mPath))
            {
                string dbName = this.txtDBName.Text.Trim();
                // Data and log files are named after the database inside the chosen folder; quotes
                // are doubled for the N'' literals and ] is doubled inside the brackets. Example:
                // a name o'k]x becomes N'o''k]x' in file names and [o'k]]x] as the database name.
                string sqlStr = string.Format(@"CREATE DATABASE [{2}] ON  PRIMARY ( NAME = N'{0}', FILENAME = N'{1}\{0}.mdf' , SIZE = 6144KB , MAXSIZE = UNLIMITED, FILEGROWTH = 1024KB ) LOG ON ( NAME = N'{0}_log', FILENAME = N'{1}\{0}_log.LDF' , SIZE = 832KB , MAXSIZE = 2048GB , FILEGROWTH = 10%)",
                    dbName.Replace("'", "''"), mPath, dbName.Replace("]", "]]"));

                // Connects to master because the target database does not exist yet.
                string LinkStr = string.Format("Server={0}; Database=Master; User ID={1}; Password={2};Connect Timeout = 10",
                     this.txtServer.Text, this.txtDBUser.Text, this.txtDBPwd.Text);

                using (SqlConnection conn = new SqlConnection(LinkStr))
                {
                    // Open is outside the try, so a failed connection propagates to
                    // btnCreateDB_Click's handler.
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sqlStr, conn);
                    try
                    {
                        cmd.CommandTimeout = 30;
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        conn.Close();
                        // Points Db_Manager at the new database before the settings are stored.
                        initConnectionStr();

                        // Tables are filled only when the settings were saved; if the save fails,
                        // the empty database is left and no further message is shown.
                        if (this.saveConnStr())
                        {
                            this.showTipMessage(Color.Green, "数据库连接字符串保存成功！");
                            InitDB(SqlFilePath);
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

            }
            else
            {
                // Shown whenever neither folder could be prepared, even though the C drive was
                // also tried.
                SysMessageBox.ShowMessageBoxWarning(this, "请检查D盘是否有读写权限");
            }


        }

        /// <summary>
        /// Batches shared between the UI thread, which fills them, and the worker thread, which
        /// runs them and clears them when it finishes.
        /// </summary>
        List<string> sqlList = new List<string>();

        private void InitDB(string createSqlPath)
        {
            sqlList.Clear();
            if (File.Exists(createSqlPath))
            {
                this.setButtonEnabled(false);

                using (StreamReader reader = new StreamReader(createSqlPath, System.Text.Encoding.GetEncoding("UTF-8")))
                {
                    string result = string.Empty;
                    try
                    {
                        string line;
                        // A line that is GO or GO; in any case, ignoring surrounding spaces,
                        // closes a batch, and empty lines are skipped. Example: CREATE TABLE A,
                        // then go;, then CREATE TABLE B, then GO gives two batches; text after the
                        // last GO is never added.
                        while ((line = reader.ReadLine()) != null)
                        {
                            if ("GO".Equals(line.Trim().ToUpper()) || "GO;".Equals(line.Trim().ToUpper()))
                            {
                                sqlList.Add(result);
                                result = string.Empty;
                            }
                            else if (line.Length > 0)
                            {
                                result += line;
                                result += Environment.NewLine;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read error leaves the batches read so far, and the worker below still
                        // runs them.
                        SysMessageBox.ShowMessageBoxError(this, ex.Message);
                        this.setButtonEnabled(true);
                    }
                }
                // Maximum equals the batch count so the worker's per-batch Value ends at Maximum.
                this.progressBar1.Maximum = sqlList.Count();
                this.progressBar1.Visible = true;
                this.doCreateDataBaseProgress();

            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "数据库脚本不存在");
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (SysMessageBox.MessageBoxQuestion(this, "确认要升级数据库吗？"))
            {
                // Drops any batches left from an earlier run before reading the update script.
                sqlList.Clear();
                string updateSqlPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\sql\\update.sql";
                if (File.Exists(updateSqlPath))
                {
                    this.setButtonEnabled(false);

                    using (StreamReader reader = new StreamReader(updateSqlPath, System.Text.Encoding.GetEncoding("UTF-8")))
                    {
                        string result = string.Empty;
                        try
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                // Same GO splitting as InitDB, except that empty lines are kept
                                // inside batches here.
                                if ("GO".Equals(line.Trim().ToUpper()) || "GO;".Equals(line.Trim().ToUpper()))
                                {
                                    sqlList.Add(result);
                                    result = string.Empty;
                                }
                                else
                                {
                                    result += line;
                                    result += Environment.NewLine;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            SysMessageBox.ShowMessageBoxError(this, ex.Message);
                            this.setButtonEnabled(true);
                        }
                    }
                    this.progressBar1.Maximum = sqlList.Count();
                    this.progressBar1.Visible = true;
                    this.doCreateUpdateProgress();
                }
                else
                {
                    // A missing update script is reported to the user as the database already
                    // being up to date.
                    SysMessageBox.ShowMessageBoxInfo(this, "数据库已经是最新版本，无需升级");
                }

            }
        }



    }
}
