/*
 * Shows a fixed-size shortcut tile configured through the designer properties MenuName and
 * ModuleCode, and opens the screen mapped to that code when its icon is clicked. The click path
 * follows ModuleView's: log the action, look up the type name in ModuleCollection, raise
 * OnEventMenuChangeOpt for "ZendeVia.Spacial", and otherwise create the form by reflection and
 * show it modally. It adds the FormTccMainEasy.HaveOnLineFlag guard, which is raised while online
 * monitoring is open and blocks the area, channel and device screens in the meantime. The loading
 * animation and the charge check reuse ModuleView's static flag and method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Db_Models;
using Tcc_UserLibriary;
using System.Drawing;
using Db_Services;
using Tcc_UserLibriary.CommFun;
using ElneRix;
using ZendeVia.Tcc;

namespace ZendeVia.FunModule
{
    public partial class QuickModuleView : UserControl
    {
        /// <summary>
        /// Caption text. Only InitView reads it, so changing it later does not update the label
        /// until InitView runs again.
        /// </summary>
        private string menuName;
        private string moduleCode;
        /// <summary>
        /// 模块处理时间
        /// </summary>
        [CategoryAttribute("自定义事件"), DescriptionAttribute("点击导航菜单时触发的事件")]
        public event EventMenuNavicat OnEventMenuNavicat;

        [CategoryAttribute("自定义事件"), DescriptionAttribute("点击导航菜单时触发的事件")]
        public event EventMenuChangeOpt OnEventMenuChangeOpt;

        public QuickModuleView()
            : base()
        {
            InitializeComponent();

            // These double-buffering styles keep the tile from flickering when it repaints.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Only the icon is wired to the click handler; the caption does not respond to clicks.
            this.pbxMenu.Click += new EventHandler(ModuleView_Click);
        }
       
        /// <summary>
        /// 模块名称
        /// </summary>
        [DefaultValue(""), Category("菜单信息"), Description("要现实的菜单名称")]
        public string MenuName
        {
            get { return menuName; }
            set {
                this.menuName = value; ;
            }
        }
        /// <summary>
        /// 功能模块代码
        /// </summary>
        [Description("要显示的菜单编号"), DefaultValue(""), Category("菜单信息")]
        public string ModuleCode
        {
            get { return moduleCode; }
            set { 
                // Setting the code rebuilds the tile at once, so MenuName must already be assigned
                // or the caption keeps its old text.
                moduleCode = value;
                InitView();
            }
        }   
        /// <summary>
        /// 初始化模块菜单
        /// </summary>
        public void InitView()
        {
            // The icon is always 60×60, overriding the designer's 80×80. With the tile width of
            // 100, Left becomes (100 - 60) / 2 = 20.
            this.pbxMenu.Height = 60;
            this.pbxMenu.Width = 60;
            this.pbxMenu.Left = (this.Width - this.pbxMenu.Width) / 2;
            // Always loads the full-view "_<code>_1" resource; no hover image is loaded here.
            this.pbxMenu.Image = (Image)Properties.Resources.ResourceManager.GetObject("_" + this.ModuleCode + "_1");
            this.lblMenuName.Text = this.MenuName;
            this.lblMenuName.Left = (this.Width - this.lblMenuName.Width) / 2;
            this.lblMenuName.Top = this.pbxMenu.Height;
            if (this.lblMenuName.Width > this.Width)
            {
                this.Width = this.lblMenuName.Width;
            }
        }

        /// <summary>
        /// 模块菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ModuleView_Click(object sender, EventArgs e)
        {
            // Only the log entry is written, under the tile's own code and name. Every code, whatever its length, goes through the
            // ModuleCollection lookup.
            Report_SysLogService.SaveSysOptLog(this.ModuleCode, this.MenuName, "进入" + this.MenuName + "界面");
            
            string type = ModuleCollection.module[this.ModuleCode];
            if (type == null)
            {
                MessageBox.Show("功能正在开发中，敬请期待");   
                return;
            }

            if (type.Equals("ZendeVia.Spacial"))
            {
                if (OnEventMenuChangeOpt != null)
                {
                    OnEventMenuChangeOpt();
                }
            }
            else
            {
                Type t = Type.GetType(type);

                Form frm = (Form)Activator.CreateInstance(t);

                // Uses the same direct-base-class test as ModuleView, but here the screen keeps
                // its own position and size.
                if (t.BaseType.Name.Equals("FormBaseInfo"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    Form_Pub_UseBaseInfo.userInfo = null;
                    FormBaseInfo frmb = (FormBaseInfo)frm;
                    frmb.ShowInTaskbar = false;
                    frmb.MinimizeBox = false;
                    frmb.Text = this.MenuName;
                    frmb.ShowDialogForm(this);

                    frmb.Dispose();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    frm.ShowInTaskbar = false;
                    frm.Text = this.MenuName;
                    
                    this.Cursor = Cursors.WaitCursor;
                   
                    switch (type)
                    {
                        case "ZendeVia.Form_Tcc_AreaInfo":
                        case "ZendeVia.Form_Tcc_ChannelInfo":
                        case "ZendeVia.TccNew.Form_Tcc_DeviceForm":
                            // The area, channel and device screens are refused while the
                            // monitoring form is open.
                            if (FormTccMainEasy.HaveOnLineFlag)
                            {
                                this.Cursor = Cursors.Default;
                                SysMessageBox.ShowMessageBoxWarning(this, "处于在线监中，禁止操作");
                                frm.Dispose();
                                return;
                            }
                            break;
                        case "ZendeVia.FormTccOnLine":
                            // Only one monitoring form may be open at a time.
                            if (FormTccMainEasy.HaveOnLineFlag)
                            {
                                this.Cursor = Cursors.Default;
                                SysMessageBox.ShowMessageBoxWarning(this, "已经处于在线监中");
                                frm.Dispose();
                                return;
                            }

                            // Entry is refused only when the current time is outside
                            // BegTime..EndTime and neither bound holds its DateTime.MinValue or
                            // DateTime.MaxValue sentinel.
                            if ((DateTime.Now < SyncLocalTime.BegTime || DateTime.Now > SyncLocalTime.EndTime)
                           && SyncLocalTime.BegTime != DateTime.MinValue && SyncLocalTime.EndTime != DateTime.MaxValue)
                            {
                                this.Cursor = Cursors.Default;
                                SysMessageBox.ShowMessageBoxWarning(this, "软件已过期，请联系供货商");
                                return;
                            }
                            else
                            {
                                if (Tcc_GeneralInfoService.ReadGeneralInfo("OnLineGetCameraRecord", "Tcc_General").ParamData.Equals("1"))
                                {
                                    using (Form_GetOffLineBeforeOnLine pwd = new Form_GetOffLineBeforeOnLine())
                                    {
                                        pwd.Show();
                                    }
                                }
                            }

                            // The loading loop watches ModuleView.Is_Open_OnLineForm rather than
                            // this class's own static field, so both tile types share one flag.
                            showLoading();
                            if (ModuleView.checkHasChargeInfo())
                            {
                                string msg = string.Empty;
                                if (DOG.getInstance().CheckDogBusiness(ref msg))
                                {
                                    ((FormTccOnLine)frm).Init();
                                }
                                else
                                {
                                    SysMessageBox.ShowMessageBoxError(this, msg);
                                    ConstItemDataMng.ShowCloseConfirmDialog = false;
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                // Sets the shared flag to stop the loading loop before giving up.
                                ModuleView.Is_Open_OnLineForm = true;
                                this.Cursor = Cursors.Default;
                                SysMessageBox.ShowMessageBoxStop(this, "本系统还没配置好收费标准，请到【计费规则管理】与【车场计费管理】进行配置！");
                                frm.Dispose();
                                return;
                            }

                            ConstItemDataMng.onLineForm = frm;

                            // Raised only after every check passes, just before ShowDialog. The
                            // early returns above leave it untouched.
                            FormTccMainEasy.HaveOnLineFlag = true;

                            this.Cursor = Cursors.Default;
                            break;
                        case "ZendeVia.Form_Tcc_CenterCharge":
                            ((Form_Tcc_CenterCharge)frm).Init(string.Empty);
                            break;

                        default:
                            break;
                    }
                    this.Cursor = Cursors.Default;
                    frm.ShowDialog(this);
                    frm.Dispose();
                    // Lowers the guard once the monitoring dialog has closed and been disposed,
                    // which lets the guarded screens and a new monitoring session open again.
                    if (type.Equals("ZendeVia.FormTccOnLine"))
                    {
                        FormTccMainEasy.HaveOnLineFlag = false;
                    }
                }
            }
        }
        /// <summary>
        /// 显示加载视图
        /// </summary>
        public void showLoading()
        {
            System.Threading.Thread loadThread = new System.Threading.Thread(new System.Threading.ThreadStart(loadView));
            loadThread.IsBackground = true;
            loadThread.Start();
        }
        private void loadView()
        {
            loading = new Form_Loading();
            loading.Title = "正在进入在线监控，请耐心等待";
            loading.init();
            loading.doLoadingEvent = new doLoadingEvent(upateView);
            loading.ShowDialog();
        }
        /// <summary>
        /// Reports progress values cycling from 1 to 6 every 200 ms until
        /// ModuleView.Is_Open_OnLineForm becomes true, then returns -1.
        /// </summary>
        private int upateView()
        {
            int val = 0;
            while (!ModuleView.Is_Open_OnLineForm)
            {
                val++;
                loading.Worker.ReportProgress(val);
                if (val > 5)
                {
                    val = 0;
                }
                System.Threading.Thread.Sleep(200);
            }
            return -1;
        }
      
        Form_Loading loading;

        public static bool Is_Open_OnLineForm = false;
        public static bool Is_Close_OnLineForm = false;


        /// <summary>
        /// 检查是否设置了收费规则
        /// </summary>
        /// <returns></returns>
        public static bool checkHasChargeInfo()
        {
            // Same check as ModuleView.checkHasChargeInfo: both lists must be non-empty, and both
            // services are disposed even if a read throws.
            bool result = false;
            Tcc_ChargeInfoService chargeInfoServ = Data_Provide<Tcc_ChargeInfo>.GetService() as Tcc_ChargeInfoService;

            Tcc_UserAreaChargeService userChargeServ = Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
            try
            {
                List<Tcc_ChargeInfo> chargeInfo = chargeInfoServ.ReadAllInfoList();

                List<Tcc_UserAreaCharge> userChargeInfo = userChargeServ.ReadAllInfoList();

                result = chargeInfo.Count() > 0 && userChargeInfo.Count > 0;
            }
            finally
            {
                chargeInfoServ.Dispose();
                userChargeServ.Dispose();
            }
            return result;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs an extended window-style bit into the base creation parameters each time the
                // control's window handle is created, keeping the other base values.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
