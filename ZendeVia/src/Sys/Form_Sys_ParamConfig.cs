/*
 * Settings dialog that saves the site name, the plate-prefix choice, startup and auto-login flags,
 * and the rule for leaving live monitoring. The settings go to three places: an XML config through
 * DB_ConnectMng, rows in Tcc_GeneralInfo, and SystemCfg.ini beside the executable. The OK button
 * saves all of these first. Then, only if the channel table is still empty, it builds a starter
 * layout in a fixed order: workstation, areas, devices, lanes, then temp-user permissions. Two
 * group boxes share one spot on the form, and only one is visible at a time, switching between the
 * main settings and the password page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Helpers;
using Net_Devices;
using ZendeVia.Sys;
using DallaVia;
using Tcc_UserLibriary;
using ZendeVia.FunModule;

using Microsoft.Win32;
using System.IO;
using System.Data.SqlClient;
using System.Data;

using Tcc_UserLibriary.CommFun;

using System.Net.Sockets;

namespace ZendeVia.Sys
{
    public partial class Form_Sys_ParamConfig : Form
    {
        /// <summary>
        /// Each data service below is fetched on first use and cached in its backing field, so
        /// every call within this form reuses the same service instance.
        /// </summary>
        Tcc_WorkstationInfoService _dataWorkStationProvide;
        Tcc_WorkstationInfoService dataWorkStationProvide
        {
            get
            {
                if (_dataWorkStationProvide == null)
                {
                    _dataWorkStationProvide = Data_Provide<Tcc_WorkstationInfo>.GetService() as Tcc_WorkstationInfoService;
                }
                return _dataWorkStationProvide;
            }
        }
        Tcc_DeviceInfoService _dataDeviceProvide;
        Tcc_DeviceInfoService dataDeviceProvide
        {
            get
            {
                if (_dataDeviceProvide == null)
                {
                    _dataDeviceProvide = Data_Provide<Tcc_DeviceInfo>.GetService() as Tcc_DeviceInfoService;
                }
                return _dataDeviceProvide;
            }
        }
        Tcc_AreaInfoService _dataAreaProvide;
        Tcc_AreaInfoService dataAreaProvide
        {
            get
            {
                if (_dataAreaProvide == null)
                {
                    _dataAreaProvide = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
                }
                return _dataAreaProvide;
            }
        }
        Tcc_ChannelInfoService _dataChannelProvide;
        Tcc_ChannelInfoService dataChannelProvide
        {
            get
            {
                if (_dataChannelProvide == null)
                {
                    _dataChannelProvide = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return _dataChannelProvide;
            }
        }

        /// <summary>
        /// Built lazily like the services above; the setter lets a caller supply a different
        /// service before first use.
        /// </summary>
        Tcc_TempUserPurviewService tempUserPurviewService;
        protected Tcc_TempUserPurviewService TempUserPurviewService
        {
            get
            {
                if (tempUserPurviewService == null)
                {
                    tempUserPurviewService = Data_Provide<Tcc_TempUserPurviewInfo>.GetService() as Tcc_TempUserPurviewService;
                }
                return tempUserPurviewService;
            }
            set { tempUserPurviewService = value; }
        }


        /// <summary>
        /// Filled by initChannel or initOtherChannel and then read by initTempUserPurview, so it
        /// stays null until one of those has run.
        /// </summary>
        List<Tcc_ChannelInfo> channelList;
        /// <summary>
        /// Populates the plate-prefix list, then reads two values straight from Tcc_GeneralInfo
        /// before Load runs.
        /// </summary>
        public Form_Sys_ParamConfig()
        {
            InitializeComponent();

            this.Icon = Tcc_FlowConvers.MainIcon;
            ConstItemDataMng.InitComboBox(cbxVehicleNo, ConstItemDataMng.VehicleNoFirstChs);

            // The saved prefix becomes the combo text; with no row, the combo keeps whatever
            // InitComboBox left.
            string sql =
                    "select ParamData from Tcc_GeneralInfo where ParamName = 'FirstVehicleNo'";

            DataTable dt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString,
                 sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                this.cbxVehicleNo.Text = dt.Rows[0][0].ToString();
            }
            dt = null;


            // The checkbox is ticked only when the stored CameraTC value parses to a number above
            // zero; no row leaves it unticked.
            chkTc.Checked = false;
            sql = "select ParamData from Tcc_GeneralInfo where ParamName='CameraTC'";

            dt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString,
                 sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    chkTc.Checked = true;
                }
            }
            dt = null;
           

        }
   
        /// <summary>
        /// Settings are always saved before the layout check. A second press after a successful
        /// initialisation therefore only saves, because the channel table is no longer empty.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Receives the outcome text from SaveUnitname, but this handler does not show it.
                string ErrMsg ="";
                SaveUnitname(ref ErrMsg);

                SaveAuToInfo();

                SavePWInfoToDB();



                // Any existing channel means the site is already laid out, so the form just closes
                // and no defaults are generated.
                if (dataChannelProvide.ReadAllInfoList().Count() > 0)
                {
                    this.Close();
                }
                else if (rdoOther.Checked)
                {
                    // Custom layout: the in and out counts come from the two text boxes; a false
                    // return from the batch insert leaves the form open.
                    if (initOtherChannel())
                    {
                        initTempUserPurview();
                        Db_Services.Report_SysLogService.SaveSysOptLog(string.Format("初始化停车场方案{0}进{1}出",txtInChannelCount.Text,txtOutChannelCount.Text));
                        SysMessageBox.ShowMessageBoxInfo(this, "项目规模初始化成功,请根据实际情况修改设备参数");
                        this.Close();
                    }
                }
                else if (initChannel())
                {
                    // Runs only after initChannel returned true, which guarantees channelList has
                    // been rebuilt for the new lanes.
                    initTempUserPurview();
                    Db_Services.Report_SysLogService.SaveSysOptLog(string.Format("初始化停车场方案{0}", rdoOne.Checked ? rdoOne.Text : rdoTwo.Text));
                    SysMessageBox.ShowMessageBoxInfo(this, "车场方案初始化成功,请根据实际情况修改设备参数");
                    this.Close();
                }
            }
            catch (Exception Error)
            {
                // Any exception from the saves or the initialisation lands here as a message box,
                // and the form stays open.
                SysMessageBox.ShowMessageBoxError(this, Error.Message);
            }
        }
        /// <summary>
        /// 初始化临时用户权限
        /// </summary>
        private void initTempUserPurview()
        {
            // Permissions are seeded only when the table is completely empty, so existing rows are
            // never added to or replaced.
            int cnt = this.TempUserPurviewService.ReadAllInfoList().Count();
            if (cnt <= 0)
            {
                List<Tcc_TempUserPurviewInfo> list = new List<Tcc_TempUserPurviewInfo>();
                foreach (Tcc_ChannelInfo channel in channelList)
                {
                    // Every channel gets the same twelve code rows with an empty third value; for
                    // example, two channels produce 24 rows in one batch insert.
                    list.Add(new Tcc_TempUserPurviewInfo("33", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("34", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("35", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("3A", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("36", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("37", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("38", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("39", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("43", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("44", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("45", channel.ChannelID, ""));
                    list.Add(new Tcc_TempUserPurviewInfo("46", channel.ChannelID, ""));
                }
                // Depends on channelList from the preceding channel initialisation; calling it
                // first would enumerate null.
                this.TempUserPurviewService.OptBatchDataInfo(DataOptType.Insert, list.AsQueryable());
            }
        }
        /// <summary>
        /// 初始化岗亭程序
        /// </summary>
        /// <returns></returns>
        private Tcc_WorkstationInfo initWorkStation()
        {
            // Reuses the first stored workstation if one exists; otherwise it creates one for this
            // machine and stores it before returning it.
            Tcc_WorkstationInfo wkInfo = null;
            List<Tcc_WorkstationInfo> lst = dataWorkStationProvide.ReadAllInfoList();
            //1.初始化本机做为工作站
            if (lst.Count() > 0)
            {
                wkInfo = lst.First();
            }
            else
            {//2.添加本机工作信息
                wkInfo = new Tcc_WorkstationInfo();
                wkInfo.WorkStationName = Tcc_FlowConvers.WorkStationName;
                string hostName = string.Empty;
                // Only the host name from the out parameter is kept; the method's return value is
                // discarded.
                Tcc_DevicesThread.GetLocalIP(out hostName);
                wkInfo.HostName = hostName;
                dataWorkStationProvide.OptOneDataInfo(DataOptType.Insert, wkInfo);
            }
            return wkInfo;
        }
        /// <summary>
        /// 加载车场区域
        /// </summary>
        /// <returns></returns>
        private Tcc_AreaInfo initParkArea()
        {
            Tcc_AreaInfo areaInfo = null;
            // Reuses the first stored area if any exists; otherwise it creates defaults, with an
            // extra area when the two-in-two-out option is selected.
            List<Tcc_AreaInfo> lst = dataAreaProvide.ReadAllInfoList();
            if (lst.Count() > 0)
            {
                //从数据表中加载区域
                areaInfo = lst.First();

            }
            else
            {
                // With this option the list receives two areas. Because areaInfo is then
                // reassigned, the area returned, and linked to the lanes, is always the second one
                // (BigAreaL true).
                if (rdoTwo.Checked)
                {
                    areaInfo = new Tcc_AreaInfo();
                    areaInfo.AreaName = "小车场区域";
                    areaInfo.VehicleCount = 9000;
                    areaInfo.FixCount = 3000;
                    areaInfo.TempCount = 6000;
                    areaInfo.ControlApb = false;
                    areaInfo.ControlCardTypes = new List<byte>().ToArray();
                    areaInfo.NoCountCardTypes = new List<byte>().ToArray();
                    areaInfo.FullCardTypes = new List<byte>().ToArray();
                    areaInfo.ShowCountMode = "01";
                    areaInfo.FullInMode = "02";
                    areaInfo.SpareCount = 9000;
                    areaInfo.BigAreaL = false;
                    areaInfo.ForbidInAction = "01";
                    areaInfo.Remark = "小车场区域";

                    lst.Add(areaInfo);
                }

                // Created in every fresh setup. In the one-in-one-out case it is the only area.
                areaInfo = new Tcc_AreaInfo();
                areaInfo.AreaName = "大车场区域"; ;
                areaInfo.VehicleCount = 9000;
                areaInfo.FixCount = 3000;
                areaInfo.TempCount = 6000;
                areaInfo.ControlApb = false;
                areaInfo.ControlCardTypes = new List<byte>().ToArray();
                areaInfo.NoCountCardTypes = new List<byte>().ToArray();
                areaInfo.FullCardTypes = new List<byte>().ToArray();
                areaInfo.ShowCountMode = "01";
                areaInfo.FullInMode = "02";
                areaInfo.SpareCount = 9000;
                areaInfo.BigAreaL = true;
                areaInfo.ForbidInAction = "01";
                areaInfo.Remark = "大车场区域";

                lst.Add(areaInfo);

                // Both new areas go in one batch; the caller then reads AreaID from the returned
                // object.
                dataAreaProvide.OptBatchDataInfo(DataOptType.Insert, lst.AsQueryable());
            }
            // In the reuse path this is the first stored area, whichever option is selected.
            return areaInfo;
        }
        /// <summary>
        /// 添加下挂设备
        /// </summary>
        private List<Tcc_DeviceInfo> initDevice()
        {
            // Builds and stores count devices. The first half are cameras (port 80) and the second
            // half are displays (port 0). Each half is split again into entrance and exit by a
            // quarter of count.
            List<Tcc_DeviceInfo> deviceList = new List<Tcc_DeviceInfo>();
            Tcc_DeviceInfo device = null;
            // If none of the three radio buttons matched, count stays 0 and an empty batch is
            // stored.
            int count = 0;
            if (rdoOne.Checked)
            {
                count = 4;
            }
            if (rdoTwo.Checked)
            {
                count = 8;
            }
            if (rdoOther.Checked)
            {
                count = Convert.ToInt32(txtInChannelCount.Text) + Convert.ToInt32(txtOutChannelCount.Text);
            }

            // Placeholder IPs run upward from .100, one per device; the setup notes tell users to
            // replace them.
            int ipStart = 100;
            for (int i = 0; i < count; i++)
            {
                device = new Tcc_DeviceInfo();
                device.CanOpen = true;
                device.ComID = 3;
                device.ConnectMode = "01";
                device.DeviceIP = "10.10.10." + (ipStart + i);
                // Worked with count 4: index 0 is entrance camera 1, index 1 is exit camera 1,
                // index 2 is entrance display 1, and index 3 is exit display 1.
                if (i >= count / 2)
                {
                    if (chkTc.Checked)
                    {
                        device.ConnectMode = "02";
                    }
                    device.DeviceModel = "31";
                    device.DevicePort = 0;
                    device.DeviceType = "02";
                    device.DeviceName = "入口显示屏" + (i + 1 - count / 2);
                    // The display numbering restarts for exits. With count 8, indices 4 and 5
                    // become entrance displays 1 and 2, and indices 6 and 7 become exit displays 1
                    // and 2.
                    if (i >= (count / 2 + count / 4))
                    {
                        device.DeviceName = "出口显示屏" + (i + 1 - count / 2 - count / 4);
                    }

                }
                else
                {
                    device.DeviceModel = "04";
                    device.DevicePort = 80;
                    device.DeviceType = "01";
                    device.DeviceName = "入口相机" + (i + 1);
                    // For cameras, the entrance/exit split happens at count/4 instead of count/2,
                    // because cameras fill only the first half of the list.
                    if (i >= count / 4)
                    {
                        device.DeviceName = "出口相机" + (i + 1 - count / 4);
                    }
                }
                // MachineNo is the zero-based position in this generated list.
                device.MachineNo = i;
                device.Remark = "";
                deviceList.Add(device);
            }

            // The whole device list is inserted at once; initChannel then reads DeviceID from
            // these same objects.
            dataDeviceProvide.OptBatchDataInfo(DataOptType.Insert, deviceList.AsQueryable());

            return deviceList;
        }
        /// <summary>
        /// 添加车道
        /// </summary>
        /// <returns></returns>
        private bool initChannel()
        {
            // Lane count is half the device count from initDevice (2 or 4), and lanes alternate:
            // even index entrance, odd index exit.
            int count = 0;
            if (rdoOne.Checked)
            {
                count = 2;
            }
            if (rdoTwo.Checked)
            {
                count = 4;
            }

            Tcc_ChannelInfo channelInfo = null;
            // Order matters: the workstation, area and devices must exist first, because each lane
            // stores their IDs.
            Tcc_WorkstationInfo wsInfo = initWorkStation();
            Tcc_AreaInfo areaInfo = initParkArea();
            List<Tcc_DeviceInfo> deviceList = initDevice();

            channelList = new List<Tcc_ChannelInfo>();

            int inNum = 1;
            int outNum = 1;
            int deviceStart = 0;
            int num = 1;
            for (int i = 0; i < count; i++)
            {
                //初始化车道信息
                channelInfo = new Tcc_ChannelInfo();
                channelInfo.AreaID = areaInfo.AreaID;

                channelInfo.CardTypeCodes = new List<byte>().ToArray();
                channelInfo.DeviceCaptue = Guid.Empty;
                // Entrance lanes take the entrance cameras in order and exit lanes the exit cameras
                // in order. With the one-in-one-out option, lane 0 gets index 0 (entrance camera 1)
                // and lane 1 gets index 1 (exit camera 1).
                deviceStart = (i % 2) * (count / 2) + i / 2;
                channelInfo.DeviceMain = deviceList[deviceStart].DeviceID;
                // The sub device sits half a list later; with 4 devices, lane 0 pairs index 0 with
                // 2 and lane 1 pairs 1 with 3, so each camera gets the display at the matching
                // position.
                channelInfo.DeviceSub = deviceList[deviceStart + deviceList.Count() / 2].DeviceID;
                channelInfo.FlowNo = 0;

                channelInfo.UseState = "01";
                channelInfo.WorkStationID = wsInfo.WorkStationID;
                channelInfo.TempCardTypeCode = "";
                // Entrance and exit numbers advance separately, so four lanes are named entrance
                // 1, exit 1, entrance 2, exit 2.
                if ((i % 2) == 0)
                {
                    channelInfo.ChannelName = "入口车道" + inNum;
                    channelInfo.InOutSign = "01";
                    channelInfo.OpenMode = "03";
                    inNum++;
                }
                else
                {
                    channelInfo.ChannelName = "出口车道" + outNum;
                    channelInfo.InOutSign = "02";
                    channelInfo.OpenMode = "01";
                    outNum++;
                }
                // Remark and ChnlD both get the one-based lane position as text.
                channelInfo.Remark = num.ToString();
                channelInfo.ChnlD = num.ToString();
                channelInfo.EtcIP = "";
                channelList.Add(channelInfo);
                deviceStart++;
                num++;
            }

            // The result of the batch insert decides whether btnOk reports success and closes.
            return dataChannelProvide.OptBatchDataInfo(DataOptType.Insert, channelList.AsQueryable());
        }

        /// <summary>
        /// Builds the custom layout's devices in four consecutive blocks: entrance cameras,
        /// entrance displays, exit cameras, exit displays. Each lane gets exactly one camera and
        /// one display.
        /// </summary>
        private List<Tcc_DeviceInfo> initOtherDevice()
        {
            // Twice the lane count, because each lane needs a camera and a display.
            int inNum = Convert.ToInt32(txtInChannelCount.Text) * 2;
            int outNum = Convert.ToInt32(txtOutChannelCount.Text) * 2;
            List<Tcc_DeviceInfo> deviceList = new List<Tcc_DeviceInfo>();
            Tcc_DeviceInfo device = null;
            int ipStart = 100;
            for (int i = 0; i < inNum; i++)
            {
                device = new Tcc_DeviceInfo();
                device.CanOpen = true;
                device.ComID = 3;
                device.ConnectMode = "01";
                // Entrance devices use the 10.10.1 range from .100 upward. For example, two
                // entrance lanes give cameras at .100 and .101 and displays at .102 and .103.
                device.DeviceIP = "10.10.1." + (ipStart + i);
                if (i >= inNum / 2)
                {
                    if (chkTc.Checked)
                    {
                        device.ConnectMode = "02";
                    }
                    else
                    {
                        device.ConnectMode = "01";
                    }
                    device.DeviceModel = "31";
                    device.DevicePort = 0;
                    device.DeviceType = "02";
                    device.DeviceName = "入口显示屏" + (i + 1 - inNum / 2);
                    device.MachineNo = i + 1 - inNum / 2;
                }
                else
                {
                    device.DeviceModel = "04";
                    device.DevicePort = 80;
                    device.DeviceType = "01";
                    device.DeviceName = "入口相机" + (i + 1);
                    device.MachineNo = i + 1;
                }
                device.Remark = "";
                deviceList.Add(device);
            }
            for (int j = 0; j < outNum; j++)
            {
                device = new Tcc_DeviceInfo();
                device.CanOpen = true;
                device.ComID = 3;
                device.ConnectMode = "01";
                device.DeviceIP = "10.10.2." + (ipStart + j + inNum);
                if (j >= outNum / 2)
                {
                    if (chkTc.Checked)
                    {
                        device.ConnectMode = "02";
                    }
                    else
                    {
                        device.ConnectMode = "01";
                    }
                    device.DeviceModel = "31";
                    device.DevicePort = 0;
                    device.DeviceType = "02";
                    device.DeviceName = "出口显示屏" + (j + 1 - outNum / 2);
                    device.MachineNo = j + 1 - (outNum- inNum) / 2;
                }
                else
                {
                    device.DeviceModel = "04";
                    device.DevicePort = 80;
                    device.DeviceType = "01";
                    device.DeviceName = "出口相机" + (j + 1);
                    device.MachineNo = j + 1 + inNum / 2;
                }
                device.Remark = "";
                deviceList.Add(device);
            }
            // One batch for every generated device; initOtherChannel indexes into this same list.
            dataDeviceProvide.OptBatchDataInfo(DataOptType.Insert, deviceList.AsQueryable());

            return deviceList;
        }

        /// <summary>
        /// Makes inNum entrance lanes followed by outNum exit lanes, linking each to devices by
        /// position in the list from initOtherDevice.
        /// </summary>
        private bool initOtherChannel()
        {
            int inNum = Convert.ToInt32(txtInChannelCount.Text);
            int outNum = Convert.ToInt32(txtOutChannelCount.Text);
            int count = inNum + outNum;
            Tcc_ChannelInfo channelInfo = null;
            Tcc_WorkstationInfo wsInfo = initWorkStation();
            Tcc_AreaInfo areaInfo = initParkArea();
            List<Tcc_DeviceInfo> deviceList = initOtherDevice();

            channelList = new List<Tcc_ChannelInfo>();

            for (int i = 0; i < count; i++)
            {
                //初始化车道信息
                channelInfo = new Tcc_ChannelInfo();
                channelInfo.AreaID = areaInfo.AreaID;
                channelInfo.CardTypeCodes = new List<byte>().ToArray();
                channelInfo.DeviceCaptue = Guid.Empty;
                channelInfo.FlowNo = 0;
                channelInfo.UseState = "01";
                channelInfo.WorkStationID = wsInfo.WorkStationID;
                channelInfo.TempCardTypeCode = "";


                if (i < inNum)
                {
                    channelInfo.ChannelName = "入口车道" + (i + 1);
                    // Worked with 2 in and 1 out, where the list is [inCam1, inCam2, inDisp1,
                    // inDisp2, outCam1, outDisp1]: lane 0 gets indexes 0 and 2, and lane 1 gets 1
                    // and 3.
                    channelInfo.DeviceMain = deviceList[i].DeviceID;
                    channelInfo.DeviceSub = deviceList[i + inNum].DeviceID;
                    channelInfo.InOutSign = "01";
                    channelInfo.OpenMode = "03";
                }
                else
                {
                    channelInfo.OpenMode = "01";
                    channelInfo.InOutSign = "02";
                    channelInfo.ChannelName = "出口车道" + (i + 1 - inNum);
                    // For exit lanes the camera block starts at inNum*2. In the same example, lane
                    // 2 gets index 4 as main and 2+2+1 = 5 as sub, which pairs outCam1 with
                    // outDisp1.
                    channelInfo.DeviceMain = deviceList[i - inNum + inNum * 2].DeviceID;
                    channelInfo.DeviceSub = deviceList[i + inNum + outNum].DeviceID;
                }
                channelInfo.Remark = "";
                channelInfo.EtcIP = "";
                channelList.Add(channelInfo);
            }

            // Unlike initChannel, these lanes get an empty Remark and no ChnlD value.
            return dataChannelProvide.OptBatchDataInfo(DataOptType.Insert, channelList.AsQueryable());
        }

        private void Form_Sys_ParamConfig_Load(object sender, EventArgs e)
        {   
            // The password page starts hidden; the link and the password-page buttons switch which
            // of the two overlapping group boxes is shown.
            this.groupBox3.Visible = false;

            // Each value in the shared htConfig table is optional; a missing key leaves the
            // control at its designer default, and the flags are true only for the text "1".
            if (DB_ConnectMng.htConfig["UnitName"] != null)
            {
                string uName = DB_ConnectMng.htConfig["UnitName"].ToString();
                this.txtParkName.Text = uName;
            }
            if (DB_ConnectMng.htConfig["StartToOnLine"] != null)
            {
                this.StartToOnLine.Checked
                    = (DB_ConnectMng.htConfig["StartToOnLine"].ToString().Equals("1"));

            }
            if (DB_ConnectMng.htConfig["MoneyNoDialog"] != null)
            {
                this.chkUnShowDialog.Checked
                    = (DB_ConnectMng.htConfig["MoneyNoDialog"].ToString().Equals("1"));

            }

            // Must follow the StartToOnLine assignment, because LoadAutoInfo enables AutoLogin
            // from that checkbox.
            LoadAutoInfo();

            this.linkLabel1.Visible = false;
            this.linkLabel1.Enabled = false;
            this.checkBox4.Enabled = false;
            // Only an operator whose code equals this literal can edit the password option; others
            // see it read-only and cannot reach the password page.
            if (Pub_OptInfoService.CurOptInfo.OptCode.Equals("888888"))
            {
                this.checkBox4.Enabled = true;
                this.linkLabel1.Visible = true;
            }

            // Runs after the link has been shown for that operator, and enables the link only when
            // the option is stored as on.
            LoadPasswordInfo();
        }

        /// <summary>
        /// 属性-退出在线监控密码
        /// </summary>
        private void LoadPasswordInfo()
        {
            // Reads the stored rule and converts it into UsePassword, which SavePWInfoToDB writes
            // back unchanged unless the password page alters it.
            this.UsePassword = "";

            bool bl = false;
            byte passType = 0;
            string PassWord = "";
            textBox1.Enabled = false;
            textBox2.Enabled = false;
            // The confirmation box is cleared on every load, so saving a dedicated password again
            // requires typing it twice.
            textBox2.Text = "";
            this.radioButton1.Checked = true;

            // A false result leaves UsePassword empty and keeps the login-password radio selected.
            bl = Tcc_GeneralParams.GetLinePassClose(ref passType, ref PassWord);
            this.checkBox4.Checked = bl;
            if (bl)
            {
                this.linkLabel1.Enabled = true;
                if (passType == 1)
                {
                    // The stored value is kept in its encrypted form, so pressing OK without
                    // visiting the password page writes the same ciphertext back.
                    this.UsePassword = "1," + PassWord;

                    this.radioButton2.Checked = true;
                    textBox1.Enabled = true;
                    textBox2.Enabled = true;
                    // The first box shows the decrypted password for editing; it has no
                    // PasswordChar, unlike the confirmation box.
                    textBox1.Text = Tcc_UserLibriary.CommFun.DES.DecryptDES(PassWord);
                }
                else
                {
                    this.UsePassword = "0,";
                    this.radioButton1.Checked = true;
                }
            }
        }

        /// <summary>
        /// Validates the password page and updates UsePassword only in memory; nothing is persisted
        /// until btnOk calls SavePWInfoToDB.
        /// </summary>
        private bool SavePassWord()
        {
            bool Isok = false;

            // Trimming first means input of only spaces counts as empty and is rejected.
            textBox1.Text = textBox1.Text.Trim();
            textBox2.Text = textBox2.Text.Trim();

            // Choosing the login-password option needs no input and clears any dedicated password
            // from UsePassword.
            if (this.radioButton1.Checked)
            {
                this.UsePassword = "0,";
                Isok = true;
            }
            else if (textBox1.Text.Length < 1
                || textBox2.Text.Length < 1)
            {
                MessageBox.Show(this, "设定的密码不能为空",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (textBox1.Text != textBox2.Text)
            {
                MessageBox.Show(this, "设定密码与确认密码不一致",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //返回可以在数据库存放的字符串
                this.UsePassword = "1," + Tcc_UserLibriary.CommFun.DES.EncryptDES(textBox1.Text);
                Isok = true;
            }

            // A false return keeps the password page open so the user can correct the input.
            return Isok;
        }

        /// <summary>
        /// 保存到配置服务
        /// </summary>
        private void SavePWInfoToDB()
        {
            // Stores the checkbox flag followed by UsePassword as one comma-separated value.
            string lpType = "0,";
            if (this.checkBox4.Checked)
            {
                lpType = "1,";
            }
            // For example, a ticked box with a dedicated password gives "1,1,<cipher>", and an
            // unticked box whose loaded value was off gives "0,".
            lpType = lpType + this.UsePassword;

            // Delete-then-insert keeps exactly one LinePassClose row whether or not one existed
            // before.
            string sql = "delete from Tcc_GeneralInfo where ParamName = 'LinePassClose'";
            SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, sql);

            sql = "insert into Tcc_GeneralInfo (ParamName,ParamData,ParamType,Remark) values('LinePassClose'";
            sql = sql + ",@ParamData,'Tcc_General','')";

            // The combined value is passed as a parameter rather than concatenated into the SQL
            // text.
            SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, sql, new SqlParameter("@ParamData", lpType));
        }

        /// <summary>
        /// 保存为设定的停车场名称
        /// </summary>
        /// <param name="ErrMsg"></param>
        private void SaveUnitname(ref string ErrMsg)
        {
            // Writes the name and the two flags to the XML config, updates the main window title
            // and htConfig on success, then stores the plate prefix and reloads the general
            // parameters.
            string sql = "";
            string ss = "0";
            if (this.StartToOnLine.Checked)
            {
                ss = "1";
            }

            string sm = "0";
            if (this.chkUnShowDialog.Checked)
            {
                sm = "1";
            }

            // The main window title and the in-memory htConfig change only when the XML write
            // succeeds, so a failed write leaves both unchanged.
            if (DB_ConnectMng.SaveConfigStringToXml(this.txtParkName.Text.Trim(),
                ss, sm))
            {
                //修改标题名称
                FormTccMainEasy.GetInstance().Text = this.txtParkName.Text.Trim() + "车牌识别停车场管理系统";
                DB_ConnectMng.htConfig["UnitName"] = this.txtParkName.Text.Trim();
                DB_ConnectMng.htConfig["StartToOnLine"] = ss;
                DB_ConnectMng.htConfig["MoneyNoDialog"] = sm;
                ErrMsg = "保存项目名称成功！";
            }
            else
            {
                ErrMsg = "保存项目名称失败！";
            }

            //保存项目车牌省码
            using (Db_Service opt = new Db_Service())
            {
                // The prefix is replaced with a delete and then an insert; single quotes in the
                // combo text are doubled because the value is concatenated into the SQL.
                sql = "delete Tcc_GeneralInfo where ParamName = 'FirstVehicleNo'";
                opt.ExecuteSQL(sql);

                sql = "insert into Tcc_GeneralInfo (ParamName,ParamData,ParamType) values('FirstVehicleNo',";
                sql = sql + "'" + this.cbxVehicleNo.Text.Replace("'", "''") + "','Tcc_General')";
                opt.ExecuteSQL(sql);

            }
            // Reloads the general parameters so the new prefix takes effect without a restart.
            Tcc_GeneralParams.GetTccGeneralList(); //保存后，立即生效

        }


        /// <summary>
        /// 加载保存的参数
        /// </summary>
        private void LoadAutoInfo()
        {
            // Reads the AutoRun and AutoLogin flags from SystemCfg.ini next to the executable;
            // both are true only when the stored text is exactly "1".
            string temp = "";

            #region  软件自启动
            string curDir = Application.StartupPath;
            string fileCfg = System.IO.Path.Combine(curDir, "SystemCfg.ini");
            // Without the file, both checkboxes keep their designer state, and any read error is
            // ignored.
            if (System.IO.File.Exists(fileCfg))
            {
                try
                {
                    this.AutoRun.Checked = false;
                    temp = FunIniInfo.ReadIniString("AutoInfo", "AutoRun", "", fileCfg);
                    if (temp.Length > 0 && temp.Equals("1"))
                    {
                        this.AutoRun.Checked = true;
                    }

                    this.AutoLogin.Checked = false;
                    temp = FunIniInfo.ReadIniString("AutoInfo", "AutoLogin", "", fileCfg);
                    if (temp.Length > 0 && temp.Equals("1"))
                    {
                        this.AutoLogin.Checked = true;
                    }
                   
                }
                catch
                {
                }
            }
            #endregion

            // Auto-login is offered only when starting straight into live monitoring is selected.
            this.AutoLogin.Enabled = this.StartToOnLine.Checked;
        }

        /// <summary>
        /// 保存启动参数
        /// </summary>
        private void SaveAuToInfo()
        {
            // Writes three flags to SystemCfg.ini and updates the Windows Run entry. Nothing is
            // done when the file is missing, and every error is swallowed.
            string temp = "";

            #region  软件自启动
            string curDir = Application.StartupPath;
            string fileCfg = System.IO.Path.Combine(curDir, "SystemCfg.ini");
            if (System.IO.File.Exists(fileCfg))
            {
                try
                {
                    if (this.AutoRun.Checked)
                    {
                        temp = "1";
                    }
                    else
                    {
                        temp = "0";
                    }
                    FunIniInfo.WriteIniString("AutoInfo", "AutoRun", temp, fileCfg);
                    // The registry is updated right after the ini value, so the two agree unless
                    // AutoStart fails.
                    AutoStart(temp.Equals("1"));

                    // A disabled AutoLogin, meaning StartToOnLine is unticked, is always stored as
                    // "0" even if the box is still ticked.
                    if (this.AutoLogin.Checked && this.AutoLogin.Enabled)
                    {
                        temp = "1";
                    }
                    else
                    {
                        temp = "0";
                    }
                    FunIniInfo.WriteIniString("AutoInfo", "AutoLogin", temp, fileCfg);

                    //后启动自动进入上线
                    if (this.StartToOnLine.Checked)
                    {
                        temp = "1";
                    }
                    else
                    {
                        temp = "0";
                    }
                    FunIniInfo.WriteIniString("AutoInfo", "AutoOnLine", temp, fileCfg);

                }
                catch
                {
                }
            }
            #endregion
        }

        private void btnSetName_Click(object sender, EventArgs e)
        {
            // Saves the name, flags and prefix, then shows the outcome message that SaveUnitname
            // produced.
            string ErrMsg = "";

            SaveUnitname(ref ErrMsg);

            SysMessageBox.ShowMessageBoxInfo(this, ErrMsg);

            //保存项目车牌省码
            using (Db_Service opt = new Db_Service())
            {
                string sql = "delete Tcc_GeneralInfo where ParamName = 'FirstVehicleNo'";
                opt.ExecuteSQL(sql);

                sql = "insert into Tcc_GeneralInfo (ParamName,ParamData,ParamType) values('FirstVehicleNo',";
                sql = sql + "'" + this.cbxVehicleNo.Text.Replace("'", "''") + "','Tcc_General')";
                opt.ExecuteSQL(sql);

            }
            Tcc_GeneralParams.GetTccGeneralList(); //保存后，立即生效

        }

        /// <summary>
        /// 其它，选中，解锁
        /// </summary>
        private void rdoOther_CheckedChanged(object sender, EventArgs e)
        {
            // The count boxes are usable only for the custom layout; btnOk reads them only in that
            // case.
            txtInChannelCount.Enabled = rdoOther.Checked;
            txtOutChannelCount.Enabled = rdoOther.Checked;
        }

        private void txtInChannelCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits and backspace only; every other typed character is swallowed.
            // The same handler serves both count boxes.
            if (e.KeyChar != '\b')
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtInChannelCount_TextChanged(object sender, EventArgs e)
        {
            // Keeps the total lane count at 32 or below by lowering the box just edited. For
            // example, out 15 and in typed as 20 gives a total of 35, so in becomes 17.
            string instr = txtInChannelCount.Text;
            string outstr = txtOutChannelCount.Text;
            int inCount = Convert.ToInt32(instr.Equals("") ? "0" : instr);
            int outCount = Convert.ToInt32(outstr.Equals("") ? "0" : outstr);
            if ((inCount + outCount) > 32)
            {
                // Setting Text fires this handler again, but the total is then exactly 32, so it
                // stops there. An empty box counts as 0.
                txtInChannelCount.Text = (32 - outCount).ToString();
            }
        }
        private void txtOutChannelCount_TextChanged(object sender, EventArgs e)
        {
            string instr = txtInChannelCount.Text;
            string outstr = txtOutChannelCount.Text;
            int inCount = Convert.ToInt32(instr.Equals("") ? "0" : instr);
            int outCount = Convert.ToInt32(outstr.Equals("") ? "0" : outstr);
            if ((inCount + outCount) > 32)
            {
                txtOutChannelCount.Text = (32 - inCount).ToString();
            }
        }

        private void StartToOnLine_CheckedChanged(object sender, EventArgs e)
        {
            // Kept in step with the same rule LoadAutoInfo applies on load.
            this.AutoLogin.Enabled = this.StartToOnLine.Checked;
        }

        /// <summary>
        /// 设置开机启动
        /// </summary>
        /// <param name="isAuto"></param>
        public static void AutoStart(bool isAuto)
        {
            // Adds or removes a ZendeVia value under the machine-wide Run key, launching this
            // executable with the argument "AutoRun".
            try
            {
                if (isAuto)
                {
                    string pathxml = Application.ExecutablePath;
                    string cmdLine = String.Format("{0} \"AutoRun\"", pathxml);
                    RegistryKey HKLM = Registry.LocalMachine;
                    using (RegistryKey Run = HKLM.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                    {
                        Run.SetValue("ZendeVia", cmdLine);
                        Run.Close();
                    }
                    HKLM.Close();
                }
                else
                {
                    RegistryKey HKLM = Registry.LocalMachine;
                    RegistryKey Run = HKLM.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                    Run.DeleteValue("ZendeVia", false);
                    Run.Close();
                    HKLM.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, including lack of rights to the machine-wide key, ends in this
                // message and nothing else.
                MessageBox.Show("您需要管理员权限修改", "提示");
            }

        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Returns to the main page without touching UsePassword, so earlier edits on the
            // password page are discarded.
            this.Text = "项目规模配置";

            this.groupBox3.Visible = false;
            this.groupBox2.Visible = true;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the password page in the same area of the form that the main page occupies.
            this.Text = "退出在线监控密码设置";

            this.groupBox2.Visible = false;
            this.groupBox3.Visible = true;

        }

        private void Btn_SetPW_Click(object sender, EventArgs e)
        {
            // Stays on the password page when validation fails; on success it only updates
            // UsePassword in memory.
            if (SavePassWord())
            {
                this.Text = "项目规模配置";

                this.groupBox3.Visible = false;
                this.groupBox2.Visible = true;
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // The password page is reachable only while the option is ticked.
            this.linkLabel1.Enabled = this.checkBox4.Checked;
        }

        /// <summary>
        /// Holds the password rule as "0," for the login password or "1,&lt;cipher&gt;" for a
        /// dedicated one; it stays empty until LoadPasswordInfo or SavePassWord sets it.
        /// </summary>
        private string UsePassword = "";

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so the text boxes follow whichever one is
            // selected.
            this.textBox1.Enabled = this.radioButton2.Checked;
            this.textBox2.Enabled = this.radioButton2.Checked;
        }
    }
}
