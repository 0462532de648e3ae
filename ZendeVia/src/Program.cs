/*
 * The management program's start: reads the settings files beside the executable, checks that the
 * parking database answers (on a first start it does not exist yet, and the database settings dialog,
 * which creates it from sql\V81_Create.sql and seeds it through Db_Manager.InitConst, opens instead),
 * asks the operator to log in, then runs the main window.
 */
using System;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using ZendeVia.Sys;

namespace ZendeVia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DB_ConnectMng.GetConfigStringFromXml();
            // No module is current until a tile opens (ModuleView): the log rows written before, by the settings
            // dialog of a first start and by the automatic backup, count under 系统设置, where both belong.
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo("001002", "系统设置");

            bool dbExists = false;
            try
            {
                using (Db_Service db = new Db_Service())
                {
                    dbExists = db.DatabaseExists();
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            if (!dbExists)
            {
                // Form_Sys_DBConfig creates the database and asks for a restart when it closes.
                Application.Run(new Form_Sys_DBConfig());
                return;
            }

            using (Form_Sys_OptSwapLogin loginForm = new Form_Sys_OptSwapLogin())
            {
                if (loginForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            FormTccMainEasy mainForm = FormTccMainEasy.GetInstance();
            mainForm.Init();
            ApplicationContext context = new ApplicationContext(mainForm);
            // Under Mono, an Application.Exit called in a screen's modal dialog (a licence refusal) ends only the
            // dialog's loop, and this one waits on the gone main window: once it is gone, this loop ends too.
            mainForm.Disposed += delegate { Application.Idle += delegate { context.MainForm = null; Application.ExitThread(); }; };
            Application.Run(context);
        }
    }
}
