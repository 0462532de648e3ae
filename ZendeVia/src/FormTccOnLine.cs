/*
 * Runs the live monitoring window for a parking system. Init loads settings and the device, area,
 * user-type and lane lists into shared DallaViaervices state, starts the shift-total and
 * data-convert threads, and builds one video cell per lane in a grid sized by lane count. Load and
 * a one-shot timer then start the ETC payment links and the cameras. Flow-service events reach the
 * record list, the transit panel and the device-log grid through BeginInvoke. Timers refresh free
 * spaces every 5 seconds, redraw a clock every second, and every 5 minutes run the expiry and
 * CheckDogBusiness checks and trim memory. Closing asks for confirmation, then stops threads,
 * devices and payment links in a fixed order while a loading dialog runs on its own thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Net_Devices;
using NetWork.TCP;
using ElneRix;
using DallaVia;
using DallaVia.Bolink;
using DallaVia.Threads;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using ZendeVia.FunModule;
using ZendeVia.Sys;
using ZendeVia.Tcc;

namespace ZendeVia
{
    public partial class FormTccOnLine : Form
    {
        /// <summary>
        /// Win32 call used by ClearMemory. Passing -1 for both sizes asks Windows to trim the
        /// working set of the process.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, IntPtr minSize, IntPtr maxSize);

        /// <summary>
        /// Thread that owns the shift totals. The form sets NeedNewTotal on it after each transit,
        /// in Init and around a shift change. It receives updateChangeClassInfoProc as its update
        /// callback, and FormClosing sets its StopFlag.
        /// </summary>
        private ChangeClass_Thread changeClassThread;

        /// <summary>
        /// Started once in Init and stopped only through StopFlag when the form closes. Nothing
        /// else in the form talks to it.
        /// </summary>
        private DataConvert_Thread dataConvertThread;

        /// <summary>
        /// True when the quick-action tab must be rebuilt the next time it is selected. It starts
        /// true and is set again after a successful shift change.
        /// </summary>
        private bool needRefreshShortView = true;

        private static object transit_lock = new object();

        private static object vehicleCount_lock = new object();

        /// <summary>
        /// Cache that maps a device model code to its display name for the device-log grid. It is
        /// static, so every instance of the form shares it, and it is never cleared.
        /// </summary>
        private static Hashtable htDeviceModel = new Hashtable();

        /// <summary>
        /// Font size for the record list, read from OnlineFontSize in Init and kept between 10 and
        /// 72. The column widths in initTransitDataColumnInfoList scale with it.
        /// </summary>
        private int FontSize = 10;

        /// <summary>
        /// Rows bound to the device-log grid. showDeviceLogInfoDelegateProc fills the list and
        /// empties it whenever it reaches the grid's PageRowNum.
        /// </summary>
        private List<Report_DeviceLogInfo> curPageDeviceLogInfos = new List<Report_DeviceLogInfo>();

        private bool init = true;

        /// <summary>
        /// Created only when BolinkPay is "1" and at least one lane exists. Otherwise it stays
        /// null, which FormClosing checks before stopping it.
        /// </summary>
        private Tcc_CloudPayMng cloudThread;

        /// <summary>
        /// Backing field for curItemInfo. It may be null until the first read, when the getter
        /// creates an empty record.
        /// </summary>
        private Tcc_TransitShowInfo _curItemInfo;

        /// <summary>
        /// Local IP address. It forms part of the names under which the video width and the grid
        /// height are stored, so each workstation keeps its own layout.
        /// </summary>
        private string hostIP = string.Empty;

        /// <summary>
        /// Video controls in the same order as DallaViaervices.ChannelList, so index i belongs to
        /// lane i. Grid cells past the last lane are also in the list, holding empty controls.
        /// </summary>
        private List<IVideoMngInterface> vedioList = new List<IVideoMngInterface>();

        /// <summary>
        /// Last free-space count shown for each AreaID. It is static and is compared on every
        /// 5-second tick, so the area grid and the LEDs refresh only when a count changes.
        /// FormClosing clears it, so the next window refreshes on its first tick.
        /// </summary>
        private static Hashtable htVehicleCount = new Hashtable();

        /// <summary>
        /// Cleared only by timer1 before a forced close, so that close skips the confirmation
        /// dialog.
        /// </summary>
        private bool showExitDialog = true;

        /// <summary>
        /// Set after the device-log grid's first binding, which passes the column definitions.
        /// Later bindings pass only the row count.
        /// </summary>
        private bool isInitDeviceLogChsColumn;

        /// <summary>
        /// Follows the same first-binding rule for the free-space grid, dataGridPager2.
        /// </summary>
        private bool isInitAreaCountChsColumn;

        /// <summary>
        /// Follows the same first-binding rule for the shift-total grid, dataGridPager3.
        /// </summary>
        private bool isInitChangeClassChsColumn;

        /// <summary>
        /// Set early in FormClosing so that shift-total callbacks still arriving during shutdown
        /// are ignored.
        /// </summary>
        private bool formClose;

        /// <summary>
        /// True when the last shift-total read found a record. btPrint_Click prints only in that
        /// case.
        /// </summary>
        private bool isHasDataInfo;

        /// <summary>
        /// Grid of video cells, created in createVideosProc only when lanes exist. It is null
        /// otherwise, and every loop over its controls checks for that.
        /// </summary>
        private TableLayoutPanel vedioLayout;

        /// <summary>
        /// Stored layout record loaded by setLayoutUISize and reused by saveLayoutUISet. Closing
        /// therefore updates the same record instead of creating a new one.
        /// </summary>
        private Tcc_GeneralInfo generalInfoWidth;

        private Tcc_GeneralInfo generalInfoHight;

        /// <summary>
        /// Shift-change login dialog. It is created on first use and reused for later shift
        /// changes.
        /// </summary>
        private Form_Sys_OptSwapLogin optSwapLoginForm;

        /// <summary>
        /// Loading dialog shown during close. loadView creates it on its own thread.
        /// </summary>
        private Form_Loading loading;

        /// <summary>
        /// Hour seen at the previous timer1 tick. It is -1 before the first tick, so the first tick
        /// always takes the time-sync branch.
        /// </summary>
        private int LastHour = -1;

        /// <summary>
        /// Set once the record list has its columns.
        /// </summary>
        private bool isInitListView;

        public FormTccOnLine()
        {
            InitializeComponent();
            Icon = Tcc_FlowConvers.MainIcon;
            // Row selection in the record list sets curItemInfo. The three grid formatters are
            // attached next. The two DallaViaervices events deliver transit records and device
            // events, and their handlers reach the controls through BeginInvoke.
            commListView1.SelectedIndexChanged += ListViewRowChange;
            dataGridPager4.OnCellFormatting += dataGrid4CellFormatting;
            dataGridPager2.OnCellFormatting += dataGrid2CellFormatting;
            dataGridPager3.OnCellFormatting += dataGrid3CellFormatting;
            DallaViaervices.ShowTransitInfoDel += showTransitInfoDelegateProc;
            DallaViaervices.ShowDeviceLogInfoDel += showDeviceLogInfoDelegateProc;
        }

        /// <summary>
        /// Loads settings and shared lists, starts the worker threads, builds the video grid, and
        /// finally enables the timers that drive everything else. The null checks on the two
        /// threads stop a second call from starting them again.
        /// </summary>
        public void Init()
        {
            try
            {
                // Examples: an empty OnlineFontSize gives 10, "80" is out of range and gives 10,
                // and "12" gives 12. A non-numeric value throws inside the try, which leaves
                // FontSize and the list font as they were.
                string fontSizeStr = Tcc_GeneralParams.GetTccGeneralParam("OnlineFontSize");
                if (fontSizeStr.Length == 0)
                {
                    fontSizeStr = "10";
                }
                FontSize = int.Parse(fontSizeStr);
                if (FontSize < 10 || FontSize > 72)
                {
                    FontSize = 10;
                }
                Font newFont = new Font("微软雅黑", FontSize, FontStyle.Regular);
                commListView1.Font = newFont;
            }
            catch
            {
            }
            bool showUserIDFlag = false;
            // A NoShowManName of "1" sets showUserIDFlag for the transit panel; an empty value or
            // any other value clears it. initTransitDataColumnInfoList reads the same setting for
            // the UserName column flag.
            string NoShowManNameStr = Tcc_GeneralParams.GetTccGeneralParam("NoShowManName");
            if (NoShowManNameStr.Length == 0)
            {
                NoShowManNameStr = "0";
            }
            if (NoShowManNameStr.Equals("1"))
            {
                showUserIDFlag = true;
            }
            else
            {
                showUserIDFlag = false;
            }
            Icon = Tcc_FlowConvers.MainIcon;
            // The socket table is cleared here and again on close, so each monitoring session
            // starts with an empty table.
            TcpSocketNetMng.htSocketTcp.Clear();
            userControlTransit1.init(showUserIDFlag);
            Tcc_FlowConvers.Init();
            //读取运行参数配置数据
            DallaViaervices.Init(false);
            Tcc_MoveJpegFile.htPic.Clear(); //直接清除历史上次找到的图片信息
            //手机入场管理关联:线程启动
            UdpMobileMng.getInstance().InintUdpoInfo(27008);
            // When LedQrcode is "1" the QR URL is set up here. createVideos checks the same
            // parameter to generate a code for each lane.
            if (Tcc_GeneralParams.GetTccGeneralParam("LedQrcode").Equals("1"))
            {
                LedQrCode.InitCodeUrl();
            }
            toolStripStatusLabel2.Text = "退出监控";
            try
            {
                // Any failure here, including a missing database file, is ignored so monitoring
                // still starts.
                CompactAccessDB();
            }
            catch
            {
            }

            //加载图像缓存
            Tcc_UserLibriary.CommFun.ImageHelper.CUR_IMAGEHEAD = Tcc_GeneralParams.GetTccGeneralParam("ImageSavePath");
            // The area list and the device, user-type and lane lists below go into shared
            // DallaViaervices state that the later handlers read. The area list is read again on
            // every free-space tick.
            initAreaList();
            DallaViaervices.DeviceList = Tcc_DeviceInfoService.ReadAllDeviceInfo();
            DallaViaervices.tempUserTypeList = Tcc_TempUserTypeService.ReadInfoList();
            DallaViaervices.fixUserTypeList = Tcc_FixUserTypeService.readFixUserTypeList();
            DallaViaervices.initAliPos();

            // Created only on the first Init. The callback is assigned before the thread starts,
            // and any later Init reuses the running thread.
            if (changeClassThread == null)
            {
                changeClassThread = new ChangeClass_Thread();
                changeClassThread.UpdateChangeClassDel = updateChangeClassInfoProc;
                changeClassThread.StartThread();
            }
            if (dataConvertThread == null)
            {
                dataConvertThread = new DataConvert_Thread();
                dataConvertThread.StartThread();
            }

            // The lane list drives the video grid. Its count picks the grid shape, and its order
            // decides which cell and which vedioList entry each lane gets.
            DallaViaervices.ChannelList = Tcc_DevicesThread.SearchChannelInfo();
            //bolink add
            if (DallaViaervices.ChannelList.Count > 0 && Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1"))
            {
                // The first lane's workstation ID is handed to TCPClient. FormClosing clears it
                // again.
                TCPClient.workstationid = DallaViaervices.ChannelList[0].WorkStationID.ToString();
                cloudThread = new Tcc_CloudPayMng();
                cloudThread.StartCloudThread();
            }

            // The video grid is built only when lanes exist. Otherwise vedioLayout stays null and
            // every loop over video controls is skipped.
            if (DallaViaervices.ChannelList != null && DallaViaervices.ChannelList.Count > 0)
            {
                createVideosProc();
            }
            // Shift change is offered only when more than one operator exists.
            btChangeClass.Enabled = Pub_OptInfoService.ReadInfoList().Count > 1;
            // When OnLineFullShow is "1", the border is removed, the clock strip driven by timer3
            // is shown, and the three buttons move up by 10 pixels.
            if (Tcc_GeneralParams.GetTccGeneralParam("OnLineFullShow").Equals("1"))
            {
                this.FormBorderStyle = FormBorderStyle.None;
                timer3.Enabled = true;
                statusStrip1.Visible = true;
                btChangeClass.Top = btChangeClass.Top - 10;
                btClose.Top = btClose.Top - 10;
                btPrint.Top = btPrint.Top - 10;
            }
            if (changeClassThread != null)
            {
                // Requests fresh totals so the shift grid fills after start.
                changeClassThread.NeedNewTotal = true;
            }
            // timer2 fires once after 200 ms and calls initView. timer1 runs the 5-minute checks
            // and timer4 the 5-second free-space refresh.
            timer2.Enabled = true;
            timer1.Enabled = true;
            timer4.Enabled = true;
        }

        /// <summary>
        /// 压缩Access
        /// </summary>
        public static void CompactAccessDB()
        {
            // Compacts the image-path Access database with the Jet JRO engine. The file is
            // compacted into a temporary copy, the original is deleted, the copy is copied back
            // over it, and the copy is removed. FileInfo.Length throws when the file does not
            // exist, and Init's catch absorbs that.
            string filePath = Application.StartupPath + "\\db\\Imagepath.mdb";
            FileInfo fi = new FileInfo(filePath);
            // Files under 2097152 bytes (2 MiB) are left alone. For example, a 1.5 MiB file
            // returns here and a 3 MiB file is compacted.
            if (fi.Length < 2097152)
            {
                fi = null;
                return;
            }
            else
            {
                fi = null;
            }
            string sourceFileName = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Engine Type=5", filePath);
            string dstPath = Application.StartupPath + "\\db\\Tempdb.mdb";
            string destFileName = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Engine Type=5", dstPath);

            // A leftover temporary file is removed first, because CompactDatabase needs a
            // destination file that does not exist yet.
            if (File.Exists(dstPath))
            {
                File.Delete(dstPath);
            }
            // The COM engine is created by ProgID and called late-bound through reflection. If the
            // ProgID is not registered, the exception leaves the method before the try is reached.
            Type objClassType = Type.GetTypeFromProgID("JRO.JetEngine");
            object objDB = Activator.CreateInstance(objClassType);

            object[] parameters = new object[2];
            parameters[0] = sourceFileName;
            parameters[1] = destFileName;

            try
            {
                // The original is deleted only after compaction returns. An error in the compact,
                // delete or copy step returns quietly through the catch.
                objDB.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objDB, parameters);

                File.Delete(filePath);
                File.Copy(dstPath, filePath, true);

                File.Delete(dstPath);

            }
            catch (Exception)
            {
                return;
            }
            finally
            {

                // The COM object is released whatever happened, so the engine does not stay alive
                // after a failed compaction.
                Marshal.ReleaseComObject(objDB);
                objDB = null;
            }
        }

        /// <summary>
        /// Runs once from timer2 after Init. It binds the empty device-log grid, gives each video
        /// control its lane by index, and then starts every camera. Cells past the last lane fail
        /// the index check and are skipped. An error in one control's Init is ignored so the others
        /// still get theirs.
        /// </summary>
        private void initView()
        {
            newBindingDeviceLogInfo();
            if (DallaViaervices.ChannelList != null && DallaViaervices.ChannelList.Count > 0)
            {
                for (int i = 0; i < vedioList.Count; i++)
                {
                    try
                    {
                        if (i < DallaViaervices.ChannelList.Count)
                        {
                            vedioList[i].Init(DallaViaervices.ChannelList[i]);
                        }
                    }
                    catch
                    {
                    }
                }
                startDeviceVideo(false);
            }
            // FormClosing sets this flag back to false.
            ModuleView.Is_Open_OnLineForm = true;
        }

        /// <summary>
        /// Record currently shown in the transit panel. The getter never returns null because it
        /// creates an empty record on first read, so the column builders can take its type name
        /// before any vehicle has passed. The setter also hands the record to userControlTransit1.
        /// </summary>
        private Tcc_TransitShowInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_TransitShowInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
                userControlTransit1.CurTransitInfo = _curItemInfo;
            }
        }

        /// <summary>
        /// Handles each new transit record in three steps. The row is added to the list on the UI
        /// thread, the record becomes the current one in the transit panel, and the shift thread is
        /// asked for new totals. Without a window handle the list row is skipped but the other two
        /// steps still run. Errors go to the text log under this method's name.
        /// </summary>
        private void showTransitInfoDelegateProc(Tcc_TransitShowInfo showInfo)
        {
            try
            {
                if (showInfo != null)
                {
                    ShowTransitInfoThread showThread = null;
                    if (showThread == null)
                    {
                        showThread = () =>
                        {
                            BindingListViewDataShow(showInfo);
                        };
                    }
                    if (IsHandleCreated)
                    {
                        // BeginInvoke queues the row and returns at once, so the current-record
                        // and totals steps below run before the row appears.
                        this.BeginInvoke(showThread);
                    }
                    curItemInfo = showInfo;
                    if (changeClassThread != null)
                    {
                        changeClassThread.NeedNewTotal = true;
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
        /// Builds the column set for the record list under the transit record's type name. The
        /// first group is passed with the flag false and a fixed width of 100, or 80 for OptName.
        /// The second group is passed with the flag true and widths scaled by FontSize.
        /// </summary>
        private List<Pub_DataColumnInfo> initTransitDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();

            string modelName = curItemInfo.GetType().Name;
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "RecordID", "记录ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "UserID", "人员ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "UserNo", "人员编号", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "DeptCode", "部门代码", false, 100));

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ChannelID", "车道ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "InOutSign", "出入标识", false, 100));

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "CardTypeCode", "车场车类代码", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "VehicleType", "车牌类型", false, 100));

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AreaID", "区域ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "OptCode", "操作员代码", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "RecordType", "记录类型", false, 100));

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "InImageFile", "InImageFile", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "OutImageFile", "OutImageFile", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "VehicleImageFile", "VehicleImageFile", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "UserImageFile", "UserImageFile", false, 100));

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "OptName", "操作员", false, 80));

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "VehiclePhotos", "车辆照片", false, 100));

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "NativePlace", "籍贯", false, 100));

            // Example: with FontSize 12, widthOne is 120 and widthTwo is 180. widthTwo is used
            // only for the time column.
            int widthOne = 10 * FontSize;
            int widthTwo = 15 * FontSize;

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "DeptName", "部门名称", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "VehicleNo", "车牌号码", true, widthOne));

            // Mirrors the check in Init. "1" gives UserName the false flag; any other value,
            // including an empty one, gives it true.
            string NoShowManNameStr = Tcc_GeneralParams.GetTccGeneralParam("NoShowManName");
            if (NoShowManNameStr.Length == 0)
            {
                NoShowManNameStr = "0";
            }
            if (NoShowManNameStr.Equals("1"))
            {
                columnInfoList.Add(new Pub_DataColumnInfo(modelName, "UserName", "人员姓名", false, widthOne));
            }
            else
            {
                columnInfoList.Add(new Pub_DataColumnInfo(modelName, "UserName", "人员姓名", true, widthOne));
            }

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "TransitTime", "时间", true, widthTwo));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ChannelName", "车道名称", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "CardTypeName", "车场车类", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "Remark", "状态", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ChargeMoney", "收费金额", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "TimeLengthShow", "停车时长", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AreaName", "车场区域", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "Addres", "地址", true, widthOne));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "Owner_Vehicler", "已入车辆", true, widthOne));
            return columnInfoList;
        }

        /// <summary>
        /// Receives device events. A null event is dropped. Events whose DeviceModel is "30" are
        /// never added. Every other event is appended and the grid is rebound on the UI thread.
        /// </summary>
        private void showDeviceLogInfoDelegateProc(Report_DeviceLogInfo deviceLogInfo)
        {
            try
            {
                if (deviceLogInfo == null)
                {
                    return;
                }
                if (deviceLogInfo.DeviceModel == "30")
                {
                    return;
                }
                lock (curPageDeviceLogInfos)
                {
                    curPageDeviceLogInfos.Add(deviceLogInfo);
                    // When the list reaches PageRowNum rows (100 in the designer), it is emptied
                    // before rebinding. For example, the 100th event makes the count 100, the list is
                    // cleared, and the next event starts it again at one row.
                    if (curPageDeviceLogInfos.Count >= this.dataGridPager4.PageRowNum)
                    {
                        curPageDeviceLogInfos.Clear();
                    }
                }
                ShowDeviceLogInfoThread showThread = null;
                if (showThread == null)
                {
                    showThread = () =>
                    {
                        newBindingDeviceLogInfo();
                    };
                }
                if (IsHandleCreated)
                {
                    this.BeginInvoke(showThread);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Binds the device-log rows to dataGridPager4. It runs on the UI thread only, called by
        /// initView and by the BeginInvoke in showDeviceLogInfoDelegateProc. Errors are logged and
        /// the grid keeps its previous rows.
        /// </summary>
        private void newBindingDeviceLogInfo()
        {
            try
            {
                List<Report_DeviceLogInfo> rows;
                lock (curPageDeviceLogInfos)
                {
                    rows = new List<Report_DeviceLogInfo>(curPageDeviceLogInfos);
                }
                dataGridPager4.NewDataBinding(rows, 0);
                if (isInitDeviceLogChsColumn)
                {
                    dataGridPager4.Init(rows.Count);
                }
                else
                {
                    dataGridPager4.Init(rows.Count, initTransitDeviceLogInfoList());
                    isInitDeviceLogChsColumn = true;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Column set for the device-log grid under the model name Report_DeviceLogInfo_OnLine.
        /// dataGrid4CellFormatting finds the DeviceModel, EventName and ChangeTime columns by these
        /// names, so renaming one here stops its formatting.
        /// </summary>
        private List<Pub_DataColumnInfo> initTransitDeviceLogInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();

            string modelName = "Report_DeviceLogInfo_OnLine";

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ChannelName", "车道名称", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "DeviceName", "设备名称", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "DeviceModel", "设备型号", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "EventName", "事件名称", true, 110));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ChangeTime", "发生时间", true, 150));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "OptName", "操作员名称", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AreaName", "车场名称", true, 130));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "RecordID", "记录ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "OptCode", "操作员代码", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "Remark", "设备IP", false, 150));

            return columnInfoList;
        }

        /// <summary>
        /// Formats device-log cells by column name. Any exception, such as a non-string model value
        /// or a time that will not parse, is swallowed, and the cell keeps its default display.
        /// </summary>
        private void dataGrid4CellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            try
            {
                string deviceModel = string.Empty;
                if (columns[e.ColumnIndex].Name.Equals("DeviceModel"))
                {
                    // An empty model code is left as it is. The code "99" gets a fixed label. Any
                    // other code is looked up by name once and kept in htDeviceModel. A lookup
                    // that returns null is not kept, so it runs again on every paint of that cell.
                    deviceModel = (string)e.Value;
                    if (deviceModel.Length < 1)
                    {
                        return;
                    }
                    if (deviceModel.Equals("99"))
                    {
                        e.Value = "LCD显示屏";
                    }
                    else
                    {
                        if (htDeviceModel[deviceModel] == null)
                        {
                            htDeviceModel[deviceModel] = Pub_ConstItemService.GetItemName("DeviceModel", deviceModel);
                        }
                        e.Value = htDeviceModel[deviceModel];
                    }
                    e.FormattingApplied = true;
                }
                if (columns[e.ColumnIndex].Name.Equals("EventName"))
                {
                    var reslut = (string)e.Value;
                    // Only the colour changes here and the text stays as stored. Online events are
                    // green, offline and unauthorised events are red, and all others keep the
                    // default colour.
                    switch (reslut)
                    {
                        case "设备在线":
                            e.CellStyle.ForeColor = Color.Green;
                            break;
                        case "设备离线":
                        case "未授权":
                            e.CellStyle.ForeColor = Color.Red;
                            break;
                    }
                    e.FormattingApplied = true;
                }
                if (columns[e.ColumnIndex].Name.Equals("ChangeTime"))
                {
                    // The time is parsed from its string form and shown as year-month-day and
                    // 24-hour time, so 3:05 pm appears as 15:05:00.
                    e.Value = DateTime.Parse(e.Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    e.FormattingApplied = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Negative free-space counts are shown as "0". For example, -3 displays as 0, while 7
        /// keeps the default formatting. The cell value must be a boxed int for the cast to
        /// succeed.
        /// </summary>
        private void dataGrid2CellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("SpareCount"))
            {
                int spareCount = (int)e.Value;
                if (spareCount < 0)
                {
                    e.Value = "0";
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Every money column of the shift grid is shown with two decimals, so 12.5 becomes 12.50.
        /// printDocument1_PrintPage reads the same column names.
        /// </summary>
        private void dataGrid3CellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("CashMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("WxMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("AlipayMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("EpayMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("CcbMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("ChargeMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("FreeMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("DeductMoneyTotal") ||
                columns[e.ColumnIndex].Name.Equals("RobotCashMoneyTotal"))
            {
                e.Value = string.Format("{0:0.00}", e.Value);
                e.FormattingApplied = true;
            }
        }

        private delegate void UpdateVehicleCountThread();

        /// <summary>
        /// timer4 calls this every 5 seconds. A failure is logged with its message only.
        /// </summary>
        private void updateVehicleCountProc()
        {
            try
            {
                showVehicleCountInfo();
            }
            catch (Exception ex)
            {
                SysExceptInfo.WriteLogToTxt("updateVehicleCountProc:" + ex.Message);
            }
        }

        /// <summary>
        /// Reloads the areas, optionally takes the free-space counts from ground sensors, and
        /// refreshes the area grid and the lane LEDs only when a count has changed. Example: area A
        /// shows 12, and on the next tick it reads 11. The cached 12 differs, so the entry is
        /// replaced with 11 and the grid and LEDs receive the full area list.
        /// </summary>
        private void showVehicleCountInfo()
        {
            try
            {
                initAreaList();
                bool needUpdateFlag = false;
                foreach (Tcc_AreaInfo areaInfo in DallaViaervices.AreaList)
                {
                    // In ground-sensor mode the sensor count replaces SpareCount and is saved.
                    // This happens only when the two differ, so unchanged areas cause no database
                    // writes.
                    if (DallaViaervices.UseGroupSensorCount)
                    {
                        if (areaInfo.SpareCount != areaInfo.GroudSensorCount)
                        {
                            areaInfo.SpareCount = areaInfo.GroudSensorCount;
                            Tcc_AreaInfoService.SaveAreaInfo(areaInfo);
                        }
                    }
                    // An area counts as changed when it is new to the cache or its count differs.
                    // The Remove before Add keeps one entry per AreaID, since Hashtable.Add throws
                    // on a duplicate key.
                    if ((!htVehicleCount.Contains(areaInfo.AreaID))
                        || (((int)htVehicleCount[areaInfo.AreaID]) != areaInfo.SpareCount))
                    {
                        if (htVehicleCount.Contains(areaInfo.AreaID))
                        {
                            htVehicleCount.Remove(areaInfo.AreaID);
                        }
                        htVehicleCount.Add(areaInfo.AreaID, areaInfo.SpareCount);
                        needUpdateFlag = true;
                    }
                }
                if (needUpdateFlag)
                {
                    dataGridPager2.NewDataBinding(DallaViaervices.AreaList, 0);
                    if (isInitAreaCountChsColumn)
                    {
                        dataGridPager2.Init(DallaViaervices.AreaList.Count);
                    }
                    else
                    {
                        dataGridPager2.Init(DallaViaervices.AreaList.Count, initArealCountDataColumnInfoList());
                        isInitAreaCountChsColumn = true;
                    }
                    // Fill mode is set after each rebind so the columns span the grid's width.
                    dataGridPager2.CurDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    // The LEDs receive the whole area list, not only the areas that changed.
                    updateLedVehicleCount(DallaViaervices.AreaList);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Replaces DallaViaervices.AreaList with a fresh read. On failure the error is logged and
        /// the old list stays. The service is disposed in every case.
        /// </summary>
        private void initAreaList()
        {
            Tcc_AreaInfoService service = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
            try
            {
                DallaViaervices.AreaList = service.ReadAllInfoList();
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// Column set for the free-space grid. Only name, total, fixed, temporary and free counts
        /// are passed with the flag true. dataGrid2CellFormatting finds SpareCount by the name
        /// given here.
        /// </summary>
        private List<Pub_DataColumnInfo> initArealCountDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();

            string modelName = curItemInfo.GetType().Name;
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AreaID", "车场区域ID", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AreaName", "车场名称", true, 150));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "VehicleCount", "车位总数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "FixCount", "固定车位数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "TempCount", "临时车位数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "SpareCount", "剩余车位数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "GroudSensorCount", "地感统计剩余车位数", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ShowCountMode", "剩余车位显示模式", false, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "FullInMode", "满位入场模式", false, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ControlApb", "控制一进一出", false, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ControlCardTypes", "控制一进一出的车场车类列表", false, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "NoCountCardTypes", "不计车位车场车类列表", false, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "FullCardTypes", "满位允许入场车场车类列表", false, 160));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "BigAreaL", "是否大车场", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ForbidInAction", "禁止入场执行动作", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "Remark", "备注", false, 300));

            return columnInfoList;
        }

        /// <summary>
        /// Sends the area list to every cell of the video grid. Each cell control is cast to
        /// IVideoMngInterface, so every control added by createVideos must be the view of its own
        /// interface object. Errors are logged and the remaining cells are skipped.
        /// </summary>
        private void updateLedVehicleCount(List<Tcc_AreaInfo> areaInfoList)
        {
            try
            {
                if (vedioLayout != null)
                {
                    foreach (Control contl in vedioLayout.Controls)
                    {
                        if ((contl != null) && (areaInfoList != null))
                        {
                            ((IVideoMngInterface)contl).UpdateLedVehicleCount(areaInfoList);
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

        /// <summary>
        /// Parameterless delegate types like this one are used with BeginInvoke to move work onto
        /// the UI thread.
        /// </summary>
        private delegate void UpdateChangeClassThread();

        /// <summary>
        /// Callback given to changeClassThread. It moves the refresh onto the UI thread with
        /// BeginInvoke, and does nothing once the form is closing or when no window handle exists
        /// yet.
        /// </summary>
        private void updateChangeClassInfoProc()
        {
            if (formClose)
            {
                return;
            }
            try
            {
                UpdateChangeClassThread updateThread = null;
                if (updateThread == null)
                {
                    updateThread = () =>
                    {
                        showChangeClassInfo();
                    };
                }
                if (IsHandleCreated)
                {
                    this.BeginInvoke(updateThread);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Reads the current operator's shift record and binds it as a one-row list, or as an empty
        /// list when there is none. isHasDataInfo follows that result, so printing is possible only
        /// when there is data.
        /// </summary>
        private void showChangeClassInfo()
        {
            try
            {
                List<Report_ChangeClassInfo> changeClassList = new List<Report_ChangeClassInfo>();
                Report_ChangeClassInfo changeClassInfo = Report_ChangeClassService.ReadCurOptChangeClassInfo();
                if (changeClassInfo != null)
                {
                    changeClassList.Add(changeClassInfo);
                    isHasDataInfo = true;
                }
                else
                {
                    isHasDataInfo = false;
                }
                dataGridPager3.NewDataBinding(changeClassList, 0);
                if (isInitChangeClassChsColumn)
                {
                    dataGridPager3.Init(changeClassList.Count);
                }
                else
                {
                    dataGridPager3.Init(changeClassList.Count, initChangeClassDataColumnInfoList());
                    isInitChangeClassChsColumn = true;
                }
                dataGridPager3.CurDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Column set for the shift grid under Report_ChangeClassInfo_Line.
        /// printDocument1_PrintPage reads AcceptTime, OptName and the count and money cells by
        /// these names. They must therefore stay in the set even where the flag is false, or the
        /// named cell lookup fails.
        /// </summary>
        private List<Pub_DataColumnInfo> initChangeClassDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();
            string modelName = "Report_ChangeClassInfo_Line";

            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "OptName", "值班员", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "MonthCardCount", "月租车数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "FreeCardCount", "免费车数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "SaveCardCount", "储值车数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "TempCardCount", "临时车数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ManualWorkTotal", "人工开闸数", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "FreeMoneyTotal", "免费总额", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "CashMoneyTotal", "现金支付", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "WxMoneyTotal", "微信支付", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AlipayMoneyTotal", "支付宝支付", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "CcbMoneyTotal", "建行支付", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "EpayMoneyTotal", "第三方支付", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "RobotCashMoneyTotal", "机器人现金", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ChargeMoneyTotal", "收费总额", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "DeductMoneyTotal", "储值车扣费", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "RecordID", "RecordID", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "OptCode", "交班人代码", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AcceptOptCode", "接班人代码", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AcceptOptName", "AcceptOptName", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "AcceptTime", "AcceptTime", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "ChangeTime", "ChangeTime", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "SpaceCount", "SpaceCount", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "IsOut", "IsOut", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(modelName, "Remark", "Remark", false, 300));
            return columnInfoList;
        }

        /// <summary>
        /// Builds the video area in a fixed order. First a borderless grid is docked into
        /// panelVideos and given rows and columns for the lane count. Then the panel is sized from
        /// stored or default values, and finally one control is created per cell. setLayoutUISize
        /// reads the column count that initVideoLayout sets, so the order matters.
        /// </summary>
        private void createVideosProc()
        {
            vedioLayout = new TableLayoutPanel();
            //定义内容样式
            vedioLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            vedioLayout.Padding = new Padding(0, 0, 0, 0);
            vedioLayout.Margin = new Padding(0, 0, 0, 0);
            //添加容器
            vedioLayout.Parent = panelVideos;
            vedioLayout.Dock = DockStyle.Fill;
            vedioLayout.BackColor = Color.FromArgb(68, 159, 238);
            initVideoLayout(DallaViaervices.ChannelList.Count);
            setLayoutUISize();
            createVideos();
        }

        /// <summary>
        /// Maps the lane count to a grid; setTableLayout takes columns first. Example: 5 lanes give
        /// 2 columns by 3 rows, which is six cells, so one stays empty. 1 lane gives 1 column by 2
        /// rows. A count of 0 or above 16 matches no case, and no rows or columns are added.
        /// </summary>
        private void initVideoLayout(int channelCount)
        {
            int videoCount = channelCount;
            switch (videoCount)
            {
                case 1:
                case 2:
                    setTableLayout(1, 2);
                    break;
                case 3:
                case 4:
                    setTableLayout(2, 2);
                    break;
                case 5:
                case 6:
                    setTableLayout(2, 3);
                    break;
                case 7:
                case 8:
                case 9:
                    setTableLayout(3, 3);
                    break;
                case 10:
                case 11:
                case 12:
                    setTableLayout(4, 3);
                    break;
                case 13:
                case 14:
                case 15:
                case 16:
                    setTableLayout(4, 4);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 列表分为几列
        /// </summary>
        /// <param name="columnCount"></param>
        /// <param name="rowCount"></param>
        private void setTableLayout(int columnCount, int rowCount)
        {
            // Every row and column gets the same percent style, so the cells share the space
            // evenly whatever their number. The styles are appended to the panel's existing style
            // lists.
            try
            {
                //定义列数
                this.vedioLayout.ColumnCount = columnCount;
                for (int col = 0; col < columnCount; col++)
                {
                    vedioLayout.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
                }
                //定义行数
                vedioLayout.RowCount = rowCount;
                for (int row = 0; row < rowCount; row++)
                {
                    vedioLayout.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取UI布局面板大小设置，所有列视频大小均一致
        /// </summary>
        private void setLayoutUISize()
        {
            // Sizes the video panel and the record-list panel from values stored per workstation
            // IP, with defaults. Width: a stored non-zero value wins; otherwise it is 500, 800,
            // 1000 or 1200 pixels for 1 to 4 columns. Height: a stored value at or above the form
            // height is discarded, and 0 becomes 395. For example, a stored 900 on a form 660
            // pixels high gives 395.
            try
            {
                int videoWidth = 0;
                string ErrMsg = string.Empty;
                hostIP = Tcc_DevicesThread.GetLocalIP(out ErrMsg);
                generalInfoWidth = Tcc_GeneralInfoService.ReadGeneralInfo("Tcc_VideoWidth_" + hostIP, hostIP);
                // A non-numeric stored value makes int.Parse throw. The error is logged, and any
                // panel not yet sized keeps its designer size.
                if ((generalInfoWidth != null) && (!generalInfoWidth.ParamData.Equals(string.Empty)))
                {
                    videoWidth = int.Parse(generalInfoWidth.ParamData);
                }
                if (videoWidth == 0)
                {
                    switch (vedioLayout.ColumnCount)
                    {
                        case 1:
                            videoWidth = 500;
                            break;
                        case 2:
                            videoWidth = 800;
                            break;
                        case 3:
                            videoWidth = 1000;
                            break;
                        case 4:
                            videoWidth = 1200;
                            break;
                        default:
                            break;
                    }
                }
                panelVideos.Width = videoWidth;
                int hight = 0;
                generalInfoHight = Tcc_GeneralInfoService.ReadGeneralInfo("Tcc_GridHight_" + hostIP, hostIP);
                if ((generalInfoHight != null) && (!generalInfoHight.ParamData.Equals(string.Empty)))
                {
                    hight = int.Parse(generalInfoHight.ParamData);
                }
                if (hight >= Height)
                {
                    hight = 0;
                }
                if (hight == 0)
                {
                    hight = 395;
                }
                panelData.Height = hight;
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Writes the current panel width and height back under the same per-IP names. If no record
        /// was loaded at start, a new record is created under those names. Sizes changed by
        /// dragging the splitters therefore carry over to the next session.
        /// </summary>
        private void saveLayoutUISet()
        {
            try
            {
                if (generalInfoWidth == null)
                {
                    generalInfoWidth = new Tcc_GeneralInfo("Tcc_VideoWidth_" + hostIP, panelVideos.Width.ToString(), hostIP);
                }
                else
                {
                    generalInfoWidth.ParamData = panelVideos.Width.ToString();
                }
                Tcc_GeneralInfoService.SaveGeneralInfo(generalInfoWidth);
                if (generalInfoHight == null)
                {
                    generalInfoHight = new Tcc_GeneralInfo("Tcc_GridHight_" + hostIP, panelData.Height.ToString(), hostIP);
                }
                else
                {
                    generalInfoHight.ParamData = panelData.Height.ToString();
                }
                Tcc_GeneralInfoService.SaveGeneralInfo(generalInfoHight);
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Fills the grid row by row, left to right. index counts cells, so cell i gets lane i, and
        /// cells beyond the lane list get a null lane and an empty control.
        /// </summary>
        private void createVideos()
        {
            int index = 0;
            int rowCount = vedioLayout.RowCount;
            int columnCount = vedioLayout.ColumnCount;
            for (int row = 0; row < rowCount; row++)
            {
                for (int col = 0; col < columnCount; col++)
                {
                    Tcc_ChannelInfo channelInfo = null;
                    if (index < DallaViaervices.ChannelList.Count)
                    {
                        channelInfo = DallaViaervices.ChannelList[index];
                        // When LedQrcode is "1", each lane's QR image bytes are kept in HtQrcode
                        // under its ChannelID string. A null result is not stored.
                        if (Tcc_GeneralParams.GetTccGeneralParam("LedQrcode").Equals("1"))
                        {
                            Guid channelID = channelInfo.ChannelID;
                            byte[] imgBytes = LedQrCode.getQrCode(channelID.ToString());
                            if (imgBytes != null)
                            {
                                DallaViaervices.HtQrcode[channelInfo.ChannelID.ToString()] = imgBytes;
                            }
                        }
                    }
                    UserControl ctr = createOneVideo(index, channelInfo);
                    ctr.BorderStyle = BorderStyle.None;
                    vedioLayout.Controls.Add(ctr);
                    vedioLayout.SetRow(ctr, row);
                    vedioLayout.SetColumn(ctr, col);
                    index++;
                }

            }
        }

        /// <summary>
        /// Picks the control type from the model code of the lane's main camera. No lane, no camera
        /// record or any other code keeps the empty control. Every control, empty ones included, is
        /// appended to vedioList, which keeps the list index equal to the cell index.
        /// </summary>
        private UserControl createOneVideo(int index, Tcc_ChannelInfo channelInfo)
        {
            IVideoMngInterface videoCtr = new UserControlVideoEmpty();
            Tcc_DeviceInfo camera = null;
            if (channelInfo != null)
            {
                camera = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceMain);
            }
            if (camera != null)
            {
                switch (camera.DeviceModel)
                {
                    case "01":
                    case "04":
                        videoCtr = new UserControlVideo_G();
                        break;
                    case "11":
                        videoCtr = new UserControlVideo_PelbeLix();
                        break;
                    default:
                        break;
                }
            }
            vedioList.Add(videoCtr);
            UserControl ctr = videoCtr.VideoView;
            // The name and tab order come from the cell index, and the control fills its grid
            // cell.
            ctr.Name = "userControl" + index.ToString();
            ctr.TabIndex = index;
            ctr.Location = new Point(0, 0);
            ctr.Dock = DockStyle.Fill;
            return ctr;
        }

        /// <summary>
        /// With stopFlag false, each control is marked as running and its video and small-LED
        /// threads are started 5 ms apart. With stopFlag true, every control is first marked
        /// stopped. Then all controls run StartExitConnect, then all run DisconnectDevice, then all
        /// run RealPlay_Stop, so each shutdown step reaches every lane before the next one begins.
        /// </summary>
        private void startDeviceVideo(bool stopFlag)
        {
            if (vedioLayout != null)
            {
                foreach (Control contl in vedioLayout.Controls)
                {
                    if (contl != null)
                    {
                        if (stopFlag)
                        {
                            ((IVideoMngInterface)contl).StopFlag = true;
                            continue;
                        }
                        ((IVideoMngInterface)contl).StopFlag = false;
                        ((IVideoMngInterface)contl).StartVideoNetThread();
                        Thread.Sleep(5);
                        ((IVideoMngInterface)contl).StartLedSmallNetThread();
                        Thread.Sleep(5);
                    }
                }

                if (stopFlag)
                {
                    foreach (Control contl in vedioLayout.Controls)
                    {
                        if (contl != null)
                        {
                            ((IVideoMngInterface)contl).StartExitConnect();
                        }
                    }
                    foreach (Control contl in vedioLayout.Controls)
                    {
                        if (contl != null)
                        {
                            ((IVideoMngInterface)contl).DisconnectDevice();
                        }
                    }
                    foreach (Control contl in vedioLayout.Controls)
                    {
                        if (contl != null)
                        {
                            ((IVideoMngInterface)contl).RealPlay_Stop();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shift change. Totals are requested, the UI thread waits one second, and OptIsOut is true
        /// while the swap-login dialog is open. On OK, totals are requested again, the main form
        /// reinitialises, and the quick-action tab is marked for rebuilding. Errors are logged.
        /// </summary>
        private void btChangeClass_Click(object sender, EventArgs e)
        {
            try
            {
                if (changeClassThread != null)
                {
                    changeClassThread.NeedNewTotal = true;
                }
                // Blocks the UI thread for one second between the totals request and the dialog.
                Thread.Sleep(1000);
                Pub_OptInfoService.OptIsOut = true;
                if (optSwapLoginForm == null)
                {
                    optSwapLoginForm = new Form_Sys_OptSwapLogin();
                }
                if (optSwapLoginForm.ShowDialog() == DialogResult.OK)
                {
                    if (changeClassThread != null)
                    {
                        changeClassThread.NeedNewTotal = true;
                    }
                    // Both branches call the same Init. A click handler runs on the UI thread, so
                    // the direct call is the one taken here.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new MethodInvoker(delegate
                        {
                            FormTccMainEasy.GetInstance().Init();
                        }));
                    }
                    else
                    {
                        FormTccMainEasy.GetInstance().Init();
                    }
                    needRefreshShortView = true;
                }
                // OptIsOut is reset after the dialog whatever its result.
                Pub_OptInfoService.OptIsOut = false;
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Prints the handover receipt only when the shift grid holds a record. Any print exception
        /// is reported with the no-printer message.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (isHasDataInfo)
                {
                    printDocument1.Print();
                }
            }
            catch (Exception)
            {
                SysMessageBox.ShowMessageBoxError(this, "未安装打印机");
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing, so the confirmation and the full shutdown still
            // apply.
            Close();
        }

        private void FormTccOnLine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Confirmation runs only while showExitDialog is still set and the global
                // close-confirm option is on. A forced close from timer1 skips it.
                if (showExitDialog && ConstItemDataMng.ShowCloseConfirmDialog)
                {
                    byte type = 0;
                    string password = "";
                    // When GetLinePassClose returns true, a password dialog with the returned type
                    // and password decides; otherwise a yes/no question decides. In both cases,
                    // accepting closes every open OutForm and EnterForm through OutClose and
                    // empties OpenFormList. Refusing cancels the close and returns before anything
                    // is stopped.
                    if (Tcc_GeneralParams.GetLinePassClose(ref type, ref password))
                    {
                        using (Form_Exit_OnLineConfirm exitForm = new Form_Exit_OnLineConfirm())
                        {
                            exitForm.initPassword(type, password);
                            if (exitForm.ShowDialog() == DialogResult.OK)
                            {
                                e.Cancel = false;
                                if (DallaViaervices.OpenFormList.Count > 0)
                                {
                                    foreach (Form curForm in DallaViaervices.OpenFormList)
                                    {
                                        if (curForm.GetType() == typeof(OutForm))
                                        {
                                            ((OutForm)curForm).OutClose();
                                        }
                                        if (curForm.GetType() == typeof(EnterForm))
                                        {
                                            ((EnterForm)curForm).OutClose();
                                        }
                                    }
                                    DallaViaervices.OpenFormList.Clear();
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (SysMessageBox.MessageBoxQuestion(this, "您确定要退出在线监控吗?"))
                        {
                            e.Cancel = false;
                            if (DallaViaervices.OpenFormList.Count > 0)
                            {
                                foreach (Form curForm in DallaViaervices.OpenFormList)
                                {
                                    if (curForm.GetType() == typeof(OutForm))
                                    {
                                        ((OutForm)curForm).OutClose();
                                    }
                                    if (curForm.GetType() == typeof(EnterForm))
                                    {
                                        ((EnterForm)curForm).OutClose();
                                    }
                                }
                                DallaViaervices.OpenFormList.Clear();
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // From here the shutdown runs in order. The loading dialog starts, UDP and the
                // shift callbacks are switched off, the layout is saved, payment links, videos and
                // POS ports are stopped, the worker threads get their stop flags with 100 ms
                // pauses, and shared state is reset. An exception ends the sequence and is only
                // shown as a warning; the close itself is not cancelled.
                TCPClient.workstationid = "";
                showLoading();
                UdpMobileMng.StopFlag = true;
                formClose = true;
                if (DallaViaervices.ChannelList != null &&
                    DallaViaervices.ChannelList.Count > 0)
                {
                    // Saved only when lanes exist, because only then did createVideosProc call
                    // setLayoutUISize to load the layout records.
                    saveLayoutUISet();
                }
                if (cloudThread != null)
                {
                    cloudThread.stopFlag = true;
                    cloudThread.StopCloudThread();
                }
                // Each lane that has an ETC manager in dicEctPayMng gets its stop flag set and its
                // thread stopped. Lanes without an entry are skipped.
                if (Tcc_GeneralParams.IsEnableETCPay && DallaViaervices.dicEctPayMng != null)
                {
                    foreach (Tcc_ChannelInfo channel in DallaViaervices.ChannelList)
                    {
                        if (DallaViaervices.dicEctPayMng.ContainsKey(channel.ChannelID.ToString()))
                        {
                            if (DallaViaervices.dicEctPayMng[channel.ChannelID.ToString()] != null)
                            {
                                DallaViaervices.dicEctPayMng[channel.ChannelID.ToString()].stopFlag = true;
                                DallaViaervices.dicEctPayMng[channel.ChannelID.ToString()].StopETCThread();
                            }
                        }
                    }
                }
                // Stops every video cell through the staged stop sequence in startDeviceVideo.
                startDeviceVideo(true);
                //关闭支付宝
                foreach (int rcvPosPort in DallaViaervices.AliPosId.Values)
                {
                    // Each port recorded in AliPosId is closed through the TWParkDev SDK.
                    EPayClient.sdk.TWParkDev.TWClose(rcvPosPort);
                }
                Thread.Sleep(100);
                if (changeClassThread != null)
                {
                    changeClassThread.StopFlag = true;
                }
                Thread.Sleep(100);
                if (dataConvertThread != null)
                {
                    dataConvertThread.StopFlag = true;
                }
                Thread.Sleep(100);
                // Services are reinitialised with true, and the picture, free-space and socket
                // caches are cleared, so the next monitoring session starts from empty shared
                // state.
                Tcc_FlowConvers.Init();
                DallaViaervices.Init(true);
                Tcc_MoveJpegFile.htPic.Clear(); //直接清除历史上次找到的图片信息
                htVehicleCount.Clear();
                ModuleView.Is_Open_OnLineForm = false;
                // Setting Is_Close_OnLineForm to true ends the loop in upateView, which lets the
                // loading dialog finish.
                ModuleView.Is_Close_OnLineForm = true;
                TcpSocketNetMng.htSocketTcp.Clear();
                timer3.Enabled = false;
                TCPClient.TCPClients.Clear();
            }
            catch (Exception ex)
            {
                ModuleView.Is_Close_OnLineForm = true;
                SysMessageBox.ShowMessageBoxWarning(this, "在线监控退出异常" + ex.Message);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The quick-action panel is built the first time tabPage02 is selected and again
                // after a shift change. Other selections do nothing.
                if (tabControl1.SelectedTab == tabPage02 && needRefreshShortView)
                {
                    FormTccMainEasy.GetInstance().InitShortCutView(panelShortCut,true);
                    needRefreshShortView = false;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        private void checkHasChargeInfo()
        {
            bool hasCharge = false;
            Tcc_ChargeInfoService chargeInfoService = Data_Provide<Tcc_ChargeInfo>.GetService() as Tcc_ChargeInfoService;
            Tcc_UserAreaChargeService userAreaService = Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
            try
            {
                List<Tcc_ChargeInfo> chargeInfoList = chargeInfoService.ReadAllInfoList();
                List<Tcc_UserAreaCharge> userAreaChargeList = userAreaService.ReadAllInfoList();
                hasCharge = chargeInfoList.Count() > 0 && userAreaChargeList.Count > 0;
            }
            finally
            {
                chargeInfoService.Dispose();
                userAreaService.Dispose();
            }
            if (!hasCharge)
            {
                SysMessageBox.ShowMessageBoxStop(this, "本系统还没配置好收费标准，请到【计费规则管理】与【车场计费管理】进行配置，谢谢！");
            }
        }

        /// <summary>
        /// Draws the receipt from the first row of the shift grid. Lines are 30 pixels apart, and
        /// each time-of-day line is drawn 15 pixels above the next row, so it sits under its date.
        /// For example, the start date is at y 90, its time at 105 and the end date at 120.
        /// TitleFont and PrintFont default to 14 and 12 when empty. Any error, such as a missing
        /// AcceptTime, stops drawing silently.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                string titleFont = Tcc_GeneralParams.GetTccGeneralParam("TitleFont");
                string printFont = Tcc_GeneralParams.GetTccGeneralParam("PrintFont");
                using (Font titleFontF = new Font("宋体", (titleFont == string.Empty ? 14 : int.Parse(titleFont)), FontStyle.Bold))
                using (Font dataFontF = new Font("宋体", (printFont == string.Empty ? 12 : int.Parse(printFont))))
                {
                Brush titleColor = Brushes.Black;
                int rowCount = dataGridPager3.CurDataGridView.Rows.Count;

                // With no row, nothing is drawn and the page stays empty.
                if (rowCount > 0)
                {
                    int rowNum = 0;
                    int rowHeight = 30;
                    DataGridViewRow dRow = dataGridPager3.CurDataGridView.Rows[0];
                    // The shift start is taken from AcceptTime; the end time and print time are
                    // the current time.
                    DateTime lastChangeTime = DateTime.Parse(dRow.Cells["AcceptTime"].Value.ToString());
                    e.Graphics.DrawString(string.Format("交班小票"), titleFontF, titleColor, new PointF(80, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("----------------------------------"), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("值班员:{0}", dRow.Cells["OptName"].Value), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("上班时间:{0}", lastChangeTime.ToString("yyyy-MM-dd")), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("        {0}", lastChangeTime.ToString("HH:mm:ss")), dataFontF, titleColor, new PointF(2, rowNum * rowHeight - 15));
                    e.Graphics.DrawString(string.Format("下班时间:{0}", DateTime.Now.ToString("yyyy-MM-dd")), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("        {0}", DateTime.Now.ToString("HH:mm:ss")), dataFontF, titleColor, new PointF(2, rowNum * rowHeight - 15));
                    e.Graphics.DrawString(string.Format("月租车数:{0}辆", dRow.Cells["MonthCardCount"].Value), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("免费车数:{0}辆", dRow.Cells["FreeCardCount"].Value), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("储值车数:{0}辆", dRow.Cells["SaveCardCount"].Value), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("临时车数:{0}辆", dRow.Cells["TempCardCount"].Value), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("人工开闸:{0}次", dRow.Cells["ManualWorkTotal"].Value), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("免费总额:{0}元", string.Format("{0:0.00}", dRow.Cells["FreeMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("现金支付:{0}元", string.Format("{0:0.00}", dRow.Cells["CashMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("微信支付:{0}元", string.Format("{0:0.00}", dRow.Cells["WxMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("支付宝支付:{0}元", string.Format("{0:0.00}", dRow.Cells["AlipayMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("建行支付:{0}元", string.Format("{0:0.00}", dRow.Cells["CcbMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("第三方支付:{0}元", string.Format("{0:0.00}", dRow.Cells["EpayMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("机器人现金支付:{0}元", string.Format("{0:0.00}", dRow.Cells["RobotCashMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("储值车扣费:{0}元", string.Format("{0:0.00}", dRow.Cells["DeductMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("收费总额:{0}元", string.Format("{0:0.00}", dRow.Cells["ChargeMoneyTotal"].Value)), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("---------------------------------"), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("打印时间:{0}", DateTime.Now.ToString("yyyy-MM-dd")), dataFontF, titleColor, new PointF(2, rowNum * rowHeight));
                    rowNum++;
                    e.Graphics.DrawString(string.Format("        {0}", DateTime.Now.ToString("HH:mm:ss")), dataFontF, titleColor, new PointF(2, rowNum * rowHeight - 15));
                }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter and Space are swallowed for the whole form, so they never reach the focused
        /// control, such as a button or the record list.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return || keyData == Keys.Space)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets up the record list, raises the window, refreshes the vehicle counts, configures SDK
        /// logging and starts the ETC payment threads. Any exception, for example a non-numeric log
        /// flag, ends the handler silently and skips the remaining steps.
        /// </summary>
        private void FormTccOnLine_Load(object sender, EventArgs e)
        {
            try
            {
                newBindingListViewDataInfo();

                ModuleView.Is_Close_OnLineForm = false;
                // TopMost is switched on and then off only to raise the window once; the window
                // does not stay on top.
                TopMost = true;
                BringToFront();
                TopMost = false;
                DallaViaervices.UpdateVehicleCount();
                string logFlag = DB_ConnectMng.GetLogStringFromXml();
                // SDK logging is switched off first. If the log flag has the bit with value 2 set,
                // logging is switched back on; otherwise the old SDK log files are deleted. For
                // example, "3" enables logging and "1" deletes the logs. An empty flag leaves
                // logging off and the files in place.
                IPNC_SDK.IPNC_NET_API_EnableSdkLog(0);
                if (logFlag.Length > 0)
                {
                    int logFlagInt = int.Parse(logFlag);
                    if ((logFlagInt & 2) == 2)
                    {
                        IPNC_SDK.IPNC_NET_API_EnableSdkLog(1);
                    }
                    else
                    {
                        DeleteSDkLog();
                    }
                }
                // Runs only when lanes exist and ETC pay is enabled. The four per-lane
                // dictionaries are created fresh and the first lane's workstation ID is set. Each
                // lane with an EtcIP gets its own ETC thread, stored under its ChannelID string,
                // which FormClosing later uses to stop it.
                if (DallaViaervices.ChannelList.Count > 0 && Tcc_GeneralParams.IsEnableETCPay)
                {
                    DallaViaervices.dicEctPayMng = new Dictionary<string, Tcc_ETCPayMng>();
                    DallaViaervices.lanePayControlDel = new Dictionary<string, LanePayControlDelegate>();
                    DallaViaervices.outChargeResultDel = new Dictionary<string, OutChargeResultDelegate>();
                    DallaViaervices.etcInfoDel = new Dictionary<string, ETCInfoDelegate>();

                    Guid worksID = DallaViaervices.ChannelList[0].WorkStationID;
                    TCPClient.workstationid = worksID.ToString();
                    foreach (Tcc_ChannelInfo channel in DallaViaervices.ChannelList)
                    {
                        if (!string.IsNullOrEmpty(channel.EtcIP))
                        {
                            DallaViaervices.dicEctPayMng[channel.ChannelID.ToString()] =
                                new Tcc_ETCPayMng(channel.EtcIP);
                            DallaViaervices.dicEctPayMng[channel.ChannelID.ToString()].StartETCThread(
                                channel.ChannelID.ToString());
                        }

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 删除SDK日志
        /// </summary>
        private void DeleteSDkLog()
        {
            // Deletes the SDK log file from both fixed locations. Any failure, such as a file
            // still in use, is ignored.
            try
            {
                string filePath = @"D:\IPNC\Log\ipnc_sdk_vb.log";
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                filePath = @"C:\IPNC\Log\ipnc_sdk_vb.log";
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch
            {
            }
        }

        private void showLoading()
        {
            // The loading dialog runs on a new thread so it keeps responding while the UI thread
            // works through the shutdown in FormClosing.
            new Thread(new ThreadStart(loadView)).Start();
        }

        private void loadView()
        {
            // ShowDialog blocks this thread until the dialog ends. upateView is assigned as its
            // doLoadingEvent.
            loading = new Form_Loading();
            loading.Title = "正在关闭在线监控，请耐心等待";
            loading.init();
            loading.doLoadingEvent = upateView;
            loading.ShowDialog();
        }

        /// <summary>
        /// Reports a cycling progress value every 200 ms until Is_Close_OnLineForm turns true. The
        /// values run from 1 to 6, then percent resets to 0 and starts again. Once the flag is set,
        /// the method returns -1.
        /// </summary>
        private int upateView()
        {
            int percent = 0;
            while (!ModuleView.Is_Close_OnLineForm)
            {
                percent++;
                loading.Worker.ReportProgress(percent);
                if (percent > 5) percent = 0;
                Thread.Sleep(200);
            }
            return -1;
        }

        /// <summary>
        /// Runs every 5 minutes. The validity window is checked only when both bounds are set and
        /// the hour has gone down since the last tick, for example from 23 to 0; every other tick
        /// resyncs local time instead. Outside the window the form is maximised, a message is shown
        /// and the form closes without confirmation.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //过期时间
            if (LastHour > DateTime.Now.Hour && SyncLocalTime.BegTime != DateTime.MinValue && SyncLocalTime.EndTime != DateTime.MaxValue)
            {
                if (DateTime.Now < SyncLocalTime.BegTime || DateTime.Now > SyncLocalTime.EndTime)
                {
                    this.Cursor = Cursors.Default;
                    timer1.Enabled = false;
                    this.WindowState = FormWindowState.Maximized;
                    SysMessageBox.ShowMessageBoxWarning(this, "软件已过期，请联系供货商");
                    // Cleared before Close so that FormClosing skips the confirmation dialog.
                    showExitDialog = false;
                    this.Close();
                    return;
                }
            }
            else
            {
                SyncLocalTime.SyscCurTime();
            }
            // Memory is trimmed on every tick that passes the time check.
            ClearMemory();
            this.LastHour = DateTime.Now.Hour;

            string outErrMsg = string.Empty;
            // A failed CheckDogBusiness closes the form the same way, showing the message it
            // returned.
            if (!DOG.getInstance().CheckDogBusiness(ref outErrMsg))
            {
                timer1.Enabled = false;
                this.WindowState = FormWindowState.Maximized;
                SysMessageBox.ShowMessageBoxError(this, outErrMsg);
                showExitDialog = false;
                this.Close();
            }
        }

        /// <summary>
        /// Forces a full collection and a finalizer run. On NT-family Windows it then trims the
        /// working set with -1, -1. Errors are ignored.
        /// </summary>
        public static void ClearMemory()
        {
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, new IntPtr(-1), new IntPtr(-1));
                }
            }
            catch { }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer disables itself before calling initView, so the view is set up
            // once, 200 ms after Init enabled the timer.
            timer2.Enabled = false;
            initView();
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // Updates the status-strip clock every second with the date, the time and the Chinese
            // name of the weekday. The timer is enabled only in full-screen mode and is disabled
            // on close.
            string s = "";
            DateTime d = DateTime.Now;
            switch (d.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    s = "星期日";
                    break;
                case DayOfWeek.Monday:
                    s = "星期一";
                    break;
                case DayOfWeek.Tuesday:
                    s = "星期二";
                    break;
                case DayOfWeek.Wednesday:
                    s = "星期三";
                    break;
                case DayOfWeek.Thursday:
                    s = "星期四";
                    break;
                case DayOfWeek.Friday:
                    s = "星期五";
                    break;
                case DayOfWeek.Saturday:
                    s = "星期六";
                    break;
                default:
                    break;
            }
            this.toolStripStatusLabel1.Text = "当前时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + s;
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            updateVehicleCountProc();
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing like the close button.
            this.Close();
        }

        private delegate void ShowDeviceLogInfoThread();

        /// <summary>
        /// Used, like ShowDeviceLogInfoThread, to queue list and grid updates on the UI thread.
        /// </summary>
        private delegate void ShowTransitInfoThread();

        private void ListViewRowChange(ListViewItem item)
        {
            // Selecting a row makes the record in its Tag the current one, which also updates the
            // transit panel. A Tag of another type is ignored.
            try
            {
                curItemInfo = (Tcc_TransitShowInfo)item.Tag;
            }
            catch
            {
            }

        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        private void newBindingListViewDataInfo()
        {
            try
            {
                // Gives the record list its columns once. The column widths use FontSize as it is
                // at the time of this first call.
                if (!isInitListView)
                {
                    commListView1.Init(initTransitDataColumnInfoList());
                    isInitListView = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        private void BindingListViewDataShow(Tcc_TransitShowInfo showInfo)
        {
            // Runs on the UI thread. If the columns are not set yet, this call only creates them;
            // otherwise the record goes to ShowNewData.
            try
            {
                if (!isInitListView)
                {
                    newBindingListViewDataInfo();
                }
                else
                {
                    commListView1.ShowNewData(showInfo);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Key value of the last key pressed on the tab control, reset to 0 on release.
        /// tabControl1_MouseUp uses it to detect that Ctrl is held.
        /// </summary>
        private int KeyDownShift = 0;

        private void tabControl1_MouseUp(object sender, MouseEventArgs e)
        {
            // Opens the place-number dialog on a right click only when all of these hold: tab
            // index 3 is selected (tabPage03, the fourth in tab order), Ctrl is held, and
            // ground-sensor counting is on.
            if (tabControl1.SelectedIndex == 3 && e.Button == MouseButtons.Right && DallaViaervices.UseGroupSensorCount && KeyDownShift == (int)Keys.ControlKey)
            {
                Form_Change_PlaceNum placeNumForm = new Form_Change_PlaceNum();
                placeNumForm.ShowDialog();
                // The dialog is disposed after it closes, so each right click builds a new one.
                placeNumForm.Dispose();
            }
        }

        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownShift = e.KeyValue;
        }

        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            KeyDownShift = 0;
        }

    }
}
