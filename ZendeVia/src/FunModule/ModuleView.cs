/*
 * Renders one menu tile, an icon with a centred caption, for a Pub_FunModuleInfo record, and turns
 * a click on the icon into navigation. Each click is logged first. A three-character module code
 * then raises OnEventMenuNavicat; any other code is looked up in ModuleCollection to get a form
 * type name, and that form is created by reflection and shown modally. Before the
 * online-monitoring form opens, the licence period, the charge configuration and the hardware key
 * are checked while a Form_Loading dialog runs on its own thread. The static Is_Open_OnLineForm
 * flag, shared with QuickModuleView, is what ends that loading loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary.CommFun;
using ElneRix;
using ZendeVia.Properties;
using Tcc_UserLibriary;
using ZendeVia.Tcc;

namespace ZendeVia.FunModule
{
    /// <summary>
    /// 模块显示控件
    /// </summary>
    public partial class ModuleView : UserControl // 我们这一层可以理解为UI层
    {
        /// <summary>
        /// 菜单模块对象
        /// </summary>
        Pub_FunModuleInfo module;

        /// <summary>
        /// 是否为显示菜单
        /// </summary>
        private bool isShortView = false;

        /// <summary>
        /// 鼠标进入时的图片
        /// </summary>
        private Image mouseEnterImage = null;

        /// <summary>
        /// 菜单界面图片
        /// </summary>
        private Image moduleViewImage = null;
        /// <summary>
        /// 模块处理时间
        /// </summary>
        [CategoryAttribute("自定义事件"), DescriptionAttribute("点击导航菜单时触发的事件")]
        public event EventMenuNavicat OnEventMenuNavicat;

        /// <summary>
        /// Raised with no argument when the module code maps to "ZendeVia.Spacial"; no form is
        /// created in that case.
        /// </summary>
        [CategoryAttribute("自定义事件"), DescriptionAttribute("点击导航菜单时触发的事件")]
        public event EventMenuChangeOpt OnEventMenuChangeOpt;

        /// <summary>
        /// Only stores the module and wires the click. InitView must run afterwards, with
        /// IsShortView already set, to load the images and the caption.
        /// </summary>
        public ModuleView(Pub_FunModuleInfo module)
        {
            this.InitializeComponent();
            // Only the picture box is wired, so clicks on the caption or on the empty tile area do
            // nothing.
            this.pbxMenu.Click += new EventHandler(ModuleView_Click);
            this.module = module;
        }
        /// <summary>
        /// 菜单对象
        /// </summary>
        public Pub_FunModuleInfo Module
        {
            get { return module; }
        }

        public PictureBox MenuPicture
        {
            get { return this.pbxMenu; }
        }

        public Label MenuName
        {
            get { return this.lblMenuName; }
        }

        /// <summary>
        /// 得到或设置是否为精简模式菜单
        /// </summary>
        public bool IsShortView
        {
            get { return isShortView; }
            set { isShortView = value; }
        }

        /// <summary>
        /// 得到或设置鼠标进入时的图片
        /// </summary>
        public Image MouseEnterImage
        {
            get { return mouseEnterImage; }
            set { mouseEnterImage = value; }
        }

        /// <summary>
        /// 得到或设置菜单界面图片
        /// </summary>
        public Image ModuleViewImage
        {
            get { return moduleViewImage; }
            set { moduleViewImage = value; }
        }
        /// <summary>
        /// 初始化模块菜单
        /// </summary>
        public void InitView()
        {
            this.pbxMenu.Height = this.MenuPicture.Height;
            this.pbxMenu.Width = this.MenuPicture.Width;
            // Centres the icon: with the designer width of 100 and an 80-pixel icon, Left becomes
            // (100 - 80) / 2 = 10.
            this.pbxMenu.Left = (this.Width - this.pbxMenu.Width) / 2;
            // Resource names are built from the module code. For code "101" the short view uses
            // "_101" for the normal and hover images alike, and the full view uses "_101_1" and
            // "_101_1_enter". A missing resource gives null, which leaves the icon blank.
            if (isShortView)
            {
                this.pbxMenu.Image = (Image)Resources.ResourceManager.GetObject("_" + module.FunModuleCode);
                this.ModuleViewImage = (Image)Resources.ResourceManager.GetObject("_" + module.FunModuleCode);
                this.MouseEnterImage = (Image)Resources.ResourceManager.GetObject("_" + module.FunModuleCode);
            }
            else
            {
                this.pbxMenu.Image = (Image)Resources.ResourceManager.GetObject("_" + module.FunModuleCode + "_1"); // 图标
                this.ModuleViewImage = (Image)Resources.ResourceManager.GetObject("_" + module.FunModuleCode + "_1");
                this.MouseEnterImage = (Image)Resources.ResourceManager.GetObject("_" + module.FunModuleCode + "_1_enter");
            }
            this.lblMenuName.Text = module.FunModuleName; // 文本
            // The caption is AutoSize, so its width already fits the new text when it is centred
            // and placed directly under the icon.
            this.lblMenuName.Left = (this.Width - this.lblMenuName.Width) / 2;
            this.lblMenuName.Top = this.pbxMenu.Height;

            // A caption wider than the tile widens the tile to the caption's width.
            if (this.lblMenuName.Width > this.Width) // 界面宽度控制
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
            // The current module is handed to Report_SysLogService before the log entry is
            // written.
            Report_SysLogService.CurModuleInfo = module; // 返回当前模块信息到SysLog里面
            Report_SysLogService.SaveSysOptLog("进入" + module.FunModuleName + "界面");
            // Three-character codes never open a form. Subscribers receive the module, and the
            // method returns even when no handler is attached.
            if (this.module.FunModuleCode.Length == 3)
            {
                if (OnEventMenuNavicat != null)
                {
                    OnEventMenuNavicat(this.module); // 进入下一个界面的View
                }
                return;
            }
            // A null mapping means no screen is configured for the code, so the user is told and
            // nothing opens.
            string type = ModuleCollection.module[this.module.FunModuleCode];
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
                // The mapped string must be a type name that Type.GetType can resolve from here.
                // It must also name a Form with a public parameterless constructor, because both
                // CreateInstance and the cast depend on that.
                Type t = Type.GetType(type);
                Form frm = (Form)Activator.CreateInstance(t); // 根据类型（type）初始化文件
                // Only the direct base class is compared, by name. A form that derives from
                // FormBaseInfo through an intermediate class therefore takes the plain-form
                // branch.
                if (t.BaseType.Name.Equals("FormBaseInfo")) // 判断文件是否继承FormBaseInfo类
                {
                    this.Cursor = Cursors.WaitCursor;
                    Form_Pub_UseBaseInfo.userInfo = null;
                    FormBaseInfo frmb = (FormBaseInfo)frm;
                    frmb.Location = new Point(0, 0);
                    // The screen is pinned to the top-left corner and sized to the main window's
                    // width and to its height less 70 pixels.
                    frmb.Height = FormTccMainEasy.GetInstance().Height - 70;
                    frmb.Width = FormTccMainEasy.GetInstance().Width;
                    frmb.ShowInTaskbar = false;
                    frmb.MinimizeBox = false;
                    frmb.Text = this.module.FunModuleName;
                    // The form is disposed and the cursor restored as soon as ShowDialogForm
                    // returns.
                    frmb.ShowDialogForm(this);

                    frmb.Dispose();
                    this.Cursor = Cursors.Default;
                }
                else // 不是继承于FormBaseInfo类
                {
                    frm.ShowInTaskbar = false;
                    frm.Text = this.module.FunModuleName;

                    this.Cursor = Cursors.WaitCursor;
                    switch (type)
                    {
                        case "ZendeVia.FormTccOnLine":
                            // Entry is refused only when the current time lies outside
                            // BegTime..EndTime and neither bound holds its sentinel. If BegTime is
                            // DateTime.MinValue or EndTime is DateTime.MaxValue, the period check
                            // is skipped altogether.
                            if ((DateTime.Now < SyncLocalTime.BegTime || DateTime.Now > SyncLocalTime.EndTime)
                             && SyncLocalTime.BegTime != DateTime.MinValue && SyncLocalTime.EndTime != DateTime.MaxValue) // 开始和结束时间
                            {
                                this.Cursor = Cursors.Default;
                                SysMessageBox.ShowMessageBoxWarning(this, "软件已过期，请联系供货商");
                                return;
                            }
                            else
                            {
                                // When the general setting OnLineGetCameraRecord is "1",
                                // Form_GetOffLineBeforeOnLine is created and shown before
                                // monitoring starts.
                                if (Tcc_GeneralInfoService.ReadGeneralInfo("OnLineGetCameraRecord", "Tcc_General").ParamData.Equals("1"))
                                {
                                    using (Form_GetOffLineBeforeOnLine pwd = new Form_GetOffLineBeforeOnLine())
                                    {
                                        pwd.Show();
                                    }
                                }
                            }

                            // The loading dialog starts before the charge query and the key check
                            // so that it is visible while they run. It keeps animating until
                            // Is_Open_OnLineForm becomes true.
                            showLoading();
                            if (checkHasChargeInfo()) // 检查是否有收费信息
                            {
                                string msg = string.Empty;
                                // If the key check fails, the message filled in by
                                // CheckDogBusiness is shown and the whole application exits
                                // without the usual close confirmation.
                                if (DOG.getInstance().CheckDogBusiness(ref msg)) // 检查加密锁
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
                                // Setting the shared flag ends upateView's loop; the monitoring
                                // form that was created is then left unshown.
                                Is_Open_OnLineForm = true;
                                this.Cursor = Cursors.Default;
                                SysMessageBox.ShowMessageBoxStop(this, "本系统还没配置好收费标准，请到【计费规则管理】与【车场计费管理】进行配置！");
                                frm.Dispose();
                                return;
                            }

                            // The monitoring form is published on ConstItemDataMng before it is
                            // shown, so other code can reach it while it is open.
                            ConstItemDataMng.onLineForm = frm;

                            this.Cursor = Cursors.Default;
                            break;
                        case "ZendeVia.Form_Tcc_CenterCharge":
                            ((Form_Tcc_CenterCharge)frm).Init(string.Empty);
                            break;
                        case "ZendeVia.PubNew.Form_Pub_ShortCut":
                            ((PubNew.Form_Pub_ShortCut)frm).optInfo = Pub_OptInfoService.CurOptInfo;
                            break;
                        default:
                            break;
                    }
                    this.Cursor = Cursors.Default;
                    frm.ShowDialog(this); // 进入界面
                    frm.Dispose();
                    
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
        /// <summary>
        /// 处理动画
        /// </summary>
        private void loadView()
        {
            // Runs on the thread started by showLoading, so the loading dialog gets its own modal
            // loop, separate from the UI thread that is busy in the click handler.
            loading = new Form_Loading();
            loading.Title = "正在进入在线监控，请耐心等待";
            loading.init();
            loading.doLoadingEvent = new doLoadingEvent(upateView);
            loading.ShowDialog();
        }
        /// <summary>
        /// Reports progress every 200 ms while Is_Open_OnLineForm is false. val goes 1, 2 … 6 and
        /// resets to 0 right after reporting 6, so the reported values cycle through 1 to 6.
        /// Returns -1 once the flag is true; in this file the flag is set only when charge rules
        /// are missing.
        /// </summary>
        private int upateView()
        {
            int val = 0;
            while (!Is_Open_OnLineForm)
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
      
        /// <summary>
        /// 是否为在线监控软件开启拥有金额信息
        /// </summary>
        public static bool Is_Open_OnLineForm = false;
        public static bool Is_Close_OnLineForm = false;
        /// <summary>
        /// Assigned on the loading thread by loadView; upateView reports progress through its
        /// Worker.
        /// </summary>
        Form_Loading loading;

        private void ModuleView_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ModuleView_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 检查是否设置了收费规则
        /// </summary>
        /// <returns></returns>
        public static bool checkHasChargeInfo()
        {
            bool result = false;
            // Both services come from Data_Provide and are disposed in the finally block even when
            // a read throws; the exception still reaches the caller.
            Tcc_ChargeInfoService chargeInfoServ = Data_Provide<Tcc_ChargeInfo>.GetService() as Tcc_ChargeInfoService;

            Tcc_UserAreaChargeService userChargeServ = Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
            try
            {
                List<Tcc_ChargeInfo> chargeInfo = chargeInfoServ.ReadAllInfoList();

                List<Tcc_UserAreaCharge> userChargeInfo = userChargeServ.ReadAllInfoList();

                // Both tables must hold rows. For example, three charge rules with no user-area
                // charge rows gives false.
                result = chargeInfo.Count() > 0 && userChargeInfo.Count > 0;
            }
            finally
            {
                chargeInfoServ.Dispose();
                userChargeServ.Dispose();
            }
            return result;
        }

    }
}
