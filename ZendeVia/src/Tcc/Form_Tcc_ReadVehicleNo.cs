/*
 * Manages a camera allow-list window. It lists lanes from the database and reads the one checked
 * lane's camera list into two list views, where the lists can be filtered and edited in memory. It
 * then pushes additions or deletions to every checked lane camera, and writes chosen vehicles,
 * their users and lane permissions to the database. DeviceModel "01" and "04" go through the IPNC
 * and White_List SDK calls, and "11" goes through PelbeLix_SDK using a local file, QYlpr.ini. Long
 * jobs run as delegates handed to Form_Progress, whose Worker reports progress while list-view
 * work is marshaled back with Invoke. Shared fields carry state between steps: btnRead_Click fills
 * deviceInfo and vehicleList, the button handlers fill selectChannelList, vehicleInfoList and
 * optType before a worker reads them, and DefWndProc sets flag to release a worker waiting on a
 * batch add.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Db_Services;
using Db_Models;
using DallaVia;
using Tcc_UserLibriary;
using System.Threading;
using Tcc_UserLibriary.CommFun;
using Net_Devices;
using DallaVia.SDK_PelbeLix;
using System.IO;
using System.Runtime.InteropServices;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// All state belongs to one window instance, except the two static lists, which are shared with
    /// the dialogs opened from btnWExport_Click and btnBatchAdd_Click.
    /// </summary>
    public class Form_Tcc_ReadVehicleNo : Form
    {
        /// <summary>
        /// Lanes checked in lvChannel, rebuilt from the check boxes by each action handler;
        /// btnRead_Click requires exactly one, while the download handlers accept any number and
        /// doBatchDownload visits them in list order.
        /// </summary>
        private List<Tcc_ChannelInfo> selectChannelList;
        /// <summary>
        /// Master device of the lane read by btnRead_Click; the read workers and doReadQianYiBWList
        /// use its DeviceIP for their completion label, so they rely on btnRead_Click having set it
        /// first.
        /// </summary>
        private Tcc_DeviceInfo deviceInfo;
        private List<Tcc_ChannelInfo> channelList;
        private Tcc_ChannelInfoService channelDataService;
        private Tcc_VehicleInfoService vehicleInfoService;
        /// <summary>
        /// Allow-list rows loaded by a camera read or a batch add; btnWSearch_Click filters this
        /// list rather than the list view, so rows moved to the delete list stay here and reappear
        /// on the next search.
        /// </summary>
        List<Tcc_VehicleInfo> vehicleList = new List<Tcc_VehicleInfo>();
        /// <summary>
        /// Delegate handed to the SDK in RegisterCallBackFunction; holding it in a field keeps it
        /// referenced for as long as the form lives.
        /// </summary>
        private White_List_SDK.BatAddResultCallBack pBatAddResultCallBack;
        /// <summary>
        /// Snap-data delegate handed to the SDK in RegisterCallBackFunction, kept referenced here.
        /// </summary>
        private IPNC_SDK.SnapDataCallback pSnapDataCallback;
        private Tcc_VehiclePurviewService vehiclePurviewService;
        /// <summary>
        /// Vehicles checked in one of the two list views when a download starts; doBatchDownload,
        /// BatchAddWhiteList and the WM_COPYDATA progress text in DefWndProc all read it.
        /// </summary>
        private List<Tcc_VehicleInfo> vehicleInfoList;
        /// <summary>
        /// Cleared by btnWExport_Click before Form_Tcc_AuthChannel opens and read by syncToDataBase
        /// afterwards; this form itself only clears and reads it.
        /// </summary>
        public static List<Guid> authChannelList = new List<Guid>();
        /// <summary>
        /// Cleared before Form_Tcc_QuickAdd opens and read by addVehicle after that dialog returns
        /// OK; addVehicle clears it again once every entry is shown.
        /// </summary>
        public static List<Tcc_VehicleInfo> publicVehicleList = new List<Tcc_VehicleInfo>();

        private int optType; //0表示删除 1表示添加黑名单 2表示添加白名单
        /// <summary>
        /// Set by DefWndProc when a batch-add progress message reports every record sent, or by
        /// BatchAddWhiteList when the send fails;
        /// doBatchDownload polls it in 5 ms steps after BatchAddWhiteList and resets it before
        /// moving to the next lane.
        /// </summary>
        private volatile bool flag = false;
        /// <summary>
        /// Environment.TickCount at the end of the batch send and at each batch-add progress
        /// message; doBatchDownload stops waiting on flag after 60 s without either.
        /// </summary>
        private volatile int batchMsgTick;
        /// <summary>
        /// Snapshot of the checked allow-list rows taken by btnWExport_Click and walked by
        /// syncToDataBase.
        /// </summary>
        private List<Tcc_VehicleInfo> syncVehicleList;
        /// <summary>
        /// Set when the lane-permission dialog closes with OK; syncToDataBase writes purview rows
        /// only while it is true.
        /// </summary>
        private bool auth = false;
        /// <summary>
        /// Number of checked rows when a sync starts; it is both the progress maximum and the
        /// denominator of syncToDataBase's label.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Progress dialog of the job currently running; workers and DefWndProc write its label and
        /// report through its Worker, and DefWndProc tests it for null because no dialog exists
        /// until the first job.
        /// </summary>
        private Form_Progress progess;

        /// <summary>
        /// Working file shared by the PelbeLix read and write paths; both delete it before use so
        /// contents left by an earlier run are not reused.
        /// </summary>
        string QianyiDownFiles = Application.StartupPath + @"\QYlpr.ini";
        /// <summary>
        /// Result of PelbeLix_SDK.Net_Init, or -1 while the SDK is not initialised; Init_SDk_QianYi
        /// and Uninit_Sdk_QianYi check its sign so repeated calls do not initialise or release
        /// twice.
        /// </summary>
        int QianYi_SdkInit = -1;

        /// <summary>
        /// Fills the card-type filter with the three named item groups and puts an "所有车类" entry
        /// with an empty ItemCode first; btnWSearch_Click applies no type filter while that entry
        /// is selected.
        /// </summary>
        public Form_Tcc_ReadVehicleNo()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
            List<Pub_ConstItemInfo> itemList = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "月租车", "免费车", "储值车" });
            Pub_ConstItemInfo all = new Pub_ConstItemInfo("", "所有车类", "FixUserType");
            itemList.Insert(0, all);
            ConstItemDataMng.InitComboBox(this.cbxCardType, itemList, "ItemCode", "ItemName");
        }

        /// <summary>访问数据服务类对象</summary>
        Tcc_VehiclePurviewService VehiclePurviewService
        {
            // Fetches the purview service from Data_Provide on first use and keeps it for later
            // calls.
            get
            {
                if (this.vehiclePurviewService == null)
                {
                    vehiclePurviewService = Data_Provide<Tcc_VehiclePurviewInfo>.GetService() as Tcc_VehiclePurviewService;
                }
                return this.vehiclePurviewService;
            }
            set
            {
                // Only assigning null disposes the held service, after which the next get fetches
                // a fresh one; assigning another instance replaces the old one without disposing
                // it.
                if (this.vehiclePurviewService != null && value == null)
                {
                    this.vehiclePurviewService.Dispose();
                }
                this.vehiclePurviewService = value;
            }
        }
        ///<summary>访问数据服务类对象</summary>
        private Tcc_ChannelInfoService ChannelDataService
        {
            // Same lazy fetch as VehiclePurviewService, but its setter only replaces the reference
            // and never disposes.
            get
            {
                if (channelDataService == null)
                {
                    channelDataService = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return channelDataService;
            }
            set { channelDataService = value; }
        }

        ///<summary>访问数据服务类对象</summary>
        private Tcc_VehicleInfoService VehicleInfoService
        {
            // Created on first use; syncToDataBase uses it to look vehicles up by plate and to add
            // or edit them.
            get
            {
                if (vehicleInfoService == null)
                {
                    vehicleInfoService = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return vehicleInfoService;
            }
            set { vehicleInfoService = value; }
        }

        /// <summary>
        /// Reloads every lane from the database into lvChannel; each row's Tag keeps its
        /// Tcc_ChannelInfo so the action handlers read checked lanes back without another query,
        /// while the visible columns are names resolved with one lookup per column per lane.
        /// </summary>
        private void initListView()
        {
            // Clearing first keeps a repeated call from duplicating rows.
            this.lvChannel.Items.Clear();
            this.channelList = this.ChannelDataService.ReadAllInfoList();
            foreach (Tcc_ChannelInfo channelInfo in this.channelList)
            {
                ListViewItem lvi = new ListViewItem(new string[] {channelInfo.ChannelName, 
                                                                    Pub_ConstItemService.GetItemName("InOutSign",channelInfo.InOutSign),     
                                                                    Tcc_DeviceInfoService.GetDeviceName(channelInfo.DeviceMain),
                                                                    Tcc_AreaInfoService.GetAreaName(channelInfo.AreaID),
                                                                    Tcc_WorkstationInfoService.GetWorkStationName(channelInfo.WorkStationID)
                                                                 });
                lvi.Tag = channelInfo;
                this.lvChannel.Items.Add(lvi);
            }

        }

        /// <summary>
        /// Reads the allow list of a single camera: it collects checked lanes, insists on exactly
        /// one, resolves its master device and dispatches on DeviceModel, clearing lvWRecord and
        /// vehicleList first so the read replaces the earlier list; LvBRecord is left as it is.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            this.selectChannelList = new List<Tcc_ChannelInfo>();
            foreach (ListViewItem lvi in this.lvChannel.Items)
            {
                if (lvi.Checked)
                {
                    this.selectChannelList.Add((Tcc_ChannelInfo)lvi.Tag);
                }
            }
            if (this.selectChannelList.Count <= 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("请选择要读取名单的车道相机"));
                return;
            }
            if (this.selectChannelList.Count > 1)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("只能选择一台相机进行名单读取操作"));
                return;
            }

            // A lane without a master device stops here, before either list is cleared.
            deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(this.selectChannelList[0].DeviceMain);
            if (deviceInfo == null)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("该车道未设置主控设备"));
                return;
            }

            lvWRecord.Items.Clear();
            vehicleList.Clear();

            // Models other than "01", "04" and "11" fall through with the lists already cleared
            // and no device contacted.
            switch (deviceInfo.DeviceModel)
            {
                case "01":
                case "04":
                    // The SDK check, called with the default timeout and the arguments 3, 7 and 2,
                    // selects the _Ex read API when it returns S_OK and the older API otherwise;
                    // both paths end in AddWhiteListInfoToList.
                    long t = IPNC_SDK.IPNC_NET_API_IsDeviceFileSystemVersionAbove(deviceInfo.DeviceIP, White_List_SDK.ITC_MSG_GET_DEFAULT_TIMEOUT, 3, 7, 2);
                    if (t == IPNC_SDK.S_OK)
                    {
                        ReadWhiteListNewEvent();
                    }
                    else
                    {
                        ReadWhiteListEvent();
                    }
                    break;

                case "11":
                    // PelbeLix path: initialise once, connect, have the camera write its list into
                    // QianyiDownFiles, parse that file, then disconnect; a connection result below
                    // 0 skips all of it.
                    Init_SDk_QianYi();
                    int QianYiCamID = Connect_QianYi(deviceInfo.DeviceIP);
                    if (QianYiCamID >= 0)
                    {
                        // Removing the old file first means any file present after the read was
                        // written by this read.
                        if (File.Exists(QianyiDownFiles))
                        {
                            File.Delete(QianyiDownFiles);
                        }
                        // BWmode 1 is passed through as LprMode; only a result of 0 leads to
                        // parsing, and the camera is disconnected either way.
                        if (ReadBlackWhiteToFile(QianYiCamID, QianyiDownFiles, 1) == 0)
                        {
                            Process_QianYiBL(QianyiDownFiles);
                        }
                        Disconnect_QianYi(QianYiCamID);
                    }
                    break;
            }
            return;
        }

        /// <summary>
        /// Older-API read: asks the camera for its record count through the shared
        /// White_List_SDK.m_whiteListRecordCount and, when records exist, opens a modal progress
        /// dialog whose worker, doReadWhiteList, fetches them one index at a time.
        /// </summary>
        private void ReadWhiteListEvent()
        {
            White_List_SDK.m_whiteListRecordCount = new White_List_SDK.payload_man_get_database_record_count();
            White_List_SDK.m_whiteListRecordCount.totalCount = 0;
            White_List_SDK.m_whiteListRecordCount.operationType = 0;
            // Resets the embedded filter info to a zeroed structure with no plate or card text and
            // attribute 0 before the count query.
            GetWhiteListInfo_ForGetRecord(ref White_List_SDK.m_whiteListRecordCount.info, "", "", 0);

            if (White_List_SDK.WHITE_LIST_API_GetWhiteListCount(deviceInfo.DeviceIP, ref White_List_SDK.m_whiteListRecordCount) == IPNC_SDK.S_OK)
            {
                // A zero count ends here with a message, so doReadWhiteList never runs over an
                // empty range.
                if (White_List_SDK.m_whiteListRecordCount.totalCount == 0)
                {
                    MessageBox.Show("设备暂无黑白名单！");
                    return;
                }
                progess = new Form_Progress();
                // The bar maximum equals the record count, matching the index + 1 values the
                // worker reports.
                progess.progressBar.Maximum = White_List_SDK.m_whiteListRecordCount.totalCount;
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = new Progess(doReadWhiteList);
                progess.doRefreshData = null;
                progess.Title = "正在读取相机黑白名单，请耐心等待...";
                // ShowDialog blocks this handler until the worker finishes and the dialog closes,
                // so btnRead_Click returns only after the whole list is loaded.
                progess.ShowDialog();
            }
            else
            {
                MessageBox.Show("获取设备黑白名单失败！");
            }
        }

        /// <summary>
        /// Same flow as ReadWhiteListEvent, using the _Ex count and record calls and
        /// m_whiteListRecordCount_New, whose listIndex the worker copies into every record request.
        /// </summary>
        private void ReadWhiteListNewEvent()
        {
            White_List_SDK.m_whiteListRecordCount_New = new White_List_SDK.payload_man_get_white_list_record_count();
            White_List_SDK.m_whiteListRecordCount_New.totalCount = 0;
            White_List_SDK.m_whiteListRecordCount_New.operationType = 0;
            GetWhiteListInfo_ForGetRecord(ref White_List_SDK.m_whiteListRecordCount_New.info, "", "", 0);

            if (White_List_SDK.WHITE_LIST_API_GetWhiteListCount_Ex(deviceInfo.DeviceIP, ref White_List_SDK.m_whiteListRecordCount_New) == IPNC_SDK.S_OK)
            {
                if (White_List_SDK.m_whiteListRecordCount_New.totalCount == 0)
                {
                    MessageBox.Show("设备暂无黑白名单！");
                    return;
                }

                progess = new Form_Progress();
                progess.progressBar.Maximum = White_List_SDK.m_whiteListRecordCount_New.totalCount;
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = new Progess(doReadNewWhiteList);
                progess.doRefreshData = null;
                progess.Title = "正在读取相机黑白名单，请耐心等待...";
                progess.ShowDialog();
            }
            else
            {
                MessageBox.Show("设备暂无黑白名单！");
            }
        }

        /// <summary>
        /// Worker body for the older API: walks indexes 0 to totalCount - 1, fetches each record,
        /// reports index + 1 and marshals the row onto the UI thread with Invoke, because
        /// AddWhiteListInfoToList changes list views.
        /// </summary>
        private int doReadWhiteList()
        {
            // Row number shown in the list; it advances only on successful reads, so failed
            // indexes leave no gap. Example: with 3 records where index 1 fails, indexes 0 and 2
            // appear as rows 1 and 2.
            int j = 1;
            for (int i = White_List_SDK.m_whiteListRecordCount.totalCount, index = 0; index < i; ++index)
            {
                White_List_SDK.payload_man_get_database_one_record whiteListRecord = new White_List_SDK.payload_man_get_database_one_record();
                whiteListRecord.index = index;
                GetWhiteListInfo_ForGetRecord(ref whiteListRecord.info, "", "", 0);
                // A failed fetch is skipped without a progress report; the final report after the
                // loop still fills the bar.
                if (White_List_SDK.WHITE_LIST_API_GetOneWhiteList(IPNC_SDK.m_currDeviceIp, ref whiteListRecord) == IPNC_SDK.S_OK)
                {
                    progess.LabelStr = string.Format("{0}/{1}", index + 1, i);
                    progess.Worker.ReportProgress(index + 1);
                    this.Invoke(new MethodInvoker(() =>
                    {
                        AddWhiteListInfoToList(j, whiteListRecord.info);
                        j++;
                    }));
                }
            }

            // After the loop the bar is forced to its maximum and the label held for 500 ms so it
            // can be read before the dialog closes.
            progess.LabelStr = string.Format("{0}名单读取完成", deviceInfo.DeviceIP);
            progess.Worker.ReportProgress(progess.progressBar.Maximum);
            System.Threading.Thread.Sleep(500);
            return -1;
        }

        /// <summary>
        /// Mirror of doReadWhiteList for the _Ex API; each request also carries the listIndex from
        /// the count reply and goes to deviceInfo.DeviceIP.
        /// </summary>
        private int doReadNewWhiteList()
        {
            int j = 1;
            for (int i = White_List_SDK.m_whiteListRecordCount_New.totalCount, index = 0; index < i; ++index)
            {
                White_List_SDK.payload_man_get_white_list_one_record whiteListRecord = new White_List_SDK.payload_man_get_white_list_one_record();
                whiteListRecord.index = index;
                whiteListRecord.listIndex = White_List_SDK.m_whiteListRecordCount_New.listIndex;
                GetWhiteListInfo_ForGetRecord(ref whiteListRecord.info, "", "", 0);
                if (White_List_SDK.WHITE_LIST_API_GetOneWhiteList_Ex(deviceInfo.DeviceIP, ref whiteListRecord) == IPNC_SDK.S_OK)
                {
                    progess.LabelStr = string.Format("{0}/{1}", index + 1, i);
                    progess.Worker.ReportProgress(index + 1);
                    this.Invoke(new MethodInvoker(() =>
                    {
                        AddWhiteListInfoToList(j, whiteListRecord.info);
                        j++;
                    }));
                }
            }

            progess.LabelStr = string.Format("{0}名单读取完成", deviceInfo.DeviceIP);
            progess.Worker.ReportProgress(progess.progressBar.Maximum);
            System.Threading.Thread.Sleep(500);
            return -1;
        }
        /// <summary>
        /// Turns one SDK record into a list row and a Tcc_VehicleInfo: every fixed-size byte field
        /// is trimmed of trailing zeros and decoded with the system default code page, the user
        /// name comes from a lookup by card number, and listAttribute picks the destination view.
        /// It must run on the UI thread, which is why the workers call it through Invoke.
        /// </summary>
        private void AddWhiteListInfoToList(int index, White_List_SDK.blackWhiteListInfo info)
        {
            string plateType = GetStrPlateType(info.plateType);

            string id = info.id.ToString();
            string money = info.remainMoney.ToString();
            // Trimming trailing zero bytes keeps padding from ending up as NUL characters inside
            // the strings.
            int byteStrLen = GetByteArrayStrLen(info.plateColor, info.plateColor.GetLength(0));
            string plateColor = Encoding.Default.GetString(info.plateColor, 0, byteStrLen);

            byteStrLen = GetByteArrayStrLen(info.plateNo, info.plateNo.GetLength(0));
            string plateNo = Encoding.Default.GetString(info.plateNo, 0, byteStrLen);

            byteStrLen = GetByteArrayStrLen(info.cardNo, info.cardNo.GetLength(0));
            string cardNo = Encoding.Default.GetString(info.cardNo, 0, byteStrLen);

            byteStrLen = GetByteArrayStrLen(info.startTime, info.startTime.GetLength(0));
            string beginDate = Encoding.Default.GetString(info.startTime, 0, byteStrLen);
            // A time of at least 14 characters in yyyyMMddHHmmss order is cut at offsets 4, 6, 8,
            // 10 and 12 and rejoined as yyyy-MM-dd HH:mm:ss for DateFormat.GetFormatDate; shorter
            // text is passed on unchanged.
            if (byteStrLen >= 14)
            {
                beginDate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", beginDate.Substring(0, 4), beginDate.Substring(4, 2), beginDate.Substring(6, 2),
                    beginDate.Substring(8, 2), beginDate.Substring(10, 2), beginDate.Substring(12, 2));
            }

            byteStrLen = GetByteArrayStrLen(info.endTime, info.endTime.GetLength(0));
            string endDate = Encoding.Default.GetString(info.endTime, 0, byteStrLen);
            if (byteStrLen >= 14)
            {
                endDate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", endDate.Substring(0, 4), endDate.Substring(4, 2), endDate.Substring(6, 2),
                    endDate.Substring(8, 2), endDate.Substring(10, 2), endDate.Substring(12, 2));
            }

            int i = lvWRecord.Items.Count;

            ListViewItem lvi = new ListViewItem();
            lvi.Text = index.ToString();
            lvi.SubItems.Add(plateNo);
            // When no user matches the card number, the card number stands in for the name both in
            // the row and in UserName.
            Pub_UseBaseInfo userInfo = Pub_UseBaseInfoService.ReadUserInfo(cardNo);
            if (userInfo == null)
            {
                lvi.SubItems.Add(cardNo);
            }
            else
            {
                lvi.SubItems.Add(userInfo.UserName);
            }

            lvi.SubItems.Add(endDate);
            lvi.SubItems.Add(plateType);
            Tcc_VehicleInfo vehicleInfo = new Tcc_VehicleInfo();
            // remainMoney is an integer, so its string parses as a whole decimal.
            vehicleInfo.AccountMoney = decimal.Parse(money);
            vehicleInfo.BeginDate = DateFormat.GetFormatDate(beginDate);
            vehicleInfo.EndDate = DateFormat.GetFormatDate(endDate);
            vehicleInfo.CardTypeCode = Lantalia_F_CmdDataWListInfo.GetCardTypeCode(info.plateType);
            vehicleInfo.VehicleColor = plateColor;
            vehicleInfo.VehicleNo = plateNo;
            vehicleInfo.UserNo = cardNo;
            vehicleInfo.UserName = userInfo == null ? cardNo : userInfo.UserName;
            // Attribute 0 becomes UseState "01"; any other value becomes "04".
            vehicleInfo.UseState = info.listAttribute == 0 ? "01" : "04";
            // A new VehicleID is made for every read row; syncToDataBase swaps in the stored ID
            // when the plate already exists in the database.
            vehicleInfo.VehicleID = Guid.NewGuid();
            vehicleInfo.ChangeTime = DateTime.Now;
            vehicleInfo.PublishTime = DateTime.Now;
            lvi.Tag = vehicleInfo;

            // Only attribute 0 rows enter vehicleList, so btnWSearch_Click never finds rows that
            // were placed in LvBRecord.
            if (info.listAttribute == 0)
            {
                lvWRecord.Items.Add(lvi);
                vehicleList.Add(vehicleInfo);
            }
            else
            {
                LvBRecord.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Maps the SDK plate type to a display label: 0–3, 4–7 and 8–9 form three label groups,
        /// and any value outside 0–9 gets the same label as 0.
        /// </summary>
        private string GetStrPlateType(int plateType)
        {
            string strPlateType;
            switch (plateType)
            {
                case 0:
                    strPlateType = "月租车A";
                    break;
                case 1:
                    strPlateType = "月租车B";
                    break;
                case 2:
                    strPlateType = "月租车C";
                    break;
                case 3:
                    strPlateType = "月租车D";
                    break;
                case 4:
                    strPlateType = "储值车A";
                    break;
                case 5:
                    strPlateType = "储值车B";
                    break;
                case 6:
                    strPlateType = "储值车C";
                    break;
                case 7:
                    strPlateType = "储值车D";
                    break;
                case 8:
                    strPlateType = "免费车A";
                    break;
                case 9:
                    strPlateType = "免费车B";
                    break;
                default:
                    strPlateType = "月租车A";
                    break;
            }
            return strPlateType;
        }

        /// <summary>
        /// Resets info to a zeroed structure and fills only the list attribute and the plate and
        /// card text. Rebuilding it from a zero byte array of the structure's marshaled size gives
        /// a value whose byte-array fields come back allocated at their marshaled length, which
        /// StringToByteArray needs as its target.
        /// </summary>
        private void GetWhiteListInfo_ForGetRecord(ref White_List_SDK.blackWhiteListInfo info,
       string strPlateNo,
       string strCardNo,
       int listAttribute)
        {
            byte[] size = new byte[Marshal.SizeOf(info)];
            info = (White_List_SDK.blackWhiteListInfo)ByteToStruct(size, typeof(White_List_SDK.blackWhiteListInfo));
            info.listAttribute = listAttribute;

            StringToByteArray(info.plateNo, strPlateNo);
            StringToByteArray(info.cardNo, strCardNo);
        }

        /// <summary>
        /// Copies bytes into unmanaged memory sized for type and reads the structure back; it
        /// returns null when the array is shorter than the structure. Every caller here passes an
        /// array of exactly Marshal.SizeOf bytes for the type it asks for.
        /// </summary>
        public object ByteToStruct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, 0, structPtr, size);
            object obj = Marshal.PtrToStructure(structPtr, type);
            // The temporary buffer is freed right after PtrToStructure, which has already copied
            // the data into a managed object.
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }

        /// <summary>
        /// Writes the default-code-page bytes of inputString into the start of outputByteArray and
        /// leaves the remaining bytes untouched, after trimming trailing zero bytes from the
        /// source. The target must be at least as long as the encoded text; a longer input raises
        /// IndexOutOfRangeException part way through the copy.
        /// </summary>
        private void StringToByteArray(byte[] outputByteArray, string inputString)
        {
            byte[] byInputStr = Encoding.Default.GetBytes(inputString);
            int index = 0;
            int byteStrLen = GetByteArrayStrLen(byInputStr, byInputStr.GetLength(0));
            for (index = 0; index < byteStrLen; index++)
            {
                outputByteArray[index] = byInputStr[index];
            }
        }

        /// <summary>
        /// Returns arrayLen minus the number of trailing zero bytes, scanning backwards until the
        /// first non-zero byte. Example: {0x41, 0x42, 0, 0} with arrayLen 4 gives 2; an all-zero
        /// array gives 0; zeros before the last non-zero byte are kept.
        /// </summary>
        private int GetByteArrayStrLen(byte[] byteArray, int arrayLen)
        {
            int strLen = arrayLen;
            for (int i = arrayLen - 1; i >= 0; i--)
            {
                if (byteArray[i] != 0)
                {
                    break;
                }
                strLen = strLen - 1;
            }
            return strLen;
        }

        /// <summary>
        /// Loads lanes, then creates the batch-add delegate before RegisterCallBackFunction passes
        /// it to the SDK; swapping these two steps would register a null delegate.
        /// </summary>
        private void Form_Tcc_ReadVehicleNo_Load(object sender, EventArgs e)
        {
            initListView();
            pBatAddResultCallBack = new White_List_SDK.BatAddResultCallBack(BatAddResultCallBack);
            RegisterCallBackFunction();
        }

        /// <summary>
        /// Wired to the delete button of the delete list: sets optType 0, gathers checked lanes and
        /// the checked rows of LvBRecord, and runs doBatchDownload, which deletes each vehicle from
        /// IPNC cameras one by one and sends a delete-mode file to PelbeLix cameras.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // optType is set before the checks, so it is already 0 even when the handler returns
            // early.
            optType = 0;
            this.selectChannelList = new List<Tcc_ChannelInfo>();
            foreach (ListViewItem lvi in this.lvChannel.Items)
            {
                if (lvi.Checked)
                {
                    this.selectChannelList.Add((Tcc_ChannelInfo)lvi.Tag);
                }
            }
            if (this.selectChannelList.Count <= 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("请选择要下载的车道相机"));
                return;
            }
            vehicleInfoList = new List<Tcc_VehicleInfo>();
            foreach (ListViewItem lvi in this.LvBRecord.Items)
            {
                if (lvi.Checked)
                {
                    vehicleInfoList.Add((Tcc_VehicleInfo)lvi.Tag);
                }
            }
            if (vehicleInfoList.Count <= 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("请选择要下载的车辆"));
                return;
            }
            // The bar maximum is the vehicle count; doBatchDownload restarts the count at zero for
            // each lane.
            progess = new Form_Progress();
            progess.progressBar.Maximum = vehicleInfoList.Count();
            progess.progressBar.Minimum = 0;
            progess.progressBar.Value = 0;
            progess.doProgessEvent = new Progess(doBatchDownload);
            progess.doRefreshData = null;
            progess.doUpdateViewEvent = null;
            progess.Title = string.Format("正在下载名单，可能需要比较长时间，请耐心等待...");
            progess.ShowDialog();
        }

        /// <summary>
        /// Pushes the checked allow-list rows to every checked lane: the same gathering as
        /// btnExport_Click but from lvWRecord and with optType 2, which doBatchDownload turns into
        /// one batch add per IPNC camera or an add-mode file send per PelbeLix camera.
        /// </summary>
        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            this.selectChannelList = new List<Tcc_ChannelInfo>();
            foreach (ListViewItem lvi in this.lvChannel.Items)
            {
                if (lvi.Checked)
                {
                    this.selectChannelList.Add((Tcc_ChannelInfo)lvi.Tag);
                }
            }
            if (this.selectChannelList.Count <= 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("请选择要下载的车道相机"));
                return;
            }
            vehicleInfoList = new List<Tcc_VehicleInfo>();
            foreach (ListViewItem lvi in lvWRecord.Items)
            {
                if (lvi.Checked)
                {
                    vehicleInfoList.Add((Tcc_VehicleInfo)lvi.Tag);
                }
            }
            if (vehicleInfoList.Count <= 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("请选择要下载的车辆"));
                return;
            }
            // Set only after both checks pass, so an early return leaves optType from the previous
            // action.
            optType = 2;
            progess = new Form_Progress();
            progess.progressBar.Maximum = vehicleInfoList.Count();
            progess.progressBar.Minimum = 0;
            progess.progressBar.Value = 0;
            progess.doProgessEvent = new Progess(doBatchDownload);
            progess.doRefreshData = null;
            progess.doUpdateViewEvent = null;
            progess.Title = string.Format("正在下载名单，可能需要比较长时间，请耐心等待...");
            progess.ShowDialog();
        }

        private int doDownload()
        {
            List<Tcc_VehiclePurviewInfo> vehiclePurviewList = null;
            Tcc_VehiclePurviewInfo vehiclePurviewInfo = null;
            int downLoadCount = 0;

            foreach (Tcc_VehicleInfo vehicleInfo in this.vehicleInfoList)
            {
                downLoadCount++;
                progess.LabelStr = string.Format("总共{0}个名单需要下载,已经下载{1}个名单",
                    this.vehicleInfoList.Count(), downLoadCount);
                progess.Worker.ReportProgress(downLoadCount);

                vehiclePurviewList = new List<Tcc_VehiclePurviewInfo>();
                foreach (Tcc_ChannelInfo channelInfo in this.selectChannelList)
                {
                    vehiclePurviewInfo = new Tcc_VehiclePurviewInfo();
                    vehiclePurviewInfo.ChannelID = channelInfo.ChannelID;
                    vehiclePurviewInfo.VehicleID = vehicleInfo.VehicleID;
                    vehiclePurviewInfo.Remark = "";
                    vehiclePurviewList.Add(vehiclePurviewInfo);
                }
                switch (optType)
                {
                    case 0:
                        vehicleInfo.UseState = "02";
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicleInfo, vehiclePurviewList, this.selectChannelList,
                           DeviceCmdLevel.Level_Max, "删除白名单", 1);
                        break;
                    case 1:
                        vehicleInfo.UseState = "04";
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicleInfo, vehiclePurviewList, this.selectChannelList,
                           DeviceCmdLevel.Level_Min, "添加黑名单", 1);
                        break;
                    case 2:
                        vehicleInfo.UseState = "01";
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicleInfo, vehiclePurviewList, this.selectChannelList,
                           DeviceCmdLevel.Level_Min, "增加白名单", 1);
                        break;
                }
            }

            Report_SysLogService.SaveSysOptLog(string.Format("读取相机记录并进行名单下载，名单数量：{0}", this.vehicleInfoList.Count()));

            return -1;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Context menu of lvChannel: check all, invert every check, or, for any other entry, clear
        /// every check box.
        /// </summary>
        private void cmsCheck_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == tsmSelectAll)
            {
                foreach (ListViewItem lvi in this.lvChannel.Items)
                {
                    lvi.Checked = true;
                }
            }
            else if (e.ClickedItem == tsmFx)
            {
                foreach (ListViewItem lvi in this.lvChannel.Items)
                {
                    if (lvi.Checked)
                    {
                        lvi.Checked = false;
                    }
                    else
                    {
                        lvi.Checked = true;
                    }
                }
            }
            else
            {
                foreach (ListViewItem lvi in this.lvChannel.Items)
                {
                    lvi.Checked = false;
                }
            }
        }

        /// <summary>
        /// Context menu of lvWRecord; the delete entry moves checked rows to LvBRecord the same way
        /// lblToRight_Click does, and any entry not matched above clears every check.
        /// </summary>
        private void cmsVehicleCheck_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == CKAll)
            {
                foreach (ListViewItem lvi in this.lvWRecord.Items)
                {
                    lvi.Checked = true;
                }
            }
            else if (e.ClickedItem == ckFx)
            {
                foreach (ListViewItem lvi in this.lvWRecord.Items)
                {
                    if (lvi.Checked)
                    {
                        lvi.Checked = false;
                    }
                    else
                    {
                        lvi.Checked = true;
                    }
                }
            }
            else if (e.ClickedItem == tsmDelete)
            {
                // Each moved row is rebuilt from its first four columns plus the download-type
                // text and keeps the same Tag object, so both views point at one Tcc_VehicleInfo.
                ListViewItem lvi1 = null;
                foreach (ListViewItem lvi in this.lvWRecord.CheckedItems)
                {
                    lvi1 = new ListViewItem();
                    lvi1.Text = lvi.Text;
                    lvi1.SubItems.Add(lvi.SubItems[1].Text);
                    lvi1.SubItems.Add(lvi.SubItems[2].Text);
                    lvi1.SubItems.Add(lvi.SubItems[3].Text);
                    lvi1.SubItems.Add("删除白名单");
                    lvi1.Tag = lvi.Tag;
                    LvBRecord.Items.Add(lvi1);
                    lvWRecord.Items.Remove(lvi);
                }
            }
            else
            {
                foreach (ListViewItem lvi in this.lvWRecord.Items)
                {
                    lvi.Checked = false;
                }
            }
        }

        /// <summary>
        /// Worker body for both download buttons: for every selected lane it reads the master
        /// device and, by model, connects, sends vehicleInfoList according to optType and
        /// disconnects, with the progress count restarting at zero per lane. The IPNC add path
        /// waits on flag, which DefWndProc sets on the UI thread while the progress dialog keeps
        /// that thread pumping messages.
        /// </summary>
        private int doBatchDownload()
        {
            int downLoadCount = 0;
            string deviceip = string.Empty;
            Tcc_DeviceInfo device;
            foreach (Tcc_ChannelInfo cInfo in this.selectChannelList)
            {
                downLoadCount = 0;
                device = Tcc_DeviceInfoService.ReadDeviceInfo(cInfo.DeviceMain);
                if (device == null)
                {
                    progess.LabelStr = string.Format("{0}未设置主控设备", cInfo.ChannelName);
                    progess.Worker.ReportProgress(downLoadCount);
                    continue;
                }
                deviceip = device.DeviceIP;

                progess.LabelStr = string.Format("{0}连接中...", cInfo.ChannelName);
                progess.Worker.ReportProgress(downLoadCount);
                switch (device.DeviceModel)
                {
                    case "01":
                    case "04":
                        if (ConnectDevice(deviceip))
                        {
                            progess.LabelStr = string.Format("{0}连接成功", cInfo.ChannelName);
                            progess.Worker.ReportProgress(downLoadCount);
                            System.Threading.Thread.Sleep(500);

                            // Modes 1 and 2 send everything in one batch call; the bar then moves
                            // from WM_COPYDATA messages handled in DefWndProc rather than from
                            // this method.
                            if (optType == 2 || optType == 1)
                            {
                                downLoadCount = vehicleInfoList.Count;
                                BatchAddWhiteList(deviceip, vehicleInfoList);
                                batchMsgTick = Environment.TickCount;
                                // Waits in 5 ms steps until DefWndProc sees haveSendListCount
                                // equal to totalListCount for the batch, or 60 s pass without
                                // a progress message.
                                while (!flag && Environment.TickCount - batchMsgTick < 60000)
                                {
                                    Thread.Sleep(5);
                                }
                                // Resetting flag here makes the next lane's batch wait for its own
                                // completion message.
                                flag = false;
                            }
                            else
                            {
                                // Mode 0 deletes vehicle by vehicle; a failed delete still
                                // advances downLoadCount but skips that progress report.
                                foreach (Tcc_VehicleInfo v in this.vehicleInfoList)
                                {
                                    downLoadCount++;
                                    if (BatchDelWhiteList(deviceip, v))
                                    {
                                        progess.LabelStr = string.Format("总共{0}个名单需要下载,已经下载{1}个名单",
                                                this.vehicleInfoList.Count(), downLoadCount);
                                        progess.Worker.ReportProgress(downLoadCount);
                                    }
                                }
                            }
                            progess.LabelStr = string.Format("{0}下载完成，正在断开设备连接...", deviceip);
                            progess.Worker.ReportProgress(downLoadCount);
                            if (DisconnectDevice(deviceip))
                            {
                                progess.LabelStr = string.Format("{0}断开成功", deviceip);
                                progess.Worker.ReportProgress(downLoadCount);
                            }

                        }
                        else
                        {
                            progess.LabelStr = string.Format("{0}连接失败", cInfo.ChannelName);
                            progess.Worker.ReportProgress(downLoadCount);
                            System.Threading.Thread.Sleep(1000);
                        }
                        break;

                    // PelbeLix path: each vehicle becomes one entry written to QianyiDownFiles, and
                    // the file is sent and deleted every 20000 written entries and once more for
                    // any remainder. Example: 45000 vehicles give sends after 20000 and 40000
                    // entries, then a final send of the last 5000.
                    case "11":
                        Init_SDk_QianYi();
                        int QianYiCamID = Connect_QianYi(deviceip);
                        if (QianYiCamID >= 0)
                        {
                            if (File.Exists(QianyiDownFiles))
                            {
                                File.Delete(QianyiDownFiles);
                            }
                            progess.LabelStr = string.Format("{0}连接成功", cInfo.ChannelName);
                            progess.Worker.ReportProgress(downLoadCount);
                            System.Threading.Thread.Sleep(500);

                            int batchNum = 0;
                            foreach (Tcc_VehicleInfo v in this.vehicleInfoList)
                            {
                                downLoadCount++;
                                // Entries the SDK rejects are not counted in batchNum, so only
                                // written entries decide when a batch is sent.
                                if (AddBlackWhiteListToFiles(v.VehicleNo, v.BeginDate, v.EndDate, QianyiDownFiles))
                                {
                                    progess.LabelStr = string.Format("总共{0}个名单需要下载,已经下载{1}个名单",
                                                this.vehicleInfoList.Count(), downLoadCount);
                                    progess.Worker.ReportProgress(downLoadCount);

                                    batchNum++;
                                    if (batchNum == 20000)
                                    {
                                        // optType selects add or delete mode inside
                                        // AddBlackWhiteListToCamere; deleting the file after each
                                        // send makes the next batch start from an empty file.
                                        AddBlackWhiteListToCamere(QianyiDownFiles, QianYiCamID, optType);
                                        File.Delete(QianyiDownFiles);
                                        batchNum = 0;
                                    }
                                }
                            }
                            if (batchNum > 0)
                            {
                                AddBlackWhiteListToCamere(QianyiDownFiles, QianYiCamID, optType);
                                File.Delete(QianyiDownFiles);
                                batchNum = 0;
                            }

                            progess.LabelStr = string.Format("{0}下载完成，正在断开设备连接...", deviceip);
                            progess.Worker.ReportProgress(downLoadCount);
                            Disconnect_QianYi(QianYiCamID);
                            System.Threading.Thread.Sleep(500);
                            progess.LabelStr = string.Format("{0}断开成功", deviceip);
                            progess.Worker.ReportProgress(downLoadCount);
                        }
                        break;
                }
            }
            // One log entry covers all lanes and counts vehicles, not vehicle-lane pairs.
            Report_SysLogService.SaveSysOptLog(string.Format("进行名单下载，名单数量：{0}", this.vehicleInfoList.Count()));

            return -1;
        }

        /// <summary>
        /// Converts every vehicle to a blackWhiteListInfo, lays the structures back to back in one
        /// unmanaged buffer and passes it to IPNC_NET_API_SendBatWhiteList, freeing the buffer
        /// afterwards. Example: 3 vehicles with a structure size of S bytes need 3S bytes, and
        /// vehicle i is written at offset i × S. Exceptions are written to the text log and not
        /// rethrown to doBatchDownload.
        /// </summary>
        private void BatchAddWhiteList(string deviceIp, List<Tcc_VehicleInfo> currentVehicleList)
        {
            try
            {
                White_List_SDK.blackWhiteListInfo[] whiteListInfo = new White_List_SDK.blackWhiteListInfo[currentVehicleList.Count];
                int i = 0;

                Db_Services.Report_SysLogService.SaveSysOptLog("开始名单下载，名单数量：" + currentVehicleList.Count);

                for (i = 0; i < currentVehicleList.Count; i++)
                {
                    // GetOneWhiteListInfo_FromListView reads optType, so the list attribute of
                    // every record follows the mode of the current download.
                    this.GetOneWhiteListInfo_FromListView(currentVehicleList[i], ref whiteListInfo[i]);
                }

                Db_Services.Report_SysLogService.SaveSysOptLog("名单下载中...1，名单数量：" + currentVehicleList.Count);

                int structLen = Marshal.SizeOf(typeof(White_List_SDK.blackWhiteListInfo)) * currentVehicleList.Count;
                IntPtr ptrWhiteListInfo = Marshal.AllocHGlobal(structLen);

                for (i = 0; i < currentVehicleList.Count; i++)
                {
                    // fDeleteOld is false because the buffer is freshly allocated and holds no
                    // earlier structure.
                    Marshal.StructureToPtr(whiteListInfo[i], ptrWhiteListInfo + i * Marshal.SizeOf(typeof(White_List_SDK.blackWhiteListInfo)), false);
                }

                Db_Services.Report_SysLogService.SaveSysOptLog("名单下载中...2，名单数量：" + currentVehicleList.Count);

                int nRet = IPNC_SDK.IPNC_NET_API_SendBatWhiteList(deviceIp, ptrWhiteListInfo, structLen);
                if (nRet != IPNC_SDK.S_OK)
                {
                    flag = true;
                }

                Marshal.FreeHGlobal(ptrWhiteListInfo);

                Db_Services.Report_SysLogService.SaveSysOptLog("名单下载完成，名单数量：" + currentVehicleList.Count);
            }
            catch (Exception ex)
            {
                flag = true;
                SysExceptInfo.WriteLogToTxt(ex.Message);
            }
        }

        /// <summary>
        /// Deletes one vehicle from a camera with condition type 0, filling the full record (plate,
        /// card, colour, validity window, attribute, type, money) through
        /// GetWhiteListInfo_ForDelRecord; returns true only on S_OK.
        /// </summary>
        private bool BatchDelWhiteList(string deviceIp, Tcc_VehicleInfo vehicleInfo)
        {
            White_List_SDK.payload_man_delete_record whiteListInfo = new White_List_SDK.payload_man_delete_record();
            whiteListInfo.conditionType = 0;
            // UseState "01" becomes list attribute 0 and any other state 1, matching the mapping
            // AddWhiteListInfoToList applies when reading; both times are formatted as
            // yyyyMMddHHmmss.
            GetWhiteListInfo_ForDelRecord(ref whiteListInfo, vehicleInfo.VehicleNo, vehicleInfo.UserNo, vehicleInfo.VehicleColor, vehicleInfo.BeginDate.ToString("yyyyMMddHHmmss"), vehicleInfo.EndDate.ToString("yyyyMMddHHmmss"), vehicleInfo.UseState == "01" ? 0 : 1, DallaVia.Lantalia_F_CmdDataWListInfo.GetCardTypeNo(vehicleInfo.CardTypeCode), Convert.ToInt32(vehicleInfo.AccountMoney), 0);

            int nRet = White_List_SDK.WHITE_LIST_API_DeleteWhiteList(deviceIp, whiteListInfo.conditionType, ref whiteListInfo);
            if (nRet == IPNC_SDK.S_OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the batch-send connection with the SDK's record-count and timeout constants; true
        /// only when the SDK returns S_OK.
        /// </summary>
        private bool ConnectDevice(string deviceIp)
        {
            int nRet = 0;
            nRet = IPNC_SDK.IPNC_NET_API_ConnectDevice_ForSendBatWhiteList(deviceIp, White_List_SDK.BAT_SEND_WHITE_LIST_RECORD_NUM, White_List_SDK.BAT_SEND_WHITE_LIST_CONNECT_TIMEOUT);

            if (nRet == IPNC_SDK.S_OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closes the batch-send connection; an exception is logged and reported as false, which
        /// only makes doBatchDownload skip its success label.
        /// </summary>
        private bool DisconnectDevice(string deviceIp)
        {
            try
            {
                int nRet = 0;
                nRet = IPNC_SDK.IPNC_NET_API_DisconnectDevice_ForSendBatWhiteList(deviceIp);
                if (nRet == IPNC_SDK.S_OK)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                SysExceptInfo.WriteLogToTxt(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Builds one batch-add record from a vehicle: a null colour defaults to "蓝色", dates are
        /// formatted as yyyyMMddHHmmss, the card type code is converted to the SDK type number and
        /// the id is always 0. listAttribute is 0 for optType 2 and 1 for any other mode.
        /// </summary>
        private void GetOneWhiteListInfo_FromListView(Tcc_VehicleInfo v, ref White_List_SDK.blackWhiteListInfo whiteListInfo)
        {
            string plateNo = v.VehicleNo;
            string plateColor = (v.VehicleColor == null ? "蓝色" : v.VehicleColor);
            string userNo = v.UserNo;
            int listAttribute = optType == 2 ? 0 : 1;
            string beginTime, endTime;
            decimal remainMoney;
            string strPlateType;
            int id;
            beginTime = v.BeginDate.ToString("yyyyMMddHHmmss");
            endTime = v.EndDate.ToString("yyyyMMddHHmmss");
            remainMoney = v.AccountMoney;
            strPlateType = v.CardTypeCode;
            id = 0;
            // Convert.ToInt32 on a decimal rounds to the nearest integer with halves going to the
            // even value, so 12.5 becomes 12 and 13.5 becomes 14.
            GetWhiteListInfo_ForBatAdd(ref whiteListInfo, plateNo, userNo, plateColor, beginTime, endTime, listAttribute, Lantalia_F_CmdDataWListInfo.GetCardTypeNo(strPlateType), Convert.ToInt32(remainMoney), id);
        }

        /// <summary>
        /// Resets info to a zeroed structure the same way GetWhiteListInfo_ForGetRecord does, then
        /// sets the numeric fields and copies the five strings into their byte arrays. Any
        /// exception, such as text longer than its field, is swallowed, leaving info with whatever
        /// was filled before it.
        /// </summary>
        private void GetWhiteListInfo_ForBatAdd(ref White_List_SDK.blackWhiteListInfo info,
    string strPlateNo,
    string strCardNo,
    string strPlateColor,
    string strStartTime,
    string strEndTime,
    int listAttribute,
    int plateType,
    int remainMoney,
    int id)
        {
            try
            {
                byte[] size = new byte[Marshal.SizeOf(info)];
                info = (White_List_SDK.blackWhiteListInfo)ByteToStruct(size, typeof(White_List_SDK.blackWhiteListInfo));

                info.id = id;
                info.plateType = plateType;
                info.listAttribute = listAttribute;
                info.remainMoney = remainMoney;

                StringToByteArray(info.plateNo, strPlateNo);
                StringToByteArray(info.plateColor, strPlateColor);
                StringToByteArray(info.cardNo, strCardNo);
                StringToByteArray(info.startTime, strStartTime);
                StringToByteArray(info.endTime, strEndTime);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same filling as GetWhiteListInfo_ForBatAdd but on the info nested inside a delete record
        /// and without a try block, so an exception from an over-long string leaves through
        /// BatchDelWhiteList.
        /// </summary>
        private void GetWhiteListInfo_ForDelRecord(ref White_List_SDK.payload_man_delete_record record,
            string strPlateNo,
            string strCardNo,
            string strPlateColor,
            string strStartTime,
            string strEndTime,
            int listAttribute,
            int plateType,
            int remainMoney,
            int id)
        {
            byte[] size = new byte[Marshal.SizeOf(record)];
            record = (White_List_SDK.payload_man_delete_record)ByteToStruct(size, typeof(White_List_SDK.payload_man_delete_record));
            record.info.id = id;
            record.info.plateType = plateType;
            record.info.listAttribute = listAttribute;
            record.info.remainMoney = remainMoney;

            StringToByteArray(record.info.plateNo, strPlateNo);
            StringToByteArray(record.info.plateColor, strPlateColor);
            StringToByteArray(record.info.cardNo, strCardNo);
            StringToByteArray(record.info.startTime, strStartTime);
            StringToByteArray(record.info.endTime, strEndTime);
        }

        /// <summary>
        /// Prepares the SDK for batch sends: allocates a 1024-byte unmanaged block on the first
        /// load, reusing it on later loads, and registers it
        /// as the result-message memory, then registers the batch-add and snap-data callbacks
        /// together with this window's handle. DefWndProc is where the WM_COPYDATA progress
        /// messages for this window are handled.
        /// </summary>
        private void RegisterCallBackFunction()
        {
            int nRet = 0;
            if (IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle == 0)
            {
                IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle = (int)Marshal.AllocHGlobal(1024);
            }
            // The memory handle is registered only when the allocated address, cast to int, is
            // positive.
            if (IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle > 0)
            {
                nRet = (int)IPNC_SDK.IPNC_NET_API_SetBatSendWhiteListResultMsgMemoryHandle(IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle);
            }

            nRet = (int)White_List_SDK.IPNC_NET_API_RegisterBatAddResultCallBack(pBatAddResultCallBack, this.Handle);

            pSnapDataCallback = new IPNC_SDK.SnapDataCallback(snapDataCallback);
            nRet = (int)IPNC_SDK.IPNC_NET_API_RegisterSnapDataCallBack(pSnapDataCallback, 1, this.Handle);
        }

        private void snapDataCallback(IntPtr pRecvDataBuffer,
            Int32 dwBufSize,
            IntPtr pUser)
        {
        }

        /// <summary>
        /// Reverses the two callback registrations made in RegisterCallBackFunction; FormClosing
        /// calls it.
        /// </summary>
        private void UnregisterCallBackFunction()
        {
            int nRet = 0;
            nRet = (int)White_List_SDK.IPNC_NET_API_UnregisterBatAddResultCallBack();

            nRet = (int)IPNC_SDK.IPNC_NET_API_UnregisterSnapDataCallBack(new IPNC_SDK.SnapDataCallback(snapDataCallback));
        }

        /************************************************************************/
        /* 函 数 名: BatAddResultCallBack
        /* 功能描述: 批量添加黑白名单的回调函数
        /************************************************************************/
        private void BatAddResultCallBack(string strDeviceIp, int totalListCount, int haveSendListCount, int sendResult, IntPtr pUser)
        {
            // Shows a message only for the report where the sent count equals the total; earlier
            // reports do nothing.
            if (haveSendListCount == totalListCount)
            {
                MessageBox.Show("添加成功");
            }
        }

        /// <summary>
        /// Intercepts window messages: WM_COPYDATA with dwData 7 carries a batWhiteListSendResult
        /// that drives the download progress and sets flag once every record is sent, message 1025
        /// raises White_List_SDK.m_isForceStopGetWhiteList, and all other messages go to the base
        /// handler. WM_COPYDATA messages end here and never reach the base handler.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case IPNC_SDK.WM_COPYDATA:
                    //获取COPYDATASTRUCT参数
                    IPNC_SDK.COPYDATASTRUCT mystr = new IPNC_SDK.COPYDATASTRUCT();
                    byte[] size1 = new byte[Marshal.SizeOf(mystr)];
                    // Copies the COPYDATASTRUCT out of LParam byte for byte and rebuilds it
                    // through ByteToStruct; the payload is then read from lpData the same way.
                    Marshal.Copy(m.LParam, size1, 0, size1.Length);
                    mystr = (IPNC_SDK.COPYDATASTRUCT)ByteToStruct(size1, typeof(IPNC_SDK.COPYDATASTRUCT));
                    int msgId = (int)mystr.dwData;
                    if (msgId == 7)
                    {
                        White_List_SDK.batWhiteListSendResult result = new White_List_SDK.batWhiteListSendResult();
                        byte[] size = new byte[Marshal.SizeOf(result)];
                        Marshal.Copy(mystr.lpData, size, 0, size.Length);
                        result = (White_List_SDK.batWhiteListSendResult)ByteToStruct(size, typeof(White_List_SDK.batWhiteListSendResult));

                        batchMsgTick = Environment.TickCount;
                        int byteStrLen = GetByteArrayStrLen(result.deviceIp, result.deviceIp.GetLength(0));
                        string strDeviceIP = Encoding.Default.GetString(result.deviceIp, 0, byteStrLen);
                        // progess is null until the first job starts, in which case the message
                        // only updates flag.
                        if (progess!=null)
                        {
                            progess.LabelStr = string.Format("总共{0}个名单需要下载,已经下载{1}个名单", vehicleInfoList.Count(), result.haveSendListCount);
                            progess.Worker.ReportProgress(result.haveSendListCount); 
                        }

                        // Equality of haveSendListCount and totalListCount is the only completion
                        // signal doBatchDownload waits for.
                        if (result.haveSendListCount == result.totalListCount)
                        {
                            flag = true;
                            return;
                        }
                    }
                    break;
                case 1025:
                    White_List_SDK.m_isForceStopGetWhiteList = true;
                    // 停止搜索
                    break;
                default://执行系统消息处理
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Undoes SDK setup when the window closes: callbacks first, then the PelbeLix SDK, which
        /// Uninit_Sdk_QianYi releases only if it was initialised.
        /// </summary>
        private void Form_Tcc_ReadVehicleNo_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnregisterCallBackFunction();
            Uninit_Sdk_QianYi();
        }

        /// <summary>
        /// Rebuilds lvWRecord from vehicleList with two optional filters, a plate substring and an
        /// exact card-type code, and numbers the matches from 1. Example: with plates A123, B123
        /// and A999 and the text "123", A123 and B123 are listed as rows 1 and 2.
        /// </summary>
        private void btnWSearch_Click(object sender, EventArgs e)
        {
            if (this.vehicleList != null && vehicleList.Count > 0)
            {
                // The view is cleared before filtering, so an empty result leaves it blank behind
                // the message.
                lvWRecord.Items.Clear();
                List<Tcc_VehicleInfo> wList = this.vehicleList;
                string carnum = txtCarnum.Text.Trim();
                string cardType = (string)cbxCardType.SelectedValue;
                if (!carnum.Equals(""))
                {
                    // string.IndexOf(string) compares with the current culture and is
                    // case-sensitive.
                    wList = wList.Where(p => p.VehicleNo.IndexOf(carnum) >= 0).ToList();
                }

                if (!cardType.Equals(""))
                {
                    wList = wList.Where(p => p.CardTypeCode.Equals(cardType)).ToList();
                }
                if (wList.Count <= 0)
                {
                    SysMessageBox.ShowMessageBoxInfo(this, "没有要查找的数据");
                    return;
                }

                for (int i = 0; i < wList.Count; i++)
                {
                    addVehicleToListView(wList[i], i + 1, 0);
                }

            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "没有要查找的数据");
                return;
            }
        }

        private void queryReportData(int BwFlag)
        {
            List<Tcc_VehicleInfo> list = null;
            string memo = "";
            if (BwFlag == 0)
            {
                list = VehicleInfoService.ReadWhiteVehicleInfo(txtCarnum.Text, memo).ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    addVehicleToListView(list[i], i + 1, 0);
                }
            }
            else
            {
                list = VehicleInfoService.ReadBlackVehicleInfo(cbxBlackVehicleNo.Text, memo).ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    addVehicleToListView(list[i], i + 1, 1);
                }
            }
        }


        /// <summary>
        /// Adds one vehicle as a row numbered i showing plate, user name, end date and the card
        /// type name from Tcc_FixUserTypeService; type 0 targets lvWRecord and any other value
        /// LvBRecord. The Tag keeps the vehicle object itself.
        /// </summary>
        private void addVehicleToListView(Tcc_VehicleInfo vehicleInfo, int i, int type)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Text = "" + i;
            lvi.SubItems.Add(vehicleInfo.VehicleNo);
            lvi.SubItems.Add(vehicleInfo.UserName);
            lvi.SubItems.Add(vehicleInfo.EndDate.ToString("yyyy-MM-dd HH:mm:ss"));
            lvi.SubItems.Add(Tcc_FixUserTypeService.readUserTypeName(vehicleInfo.CardTypeCode));
            lvi.Tag = vehicleInfo;
            if (type == 0)
            {
                lvWRecord.Items.Add(lvi);
            }
            else
            {
                LvBRecord.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Wired to the Add button of the delete list: appends a typed plate to LvBRecord with a
        /// placeholder vehicle of zero money, card type "32", colour "蓝色", UseState "04" and a
        /// validity window from five minutes ago to now, so the plate can be sent for deletion.
        /// </summary>
        private void btnBSearch_Click(object sender, EventArgs e)
        {
            string plateNo = cbxBlackVehicleNo.Text.Trim();
            // Plates shorter than 7 characters are refused; the text box itself accepts at most 8.
            if (plateNo.Equals("") || plateNo.Length < 7)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "车牌号不能小于7位,请输入正确的车牌号码");
                cbxBlackVehicleNo.Focus();
                return;
            }
            int i = LvBRecord.Items.Count;

            ListViewItem lvi = new ListViewItem();
            // Numbered after the current row count, so numbering continues after rows already
            // moved here.
            lvi.Text = (i + 1).ToString();
            lvi.SubItems.Add(plateNo);
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("");
            lvi.SubItems.Add("删除白名单");
            Tcc_VehicleInfo vehicleInfo = new Tcc_VehicleInfo();
            vehicleInfo.AccountMoney = 0;
            vehicleInfo.BeginDate = DateTime.Now.AddMinutes(-5);
            vehicleInfo.EndDate = DateTime.Now;
            vehicleInfo.CardTypeCode = "32";
            vehicleInfo.VehicleColor = "蓝色";
            vehicleInfo.VehicleNo = plateNo;
            vehicleInfo.UserNo = "";
            vehicleInfo.UseState = "04";
            lvi.Tag = vehicleInfo;
           
            LvBRecord.Items.Add(lvi);
            
        }

        /// <summary>
        /// Wired to the sync button: snapshots the checked lvWRecord rows, lets the user pick lanes
        /// in Form_Tcc_AuthChannel, then runs syncToDataBase under a progress dialog and reports
        /// completion. Cancelling the lane dialog does not stop the vehicle sync itself.
        /// </summary>
        private void btnWExport_Click(object sender, EventArgs e)
        {
            count = lvWRecord.CheckedItems.Count;
            if (count > 0)
            {
                syncVehicleList = new List<Tcc_VehicleInfo>();
                foreach (ListViewItem lvi in lvWRecord.CheckedItems)
                {
                    syncVehicleList.Add((Tcc_VehicleInfo)lvi.Tag);
                }
                // Cleared before the dialog opens so lanes picked for an earlier sync are not
                // granted again.
                authChannelList.Clear();
                Form_Tcc_AuthChannel fac = new Form_Tcc_AuthChannel();
                if (fac.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    auth = true;
                }
                progess = new Form_Progress();
                progess.progressBar.Maximum = count;
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = new Progess(syncToDataBase);
                progess.doRefreshData = null;
                progess.Title = "正在同步车辆，请稍等...";
                progess.ShowDialog();
                SysMessageBox.ShowMessageBoxInfo(this, "同步选中名单完成");
                return;
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请选择要同步的白名单数据");
                return;
            }
        }

        /// <summary>
        /// For each vehicle, a stored record with the same plate gets the new begin and end dates
        /// and gives its VehicleID to the in-memory object; otherwise the user is found by UserNo
        /// or created with a new UserID and VehicleCount 1, and the vehicle is added. While auth is
        /// set, a purview row is saved for every chosen lane using the final VehicleID.
        /// </summary>
        private int syncToDataBase()
        {
            Pub_UseBaseInfo userInfo = null;
            Tcc_VehicleInfo vInfo = null;
            Tcc_VehiclePurviewInfo pInfo = null;
            int c = 1;
            foreach (Tcc_VehicleInfo vehicle in syncVehicleList)
            {
                progess.LabelStr = string.Format("{0}/{1}", c, count);
                progess.Worker.ReportProgress(c);
                c++;
                vInfo = this.VehicleInfoService.ReadOneInfo(vehicle.VehicleNo);
                if (vInfo != null)
                {
                    // Copying the stored ID first makes the purview rows below point at the
                    // existing database vehicle rather than the Guid made when the row was read.
                    vehicle.VehicleID = vInfo.VehicleID;
                    vInfo.EndDate = vehicle.EndDate;
                    vInfo.BeginDate = vehicle.BeginDate;
                    this.VehicleInfoService.OptOneDataInfo(DataOptType.Update, vInfo);
                }
                else
                {
                    userInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicle.UserNo);
                    if (userInfo == null)
                    {
                        userInfo = new Pub_UseBaseInfo();
                        userInfo.UserID = Guid.NewGuid();
                        userInfo.UserNo = vehicle.UserNo;
                        userInfo.UserName = vehicle.UserName;
                        userInfo.VehicleCount = 1;
                        userInfo.BirthDate = DateTime.Now;
                        Pub_UseBaseInfoService.OptOneRecord(DataOptType.Insert, userInfo);
                    }
                    vehicle.UserID = userInfo.UserID;
                    this.VehicleInfoService.OptOneDataInfo(DataOptType.Insert, vehicle);
                }
                if (auth)
                {
                    foreach (Guid g in authChannelList)
                    {
                        pInfo = new Tcc_VehiclePurviewInfo();
                        pInfo.ChannelID = g;
                        pInfo.VehicleID = vehicle.VehicleID;
                        pInfo.Remark = "";
                        this.VehiclePurviewService.SaveOneDataInfo(pInfo);
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Enables the move-to-delete-list entry only while at least one allow-list row is checked.
        /// </summary>
        private void cmsVehicleCheck_Opening(object sender, CancelEventArgs e)
        {
            if (this.lvWRecord.CheckedItems.Count <= 0)
            {
                tsmDelete.Enabled = false;
            }
            else
            {
                tsmDelete.Enabled = true;
            }
        }

        /// <summary>
        /// The &gt;&gt; label moves checked allow-list rows into LvBRecord with download type
        /// "删除白名单", keeping the same Tag; vehicleList still holds them.
        /// </summary>
        private void lblToRight_Click(object sender, EventArgs e)
        {
            if (this.lvWRecord.CheckedItems.Count > 0)
            {
                ListViewItem lvi1 = null;
                foreach (ListViewItem lvi in this.lvWRecord.CheckedItems)
                {
                    lvi1 = new ListViewItem();
                    lvi1.Text = lvi.Text;
                    lvi1.SubItems.Add(lvi.SubItems[1].Text);
                    lvi1.SubItems.Add(lvi.SubItems[2].Text);
                    lvi1.SubItems.Add(lvi.SubItems[3].Text);
                    lvi1.SubItems.Add("删除白名单");
                    lvi1.Tag = lvi.Tag;
                    LvBRecord.Items.Add(lvi1);
                    lvWRecord.Items.Remove(lvi);
                }
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请选择要删除的白名单");
            }
        }

        /// <summary>
        /// Context menu of LvBRecord: check all, invert every check, remove checked rows, or clear
        /// every check for any other entry.
        /// </summary>
        private void cbxBMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == tsmChkAll)
            {
                foreach (ListViewItem lvi in LvBRecord.Items)
                {
                    lvi.Checked = true;
                }
            }
            else if (e.ClickedItem == tsmFx1)
            {
                foreach (ListViewItem lvi in this.LvBRecord.Items)
                {
                    if (lvi.Checked)
                    {
                        lvi.Checked = false;
                    }
                    else
                    {
                        lvi.Checked = true;
                    }
                }
            }
            else if (e.ClickedItem == tsmRemove)
            {
                foreach (ListViewItem lvi in this.LvBRecord.CheckedItems)
                {
                    LvBRecord.Items.Remove(lvi);
                }
            }
            else
            {
                foreach (ListViewItem lvi in this.LvBRecord.Items)
                {
                    lvi.Checked = false;
                }
            }
        }

        private void cbxBMenu_Opening(object sender, CancelEventArgs e)
        {
            int i = this.LvBRecord.CheckedItems.Count;
            if (i <= 0)
            {
                tsmRemove.Enabled = false;
            }
            else
            {
                tsmRemove.Enabled = true;
            }
        }

        /// <summary>
        /// Opens Form_Tcc_QuickAdd and, when it returns OK with entries in publicVehicleList,
        /// replaces lvWRecord and vehicleList with those vehicles through addVehicle under a
        /// progress dialog.
        /// </summary>
        private void btnBatchAdd_Click(object sender, EventArgs e)
        {
            publicVehicleList.Clear();
            Form_Tcc_QuickAdd fac = new Form_Tcc_QuickAdd();
            DialogResult result = fac.ShowDialog();
            fac.Dispose();
            if (DialogResult.OK == result)
            {
                if (publicVehicleList.Count > 0)
                {
                    lvWRecord.Items.Clear();
                    vehicleList.Clear();
                    progess = new Form_Progress();
                    progess.progressBar.Maximum = publicVehicleList.Count;
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    progess.doProgessEvent = new Progess(addVehicle);
                    progess.doRefreshData = null;
                    progess.Title = "正在加载车辆，请稍等...";
                    progess.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Worker body: builds each row on the worker thread, adds the vehicle to vehicleList
        /// directly and only the ListView insertion through Invoke, then clears publicVehicleList.
        /// Any exception ends the loop and shows its message text.
        /// </summary>
        private int addVehicle()
        {
            try
            {
                for (int i = 0; i < publicVehicleList.Count; i++)
                {
                    progess.LabelStr = string.Format("{0}/{1}", i + 1, publicVehicleList.Count);
                    progess.Worker.ReportProgress(i + 1);
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = "" + i;
                    lvi.SubItems.Add(publicVehicleList[i].VehicleNo);
                    lvi.SubItems.Add(publicVehicleList[i].UserName);
                    lvi.SubItems.Add(publicVehicleList[i].EndDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    lvi.SubItems.Add(Tcc_FixUserTypeService.readUserTypeName(publicVehicleList[i].CardTypeCode));
                    lvi.Tag = publicVehicleList[i];
                    vehicleList.Add(publicVehicleList[i]);
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lvWRecord.Items.Add(lvi);

                    }));
                }
                publicVehicleList.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return -1;
        }

        //*************************************************
        //*             钱屹的相机支持
        //*************************************************
        #region
        //钱屹相机支持
        private void Init_SDk_QianYi()
        {
            // Calls Net_Init only while QianYi_SdkInit is negative, so repeated reads and
            // downloads share one initialisation; a negative result is stored and tried again on
            // the next call.
            if (QianYi_SdkInit < 0)
            {
                QianYi_SdkInit = PelbeLix_SDK.Net_Init();
            }
        }

        private void Uninit_Sdk_QianYi()
        {
            // Runs Net_UNinit only after a successful init and resets the marker so a later
            // Init_SDk_QianYi initialises again.
            if (QianYi_SdkInit >= 0)
            {
                PelbeLix_SDK.Net_UNinit();
                QianYi_SdkInit = -1;
            }
        }

        /// <summary>
        /// Disconnects and then removes the camera handle, the same order Connect_QianYi uses on
        /// its failure path.
        /// </summary>
        private void Disconnect_QianYi(int CamHandle)
        {
            PelbeLix_SDK.Net_DisConnCamera(CamHandle);
            PelbeLix_SDK.Net_DelCamera(CamHandle);
        }

        /// <summary>
        /// Registers the camera by IP and connects with 30000 and 1 as the connect arguments;
        /// returns the handle on success and -1 otherwise, after removing a registration whose
        /// connection failed.
        /// </summary>
        private int Connect_QianYi(string DevIP)
        {
            int lhandle = PelbeLix_SDK.Net_AddCamera(DevIP);
            if (lhandle > -1)
            {
                if (PelbeLix_SDK.Net_ConnCamera(lhandle, 30000, 1) == 0)
                {
                    return lhandle;
                }
                PelbeLix_SDK.Net_DisConnCamera(lhandle);
                PelbeLix_SDK.Net_DelCamera(lhandle);
            }
            return -1;
        }

        /// <summary>
        /// Hands one plate and its validity window to Net_BlackWhiteListSetup with the target file
        /// path and uiCount 1; true only when it returns 0. The plate and both times go into
        /// 16-byte buffers and the path into 256 bytes, and a longer encoding makes CopyTo throw.
        /// </summary>
        private bool AddBlackWhiteListToFiles(string PlateNo, DateTime BeginTime, DateTime EndTime, string strAucLplPath)
        {
            PelbeLix_SDK.T_LprResult LprInfo = new PelbeLix_SDK.T_LprResult();
            byte[] byTemp = System.Text.Encoding.Default.GetBytes(PlateNo);
            LprInfo.LprResult = new byte[16];
            byTemp.CopyTo(LprInfo.LprResult, 0);
            byTemp = System.Text.Encoding.Default.GetBytes(BeginTime.ToString("yyyyMMddHHmmss"));
            LprInfo.StartTime = new byte[16];
            byTemp.CopyTo(LprInfo.StartTime, 0);
            byTemp = System.Text.Encoding.Default.GetBytes(EndTime.ToString("yyyyMMddHHmmss"));
            LprInfo.EndTime = new byte[16];
            byTemp.CopyTo(LprInfo.EndTime, 0);

            PelbeLix_SDK.T_BlackWhiteListCount BWInfo = new PelbeLix_SDK.T_BlackWhiteListCount();
            BWInfo.uiCount = 1;
            byTemp = System.Text.Encoding.Default.GetBytes(strAucLplPath);
            BWInfo.aucLplPath = new byte[256];
            byTemp.CopyTo(BWInfo.aucLplPath, 0);
            int nRst = PelbeLix_SDK.Net_BlackWhiteListSetup(ref LprInfo, ref BWInfo);
            if (nRst == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the file at strAucLplPath to the camera: BWmode 2 sends with Lprnew 1 and any
        /// other mode with Lprnew 2, while LprMode is always 1. The SDK's result is returned
        /// unchanged and not checked by doBatchDownload.
        /// </summary>
        private int AddBlackWhiteListToCamere(string strAucLplPath, int nCamId, int BWmode)
        {
            byte[] byTemp = System.Text.Encoding.Default.GetBytes(strAucLplPath);
            PelbeLix_SDK.T_BlackWhiteList BWInfo = new PelbeLix_SDK.T_BlackWhiteList();
            BWInfo.LprMode = 1;               //支持车辆类型 0 表示支持蓝牌 1 表示新能源车牌	
            byte Lprnew;
            Lprnew = 1;
            if (BWmode != 2)
            {
                Lprnew = 2;       //1 表示增加黑白名单 2 表示删除黑白名单
            }
            BWInfo.Lprnew = Lprnew;
            BWInfo.aucLplPath = new byte[256];
            byTemp.CopyTo(BWInfo.aucLplPath, 0);
            return PelbeLix_SDK.Net_BlackWhiteListSend(nCamId, ref BWInfo);
        }

        /// <summary>
        /// Asks the camera to write its list into strAucLplPath with LprCode 1 and the given BWmode
        /// as LprMode; btnRead_Click treats a return of 0 as success.
        /// </summary>
        private int ReadBlackWhiteToFile(int nCamId, string strAucLplPath, byte BWmode)
        {
            byte[] byTemp = System.Text.Encoding.Default.GetBytes(strAucLplPath);
            PelbeLix_SDK.T_GetBlackWhiteList BWInfo = new PelbeLix_SDK.T_GetBlackWhiteList();
            BWInfo.aucLplPath = new byte[256];
            byTemp.CopyTo(BWInfo.aucLplPath, 0);
            BWInfo.LprCode = 1;
            BWInfo.LprMode = BWmode;
            return PelbeLix_SDK.Net_GetBlackWhiteList(nCamId, ref BWInfo);
        }

        /// <summary>
        /// Checks the downloaded file before parsing: a file under 40 bytes counts as empty,
        /// otherwise fileSize / 41 becomes the progress maximum and doReadQianYiBWList parses the
        /// file under a modal dialog. Example: a 4100-byte file gives a maximum of 100.
        /// </summary>
        private void Process_QianYiBL(string BWFile)
        {
            if (File.Exists(BWFile))
            {
                FileInfo fileInfo = new FileInfo(BWFile);     //建立一个文件信息的实例 
                long fileSize = fileInfo.Length;               //获取文件的大小 
                if (fileSize < 40)
                {
                    MessageBox.Show("设备暂无白名单信息！");
                    return;
                }
                int clen = (int)(fileSize / 41);
                progess = new Form_Progress();
                progess.progressBar.Maximum = clen;
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = new Progess(doReadQianYiBWList);
                progess.doRefreshData = null;
                progess.Title = "正在读取相机白名单，请耐心等待...";
                progess.ShowDialog();
            }
            else
            {
                MessageBox.Show("设备暂无白名单信息！");
            }
        }

        /// <summary>
        /// Reads QianyiDownFiles line by line as GBK, skips lines of 30 characters or fewer, and
        /// parses each remaining line on the UI thread through AddWhiteListInfo2List. The label
        /// shows parsed lines against the size-based estimate clen, and an exception while reading
        /// ends the loop, is logged and makes the final label report a failed read.
        /// </summary>
        private int doReadQianYiBWList()
        {
            bool readFailed = false;
            if (File.Exists(QianyiDownFiles))
            {
                FileInfo fileInfo = new FileInfo(QianyiDownFiles);     //建立一个文件信息的实例 
                long fileSize = fileInfo.Length;               //获取文件的大小 
                int clen = (int)(fileSize / 41);
                int i = 0;
                using (StreamReader file = new StreamReader(QianyiDownFiles, Encoding.GetEncoding("GBK")))
                {
                    string line;
                    try
                    {
                        while ((line = file.ReadLine()) != null)
                        {
                            if (line.Length <= 30)
                                continue;
                            i++;
                            progess.LabelStr = string.Format("{0}/{1}", i, clen);
                            progess.Worker.ReportProgress(i);
                            // line is captured by the lambda, but Invoke runs it synchronously, so
                            // each line is parsed before the next ReadLine overwrites the
                            // variable.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                AddWhiteListInfo2List(line);

                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        readFailed = true;
                        SysExceptInfo.WriteLogToTxt(ex.Message);
                    }
                }
            }
            progess.LabelStr = string.Format(readFailed ? "{0}名单读取失败" : "{0}名单读取完成", deviceInfo.DeviceIP);
            progess.Worker.ReportProgress(progess.progressBar.Maximum);
            System.Threading.Thread.Sleep(500);
            return -1;
        }

        /// <summary>
        /// Parses one list line of the form prefix&amp;plate@begin$end, where both times need at
        /// least 14 characters in yyyyMMddHHmmss order. Example:
        /// "X&amp;ABC1234@YYYYMMDDhhmmss$YYYYMMDDhhmmss" yields plate ABC1234 and two times
        /// reshaped to yyyy-MM-dd HH:mm:ss. A line missing any of the three values adds nothing.
        /// </summary>
        private void AddWhiteListInfo2List(string OneCarInfo)
        {
            if (OneCarInfo == null)
                return;
            string palteno = "";
            string btdate = "";
            string enddate = "";
            // Only the second &-field is used, and text after a second $ is ignored.
            string[] DataList = OneCarInfo.Split('&');
            if (DataList.Length > 1)
            {
                string subDataList = DataList[1];
                string[] dataitems = subDataList.Split('@');
                if (dataitems.Length > 1)
                {
                    palteno = dataitems[0];
                    subDataList = dataitems[1];
                    string[] subDataItems = subDataList.Split('$');
                    if (subDataItems.Length > 1)
                    {
                        if (subDataItems[0].Length >= 14)
                        {
                            btdate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", subDataItems[0].Substring(0, 4), subDataItems[0].Substring(4, 2), subDataItems[0].Substring(6, 2),
                            subDataItems[0].Substring(8, 2), subDataItems[0].Substring(10, 2), subDataItems[0].Substring(12, 2));
                        }
                        if (subDataItems[1].Length >= 14)
                        {
                            enddate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", subDataItems[1].Substring(0, 4), subDataItems[1].Substring(4, 2), subDataItems[1].Substring(6, 2),
                            subDataItems[1].Substring(8, 2), subDataItems[1].Substring(10, 2), subDataItems[1].Substring(12, 2));
                        }
                    }
                }
            }


            if (btdate.Length > 0 && enddate.Length > 0 && palteno.Length > 0)
            {
                int i = lvWRecord.Items.Count;

                ListViewItem lvi = new ListViewItem();
                lvi.Text = (i + 1).ToString();
                lvi.SubItems.Add(palteno);
                string CarUserName = palteno;
                // The user number and name come from a stored vehicle with this plate; otherwise
                // the plate stands in as the name and GetNewUserNo supplies a number.
                string UserNo = GetUserNoByPlateNo(palteno, ref CarUserName);
                lvi.SubItems.Add(CarUserName);
                lvi.SubItems.Add(enddate);
                lvi.SubItems.Add("月租车A");
                Tcc_VehicleInfo vehicleInfo = new Tcc_VehicleInfo();
                vehicleInfo.AccountMoney = 0;
                vehicleInfo.BeginDate = DateFormat.GetFormatDate(btdate);
                vehicleInfo.EndDate = DateFormat.GetFormatDate(enddate);
                // Camera file entries carry no type or money, so every row gets card type "32",
                // colour "蓝色", zero money and UseState "01", and the list shows "月租车A".
                vehicleInfo.CardTypeCode = "32";
                vehicleInfo.VehicleColor = "蓝色";
                vehicleInfo.VehicleNo = palteno;
                vehicleInfo.UserNo = UserNo;
                vehicleInfo.UserName = CarUserName;
                vehicleInfo.UseState = "01";
                vehicleInfo.VehicleID = Guid.NewGuid();
                vehicleInfo.ChangeTime = DateTime.Now;
                vehicleInfo.PublishTime = DateTime.Now;

                lvi.Tag = vehicleInfo;
                try
                {
                    lvWRecord.Items.Add(lvi);
                    vehicleList.Add(vehicleInfo);
                }
                catch (Exception ex)
                {
                    string reasone = ex.ToString();
                    MessageBox.Show(reasone);
                }
            }
        }

        /// <summary>
        /// Queries Tcc_VehicleInfo by plate with a parameter (a null plate becomes DBNull) and
        /// takes UserNo and UserName from the first row. UserName is set to the plate first so it
        /// keeps that value when nothing matches, and an empty or missing UserNo falls back to
        /// GetNewUserNo.
        /// </summary>
        private string GetUserNoByPlateNo(string CarNo, ref string UserName)
        {
            string FindUserNo = "";
            UserName = CarNo;
            string sql = "select * from Tcc_VehicleInfo where VehicleNo = @VehicleNo";
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[]
            {
                new System.Data.SqlClient.SqlParameter("@VehicleNo", (object)CarNo ?? DBNull.Value)
            };
            DataTable dt = Helpers.SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, sql, parameters);
            if (dt != null && dt.Rows.Count > 0)
            {
                FindUserNo = dt.Rows[0]["UserNo"].ToString();
                UserName = dt.Rows[0]["UserName"].ToString();
            }
            dt = null;
            if (FindUserNo.Length == 0)
            {
                FindUserNo = GetNewUserNo();
            }
            return FindUserNo;
        }

        /// <summary>
        /// Reads every purely numeric, non-empty UserNo in UserNo order, adds the numeric user
        /// numbers already held by vehicles in vehicleList, picks the smallest
        /// positive number below the last one that is not present, or last + 1 when there is no
        /// gap, and pads it to 8 digits; with no numeric users it returns "00000001". Example:
        /// 00000001, 00000002, 00000005 give 3, so "00000003"; 1, 2, 3 give "00000004".
        /// </summary>
        private string GetNewUserNo()
        {
            string NewUserNo = "";
            string sql = "select UserNo from Pub_UseBaseInfo where PATINDEX('%[^0-9]%',UserNo) = 0 and len(UserNo) > 0 order by UserNo";
            DataTable dt = Helpers.SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, sql);
            int[] arrayUserNo = { 1 };
            int clen = 0;
            int i = 0;
            if (dt != null && dt.Rows.Count > 0)
            {
                clen = dt.Rows.Count;
                arrayUserNo = new int[clen];
                for (i = 0; i < clen; i++)
                {
                    arrayUserNo[i] = int.Parse(dt.Rows[i][0].ToString());
                }
            }
            dt = null;
            List<int> pendingNos = new List<int>();
            foreach (Tcc_VehicleInfo v in vehicleList)
            {
                int pendingNo;
                if (v.UserNo != null && v.UserNo.All(ch => ch >= '0' && ch <= '9') && int.TryParse(v.UserNo, out pendingNo))
                {
                    pendingNos.Add(pendingNo);
                }
            }
            if (pendingNos.Count > 0)
            {
                arrayUserNo = arrayUserNo.Take(clen).Concat(pendingNos).OrderBy(n => n).ToArray();
                clen = arrayUserNo.Length;
            }
            if (clen > 0)
            {
                clen = clen - 1;
                int temp = 0;
                // For each candidate i the inner loop scans the whole array, so the search time
                // grows with the square of the number of numeric user numbers.
                for (i = 1; i < arrayUserNo[clen]; i++)
                {
                    int isSame = 0;
                    for (int j = 0; j <= clen; j++)
                    {
                        if (arrayUserNo[j] == i)
                        {
                            isSame = 1;
                            break;
                        }
                    }
                    if (isSame == 0)
                    {
                        temp = i;
                        break;
                    }
                }
                // temp stays 0 when every number from 1 up to the last one is taken.
                if (temp == 0)
                {
                    temp = arrayUserNo[clen] + 1;
                }
                NewUserNo = temp.ToString();
                NewUserNo = NewUserNo.PadLeft(8, '0');
            }
            else
            {
                NewUserNo = "00000001";
            }
            return NewUserNo;
        }
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components only; SDK callbacks and the PelbeLix SDK are released in
        /// FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Handler names differ from button roles: btnBExport calls
        /// btnExport_Click (delete from cameras), btnSync calls btnWExport_Click (sync to database)
        /// and btnAddBlack calls btnBSearch_Click (add a plate to the delete list). groupBox4 sits
        /// at the same spot as groupBox1 and is added to Controls last, so groupBox1 is drawn over
        /// it, and its buttons call the same handlers as groupBox1's.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_ReadVehicleNo));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup10 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup11 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup12 = new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left);
            this.tsmUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCheck = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnRead = new System.Windows.Forms.Button();
            this.btnDownLoad = new System.Windows.Forms.Button();
            this.btnBExport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmsVehicleCheck = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CKAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ckFx = new System.Windows.Forms.ToolStripMenuItem();
            this.ckUnCK = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBatchAdd = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnWSearch = new System.Windows.Forms.Button();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.lvWRecord = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LvBRecord = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.cbxBMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmChkAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFxAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddBlack = new System.Windows.Forms.Button();
            this.cbxBlackVehicleNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvChannel = new System.Windows.Forms.ListView();
            this.ChannelName = new System.Windows.Forms.ColumnHeader();
            this.InOutSign = new System.Windows.Forms.ColumnHeader();
            this.DeviceMain = new System.Windows.Forms.ColumnHeader();
            this.AreaName = new System.Windows.Forms.ColumnHeader();
            this.WorkStationID = new System.Windows.Forms.ColumnHeader();
            this.lblToRight = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.customerTextBox1 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.cmsCheck.SuspendLayout();
            this.cmsVehicleCheck.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cbxBMenu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsmUnSelect
            // 
            this.tsmUnSelect.Name = "tsmUnSelect";
            this.tsmUnSelect.Size = new System.Drawing.Size(112, 22);
            this.tsmUnSelect.Text = "全不选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new System.Drawing.Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsmSelectAll.Text = "全选";
            // 
            // cmsCheck
            // 
            this.cmsCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSelectAll,
            this.tsmFx,
            this.tsmUnSelect});
            this.cmsCheck.Name = "cmsCheck";
            this.cmsCheck.Size = new System.Drawing.Size(113, 70);
            this.cmsCheck.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsCheck_ItemClicked);
            // 
            // btnRead
            // 
            this.btnRead.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRead.BackgroundImage")));
            this.btnRead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRead.FlatAppearance.BorderSize = 0;
            this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRead.Location = new System.Drawing.Point(735, 17);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 30);
            this.btnRead.TabIndex = 11;
            this.btnRead.Text = "读取名单";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDownLoad.BackgroundImage")));
            this.btnDownLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDownLoad.FlatAppearance.BorderSize = 0;
            this.btnDownLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownLoad.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownLoad.Location = new System.Drawing.Point(735, 59);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Size = new System.Drawing.Size(75, 30);
            this.btnDownLoad.TabIndex = 19;
            this.btnDownLoad.Text = "下载名单";
            this.btnDownLoad.UseVisualStyleBackColor = true;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // btnBExport
            // 
            this.btnBExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBExport.BackgroundImage")));
            this.btnBExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBExport.FlatAppearance.BorderSize = 0;
            this.btnBExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBExport.Location = new System.Drawing.Point(307, 37);
            this.btnBExport.Name = "btnBExport";
            this.btnBExport.Size = new System.Drawing.Size(86, 30);
            this.btnBExport.TabIndex = 31;
            this.btnBExport.Text = "删除白名单";
            this.btnBExport.UseVisualStyleBackColor = true;
            this.btnBExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(735, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "退出";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmsVehicleCheck
            // 
            this.cmsVehicleCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CKAll,
            this.ckFx,
            this.ckUnCK,
            this.tsmDelete});
            this.cmsVehicleCheck.Name = "cmsCheck";
            this.cmsVehicleCheck.Size = new System.Drawing.Size(149, 92);
            this.cmsVehicleCheck.Opening += new System.ComponentModel.CancelEventHandler(this.cmsVehicleCheck_Opening);
            this.cmsVehicleCheck.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsVehicleCheck_ItemClicked);
            // 
            // CKAll
            // 
            this.CKAll.Name = "CKAll";
            this.CKAll.Size = new System.Drawing.Size(148, 22);
            this.CKAll.Text = "全选";
            // 
            // ckFx
            // 
            this.ckFx.Name = "ckFx";
            this.ckFx.Size = new System.Drawing.Size(148, 22);
            this.ckFx.Text = "反选";
            // 
            // ckUnCK
            // 
            this.ckUnCK.Name = "ckUnCK";
            this.ckUnCK.Size = new System.Drawing.Size(148, 22);
            this.ckUnCK.Text = "全不选";
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(148, 22);
            this.tsmDelete.Text = "移到删除列表";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBatchAdd);
            this.groupBox1.Controls.Add(this.btnSync);
            this.groupBox1.Controls.Add(this.btnWSearch);
            this.groupBox1.Controls.Add(this.txtCarnum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxCardType);
            this.groupBox1.Controls.Add(this.lvWRecord);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(0, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(411, 460);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "白名单";
            // 
            // btnBatchAdd
            // 
            this.btnBatchAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBatchAdd.BackgroundImage")));
            this.btnBatchAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBatchAdd.FlatAppearance.BorderSize = 0;
            this.btnBatchAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatchAdd.Location = new System.Drawing.Point(202, 15);
            this.btnBatchAdd.Name = "btnBatchAdd";
            this.btnBatchAdd.Size = new System.Drawing.Size(86, 30);
            this.btnBatchAdd.TabIndex = 43;
            this.btnBatchAdd.Text = "批量添加";
            this.btnBatchAdd.UseVisualStyleBackColor = true;
            this.btnBatchAdd.Click += new System.EventHandler(this.btnBatchAdd_Click);
            // 
            // btnSync
            // 
            this.btnSync.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSync.BackgroundImage")));
            this.btnSync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSync.FlatAppearance.BorderSize = 0;
            this.btnSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSync.Location = new System.Drawing.Point(301, 53);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(101, 30);
            this.btnSync.TabIndex = 42;
            this.btnSync.Text = "同步到数据库";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnWExport_Click);
            // 
            // btnWSearch
            // 
            this.btnWSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWSearch.BackgroundImage")));
            this.btnWSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWSearch.FlatAppearance.BorderSize = 0;
            this.btnWSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWSearch.Location = new System.Drawing.Point(202, 53);
            this.btnWSearch.Name = "btnWSearch";
            this.btnWSearch.Size = new System.Drawing.Size(86, 30);
            this.btnWSearch.TabIndex = 41;
            this.btnWSearch.Text = "查询名单";
            this.btnWSearch.UseVisualStyleBackColor = true;
            this.btnWSearch.Click += new System.EventHandler(this.btnWSearch_Click);
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(82, 24);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(100, 23);
            this.txtCarnum.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "车场车类";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "车牌号码";
            // 
            // cbxCardType
            // 
            this.cbxCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(82, 57);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(100, 25);
            this.cbxCardType.TabIndex = 36;
            // 
            // lvWRecord
            // 
            this.lvWRecord.CheckBoxes = true;
            this.lvWRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8,
            this.columnHeader10});
            this.lvWRecord.ContextMenuStrip = this.cmsVehicleCheck;
            this.lvWRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lvWRecord.FullRowSelect = true;
            this.lvWRecord.GridLines = true;
            listViewGroup1.Header = "ListViewGroup";
            listViewGroup1.Name = "序号";
            listViewGroup2.Header = "ListViewGroup";
            listViewGroup2.Name = "车牌号码";
            listViewGroup3.Header = "ListViewGroup";
            listViewGroup3.Name = "人员姓名";
            listViewGroup4.Header = "ListViewGroup";
            listViewGroup4.Name = "有效止日";
            listViewGroup5.Header = "ListViewGroup";
            listViewGroup5.Name = "车牌类型";
            listViewGroup6.Header = "ListViewGroup";
            listViewGroup6.Name = "ID号";
            this.lvWRecord.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6});
            this.lvWRecord.Location = new System.Drawing.Point(3, 89);
            this.lvWRecord.Name = "lvWRecord";
            this.lvWRecord.ShowGroups = false;
            this.lvWRecord.Size = new System.Drawing.Size(405, 368);
            this.lvWRecord.TabIndex = 34;
            this.lvWRecord.UseCompatibleStateImageBehavior = false;
            this.lvWRecord.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "车牌号码";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "人员姓名";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "有效止日";
            this.columnHeader6.Width = 120;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "车场车类";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "ID号";
            this.columnHeader10.Width = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LvBRecord);
            this.groupBox2.Controls.Add(this.btnAddBlack);
            this.groupBox2.Controls.Add(this.cbxBlackVehicleNo);
            this.groupBox2.Controls.Add(this.btnBExport);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(425, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(408, 460);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "删除白名单";
            // 
            // LvBRecord
            // 
            this.LvBRecord.CheckBoxes = true;
            this.LvBRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader11,
            this.columnHeader12});
            this.LvBRecord.ContextMenuStrip = this.cbxBMenu;
            this.LvBRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LvBRecord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LvBRecord.FullRowSelect = true;
            this.LvBRecord.GridLines = true;
            listViewGroup7.Header = "ListViewGroup";
            listViewGroup7.Name = "序号";
            listViewGroup8.Header = "ListViewGroup";
            listViewGroup8.Name = "车牌号码";
            listViewGroup9.Header = "ListViewGroup";
            listViewGroup9.Name = "人员姓名";
            listViewGroup10.Header = "ListViewGroup";
            listViewGroup10.Name = "有效止日";
            listViewGroup11.Header = "ListViewGroup";
            listViewGroup11.Name = "下载类型";
            listViewGroup12.Header = "ListViewGroup";
            listViewGroup12.Name = "ID号";
            this.LvBRecord.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup7,
            listViewGroup8,
            listViewGroup9,
            listViewGroup10,
            listViewGroup11,
            listViewGroup12});
            this.LvBRecord.Location = new System.Drawing.Point(3, 89);
            this.LvBRecord.Name = "LvBRecord";
            this.LvBRecord.ShowGroups = false;
            this.LvBRecord.Size = new System.Drawing.Size(402, 368);
            this.LvBRecord.TabIndex = 35;
            this.LvBRecord.UseCompatibleStateImageBehavior = false;
            this.LvBRecord.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "序号";
            this.columnHeader2.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "车牌号码";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "人员姓名";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "有效止日";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "下载类型";
            this.columnHeader11.Width = 61;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "ID号";
            this.columnHeader12.Width = 0;
            // 
            // cbxBMenu
            // 
            this.cbxBMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmChkAll,
            this.tsmFx1,
            this.tsmFxAll,
            this.tsmRemove});
            this.cbxBMenu.Name = "cmsCheck";
            this.cbxBMenu.Size = new System.Drawing.Size(113, 92);
            this.cbxBMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cbxBMenu_Opening);
            this.cbxBMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cbxBMenu_ItemClicked);
            // 
            // tsmChkAll
            // 
            this.tsmChkAll.Name = "tsmChkAll";
            this.tsmChkAll.Size = new System.Drawing.Size(112, 22);
            this.tsmChkAll.Text = "全选";
            // 
            // tsmFx1
            // 
            this.tsmFx1.Name = "tsmFx1";
            this.tsmFx1.Size = new System.Drawing.Size(112, 22);
            this.tsmFx1.Text = "反选";
            // 
            // tsmFxAll
            // 
            this.tsmFxAll.Name = "tsmFxAll";
            this.tsmFxAll.Size = new System.Drawing.Size(112, 22);
            this.tsmFxAll.Text = "全不选";
            // 
            // tsmRemove
            // 
            this.tsmRemove.Name = "tsmRemove";
            this.tsmRemove.Size = new System.Drawing.Size(112, 22);
            this.tsmRemove.Text = "移除";
            // 
            // btnAddBlack
            // 
            this.btnAddBlack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddBlack.BackgroundImage")));
            this.btnAddBlack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddBlack.FlatAppearance.BorderSize = 0;
            this.btnAddBlack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddBlack.Location = new System.Drawing.Point(211, 37);
            this.btnAddBlack.Name = "btnAddBlack";
            this.btnAddBlack.Size = new System.Drawing.Size(86, 30);
            this.btnAddBlack.TabIndex = 41;
            this.btnAddBlack.Text = "添加";
            this.btnAddBlack.UseVisualStyleBackColor = true;
            this.btnAddBlack.Click += new System.EventHandler(this.btnBSearch_Click);
            // 
            // cbxBlackVehicleNo
            // 
            this.cbxBlackVehicleNo.EmptyMessage = null;
            this.cbxBlackVehicleNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxBlackVehicleNo.ErrorIcon")));
            this.cbxBlackVehicleNo.ErrorMessage = null;
            this.cbxBlackVehicleNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxBlackVehicleNo.Location = new System.Drawing.Point(85, 42);
            this.cbxBlackVehicleNo.MaxLength = 8;
            this.cbxBlackVehicleNo.Name = "cbxBlackVehicleNo";
            this.cbxBlackVehicleNo.RegexExpression = null;
            this.cbxBlackVehicleNo.Size = new System.Drawing.Size(100, 23);
            this.cbxBlackVehicleNo.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(25, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 37;
            this.label5.Text = "车牌号码";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvChannel);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(12, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(705, 148);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "相机参数";
            // 
            // lvChannel
            // 
            this.lvChannel.BackColor = System.Drawing.Color.White;
            this.lvChannel.CheckBoxes = true;
            this.lvChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChannelName,
            this.InOutSign,
            this.DeviceMain,
            this.AreaName,
            this.WorkStationID});
            this.lvChannel.ContextMenuStrip = this.cmsCheck;
            this.lvChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvChannel.FullRowSelect = true;
            this.lvChannel.GridLines = true;
            this.lvChannel.Location = new System.Drawing.Point(3, 19);
            this.lvChannel.Name = "lvChannel";
            this.lvChannel.Size = new System.Drawing.Size(699, 125);
            this.lvChannel.TabIndex = 11;
            this.lvChannel.UseCompatibleStateImageBehavior = false;
            this.lvChannel.View = System.Windows.Forms.View.Details;
            // 
            // ChannelName
            // 
            this.ChannelName.Text = "车道名称";
            this.ChannelName.Width = 150;
            // 
            // InOutSign
            // 
            this.InOutSign.Text = "出入标识";
            this.InOutSign.Width = 100;
            // 
            // DeviceMain
            // 
            this.DeviceMain.Text = "主控设备";
            this.DeviceMain.Width = 120;
            // 
            // AreaName
            // 
            this.AreaName.Text = "所属区域";
            this.AreaName.Width = 120;
            // 
            // WorkStationID
            // 
            this.WorkStationID.Text = "所属工作站";
            this.WorkStationID.Width = 120;
            // 
            // lblToRight
            // 
            this.lblToRight.AutoSize = true;
            this.lblToRight.BackColor = System.Drawing.Color.Transparent;
            this.lblToRight.Location = new System.Drawing.Point(410, 408);
            this.lblToRight.Name = "lblToRight";
            this.lblToRight.Size = new System.Drawing.Size(17, 12);
            this.lblToRight.TabIndex = 36;
            this.lblToRight.Text = ">>";
            this.lblToRight.Click += new System.EventHandler(this.lblToRight_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.button3);
            this.groupBox4.Controls.Add(this.customerTextBox1);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.comboBox1);
            this.groupBox4.Location = new System.Drawing.Point(0, 150);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(411, 460);
            this.groupBox4.TabIndex = 34;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "白名单";
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(202, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(86, 30);
            this.button1.TabIndex = 43;
            this.button1.Text = "批量添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnBatchAdd_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(304, 53);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(86, 30);
            this.button2.TabIndex = 42;
            this.button2.Text = "同步到数据库";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnWExport_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(202, 52);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(86, 30);
            this.button3.TabIndex = 41;
            this.button3.Text = "查询名单";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnWSearch_Click);
            // 
            // customerTextBox1
            // 
            this.customerTextBox1.EmptyMessage = null;
            this.customerTextBox1.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox1.ErrorIcon")));
            this.customerTextBox1.ErrorMessage = null;
            this.customerTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customerTextBox1.Location = new System.Drawing.Point(82, 24);
            this.customerTextBox1.MaxLength = 8;
            this.customerTextBox1.Name = "customerTextBox1";
            this.customerTextBox1.RegexExpression = null;
            this.customerTextBox1.Size = new System.Drawing.Size(100, 23);
            this.customerTextBox1.TabIndex = 38;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(21, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 35;
            this.label3.Text = "车场车类";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(22, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 37;
            this.label4.Text = "车牌号码";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(82, 57);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 25);
            this.comboBox1.TabIndex = 36;
            // 
            // Form_Tcc_ReadVehicleNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(211, 230, 251);
            this.ClientSize = new System.Drawing.Size(833, 611);
            this.Controls.Add(this.lblToRight);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDownLoad);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Tcc_ReadVehicleNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "相机名单管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Tcc_ReadVehicleNo_FormClosing);
            this.Load += new System.EventHandler(this.Form_Tcc_ReadVehicleNo_Load);
            this.cmsCheck.ResumeLayout(false);
            this.cmsVehicleCheck.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.cbxBMenu.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ToolStripMenuItem tsmUnSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmFx;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
        private System.Windows.Forms.ContextMenuStrip cmsCheck;
        private System.Windows.Forms.Button btnDownLoad;
        private System.Windows.Forms.Button btnBExport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip cmsVehicleCheck;
        private System.Windows.Forms.ToolStripMenuItem CKAll;
        private System.Windows.Forms.ToolStripMenuItem ckFx;
        private System.Windows.Forms.ToolStripMenuItem ckUnCK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lvWRecord;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ListView LvBRecord;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lvChannel;
        private System.Windows.Forms.ColumnHeader ChannelName;
        private System.Windows.Forms.ColumnHeader InOutSign;
        private System.Windows.Forms.ColumnHeader DeviceMain;
        private System.Windows.Forms.ColumnHeader AreaName;
        private System.Windows.Forms.ColumnHeader WorkStationID;
        private System.Windows.Forms.Button btnWSearch;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnAddBlack;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox cbxBlackVehicleNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnBatchAdd;
        private System.Windows.Forms.Label lblToRight;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        private System.Windows.Forms.ContextMenuStrip cbxBMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmChkAll;
        private System.Windows.Forms.ToolStripMenuItem tsmFx1;
        private System.Windows.Forms.ToolStripMenuItem tsmFxAll;
        private System.Windows.Forms.ToolStripMenuItem tsmRemove;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox1;

        #endregion
    }
}
