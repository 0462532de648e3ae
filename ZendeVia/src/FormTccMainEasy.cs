/*
 * The main window, one per program run (GetInstance). Init, after the login, builds the menu of the logged-in
 * operator: one ModuleView tile per menu group (three-character codes) the operator's role may
 * use, and the group's screens when a group is clicked (OnEventMenuNavicat); the operator's
 * shortcuts (Pub_SysShortcutInfo) show as QuickModuleView tiles until a group is chosen. The
 * background workers of the program's run start when the window loads (and again in StartThread
 * when the database settings dialog, which stops them, closes unchanged) and stop in StopThread and
 * when it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using DallaVia;
using DallaVia.Threads;
using Tcc_UserLibriary;
using ZendeVia.FunModule;

namespace ZendeVia
{
    public partial class FormTccMainEasy : Form
    {
        /// <summary>
        /// Holds the window that GetInstance hands out; it is replaced only when it is null or has
        /// been disposed, so a closed window is rebuilt on the next call.
        /// </summary>
        private static FormTccMainEasy instance;

        /// <summary>
        /// 在线监控打开时为true
        /// </summary>
        public static bool HaveOnLineFlag = false;

        /// <summary>
        /// 数据库配置界面打开期间为false
        /// </summary>
        public static bool checkLoginStatus = true;

        /// <summary>
        /// 当前操作员可用的菜单模块
        /// </summary>
        private List<Pub_FunModuleInfo> moduleList = new List<Pub_FunModuleInfo>();

        /// <summary>
        /// The worker fields stay null until StartThread first runs, and StopThread reads them.
        /// </summary>
        private OptDayTotal_Thread optDayTotalThread;
        private DBAutoBackUp_Thread dbAutoBackUpThread;
        private MoveImage_Thread moveImageThread;
        private DebugLog_Thread debugLogThread;
        private OffLineImage_Thread offLineImageThread;

        public static FormTccMainEasy GetInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new FormTccMainEasy();
            }
            return instance;
        }

        private FormTccMainEasy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按当前操作员的权限初始化菜单
        /// </summary>
        public void Init()
        {
            this.Text = DB_ConnectMng.htConfig["UnitName"] + "车牌识别停车场管理系统";
            this.lblOptName.Text = "当前操作员：" + Pub_OptInfoService.CurOptInfo.OptName;
            ModuleCollection.InitModuleCollection();
            // Only modules whose codes are granted to the current operator go into moduleList,
            // sorted by ModuleOrder; ShowModuleView and InitShortCutView both read that list, so
            // Init must run before either shows anything.
            List<string> purviewCodes = Pub_OptInfoService.ReadOptPurviewInfoList().Select(purview => purview.FunModuleCode).ToList();
            using (Pub_FunModuleService funModuleService = new Pub_FunModuleService())
            {
                moduleList = funModuleService.ReadAllInfoList().Where(module => purviewCodes.Contains(module.FunModuleCode))
                    .OrderBy(module => module.ModuleOrder).ToList();
            }
            this.panelMenu.Controls.Clear();
            // Group tiles are stacked by hand, each Top being the sum of the heights above it:
            // tiles of height 40 and 60 sit at 0 and 40, and a third tile at 100.
            int top = 0;
            // Only codes of exactly three characters become menu tiles; every other module shows
            // only as a child in ShowModuleView or as a shortcut.
            foreach (Pub_FunModuleInfo group in moduleList.Where(module => module.FunModuleCode.Length == 3))
            {
                ModuleView view = new ModuleView(group);
                view.OnEventMenuNavicat += new EventMenuNavicat(ShowModuleView);
                view.Top = top;
                this.panelMenu.Controls.Add(view);
                // The height is read after InitView, so the next tile goes below this tile's final
                // size.
                view.InitView();
                top += view.Height;
            }
            // Until a group is clicked, the module panel shows the shortcuts; it is cleared first,
            // so a repeated Init does not add them twice.
            InitShortCutView(this.panelModule, true);
        }

        /// <summary>
        /// 显示一个菜单组的功能模块
        /// </summary>
        private void ShowModuleView(Pub_FunModuleInfo group)
        {
            this.panelModule.Controls.Clear();
            // Children keep the ModuleOrder sort of moduleList, and no OnEventMenuNavicat handler
            // is attached to their tiles.
            foreach (Pub_FunModuleInfo module in moduleList.Where(module => module.FatherCode == group.FunModuleCode))
            {
                ModuleView view = new ModuleView(module);
                this.panelModule.Controls.Add(view);
                view.InitView();
            }
        }

        /// <summary>
        /// 在panel中显示当前操作员的快捷方式
        /// </summary>
        /// <param name="panel">显示快捷方式的面板</param>
        /// <param name="refresh">清空面板后重新显示</param>
        public void InitShortCutView(Panel panel, bool refresh)
        {
            if (refresh)
            {
                panel.Controls.Clear();
            }
            using (Pub_SysShortcutService shortcutService = new Pub_SysShortcutService())
            {
                foreach (Pub_SysShortcutInfo shortcut in shortcutService.ReadInfoListByOptID(Pub_OptInfoService.CurOptInfo.OptID))
                {
                    Pub_FunModuleInfo module = moduleList.FirstOrDefault(info => info.FunModuleCode == shortcut.FunModuleCode);
                    // A shortcut whose module is not in moduleList is skipped: one the operator
                    // has no right to, or any shortcut read before Init has filled the list.
                    if (module == null)
                    {
                        continue;
                    }
                    QuickModuleView view = new QuickModuleView();
                    view.MenuName = module.FunModuleName;
                    view.ModuleCode = module.FunModuleCode;
                    panel.Controls.Add(view);
                }
            }
        }

        /// <summary>
        /// 启动系统后台线程
        /// </summary>
        public void StartThread()
        {
            // Each call creates new worker objects and overwrites the fields, so StopThread
            // reaches only the latest set.
            optDayTotalThread = new OptDayTotal_Thread();
            optDayTotalThread.StartThread();
            dbAutoBackUpThread = new DBAutoBackUp_Thread();
            dbAutoBackUpThread.StartThread();
            moveImageThread = new MoveImage_Thread();
            moveImageThread.StartThread();
            debugLogThread = new DebugLog_Thread();
            debugLogThread.StartThread();
            offLineImageThread = new OffLineImage_Thread();
            offLineImageThread.StartThread();
            // Reading Handle makes the window handle exist; on the Load path that calls this, it
            // already does.
            DownVideoF_Thread.StartThread(this.Handle);
        }

        /// <summary>
        /// 停止系统后台线程
        /// </summary>
        public void StopThread()
        {
            // The null checks let StopThread run before StartThread; four workers get StopFlag
            // set, while the offline image worker and the static DownVideoF_Thread are told
            // through their StopThread methods.
            if (optDayTotalThread != null) optDayTotalThread.StopFlag = true;
            if (dbAutoBackUpThread != null) dbAutoBackUpThread.StopFlag = true;
            if (moveImageThread != null) moveImageThread.StopFlag = true;
            if (debugLogThread != null) debugLogThread.StopFlag = true;
            if (offLineImageThread != null) offLineImageThread.StopThread();
            DownVideoF_Thread.StopThread();
        }

        private void FormTccMainEasy_Load(object sender, EventArgs e)
        {
            StartThread();
        }

        private void FormTccMainEasy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question is asked only when ShowCloseConfirmDialog is set; answering no cancels
            // the close, which leaves the workers running and the operator logged in.
            if (ConstItemDataMng.ShowCloseConfirmDialog && !SysMessageBox.MessageBoxQuestion(this, "确定要退出系统吗？"))
            {
                e.Cancel = true;
                return;
            }
            StopThread();
            Pub_OptInfoService.OptLogout();
        }
    }
}
