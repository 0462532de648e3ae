/*
 * Resolves each recognised plate to a parked or registered car, decides whether it may enter or
 * leave, prices the stay and records the passage. A plate is first looked up exactly, then through
 * fuzzy SQL LIKE patterns built by MatchingSqlWhere, and the operator can be asked to pick between
 * candidates. Init must run first: it clears and reloads the static tables and flags that every
 * other method reads. Barriers, voice prompts and LCD messages are driven through delegates stored
 * per device or channel in the static Hashtables, so a device with no registered delegate is
 * silently skipped. Entry ends in SaveVehicleInInfo and exit in SaveVehicleInOutInfo, which open
 * the barrier, save records, clear queues, refresh the display, play prompts and recount free
 * spaces.
 */
using Db_Models;
using Db_Services;
using Db_Services.Report;
using Db_Services.Tcc;
using Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ElneRix;
using DallaVia.FormUI;
using DallaVia.LcdManager;
using DallaVia.SDK_PelbeLix;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using Db_Modelso.Lantalia;
using Db_Modelso;
using Db_Modelso.Report;

namespace DallaVia
{
    /// <summary>
    /// All members are static and shared by every channel. Only the display callback, the sound
    /// delegates, the PelbeLix callback and device logging run under locks; the other collections are
    /// read and written without one.
    /// </summary>
    public class DallaViaervices
    {
        public static Hashtable HtLedSmallConMng = new Hashtable();
        /// <summary>
        /// Maps a device ID to its OpenChannelDelegate. OpenCloseChannel calls the delegate of
        /// every device that shares the target device's MachineNo.
        /// </summary>
        public static Hashtable HtOpenChannelDel = new Hashtable();
        /// <summary>
        /// Maps a device ID to its PlaySoundDelegate. PlaySound normally uses the channel's
        /// DeviceSub entry, and uses DeviceMain for device models 04 and 11 when the sub device
        /// connects in mode 02.
        /// </summary>
        public static Hashtable HtPlaySoundDel = new Hashtable();
        public static Hashtable HtCaptureDel = new Hashtable();
        public static Hashtable HtCaptureData = new Hashtable();
        public static Hashtable HtConfirmOpenForm = new Hashtable();
        /// <summary>
        /// Maps a plate string to the DateTime it was queued. CalcVehicleTime drops entries older
        /// than 600 units, and the save and compare paths remove a plate once its passage has been
        /// handled.
        /// </summary>
        public static Hashtable HtVehicleNoData = new Hashtable();
        /// <summary>
        /// Maps an entry channel ID to a callback that receives the TimeStamp of an in-record that
        /// was just deleted, so the channel's own list can drop it too.
        /// </summary>
        public static Hashtable HtDeleteParkingRecordDel = new Hashtable();
        public static Hashtable HtMobileDel = new Hashtable();
        /// <summary>
        /// Maps a channel ID string to the LCDPayMoneyDelegate that playLcdSound calls.
        /// </summary>
        public static Hashtable HtLcdDel = new Hashtable();
        /// <summary>
        /// Maps a channel ID string to its LCD host IP. That IP is then the key into
        /// HtPayWindowsForm.
        /// </summary>
        public static Hashtable HtLcdIPInfo = new Hashtable();
        public static Hashtable HtPayResult = new Hashtable();
        public static Hashtable HtNoCarNumInDel = new Hashtable();
        public static Hashtable HtQrcode = new Hashtable();
        /// <summary>
        /// Latest transit for each channel ID string; addPrice replaces any older entry.
        /// </summary>
        public static Hashtable HtPrice = new Hashtable();
        public static Hashtable ConnectState = new Hashtable();
        public static Hashtable AliPos = new Hashtable();
        public static Hashtable AliPosId = new Hashtable();
        /// <summary>
        /// Confirm and payment forms currently shown, oldest first. closeForm trims the list once
        /// it holds more than six forms.
        /// </summary>
        public static List<Form> OpenFormList = new List<Form>();
        public static List<Pub_ConstItemInfo> ConstList = new List<Pub_ConstItemInfo>();
        /// <summary>
        /// Entry passages still waiting on a dual-camera check. MatchingTowCamera looks here for a
        /// similar plate, and DeleteTwoCameraFlow removes an entry by plate TimeStamp once it has
        /// been saved.
        /// </summary>
        public static List<Tcc_TransitInfo> InProcessQueue = new List<Tcc_TransitInfo>();
        /// <summary>
        /// Exit-side counterpart of InProcessQueue. MatchingTowCamera uses it for every InOutSign
        /// other than 01.
        /// </summary>
        public static List<Tcc_TransitInfo> OutProcessQueue = new List<Tcc_TransitInfo>();
        public static List<Tcc_AreaInfo> AreaList = new List<Tcc_AreaInfo>();
        /// <summary>
        /// Devices of the lot. Entries with DeviceType 01 that share a MachineNo make up a dual
        /// camera, and OpenCloseChannel opens all devices with the same MachineNo.
        /// </summary>
        public static List<Tcc_DeviceInfo> DeviceList = new List<Tcc_DeviceInfo>();
        /// <summary>
        /// Channels of the lot. Each one links a DeviceMain and DeviceSub with an InOutSign and an
        /// AreaID.
        /// </summary>
        public static List<Tcc_ChannelInfo> ChannelList = new List<Tcc_ChannelInfo>();
        /// <summary>
        /// UI callbacks. Each one is called only when it has been set, and ShowTransitInfoDel is
        /// only called under transit_lock.
        /// </summary>
        public static ShowTransitInfoDelegate ShowTransitInfoDel = null;
        public static UpdateVehicleCountDelegate UpdateVehicleCountDel = null;
        public static ShowDeviceLogInfoDelegate ShowDeviceLogInfoDel = null;
        public static List<Tcc_TempUserTypeInfo> tempUserTypeList = new List<Tcc_TempUserTypeInfo>();
        public static List<Tcc_FixUserTypeInfo> fixUserTypeList = new List<Tcc_FixUserTypeInfo>();
        public static UploadPrice uploadPriceDel = null;
        public static CloudBarPay cloudBarPay = null;
        /// <summary>
        /// Maps a device IP plus "T" (temporary users) or "M" (other users) to an int. A value of 1
        /// means the barrier is handled by the online path, so the local opening and some prompts
        /// are skipped.
        /// </summary>
        public static Hashtable HtOnLineOpen = new Hashtable();
        private static List<Tcc_VehicleInfo> fixUserList;
        public static Hashtable HtAuthCode = new Hashtable();
        /// <summary>
        /// Set from the MoneyNoDialog config entry. When true, a temporary car leaving gets no
        /// local barrier opening or normal exit prompt in SaveVehicleInOutInfo unless ArmAutoOpen
        /// or ZeroAutoOpen is set.
        /// </summary>
        public static bool UnShowDialogFlag = false;
        public static Hashtable HtFullForm = new Hashtable();
        /// <summary>
        /// When false, BigArealIsVehicleInInfo refuses cars that have no record in a big area.
        /// </summary>
        public static bool CanComeNoInBig = false;
        public static Hashtable HtPelbeLixCallBackDel = new Hashtable();
        /// <summary>
        /// A value of -1 means the PelbeLix SDK is not initialised. Init calls Net_UNinit only when
        /// this is zero or more.
        /// </summary>
        public static int Sdk_PelbeLix_init = -1;
        public static Hashtable HtRecharging = new Hashtable();
        public static Dictionary<string, Tcc_ETCPayMng> dicEctPayMng;
        public static Dictionary<string, LanePayControlDelegate> lanePayControlDel;
        public static Dictionary<string, OutChargeResultDelegate> outChargeResultDel;
        public static Dictionary<string, ETCInfoDelegate> etcInfoDel;
        public static bool XueJiaoByBlueFlag = true;
        /// <summary>
        /// When true, ConfirmOpenChannel asks the operator at entry about listed card types whose
        /// validity window does not include the current time.
        /// </summary>
        public static bool OverDaysConfirm = false;
        /// <summary>
        /// When true, MatchingSqlWhere limits fuzzy matches to the channel's AreaID.
        /// </summary>
        private static bool MatchCarNoByArea = false;
        /// <summary>
        /// When true, a passage closed from the payment form still sends a fail message to the LCD.
        /// </summary>
        private static bool MsgToLcdFlag = false;
        /// <summary>
        /// Number of modal forms this class is showing. It goes up before ShowDialog and down
        /// afterwards.
        /// </summary>
        public static int OpenFormCount = 0;
        public static int RegisterCount = 0;
        public static string Post_UrlStr = "";
        /// <summary>
        /// When true, free spaces come from the area's ground sensor count instead of from counting
        /// in-records.
        /// </summary>
        public static bool UseGroupSensorCount = false;
        public static Hashtable HtCodeUrl = new Hashtable();
        public static bool InOrderMode = false;
        public static bool OutOrderMode = false;
        /// <summary>
        /// Keyed by LCD host IP. A non-null entry marks an open payment window for that LCD; it
        /// suppresses LCD prompts and changes how the price cancellation is uploaded.
        /// </summary>
        public static Hashtable HtPayWindowsForm = new Hashtable();
        public static bool CZCpayMoney = false;
        public static Hashtable HtPopupWindowsList = new Hashtable();
        public static Hashtable HtUpdateForm = new Hashtable();
        /// <summary>
        /// Cache of Tcc_AreaInfo by area ID, used by ReadAreaInfo and emptied by Init.
        /// </summary>
        private static Hashtable htAreaInfo = new Hashtable();
        /// <summary>
        /// Prefix of generated plates for cars without a plate. ReadNoVehicleCount appends a
        /// six-digit counter, and many checks treat plates containing this prefix as unmatched.
        /// </summary>
        public const string C_NoVehicleNo = "无";

        /// <summary>
        /// Serialises calls to ShowTransitInfoDel from concurrent channels.
        /// </summary>
        private static object transit_lock = new object();
        /// <summary>
        /// Serialises calls into the sound delegates so prompts from different channels do not
        /// overlap.
        /// </summary>
        private static object sound_Lock = new object();

        /// <summary>
        /// Resets shared state. With closeOnLine true it only empties tables and unloads the PelbeLix
        /// SDK; with false it reloads general parameters, special plates and constants and
        /// recomputes every flag. Any exception, including int.Parse on a non-numeric parameter, is
        /// logged and stops the remaining steps, so the flags after it keep their earlier values.
        /// </summary>
        public static void Init(bool closeOnLine)
        {
            try
            {
                HtPopupWindowsList.Clear();
                HtLcdIPInfo.Clear();
                HtPayWindowsForm.Clear();
                HtRecharging.Clear();
                AliPosId.Clear();
                AliPos.Clear();
                HtFullForm.Clear();
                htAreaInfo.Clear();
                HtUpdateForm.Clear();

                HtOpenChannelDel.Clear();  // 开闸
                HtPlaySoundDel.Clear();    // 语音
                HtCaptureDel.Clear();      // 抓拍
                HtCaptureData.Clear();     // 抓拍
                HtLcdDel.Clear();          // LCD液晶
                HtConfirmOpenForm.Clear();   // 确认开闸
                HtVehicleNoData.Clear();     // 无牌车
                HtQrcode.Clear();            // 二维码
                HtPrice.Clear();             // 收费金额
                HtNoCarNumInDel.Clear();     // 空车
                InProcessQueue.Clear();      // 入场队列
                OutProcessQueue.Clear();     // 出场队列
                HtLedSmallConMng.Clear();    // LED小控制器
                AreaList.Clear();            // 区域列表
                HtOnLineOpen.Clear();        // 在线开闸
                HtCodeUrl.Clear();           // 码URL
                ConnectState.Clear();        // 连接状态设备
                // The mobile device list belongs to Net_Devices but is emptied together with the
                // local tables, so no old entry survives a restart.
                Net_Devices.MobileManager.MobileList.Clear();
                HtMobileDel.Clear();         // 对讲
                HtPayResult.Clear();         // 支付结果
                DeviceList.Clear();          // 设别通道
                ChannelList.Clear();         // 通道列表
                tempUserTypeList.Clear();    // 临时类型
                fixUserTypeList.Clear();     // 固定类型
                RegisterCount = 0;           //注册数

                // The shutdown path empties the parameter and constant caches, so until Init runs
                // again with false every parameter lookup sees empty data.
                if (closeOnLine)
                {
                    Tcc_GeneralParams.TccGeneralList.Clear();
                    Tcc_SpecialNoChars.Tcc_SpecialVehicleList.Clear();
                    ConstList.Clear();

                    if (Sdk_PelbeLix_init >= 0)
                    {
                        // 注销 SDK
                        PelbeLix_SDK.Net_UNinit();
                        Sdk_PelbeLix_init = -1;
                    }
                }
                else
                {
                    // Marks the SDK as not initialised. Unlike the shutdown branch, this path does
                    // not call Net_UNinit.
                    Sdk_PelbeLix_init = -1;

                    Tcc_GeneralParams.TccGeneralList.Clear();
                    // The list is cleared before it is reloaded, so parameters deleted from the
                    // database do not linger.
                    Tcc_GeneralParams.GetTccGeneralList();

                    Tcc_SpecialNoChars.GetTccSpecialVehicleList();
                    ConstList = Pub_ConstItemService.ReadInfoList();

                    // 读取停车场参数
                    // 先进先出
                    InOrderMode = Tcc_GeneralParams.InQueueModel;
                    // These two queue modes are copied from Tcc_GeneralParams at load time, so a
                    // parameter change takes effect only after the next Init.
                    OutOrderMode = Tcc_GeneralParams.OutQueueModel;

                    // 不提示确认框
                    if (DB_ConnectMng.htConfig["MoneyNoDialog"] != null)
                    {
                        // Only the exact string "1" turns the confirmation off; if the key is
                        // missing, the value from the previous Init stays.
                        UnShowDialogFlag = DB_ConnectMng.htConfig["MoneyNoDialog"].ToString().Equals("1");
                    }

                    // 无车号能进大区
                    CanComeNoInBig = false;
                    string str = Tcc_GeneralParams.GetTccGeneralParam("CanComeNoInBig");
                    // Each flag below is switched on only by the value 1 and stays at the default
                    // set just before it when the parameter is empty.
                    if (str.Length > 0 && int.Parse(str) == 1)
                    {
                        CanComeNoInBig = true;
                    }
                    OverDaysConfirm = false;
                    str = Tcc_GeneralParams.GetTccGeneralParam("OverDaysConfirm");
                    if (str.Length > 0 && int.Parse(str) == 1)
                    {
                        OverDaysConfirm = true;
                    }
                    str = Tcc_GeneralParams.GetTccGeneralParam("AeraMatch");
                    if (str.Length > 0 && int.Parse(str) == 1)
                    {
                        MatchCarNoByArea = true;
                    }

                    Post_UrlStr = Tcc_GeneralParams.GetTccGeneralParam("Txt_DaZheUrl");

                    // Guarantees a trailing slash on the discount base address, so for example
                    // "abc/def" becomes "abc/def/" and relative paths can be appended directly.
                    if (Post_UrlStr.Length > 0)
                    {
                        // An empty value is skipped by the length check above, so Substring never
                        // sees an empty string.
                        if (!Post_UrlStr.Substring(Post_UrlStr.Length - 1, 1).Equals("/"))
                        {
                            Post_UrlStr = Post_UrlStr + "/";
                        }
                    }

                    CZCpayMoney = false;
                    str = Tcc_GeneralParams.GetTccGeneralParam("CZKPayMoney");
                    if (str.Length > 0 && int.Parse(str) == 1)
                    {
                        CZCpayMoney = true;
                    }

                    // 使用地感剩余车位
                    UseGroupSensorCount = false;
                    str = Tcc_GeneralParams.GetTccGeneralParam("UseGroudSensorSpareCount");
                    if (str.Length > 0 && int.Parse(str) == 1)
                    {
                        UseGroupSensorCount = true;
                    }
                    // Unlike the other flags this one defaults to true, and only an explicit 0
                    // turns it off.
                    XueJiaoByBlueFlag = true;
                    str = Tcc_GeneralParams.GetTccGeneralParam("XueJiaoByBlueCar");
                    if (str.Length > 0 && int.Parse(str) == 0)
                    {
                        XueJiaoByBlueFlag = false;
                    }

                    // 关闭消息到屏幕
                    MsgToLcdFlag = false;
                    str = Tcc_GeneralParams.GetTccGeneralParam("AutoCloseMsgToLCD");
                    if (str.Length > 0 && int.Parse(str) == 1)
                    {
                        MsgToLcdFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed Init leaves the class half loaded
                // rather than stopping the caller.
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
        }

        #region 数据处理

        /// <summary>
        /// 将包含数据且支持序列化的类，转换为字节数组
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="itemInfo">包含数据且支持序列化的类</param>
        /// <returns>返回转换后字节数组</returns>
        public static Byte[] JsonDataToBytes<T>(T itemInfo)
        {
            // Serialises with DataContractJsonSerializer into an in-memory buffer; any failure is
            // logged and yields null instead of an exception.
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
                    ser.WriteObject(ms, itemInfo);

                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();

                return null;
            }
        }

        /// <summary>
        /// 将字节数组，转换为包含数据且支持序列化的数据类型
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="jsonBytes">字节数组</param>
        /// <param name="defaultValue">转换失败后的默认值</param>
        /// <returns>转换后数据值</returns>
        public static T BytesToJsonData<T>(byte[] jsonBytes, T defaultValue = default(T))
        {
            // A null array or a failed read returns defaultValue unchanged, so callers always get
            // a usable value.
            T itemInfo = defaultValue;
            try
            {
                if (jsonBytes != null)
                {
                    using (MemoryStream ms = new MemoryStream(jsonBytes))
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
                        itemInfo = (T)ser.ReadObject(ms);
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }

            return itemInfo;
        }

        #endregion

        #region 车牌处理

        /// <summary>
        /// 判断是否军牌或武警车牌
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static bool IsArmyVehicleNo(string vehicleNo)
        {
            // Plates shorter than six characters are never treated as military plates.
            if (vehicleNo.Length < 6)
            {
                return false;
            }
            // A "WJ" prefix is enough on its own; the comparison is case-sensitive here, unlike
            // the first-letter test below.
            if (vehicleNo.Substring(0, 2) == "WJ")
            {
                return true;
            }
            // The first character is upper-cased and looked up in the letter list, so a lower-case
            // leading letter also matches.
            string firstChar = vehicleNo.Substring(0, 1).ToUpper();
            string startStr = "VKHBSLJNGCZ";
            if (startStr.IndexOf(firstChar) >= 0)
            {
                return true;
            }
            string midStr = "警军空海北南沈兰济广成";
            var chars = vehicleNo.ToArray();
            // Any character anywhere in the plate that appears in midStr makes it a military
            // plate, not just the first one.
            foreach (var charItem in chars)
            {
                if (midStr.IndexOf(charItem) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Entry or exit handling for plates that IsArmyVehicleNo accepts. It returns true when the
        /// plate matched, telling the caller the passage has been recorded here, and false when the
        /// feature is off, the plate did not match or an exception was logged.
        /// </summary>
        public static bool IsArmyVehicleNo(Tcc_TransitInfo transitInfo, TransitState inOutState)
        {
            // The whole check is off unless ArmyVehicleNoFree is set.
            if (!Tcc_GeneralParams.ArmyVehicleNoFree)
            {
                return false;
            }
            bool ret = false;
            try
            {
                ret = IsArmyVehicleNo(transitInfo.PlateResult.VehicleNo);
                if (ret)
                {
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("军牌车{0}", transitInfo.PlateResult.VehicleNo));
                    // Both auto-open flags let SaveVehicleInOutInfo open the barrier even when
                    // UnShowDialogFlag would hold it for temporary cars.
                    transitInfo.ZeroAutoOpen = 1;
                    transitInfo.ArmAutoOpen = 1;
                    if (inOutState == TransitState.In_OK)
                    {
                        Report_VehicleInInfo inInfo = null;
                        // GetInState yields only VehichleInRepeat or NoInRecord, so a car without
                        // an in-record always continues as LocalAreaInOk.
                        inOutState = GetInState(transitInfo, ref inInfo);
                        if (inOutState == TransitState.In)
                        {
                            inOutState = TransitState.In_Allow;
                            // Convert.ToString with base 16 gives lowercase hex without padding,
                            // for example byte 59 becomes "3b".
                            transitInfo.CardTypeCode = Convert.ToString(inInfo.CardTypeCode, 16);
                            SaveVehicleInInfo(transitInfo, inOutState);
                            return true;
                        }
                        if (inOutState == TransitState.No_In)
                        {
                            inOutState = TransitState.In_OK;
                        }

                        SaveVehicleInInfo(transitInfo, inOutState);
                    }
                    else
                    {
                        // For exit channels the matching in-record, possibly null, is turned into
                        // an in-out record with the incoming exit state.
                        Report_VehicleInInfo inInfo = ReadVehicleInInfo(transitInfo);
                        SaveVehicleInOutInfo(transitInfo, inOutState, inInfo);
                    }

                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            return ret;
        }

        /// <summary>
        /// 判断入口特殊车牌处理
        /// </summary>
        /// <param name="vehicleNo"></param>
        public static bool HasSpecialVehicleNoIn(Tcc_TransitInfo transitInfo)
        {
            // Returns true whenever a special-plate rule matched, meaning the entry was saved
            // here; false means the caller must continue normal handling.
            bool ret = false;
            try
            {
                TransitState transitState = TransitState.In_OK;
                Tcc_SpecialVehicleInfo tccChar = Tcc_SpecialNoChars.GetTccSpecialChar(transitInfo);
                if (tccChar != null)
                {
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("特殊车牌{0}", transitInfo.PlateResult.VehicleNo));
                    ret = true;

                    // ActionType 01 allows, 02 refuses and 03 asks the operator; an unknown code
                    // keeps the LocalAreaInOk default.
                    switch (tccChar.ActionType)
                    {
                        case "01":
                            transitState = TransitState.In_OK;
                            break;
                        case "02":
                            transitState = TransitState.In_Not;
                            break;
                        case "03":
                            transitState = TransitState.LocalAreaInSpecial;
                            break;
                    }

                    switch (transitState)
                    {
                        case TransitState.LocalAreaInSpecial:  // 需要特殊处理
                            // Passing isManual true forces the confirmation dialog whatever the
                            // channel's OpenMode; a refusal comes back as a fail state.
                            transitState = ConfirmOpenChannel(transitInfo, TransitState.In_OK, true);
                            break;
                        case TransitState.In_OK:     // 入场允许
                            break;
                        case TransitState.Full:
                            break;
                    }

                    if (transitState == TransitState.In_OK)
                    {
                        Report_VehicleInInfo inInfo = null;
                        // An allowed car already in the lot is stored as RepeatInOk and keeps the
                        // card type of its earlier record.
                        transitState = GetInState(transitInfo, ref inInfo);
                        if (transitState == TransitState.In)
                        {
                            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}进入特殊车牌重复入场流程{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                            transitState = TransitState.In_Allow;
                            transitInfo.CardTypeCode = Convert.ToString(inInfo.CardTypeCode, 16);
                            SaveVehicleInInfo(transitInfo, transitState);
                            return true;
                        }
                        if (transitState == TransitState.No_In)
                        {
                            transitState = TransitState.In_OK;
                        }
                    }
                    // Refused cars are also saved, so SaveVehicleInInfo logs them, plays the
                    // prompt and updates the display.
                    SaveVehicleInInfo(transitInfo, transitState);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            return ret;
        }

        /// <summary>
        /// 判断出口特殊车牌处理
        /// </summary>
        /// <param name="vehicleNo"></param>
        public static bool HasSpecialVehicleNoOut(Tcc_TransitInfo transitInfo)
        {
            // Exit counterpart of HasSpecialVehicleNoIn. It returns true whenever a special rule
            // matched and the exit was saved here.
            bool ret = false;
            try
            {
                TransitState transitState = TransitState.Out_OK;
                Tcc_SpecialVehicleInfo tccChar = Tcc_SpecialNoChars.GetTccSpecialChar(transitInfo);
                if (tccChar != null)
                {
                    ret = true;

                    switch (tccChar.ActionType)
                    {
                        case "01":
                            transitState = TransitState.Out_OK;
                            // An allowed special plate gets both auto-open flags, so
                            // SaveVehicleInOutInfo opens the barrier even when UnShowDialogFlag is
                            // set.
                            transitInfo.ZeroAutoOpen = 1;
                            transitInfo.ArmAutoOpen = 1;
                            break;
                        case "02":
                            transitState = TransitState.Out_Not;
                            break;
                        case "03":
                            transitState = TransitState.LocalAreaOutSpecial;
                            break;
                    }

                    // The in-record may be null when the car has no entry on file; the in-out
                    // record constructors receive it as is.
                    Report_VehicleInInfo inInfo = ReadVehicleInInfo(transitInfo);

                    switch (transitState)
                    {
                        case TransitState.LocalAreaOutSpecial:  // 需要特殊处理
                            Report_VehicleInOutInfo inOutInfo = GetInOutInfo(transitInfo, inInfo, transitState);
                            // The special path builds the in-out record itself with ChargeMoney
                            // set to 0 before the operator dialog, so a special plate is never
                            // charged here.
                            inOutInfo.ChargeMoney = 0;
                            // The dialog can return the form's edited in-out record through ref,
                            // and that version is the one saved.
                            transitState = ConfirmOpenChannel(transitInfo, TransitState.Out_OK, true, ref inOutInfo);
                            SaveVehicleInOutInfo(transitInfo, transitState, inOutInfo);
                            break;
                        case TransitState.Out_OK:     // 出场放行
                            SaveVehicleInOutInfo(transitInfo, transitState, inInfo);
                            break;
                        case TransitState.Out_Not:     // 出场禁行
                            SaveVehicleInOutInfo(transitInfo, transitState, inInfo);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            return ret;
        }

        /// <summary>
        /// 匹配车牌与在场车类型
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="mathFirst"></param>
        /// <param name="matchCount"></param>
        /// <param name="cardType"></param>
        /// <returns></returns>
        public static string MatchingSqlWhere(string vehicleNo, bool mathFirst, int matchCount, bool order, string AreaID)
        {
            // Builds a WHERE clause for a fuzzy plate match. For "AB12345" with mathFirst false,
            // matchVehicle becomes "B12345" and s becomes "_", the SQL one-character wildcard, so
            // a combination "B123" turns into VehicleNo Like '_B123%'. The clauses are joined with
            // OR and wrapped as Where len(VehicleNo) = 7 and (...). With no combinations the
            // result is an empty string.
            string resWhere = string.Empty;

            string matchVehicle = vehicleNo;
            string s = string.Empty;
            int veLength = vehicleNo.Length;
            if (!mathFirst)
            {
                // Dropping the first character lets the leading region character be unreliable;
                // the "_" keeps its position in the pattern.
                matchVehicle = vehicleNo.Substring(1, vehicleNo.Length - 1);
                s = "_";
            }

            // Combinations come from PermutationAndCombination with the requested match count and
            // order flag; a null or empty result yields an empty WHERE clause.
            List<string> carNumCombination = PermutationAndCombination<string>.GetCarNumCombination(matchVehicle, matchCount, order);
            if (carNumCombination == null || carNumCombination.Count == 0)
            {
                return resWhere;
            }
            string like = "VehicleNo Like '{0}%'";
            string temp = string.Empty;
            foreach (string carNumC in carNumCombination)
            {
                if (carNumC != null && carNumC != string.Empty)
                {
                    // Each combination has its single quotes doubled, so it stays inside the
                    // string literal.
                    temp = string.Format(like, EscapeSqlLiteral(s + carNumC));
                    if (resWhere == string.Empty)
                    {
                        resWhere = temp;
                    }
                    else
                    {
                        resWhere = resWhere + " OR " + temp;
                    }
                }
            }
            if (resWhere != string.Empty)
            {
                // The length test keeps candidates to the same number of characters as the read
                // plate, so a prefix match on a longer plate is excluded.
                resWhere = "Where  len(VehicleNo) = " + veLength + " and (" + resWhere + ")";
                // The area filter is added only when the AeraMatch parameter enabled
                // MatchCarNoByArea and an AreaID string was supplied.
                if ((AreaID.Length > 0) && MatchCarNoByArea)
                {
                    resWhere = resWhere + " and AreaID = '" + EscapeSqlLiteral(AreaID) + "'";
                }
            }

            return resWhere;
        }

        /// <summary>
        /// Doubles every single quote, the T-SQL way of writing a quote inside a string literal;
        /// null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 匹配特殊车牌
        /// </summary>
        /// <param name="vehicleNo">识别车牌</param>
        /// <returns></returns>
        private static bool MatchSpecialVehicleNo(string vehicleNo)
        {
            // Tests the read plate against the comma-separated SpecialVehicleNo parameter. Each
            // entry becomes a regular expression with "*" turned into \w and is matched against
            // the plate minus its first character. The match is not anchored, so entry "A12*"
            // matches plate "XA123B" through "A123". Any error, including an invalid pattern,
            // gives false.
            try
            {
                vehicleNo = vehicleNo.ToUpper();
                if (vehicleNo == null || vehicleNo.Equals(""))
                {
                    return false;
                }
                string cards = Tcc_GeneralParams.GetTccGeneralParam("SpecialVehicleNo");
                if (cards == null)
                {
                    return false;
                }
                cards = cards.Trim().ToUpper();
                if (cards.Equals(""))
                {
                    return false;
                }

                // The first character is skipped, so rules only describe the part after the region
                // character.
                string one = vehicleNo.Substring(1);

                string[] cardsArry = cards.Trim().Split(',');
                string regStr = string.Empty;

                foreach (string str in cardsArry)
                {
                    //处理正则
                    regStr = str.Replace("*", @"\w");
                    if (Regex.IsMatch(one, regStr))
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        private static List<string> MatchNewVehicleNo(string vehicleNo)
        {
            // Builds alternative readings from the SameVehicleNo parameter, a comma list of
            // two-character pairs. With pair "0D" and plate "AB0D12" it yields "ABDD12" (every 0
            // replaced), "AB0012" (every D replaced) and "ABD012" (first 0 and first D swapped).
            // Entries that are not exactly two characters are ignored, and a blank parameter
            // returns null rather than an empty list.
            List<string> retList = new List<string>();
            string cards = Tcc_GeneralParams.GetTccGeneralParam("SameVehicleNo");
            if (cards.Trim().Equals(""))
            {
                return null;
            }
            string[] cardsArry = cards.Split(',');
            char[] chars = null;
            foreach (string str in cardsArry)
            {
                chars = str.ToCharArray();
                if (chars.Length == 2)
                {
                    if (vehicleNo.Contains(chars[0]))
                    {
                        retList.Add(vehicleNo.Replace(chars[0], chars[1]));
                    }
                    if (vehicleNo.Contains(chars[1]))
                    {
                        retList.Add(vehicleNo.Replace(chars[1], chars[0]));
                    }

                    // The swap uses only the first occurrence of each character, unlike the
                    // Replace calls above, which change every occurrence.
                    if (vehicleNo.Contains(chars[0]) && vehicleNo.Contains(chars[1]))
                    {
                        char[] chars2 = vehicleNo.ToCharArray();
                        int index1 = vehicleNo.IndexOf(chars[0]);
                        int index2 = vehicleNo.IndexOf(chars[1]);

                        chars2[index1] = chars[1];
                        chars2[index2] = chars[0];

                        string c = string.Empty;
                        foreach (char c2 in chars2)
                        {
                            c += c2;
                        }

                        retList.Add(c);
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Returns the plate the car should be handled under. The order is: an exact in-record in
        /// the channel's area, then an exact registered vehicle, then the raw plate for manual,
        /// record type 0 or no-plate passages, then special-plate rules, and last a fuzzy search
        /// over in-records and registered vehicles. An empty string means the operator cancelled a
        /// choice.
        /// </summary>
        public static string MatchingVehicleInfo(Tcc_PlateResult plateResult)
        {
            SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("匹配车牌：{0}，时间：{1}", plateResult.VehicleNo, plateResult.TransitTime));

            string retVehicleNo = plateResult.VehicleNo;
            //已经入场
            Report_VehicleInInfo reportVehicle = ReadVehicleInInfo(plateResult.ChannelInfo.AreaID, plateResult.VehicleNo);
            if (reportVehicle != null)
            {
                return reportVehicle.VehicleNo;
            }
            //固定车
            Tcc_VehicleInfo vehicleInfo = ReadVehicleInfo(plateResult.VehicleNo);
            if (vehicleInfo != null)
            {
                return vehicleInfo.VehicleNo;
            }
            // Manually entered plates, record type 0 and generated no-plate numbers are trusted as
            // read and never fuzzed.
            if (plateResult.ManualVehicleNo || plateResult.RecordType == "0" || plateResult.VehicleNo.StartsWith(C_NoVehicleNo))
            {
                return retVehicleNo;
            }
            // Special plates skip fuzzy matching. When SpecialNoVehicleShowDialog is 1 the
            // operator may correct the plate, and cancelling returns an empty plate.
            if (MatchSpecialVehicleNo(retVehicleNo))
            {
                if (Tcc_GeneralParams.GetTccGeneralParam("SpecialNoVehicleShowDialog").Equals("1"))
                {
                    using (MatchSpecialVehicleForm form = new MatchSpecialVehicleForm())
                    {
                        try
                        {
                            form.Init(plateResult);
                            OpenFormCount++;
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                retVehicleNo = form.VehicleNo;
                            }
                            else
                            {
                                retVehicleNo = string.Empty;
                            }
                            OpenFormCount--;
                        }
                        catch
                        {
                        }
                    }
                }

                return retVehicleNo;
            }
            Report_VehicleInService reportVhicleService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            Tcc_VehicleInfoService vehicleInfoService = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
            try
            {
                if (reportVhicleService != null && vehicleInfoService != null)
                {
                    bool outSign = false;
                    // InOutSign 02 and 03 use the exit matching parameters; 01, 04 and unknown
                    // signs use the entry ones.
                    switch (plateResult.ChannelInfo.InOutSign)
                    {
                        case "01":
                            outSign = false;
                            break;
                        case "02":
                        case "03":
                            outSign = true;
                            break;
                        case "04":
                            outSign = false;
                            break;
                    }
                    int m = Tcc_GeneralParams.InMatchModel;
                    if (outSign == true)
                    {
                        m = Tcc_GeneralParams.OutMatchModel;
                    }

                    bool firstNumInUse = Tcc_GeneralParams.InFirstNumInUse;
                    if (outSign == true)
                    {
                        firstNumInUse = Tcc_GeneralParams.OutFirstNumInUse;
                    }

                    int matchPrecision = Tcc_GeneralParams.InMatchPrecision;
                    if (outSign == true)
                    {
                        matchPrecision = Tcc_GeneralParams.OutMatchPrecision;
                    }

                    bool matchDilog = Tcc_GeneralParams.InMatchDialog;
                    if (outSign == true)
                    {
                        matchDilog = Tcc_GeneralParams.OutMatchDialog;
                    }

                    // Match model 0 asks the combination helper for ordered combinations and model
                    // 1 for unordered ones; any other model skips fuzzy matching and keeps the
                    // read plate.
                    bool mi = m == 0;
                    if (m == 0 || m == 1)
                    {
                        List<Report_VehicleInInfo> vehiclelnList = new List<Report_VehicleInInfo>();
                        List<Tcc_VehicleInfo> vehicleIn = new List<Tcc_VehicleInfo>();
                        string whereSql = string.Empty;
                        // The search starts at six matching characters and relaxes one at a time
                        // down to matchPrecision, stopping at the first step that finds anything.
                        // With precision 4 it tries 6, 5 and 4.
                        for (int i = 6; i >= matchPrecision; i--)
                        {
                            whereSql = MatchingSqlWhere(retVehicleNo, firstNumInUse, i, mi, plateResult.ChannelInfo.AreaID.ToString());

                            vehiclelnList = reportVhicleService.ReadInfoListBySQL(whereSql);
                            vehicleIn = vehicleInfoService.ReadInfoListBySQL(whereSql);
                            if (vehiclelnList.Count > 0 || vehicleIn.Count > 0)
                            {
                                break;
                            }
                            // The SameVehicleNo substitutions are tried only at the strictest
                            // step, and their results are added to the same lists.
                            if (i == 6)
                            {
                                List<string> manualVehicleNos = MatchNewVehicleNo(retVehicleNo);
                                if (manualVehicleNos != null)
                                {
                                    foreach (string vehicleNoTemp in manualVehicleNos)
                                    {
                                        whereSql = MatchingSqlWhere(vehicleNoTemp, firstNumInUse, i, mi, plateResult.ChannelInfo.AreaID.ToString());
                                        vehiclelnList.AddRange(reportVhicleService.ReadInfoListBySQL(whereSql));
                                        vehicleIn.AddRange(vehicleInfoService.ReadInfoListBySQL(whereSql));
                                    }
                                    if (vehiclelnList.Count > 0 || vehicleIn.Count > 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        //出场与场库都存在数据
                        List<Tcc_TransitVehicleInfo> transitInfoList = VehicleInfoToTransit(vehiclelnList, vehicleIn);
                        Tcc_TransitVehicleInfo transit = null;
                        if (transitInfoList.Count >= 1)
                        {
                            // The operator is asked only when matching dialogs are enabled and at
                            // least two candidates exist; a single candidate is taken silently.
                            if (matchDilog && transitInfoList.Count >= 2)
                            {
                                using (MatchVehicleForm form = new MatchVehicleForm())
                                {
                                    try
                                    {
                                        form.Init(transitInfoList, plateResult.VehicleImageFile);
                                        OpenFormCount++;
                                        if (form.ShowDialog() == DialogResult.OK)
                                        {
                                            transit = form.CurItemInfo;
                                            // A chosen row with an empty plate counts as no
                                            // choice, so the first candidate is used below.
                                            if (transit.VehicleNo == string.Empty)
                                            {
                                                transit = null;
                                            }
                                            OpenFormCount--;
                                        }
                                        else
                                        {
                                            OpenFormCount--;
                                            // Cancelling the selection returns an empty plate,
                                            // which callers must treat as no plate; the form count
                                            // is balanced on every path.
                                            return string.Empty;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        OpenFormCount--;
                                        return string.Empty;
                                    }
                                }
                            }
                            if (transit == null)
                            {
                                transit = transitInfoList.First();
                            }
                        }

                        if (transit != null)
                        {
                            retVehicleNo = transit.VehicleNo;
                        }
                    }
                }

            }
            catch
            {
            }
            finally
            {
                // Both services are released even when matching throws; a swallowed exception
                // leaves the plate as read.
                reportVhicleService.Dispose();
                vehicleInfoService.Dispose();
            }
            return retVehicleNo;
        }

        /// <summary>
        /// 双相机时，匹配车牌;
        /// 其中车場出入口匹配车牌时以通道扫描时间来区分进出。
        /// </summary>
        /// <param name="plateResult"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo TwoCameraMatchingVehicleInfo(Tcc_PlateResult plateResult, List<Guid> channelIDList)
        {
            // Dual-camera entry check. It looks for an in-record made by the other camera within
            // TwoCameraRecogniseInterval seconds before this read. With an interval of 5 and a
            // read at 10:00:07 only records from 10:00:02 on count. It returns the record found or
            // null, and null on any error.
            try
            {

                string retVehicleNo = plateResult.VehicleNo;

                int m = Tcc_GeneralParams.DoubleCarmraMatchModel;
                bool firstNumInUse = Tcc_GeneralParams.DoubleCarmraFirstNumInUse;
                int matchPrecision = Tcc_GeneralParams.DoubleCarmraMatchPrecision;
                int twoCameraRecogniseInterval = Tcc_GeneralParams.TwoCameraRecogniseInterval;
                // Subtracting the interval gives the earliest entry time that still belongs to the
                // same passage.
                DateTime minTransitTime = plateResult.TransitTime.AddSeconds(-twoCameraRecogniseInterval);
                //计算匹配

                bool mi = m == 0;
                //已经入场
                Report_VehicleInInfo reportVehicle = ReadVehicleInInfo(plateResult.ChannelInfo.AreaID, plateResult.VehicleNo, minTransitTime);
                if (reportVehicle != null)
                {
                    return reportVehicle;
                }

                Report_VehicleInService reportVhicleService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                // Fuzzy matching uses the dual-camera model, first-character rule and precision,
                // not the per-direction entry settings.
                if (m == 0 || m == 1)
                {
                    List<Report_VehicleInInfo> transitList = new List<Report_VehicleInInfo>();
                    string whereSql = string.Empty;
                    for (int i = 6; i >= matchPrecision; i--)
                    {
                        whereSql = MatchingSqlWhere(retVehicleNo, firstNumInUse, i, mi, plateResult.ChannelInfo.AreaID.ToString());
                        // The time filter is appended after the parenthesised LIKE group, so it
                        // applies to every alternative.
                        whereSql = whereSql + string.Format(" and InTime>='{0:yyyy-MM-dd HH:mm:ss}' ", minTransitTime);
                        transitList = reportVhicleService.ReadInfoListBySQLAndRecordType(whereSql);

                        if (transitList.Count > 0)
                        {
                            break;
                        }
                    }

                    if (transitList != null && transitList.Count() > 0)
                    {
                        return transitList.First();
                    }
                }



            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// 出入口双相机匹配队列
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="outSign"></param>
        /// <returns></returns>
        public static bool MatchingTowCamera(string vehicleNo, string outSign)
        {
            // Returns false when the queue for this direction already holds the same plate or one
            // that fuzzily matches it, meaning the other camera's passage covers this read. It
            // returns true otherwise, and also when an error is swallowed.
            try
            {
                string retVehicleNo = vehicleNo;

                string s = string.Empty;
                int m = Tcc_GeneralParams.DoubleCarmraMatchModel;

                bool firstNumInUse = Tcc_GeneralParams.DoubleCarmraFirstNumInUse;

                int matchPrecision = Tcc_GeneralParams.DoubleCarmraMatchPrecision;

                bool mi = m == 0;
                if (!firstNumInUse)
                {
                    retVehicleNo = vehicleNo.Substring(1, vehicleNo.Length - 1);
                    s = "_";
                }

                // Sign 01 searches the entry queue; every other sign searches the exit queue.
                List<Tcc_TransitInfo> processQueueTrasit = OutProcessQueue;
                if (outSign == "01")
                {
                    processQueueTrasit = InProcessQueue;
                }

                if (processQueueTrasit.Count() > 0)
                {
                    // An identical plate already queued is always treated as a duplicate, whatever
                    // the match model.
                    if (processQueueTrasit.Where(p => p.PlateResult.VehicleNo.Equals(vehicleNo)).Count() > 0)
                    {
                        return false;
                    }

                    if (m == 0 || m == 1)
                    {
                        for (int i = 6; i >= matchPrecision; i--)
                        {
                            List<string> carNumCombination = PermutationAndCombination<string>.GetCarNumCombination(retVehicleNo, i, mi);
                            //查询队列中是否存在此匹配车牌
                            Regex regex = null;
                            foreach (string carNumC in carNumCombination)
                            {
                                // Each "_" becomes a character class for one CJK character, letter
                                // or digit, and the pattern is anchored. So "_B123" only matches
                                // five-character plates ending in B123, unlike the SQL LIKE with
                                // its trailing %.
                                regex = new Regex(string.Format(@"^{0}$", (s + carNumC).Replace("_", @"[\u4e00-\u9fa5a-zA-Z0-9]{1}")));
                                if (processQueueTrasit.Where(p => regex.IsMatch(p.PlateResult.VehicleNo)).Count() > 0)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// 双相机时，匹配出场车牌;
        /// 其中车場出入口匹配车牌时以通道扫描时间来区分进出。
        /// </summary>
        /// <param name="plateResult"></param>
        /// <returns></returns>
        public static Report_VehicleInOutInfo TwoCameraMatchingVehicleOutInfo(Tcc_PlateResult plateResult, List<Guid> channelIDList)
        {
            // Exit counterpart of TwoCameraMatchingVehicleInfo. It looks for an in-out record with
            // an OutTime inside the dual-camera window and returns the first match or null.
            try
            {

                string retVehicleNo = plateResult.VehicleNo;
                int m1 = Tcc_GeneralParams.DoubleCarmraMatchModel;
                bool firstNumInUse = Tcc_GeneralParams.DoubleCarmraFirstNumInUse;
                int matchPrecision = Tcc_GeneralParams.DoubleCarmraMatchPrecision;
                int twoCameraRecogniseInterval = Tcc_GeneralParams.TwoCameraRecogniseInterval;
                DateTime minTransitTime = plateResult.TransitTime.AddSeconds(-twoCameraRecogniseInterval);

                bool mi = m1 == 0;
                //已经出场
                Report_VehicleInOutInfo inOutInfo = ReadVehicleInOutInfo(plateResult.ChannelInfo.AreaID, plateResult.VehicleNo, minTransitTime);
                if (inOutInfo != null)
                {
                    return inOutInfo;
                }

                Report_VehicleInOutService reportVhicleInOutService = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
                if (m1 == 0 || m1 == 1)
                {
                    List<Report_VehicleInOutInfo> transitList = new List<Report_VehicleInOutInfo>();
                    string whereSql = string.Empty;
                    for (int i = 6; i >= matchPrecision; i--)
                    {
                        whereSql = MatchingSqlWhere(retVehicleNo, firstNumInUse, i, mi, plateResult.ChannelInfo.AreaID.ToString());
                        // Only exits at or after the window start count, so older visits of the
                        // same car are ignored.
                        whereSql = whereSql + string.Format(" and OutTime>='{0:yyyy-MM-dd HH:mm:ss}' ", minTransitTime);
                        transitList = reportVhicleInOutService.ReadInfoListBySQL(whereSql);

                        if (transitList.Count > 0)
                        {
                            break;
                        }
                    }

                    if (transitList != null && transitList.Count() > 0)
                    {
                        return transitList.First();
                    }
                }
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// 检查双相机
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="channelIDList">双相机通道ID</param>
        /// <returns></returns>
        public static bool CheckTowCamera(Tcc_TransitInfo transitInfo, out List<Guid> channelIDList)
        {
            // Reports whether the passage came from a dual-camera lane: more than one DeviceType
            // 01 device sharing this device's MachineNo, with more than one channel of the same
            // InOutSign on them. channelIDList always comes back non-null.
            List<Tcc_DeviceInfo> deviceInfo;
            channelIDList = new List<Guid>();

            try
            {

                if (transitInfo == null)
                {
                    return false;
                }
                // Manual plates and generated no-plate numbers never go through dual-camera
                // handling.
                if (transitInfo.PlateResult.ManualVehicleNo || transitInfo.PlateResult.VehicleNo.IndexOf(C_NoVehicleNo) >= 0)
                {
                    return false;
                }
                deviceInfo = DeviceList.Where(p => p.DeviceType == "01" && p.MachineNo == transitInfo.DeviceInfo.MachineNo).ToList(); ;

                if (deviceInfo.Count() > 1)
                {
                    if (CheckTowCamera(transitInfo.ChannelInfo.InOutSign, deviceInfo, out channelIDList) == true)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// 检查双相机
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="channelIDList">双相机通道ID</param>
        /// <returns></returns>
        public static bool CheckTowCamera(Tcc_PlateResult plateResult, out List<Guid> channelIDList)
        {
            // Same test as the transit overload, starting from a plate result; unlike that
            // overload it does not catch exceptions.
            channelIDList = new List<Guid>();
            if (plateResult.ManualVehicleNo || plateResult.VehicleNo.IndexOf(C_NoVehicleNo) >= 0)
            {
                return false;
            }
            List<Tcc_DeviceInfo> deviceInfo = DeviceList.Where(p => p.DeviceType == "01" && p.MachineNo == plateResult.DeviceInfo.MachineNo).ToList();

            if (deviceInfo.Count() > 1)
            {
                if (CheckTowCamera(plateResult.ChannelInfo.InOutSign, deviceInfo, out channelIDList) == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="inOutSign"></param>
        /// <param name="deviceList"></param>
        /// <param name="channelIDList">返回双相机通道ID</param>
        /// <returns></returns>
        public static bool CheckTowCamera(string inOutSign, List<Tcc_DeviceInfo> deviceList, out List<Guid> channelIDList)
        {
            // Collects the channels with this InOutSign whose DeviceMain is one of the given
            // devices. channelIDList is filled even when only one channel is found and the method
            // returns false.
            List<Tcc_ChannelInfo> channelList;
            channelIDList = new List<Guid>();
            List<Guid> guidList = new List<Guid>();

            foreach (Tcc_DeviceInfo listDev in deviceList)
            {
                guidList.Add(listDev.DeviceID);
            }

            try
            {
                channelList = ChannelList.Where(p => p.InOutSign == inOutSign && guidList.Contains(p.DeviceMain)).ToList();
                foreach (Tcc_ChannelInfo listItem in channelList)
                {
                    channelIDList.Add(listItem.ChannelID);
                }
                if (channelList.Count() > 1)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            return false;
        }

        /// <summary>
        /// 双相机处理判断
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="channelIDList"></param>
        /// <returns></returns>
        public static bool CheckTwoCameraProcess(Tcc_TransitInfo transitInfo, List<Guid> channelIDList)
        {
            // Decides whether a dual-camera passage should still be processed. True lets the
            // caller go on; false means a matching record or queued passage from the other camera
            // already covers it. Signs other than 01, 02 and 03, and any error, give false.
            try
            {
                switch (transitInfo.ChannelInfo.InOutSign)
                {
                    case "01":      //{入}

                        Report_VehicleInInfo reportVehicleIn = TwoCameraMatchingVehicleInfo(transitInfo.PlateResult, channelIDList);
                        // 大区已经入场顺序：3、4 --> 1、2；

                        // 是否重复入场处理
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("双相机匹配场内记录"));

                        if (reportVehicleIn == null)
                        {
                            // 检查3、4是否过来
                            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("无场内记录，匹配双相机处理队列记录"));
                            return MatchingTowCamera(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.InOutSign);
                        }
                        else
                        {
                            // The in-record's byte card type is turned into lowercase hex before
                            // the lookup. A temporary type found for an unregistered car means
                            // this read duplicates the earlier entry.
                            Tcc_TempUserTypeInfo tempType = ReadTempUserTypeInfo(Convert.ToString(reportVehicleIn.CardTypeCode, 16));
                            if (transitInfo.VehicleInfo == null && tempType != null)
                            {
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, "匹配到场内记录，但是都为临时车不处理");
                                return false;     // 临时车 重复记录不处理
                            }
                            else
                            {
                                return true;
                            }
                        }

                    case "02":      // {出}
                    case "03":      // {减}

                        Report_VehicleInOutInfo reportVehicleOut = TwoCameraMatchingVehicleOutInfo(transitInfo.PlateResult, channelIDList);
                        // 大区已经出场，顺序 3/4 --> 2

                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("双相机匹配出场记录"));

                        if (reportVehicleOut == null)
                        {
                            // 是否重复出场处理
                            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("无重复出场记录，匹配双相机处理队列记录"));
                            return MatchingTowCamera(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.InOutSign);
                        }
                        else
                        {
                            // The in-out record already stores its card type as a string, so it is
                            // looked up directly.
                            Tcc_TempUserTypeInfo tempType = ReadTempUserTypeInfo(reportVehicleOut.CardTypeCode);
                            if (transitInfo.VehicleInfo == null && tempType != null)
                            {
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, "匹配到出场记录，但是都为临时车不处理");
                                return false;     // 临时车 重复记录不处理
                            }
                            else
                            {
                                return true;
                            }
                        }

                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="reportVehicleList"></param>
        /// <param name="vehcleInfoList"></param>
        /// <returns></returns>
        private static List<Tcc_TransitVehicleInfo> VehicleInfoToTransit(List<Report_VehicleInInfo> reportVehicleList, List<Tcc_VehicleInfo> vehcleInfoList)
        {
            // Merges in-records and registered vehicles into one candidate list, in-records first.
            // A registered plate already present as an in-record, or listed twice, is added only
            // once.
            List<Tcc_TransitVehicleInfo> ret = new List<Tcc_TransitVehicleInfo>();
            List<string> vehicleNos = new List<string>();
            foreach (Report_VehicleInInfo repInfo in reportVehicleList)
            {
                ret.Add(new Tcc_TransitVehicleInfo(repInfo));
                vehicleNos.Add(repInfo.VehicleNo);
            }
            foreach (Tcc_VehicleInfo vehicle in vehcleInfoList)
            {
                if (!vehicleNos.Contains(vehicle.VehicleNo))
                {
                    ret.Add(new Tcc_TransitVehicleInfo(vehicle));
                    vehicleNos.Add(vehicle.VehicleNo);
                }
            }
            return ret;
        }

        /// <summary>
        /// 读取固定车
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static Tcc_VehicleInfo ReadVehicleInfo(string vehicleNo)
        {
            // Exact lookup of a registered vehicle by plate. Errors are swallowed and give null.
            Tcc_VehicleInfo vehicleInfo = null;
            Tcc_VehicleInfoService service = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
            try
            {
                if (service != null)
                {
                    vehicleInfo = service.ReadOneInfo(vehicleNo);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return vehicleInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="outSign">出入口标识 true:出口，false:入口</param>
        /// <param name="AreaID"></param>
        /// <returns></returns>
        private static Report_VehicleInInfo matchingReporVehicleInfo(string vehicleNo, bool outSign, string AreaID)
        {
            // Fuzzy search of in-records alone, using the exit parameters when outSign is true.
            // Candidates are tried from six characters down to the precision. With dialogs on and
            // two or more hits the operator chooses, but cancelling still falls back to the first
            // record rather than returning nothing.
            Report_VehicleInInfo reportIn = null;
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;

            try
            {
                if (service != null)
                {
                    int m = Tcc_GeneralParams.InMatchModel;
                    if (outSign == true)
                    {
                        m = Tcc_GeneralParams.OutMatchModel;
                    }

                    bool firstNumInUse = Tcc_GeneralParams.InFirstNumInUse;
                    if (outSign == true)
                    {
                        firstNumInUse = Tcc_GeneralParams.OutFirstNumInUse;
                    }

                    int matchPrecision = Tcc_GeneralParams.InMatchPrecision;
                    if (outSign == true)
                    {
                        matchPrecision = Tcc_GeneralParams.OutMatchPrecision;
                    }

                    bool matchDilog = Tcc_GeneralParams.InMatchDialog;
                    if (outSign == true)
                    {
                        matchDilog = Tcc_GeneralParams.OutMatchDialog;
                    }

                    bool mi = m == 0;
                    if (m == 0 || m == 1)
                    {
                        List<Report_VehicleInInfo> transitList = new List<Report_VehicleInInfo>();
                        for (int i = 6; i >= matchPrecision; i--)
                        {
                            string whereSql = MatchingSqlWhere(vehicleNo, firstNumInUse, i, mi, AreaID);

                            transitList = service.ReadInfoListBySQL(whereSql);
                            if (transitList.Count > 0)
                            {
                                break;
                            }
                        }
                        //出场
                        if (transitList.Count >= 1)
                        {
                            if (matchDilog && transitList.Count >= 2)
                            {
                                using (MatchingInInfoForm form = new MatchingInInfoForm())
                                {
                                    try
                                    {
                                        form.Init(transitList);
                                        OpenFormCount++;
                                        if (form.ShowDialog() == DialogResult.OK)
                                        {
                                            reportIn = form.CurItemInfo;
                                            // A chosen row with an empty plate counts as no
                                            // choice, so the first record is used below.
                                            if (reportIn.VehicleNo == string.Empty)
                                            {
                                                reportIn = null;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    form.Dispose();
                                    OpenFormCount--;
                                }
                            }
                            if (reportIn == null)
                            {
                                reportIn = transitList.First();
                            }

                        }

                    }
                }


            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return reportIn;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo MatchingReporVehicleInfo(string vehicleNo, string inOutSign, string AreaID)
        {
            // Plates that are null, shorter than six characters or generated no-plate numbers
            // never match. Signs other than 01 to 04 also return null.
            Report_VehicleInInfo reportIn = null;
            if (vehicleNo == null || vehicleNo.Length < 6 || vehicleNo.IndexOf(C_NoVehicleNo) >= 0)
            {
                return reportIn;
            }
            switch (inOutSign)
            {
                case "01":      // 入口
                case "04":      // 入口并返回
                    reportIn = matchingReporVehicleInfo(vehicleNo, false, AreaID);
                    break;
                case "02":      // 出口
                case "03":      // 出口并返回
                    reportIn = matchingReporVehicleInfo(vehicleNo, true, AreaID);
                    break;
            }
            return reportIn;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo ReadVehicleInInfo(Tcc_TransitInfo transitInfo)
        {
            // Returns null without querying when the transit has no channel or an empty plate;
            // otherwise it reads the in-record for the channel's area and plate.
            Report_VehicleInInfo inInfo = null;

            if (transitInfo.ChannelInfo == null || transitInfo.PlateResult.VehicleNo == string.Empty)
            {
                return inInfo;
            }
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    inInfo = service.ReadVehicleInInfo(transitInfo.ChannelInfo.AreaID, transitInfo.PlateResult.VehicleNo);
                }

            }
            catch
            {

            }
            finally
            {

                service.Dispose();
            }
            return inInfo;
        }

        public static Report_VehicleInInfo ReadVehicleInInfo(Guid areaID, string vehicleNo)
        {
            Report_VehicleInInfo inInfo = null;

            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    inInfo = service.ReadVehicleInInfo(areaID, vehicleNo);
                }

            }
            catch
            {

            }
            finally
            {

                service.Dispose();
            }
            return inInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo ReadVehicleInInfo(Guid areaID, string vehicleNo, DateTime minTransiTime)
        {
            // Variant that only accepts in-records at or after minTransiTime; the dual-camera
            // checks use it.
            Report_VehicleInInfo inInfo = null;

            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    inInfo = service.ReadVehicleInInfo(areaID, vehicleNo, minTransiTime);
                }

            }
            catch
            {
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return inInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="areaID"></param>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public static Report_VehicleInOutInfo ReadVehicleInOutInfo(Guid areaID, string vehicleNo, DateTime minTransiTime)
        {
            // Exit-side variant that only accepts in-out records at or after minTransiTime.
            Report_VehicleInOutInfo inOutInfo = null;
            Report_VehicleInOutService service = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
            try
            {
                if (service != null)
                {
                    inOutInfo = service.ReadVehicleInOutInfo(areaID, vehicleNo, minTransiTime);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return inOutInfo;
        }


        public static bool CheckOnePMSpacia(Tcc_TransitInfo transitInfo)
        {
            bool blFlag = true; ;
            List<Report_VehicleInInfo> inInfoList = null;
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    // GetBigArealID gives the big areas; the filter below keeps only the user's
                    // records inside them.
                    List<Guid> bigAreaIDList = Tcc_AreaInfoService.GetBigArealID();

                    // With ProessPMByArea the user's records are read for the current area only,
                    // otherwise across all areas.
                    if (Tcc_GeneralParams.ProessPMByArea)
                    {
                        inInfoList = service.ReadInfoListBySQL(string.Format(" where UserNo = '{0}' and AreaID='{1}' ", EscapeSqlLiteral(transitInfo.UseBaseInfo.UserNo), transitInfo.AreaInfo.AreaID));
                    }
                    else
                    {
                        inInfoList = service.ReadInfoListBySQL(string.Format(" where UserNo = '{0}' ", EscapeSqlLiteral(transitInfo.UseBaseInfo.UserNo)));
                    }

                    //筛选区域带道闸
                    inInfoList = inInfoList.Where(p => bigAreaIDList.Contains(p.AreaID)).ToList();
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return blFlag;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="VehicleNo"></param>
        /// <param name="strEnterTime"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo ReadVehicleInInfo(string vehicleNo, string strEnterTime)
        {
            // Reads the in-record whose TimeStamp equals strEnterTime exactly; both values have
            // their quotes escaped.
            Report_VehicleInInfo inInfo = null;
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {

                    string sqlCmd = string.Format("select * from Report_VehicleInInfo where VehicleNo = '{0}' and TimeStamp='{1}'",
                       EscapeSqlLiteral(vehicleNo), EscapeSqlLiteral(strEnterTime));
                    inInfo = service.ReadFirstInfoBySQL<Report_VehicleInInfo>(null, sqlCmd);
                }

            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return inInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="VehicleNo"></param>
        /// <param name="strEnterTime"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo ReadVehicleInInfo(string vehicleNo, int JgTime)
        {
            // Finds one In_OK record for the plate whose InTime lies within JgTime seconds of the
            // database server's current time, in either direction. With JgTime 30, an entry 20
            // seconds ago matches and one 40 seconds ago does not.
            Report_VehicleInInfo inInfo = null;
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {

                    string sqlCmd = "select top 1 * from Report_VehicleInInfo where VehicleNo = '" + EscapeSqlLiteral(vehicleNo) +
                        "' and RecordType = 'In_OK'";
                    sqlCmd = sqlCmd + " and abs(datediff(second , Intime,getdate())) <= " + JgTime.ToString();
                    inInfo = service.ReadFirstInfoBySQL<Report_VehicleInInfo>(null, sqlCmd);
                }

            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return inInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="strOutTime"></param>
        /// <returns></returns>
        public static Report_VehicleInOutInfo ReadVehicleInOutInfo(string vehicleNo, string strOutTime)
        {
            // Reads the in-out record whose outTimeStamp equals strOutTime exactly.
            Report_VehicleInOutInfo inOutInfo = null;

            Report_VehicleInOutService service =
                Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
            try
            {
                if (service != null)
                {

                    string sqlCmd = string.Format("select * from Report_VehicleInOutInfo where VehicleNo = '{0}' and outTimeStamp='{1}'",
                        EscapeSqlLiteral(vehicleNo), EscapeSqlLiteral(strOutTime));
                    inOutInfo = service.ReadFirstInfoBySQL<Report_VehicleInOutInfo>(null, sqlCmd);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return inOutInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="strOutTime"></param>
        /// <returns></returns>
        public static Report_VehicleInOutInfo ReadVehicleInOutInfo(string vehicleNo, int JgTime)
        {
            // Finds an Out_OK record for the plate whose OutTime lies within JgTime seconds of the
            // server's current time.
            Report_VehicleInOutInfo inOutInfo = null;

            Report_VehicleInOutService service =
                Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
            try
            {
                if (service != null)
                {

                    string sqlCmd = "select * from Report_VehicleInOutInfo where VehicleNo = '" + EscapeSqlLiteral(vehicleNo) + "' and RecordType = 'Out_OK'";
                    sqlCmd = sqlCmd + " and abs(datediff(second,OutTime,getdate())) < = " + JgTime.ToString();
                    inOutInfo = service.ReadFirstInfoBySQL<Report_VehicleInOutInfo>(null, sqlCmd);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return inOutInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <returns></returns>
        public static Tcc_TempUserTypeInfo ReadTempUserTypeInfo(string cardTypeCode)
        {
            // Looks up a temporary user type by its card type code string. It returns null when
            // the code is not a temporary type, and that null is how callers tell temporary types
            // from fixed ones.
            Tcc_TempUserTypeInfo tempUserType = null;
            Tcc_TempUserTypeService service = Data_Provide<Tcc_TempUserTypeInfo>.GetService() as Tcc_TempUserTypeService;
            try
            {
                if (service != null)
                {
                    tempUserType = service.ReadOneInfo(cardTypeCode);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return tempUserType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <returns></returns>
        public static Tcc_FixUserTypeInfo ReadFixUserTypeInfo(string cardTypeCode)
        {
            // Looks up a fixed user type by code. A null result marks the car as a temporary user
            // in CompareInInfo.
            Tcc_FixUserTypeInfo fixUserType = null;
            Tcc_FixUserTypeService service = Data_Provide<Tcc_FixUserTypeInfo>.GetService() as Tcc_FixUserTypeService;
            try
            {
                if (service != null)
                {
                    fixUserType = service.ReadOneInfo(cardTypeCode);
                }
            }
            catch
            {
            }
            finally
            {

                service.Dispose();
            }
            return fixUserType;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static Pub_UseBaseInfo ReadUseBaseInfo(Guid userID)
        {
            Pub_UseBaseInfo useBaseInfo = null;

            Pub_UseBaseInfoService service = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
            try
            {
                if (service != null)
                {
                    useBaseInfo = service.ReadOneInfo(userID);
                }
            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return useBaseInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static Pub_UseBaseInfo ReadUseBaseInfo(string vehicleNo)
        {
            // Finds the owner of a registered plate by joining owners to vehicles on UserID; the
            // plate is handed to ReadInfoListBySQL as its {0} argument, and only the first owner
            // is returned.
            Pub_UseBaseInfo useBaseInfo = null;

            Pub_UseBaseInfoService service = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
            try
            {
                if (service != null)
                {
                    string hql = "Select a.* From Pub_UseBaseInfo a, Tcc_VehicleInfo b ";
                    hql += "Where (a.UserID = b.UserID) and b.VehicleNo = {0} ";
                    List<Pub_UseBaseInfo> listUserBase = ((Base_Service)service).ReadInfoListBySQL<Pub_UseBaseInfo>(hql, vehicleNo);
                    if (listUserBase.Count() > 0)
                    {
                        useBaseInfo = listUserBase.First();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return useBaseInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public static Tcc_ChannelInfo ReadChannelInfo(Guid deviceID)
        {
            Tcc_ChannelInfo channelInfo = null;
            Tcc_ChannelInfoService service = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
            try
            {
                if (service != null)
                {
                    channelInfo = service.ReadOneInfoDeviceMain(deviceID);
                }

            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return channelInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static Tcc_VehiclePurviewInfo ReadVehiclePurviewInfo(Guid vehicleID, Guid channelID)
        {
            Tcc_VehiclePurviewInfo vehiclePurview = null;

            Tcc_VehiclePurviewService service = Data_Provide<Tcc_VehiclePurviewInfo>.GetService() as Tcc_VehiclePurviewService;
            try
            {
                if (service != null)
                {
                    vehiclePurview = service.ReadOneInfo(vehicleID, channelID);
                }

            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return vehiclePurview;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <param name="channelID"></param>
        /// <returns></returns>
        public static Tcc_TempUserPurviewInfo ReadTempPurviewInfo(string cardTypeCode, Guid channelID)
        {
            Tcc_TempUserPurviewInfo tempUserPurview = null;

            Tcc_TempUserPurviewService service = Data_Provide<Tcc_TempUserPurviewInfo>.GetService() as Tcc_TempUserPurviewService;
            try
            {
                if (service != null)
                {
                    tempUserPurview = service.ReadOneInfo(cardTypeCode, channelID);
                }

            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return tempUserPurview;
        }

        /// <summary>
        /// 判断车辆、临时车辆并执行操作
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="plateResult"></param>
        /// <param name="tranState"></param>
        /// <returns></returns>
        public static TransitState HasTransitPurview(Tcc_TransitInfo transitInfo, TransitState tranState)
        {
            // Refines an incoming passage state using the vehicle's status and channel
            // permissions. The state passed in is returned whenever no rule applies, and missing
            // channel info makes the permission lookups use Guid.Empty.
            TransitState retState = tranState;
            Guid channelID = Guid.Empty;
            if (transitInfo.ChannelInfo != null)
            {
                channelID = transitInfo.ChannelInfo.ChannelID;
            }
            if (transitInfo.VehicleInfo != null)
            {
                if (transitInfo.VehicleInfo.UseState == "02")     // 02:停用
                {
                    retState = TransitState.Loss;
                }
                else if (transitInfo.VehicleInfo.UseState == "04")     // 04:黑名单
                {
                    retState = TransitState.Blacklist;
                }
                else
                {
                    // A registered vehicle with no permission row for this channel is refused.
                    Tcc_VehiclePurviewInfo vehiclePurview =
                        ReadVehiclePurviewInfo(transitInfo.VehicleInfo.VehicleID, channelID);

                    if (vehiclePurview == null)
                    {
                        retState = TransitState.No_Purview;
                    }
                    else if (transitInfo.FixUserTypeInfo != null &&
                        transitInfo.AreaInfo.BigAreaL)
                    {
                        // A fixed user in a big area outside BeginDate..EndDate is marked
                        // CardTimerOver. The exception is UserTypeCode 3 on an exit channel 02,
                        // which may still leave.
                        if (transitInfo.PlateResult.TransitTime < transitInfo.VehicleInfo.BeginDate ||
                            transitInfo.PlateResult.TransitTime > transitInfo.VehicleInfo.EndDate)
                        {
                            if (transitInfo.UserTypeCode == 3 && transitInfo.ChannelInfo.InOutSign == "02")
                            {
                                retState = TransitState.Out_OK;
                            }
                            else
                            {
                                retState = TransitState.No_Term;
                            }
                        }
                    }
                    else if (transitInfo.FixUserTypeInfo == null &&
                        transitInfo.FixCardTimerOver != 1)
                    {


                        Tcc_TempUserPurviewInfo tempUserPurview =
                            ReadTempPurviewInfo(transitInfo.TempUserTypeInfo.CardTypeCode, channelID);

                        if (tempUserPurview == null)
                        {
                            retState = TransitState.No_Purview;
                        }
                    }
                }
                // This check runs after the others and overrides them, including the disabled and
                // blacklist states. A car of UserTypeCode 1 with no money left may not enter a big
                // area when LineNoMoneyNotIn is 1.
                if (transitInfo.UserTypeCode == 1 && transitInfo.VehicleInfo.AccountMoney <= 0 && transitInfo.AreaInfo.BigAreaL && tranState == TransitState.In_OK && Tcc_GeneralParams.LineNoMoneyNotIn == 1)
                {
                    retState = TransitState.No_Money;
                }
            }
            else
            {
                // Unregistered cars need a temporary type permission for the channel, and a
                // visitor inside the visit window is let through even without one. With no
                // temporary type the incoming state is kept.
                if (transitInfo.TempUserTypeInfo != null)
                {

                    Tcc_TempUserPurviewInfo tempUserPurview =
                        ReadTempPurviewInfo(transitInfo.TempUserTypeInfo.CardTypeCode, channelID);

                    if (tempUserPurview == null)
                    {
                        if (IsVisitor(transitInfo.Visitor))
                        {
                            // Visitors get the allowed state for the channel's direction: 01 for
                            // entry, any other sign for exit.
                            if (transitInfo.ChannelInfo.InOutSign == "01")
                            {
                                retState = TransitState.In_OK;
                            }
                            else
                            {
                                retState = TransitState.Out_OK;
                            }
                        }
                        else
                        {
                            retState = TransitState.No_Purview;
                        }
                    }
                }
            }
            return retState;
        }
        public static bool IsVisitor(Tcc_VisitorInfo visitor)
        {
            // A visit is valid only while the current time lies inside Begtime..Endtime, both ends
            // included; no visitor means false.
            if (visitor == null)
            {
                return false;
            }
            if (visitor.Begtime <= DateTime.Now && visitor.Endtime >= DateTime.Now)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 入场处理

        /// <summary>
        /// 删除历史入口记录
        /// </summary>
        /// <param name="transitInfo"></param>
        public static void DeleteHisVehicleInInfo(Tcc_TransitInfo transitInfo)
        {
            // Runs after a successful exit. It deletes this plate's LocalAreaInOk in-records for
            // the area, moves the plate's small-area in-records into the in-out table, and tells
            // the entry channel's callback which record went away.
            if (transitInfo.ChannelInfo == null)
            {
                return;
            }
            Report_VehicleInService inService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                SysExceptInfo.WriteLogToTxt("删除历史入场记录,车道ID:" + transitInfo.ChannelInfo.AreaID.ToString());
                if (inService != null)
                {
                    // Only records still in the LocalAreaInOk state are deleted; repeat or refused
                    // entries for the same plate stay.
                    inService.ExecuteSQL(@"Delete From Report_VehicleInInfo Where AreaID = {0} and VehicleNo = {1} and RecordType = {2} ", transitInfo.ChannelInfo.AreaID, transitInfo.PlateResult.VehicleNo, TransitState.In_OK.ToString());
                }
                DeleteSmallVehicleInInfo(transitInfo);
                if (transitInfo.InInfo != null)
                {
                    // The callback is looked up by the in-record's entry channel, so the list of
                    // the lane where the car came in is refreshed, not the exit lane's.
                    DeleteParkingRecordDelegate deleteParkingRecord = (DeleteParkingRecordDelegate)(HtDeleteParkingRecordDel[transitInfo.InInfo.InChannelID]);
                    if (deleteParkingRecord != null)
                    {
                        deleteParkingRecord(transitInfo.InInfo.TimeStamp);
                    }
                }

            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            finally
            {
                inService.Dispose();
            }
        }

        /// <summary>
        /// 删除历史车辆记录
        /// </summary>
        /// <param name="inInfo"></param>
        /// <param name="enterTimeStamp"></param>
        public static void DeleteHisVehicleInInfo(Report_VehicleInInfo inInfo, string enterTimeStamp)
        {
            // Deletes whatever in-record has this TimeStamp, whatever its plate or area, then
            // notifies the entry channel's callback when inInfo is given.
            Report_VehicleInService inService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (inService != null)
                {
                    inService.ExecuteSQL(@"Delete From Report_VehicleInInfo Where TimeStamp = {0} ", enterTimeStamp);
                }
                if (inInfo != null)
                {
                    DeleteParkingRecordDelegate deleteParkingRecord = (DeleteParkingRecordDelegate)(HtDeleteParkingRecordDel[inInfo.InChannelID]);
                    if (deleteParkingRecord != null)
                    {
                        deleteParkingRecord(enterTimeStamp);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                inService.Dispose();
            }
        }


        public static void DeleteSmallVehicleInInfo(Tcc_TransitInfo transitInfo)
        {
            // For every in-record of this plate in an area with BigAreaL 0, an in-out record is
            // added first and the in-record deleted afterwards. A car leaving the outer area is
            // thereby closed out of every inner area too.
            Report_VehicleInService inService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            Report_VehicleInOutService inOutService = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
            List<Report_VehicleInInfo> reportVehicleInfoList = inService.ReadInfoListBySQL(string.Format(" where AreaID in (select AreaID from Tcc_AreaInfo where BigAreaL=0) and  VehicleNo='{0}'", EscapeSqlLiteral(transitInfo.PlateResult.VehicleNo)));
            Report_VehicleInOutInfo inOutInfo = null;
            foreach (Report_VehicleInInfo tempReportInfo in reportVehicleInfoList)
            {
                inOutInfo = new Report_VehicleInOutInfo(transitInfo, tempReportInfo);
                inOutService.OptOneDataInfo(DataOptType.Insert, inOutInfo);
                try
                {
                    if (inService != null)
                    {
                        inService.ExecuteSQL(@"Delete From Report_VehicleInInfo Where AreaID = {0} and VehicleNo = {1} and RecordType = {2} ", tempReportInfo.AreaID, transitInfo.PlateResult.VehicleNo, TransitState.In_OK.ToString());
                    }
                }
                catch
                {
                }
            }
            inService.Dispose();
        }

        public static TransitState DoHisVehicleInInfo(Tcc_TransitInfo transitInfo, Report_VehicleInInfo oldInInfo)
        {
            // Applies the RepeatInDealMethod setting to an earlier in-record of a car entering
            // again. Without an earlier record the entry is an ordinary LocalAreaInOk.
            if (oldInInfo == null)
            {
                return TransitState.In_OK;
            }
            // A setting outside 0 to 3 leaves NoTempNoPurview, which refuses the entry.
            TransitState inState = TransitState.No_Purview;

            switch (Tcc_GeneralParams.RepeatInDealMethod)
            {
                case 0: //不处理 
                    inState = TransitState.In_Allow;
                    break;
                case 1:     //添加
                    // Method 1 keeps the old record and adds a second one marked RepeatInOk.
                    Report_VehicleInInfo newInInfo = GetVehicleInInfo(transitInfo, TransitState.In_Allow);
                    SaveVehicleInInfo(DataOptType.Insert, newInInfo);
                    inState = TransitState.In_Allow;
                    break;
                case 2:     // 更新
                    // Method 2 re-marks the old record as RepeatInOk and lets the new entry be
                    // saved as a normal one.
                    oldInInfo.RecordType = TransitState.In_Allow.ToString();
                    oldInInfo.Remark = "记录被更新";
                    SaveVehicleInInfo(DataOptType.Update, oldInInfo);
                    inState = TransitState.In_OK;
                    break;
                case 3:     // 删除
                    SaveVehicleInInfo(DataOptType.Delete, oldInInfo);
                    inState = TransitState.In_OK;
                    break;
            }
            return inState;
        }

        /// <summary>
        /// 修改车牌为无牌车
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="inInfo"></param>
        /// <returns></returns>
        public static TransitState DoUpdateVehicleNo(Tcc_TransitInfo transitInfo, ref Report_VehicleInInfo inInfo)
        {
            // Opens one UpdateForm per channel and direction to let the operator pick an
            // in-record. The last four characters of the read plate become the search text, so
            // "AB12345" searches for "2345". It returns LocalAreaOutOk with the chosen record, or
            // NoInRecord with null.
            inInfo = null;
            TransitState inState = TransitState.No_In;
            try
            {
                string key = transitInfo.ChannelInfo.ChannelID.ToString() + transitInfo.ChannelInfo.InOutSign;
                UpdateForm form = (UpdateForm)HtUpdateForm[key];
                if (form == null)
                {
                    form = new UpdateForm();
                    HtUpdateForm[key] = form;
                }
                // If this channel's form is already visible, the method returns at once instead of
                // stacking a second dialog.
                if (form.Visible)
                {

                    return inState;
                }


                string vehicleNo = transitInfo.PlateResult.VehicleNo;
                string likeStr = string.Empty;
                // Plates shorter than four characters get an empty search text.
                if (vehicleNo.Length >= 4)
                {
                    vehicleNo = vehicleNo.Substring(vehicleNo.Length - 4, 4);
                    likeStr = vehicleNo.Substring(0, 4);
                }
                else
                {
                    vehicleNo = string.Empty;
                }
                form.Init(likeStr, vehicleNo);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    inState = TransitState.Out_OK;
                    inInfo = form.CurItemInfo;
                }
            }
            catch
            {
            }
            return inState;
        }

        /// <summary>
        /// 读临时车类车辆数
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <returns></returns>
        public static int ReadVehiclerCount(Tcc_TransitInfo transitInfo)
        {
            int retCount = 0;
            // Counts the owner's cars currently in the lot, for comparison with
            // UseBaseInfo.VehicleCount. It returns 0 when channel or owner data is missing.
            if (transitInfo.ChannelInfo == null || transitInfo.UseBaseInfo == null || transitInfo.UseBaseInfo.UserNo == string.Empty)
            {
                return retCount;
            }
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    retCount = service.ReadVehiclerCount(transitInfo.ChannelInfo.AreaID, transitInfo.UseBaseInfo.UserNo, Tcc_GeneralParams.ProessPMByArea);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return retCount;
        }
        /// <summary>
        /// 读临时车类车辆数
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <returns></returns>
        public static string ReadVehiclerList(Tcc_TransitInfo transitInfo)
        {
            // Returns the owner's in-lot plates as one string, or an empty string when owner data
            // is missing; SaveVehicleInInfo shows it for AreaInNoChange entries.
            string retList = "";
            if (transitInfo.ChannelInfo == null || transitInfo.UseBaseInfo == null || transitInfo.UseBaseInfo.UserNo == string.Empty)
            {
                return retList;
            }
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    retList = service.ReadVehiclerList(transitInfo.ChannelInfo.AreaID, transitInfo.UseBaseInfo.UserNo, Tcc_GeneralParams.ProessPMByArea);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
            return retList;
        }

        /// <summary>
        /// 读临时车类车辆数
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <returns></returns>
        public static int ReadVehiclerCount(Guid areaId, string userNo)
        {
            // Counts the owner's LocalAreaInOk in-records whose card type is in the fixed byte set
            // below. The scope is the given area when ProessPMByArea is set, otherwise every area
            // with BigAreaL 1.
            Db_Service dbService = new Db_Service();
            int retCount = 0;
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            List<Report_VehicleInInfo> inInfoList = new List<Report_VehicleInInfo>();
            try
            {
                if (service != null)
                {
                    if (Tcc_GeneralParams.ProessPMByArea)
                    {
                        inInfoList = service.ReadInfoListBySQL(string.Format(" where AreaID='{0}' and UserNo='{1}' and RecordType='{2}'", areaId, EscapeSqlLiteral(userNo), TransitState.In_OK.ToString()));
                    }
                    else
                    {
                        inInfoList = service.ReadInfoListBySQL(string.Format(" where AreaID in (select AreaID from Tcc_AreaInfo where BigAreaL=1) and UserNo='{0}' and RecordType='{1}'", EscapeSqlLiteral(userNo), TransitState.In_OK.ToString()));
                    }

                    byte[] tempCardTypeCodes = { 50, 59, 60, 61 };
                    // Filtering happens in memory after the query, so every matching in-record is
                    // loaded first.
                    inInfoList = inInfoList.Where(p => tempCardTypeCodes.Contains(p.CardTypeCode)).ToList();

                    retCount = inInfoList.Count();
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return retCount;
        }

        //更新缴费时间
        public static void UpdatePayEndTime(Tcc_TransitInfo transitInfo)
        {
            // Lets the in-record service move the paid-until time; ProessPMByArea chooses whether
            // it works per area or across areas.
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;

            try
            {
                if (service != null)
                {
                    service.UpdatePayEndTime(transitInfo, Tcc_GeneralParams.ProessPMByArea);
                }
            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// 读入口无牌车编号
        /// </summary>
        /// <returns></returns>
        public static string ReadNoVehicleCount()
        {
            // Returns the next generated no-plate number and stores it as the new counter. The
            // first call writes "无000001". After that the six digits after the first character are
            // read, so "无000041" becomes "无000042". The stored value must be at least seven
            // characters long.
            SysExceptInfo.WriteLogToTxt("debug", string.Format("无牌车处理"));
            string retVehicle = string.Empty;
            Data_Provide<Tcc_GeneralInfo>.GetService();
            Tcc_GeneralInfo generalInfo = Tcc_GeneralInfoService.ReadGeneralInfo("NoVehicle", "Tcc_Helper");
            if (generalInfo == null)
            {
                retVehicle = "无000001";
                generalInfo = new Tcc_GeneralInfo();
                generalInfo.ParamData = retVehicle;
                generalInfo.ParamName = "NoVehicle";
                generalInfo.ParamType = "Tcc_Helper";
            }
            else
            {
                retVehicle = generalInfo.ParamData.Substring(1, 6);
                int retVehicleInt = 0;
                // A non-numeric counter fails TryParse, stays 0, and restarts the sequence at
                // 000001.
                int.TryParse(retVehicle, out retVehicleInt);
                if (retVehicleInt > 999999)
                {
                    retVehicleInt = 0;
                }
                retVehicleInt = retVehicleInt + 1;
                retVehicle = C_NoVehicleNo + retVehicleInt.ToString("000000");
                generalInfo.ParamData = retVehicle;
            }
            Tcc_GeneralInfoService.SaveGeneralInfo(generalInfo);
            return retVehicle;
        }

        /// <summary>
        /// AllFlag 0 calls ReadAreaInVehiclerCount and any other value calls the _EX variant.
        /// GetFullInState and UpdateVehicleCount pass 1 for the count compared with VehicleCount
        /// and 0 for the count compared with TempCount or FixCount.
        /// </summary>
        public static int ReadAreaInVehiclerCount(Tcc_AreaInfo areaInfo, byte AllFlag)
        {
            Int32 retCount = 0;
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    if (AllFlag == 0)
                    {
                        retCount = service.ReadAreaInVehiclerCount(areaInfo);
                    }
                    else
                    {
                        retCount = service.ReadAreaInVehiclerCount_EX(areaInfo);
                    }
                }

            }
            catch
            {
            }
            finally
            {

                service.Dispose();
            }
            return retCount;
        }

        /// <summary>
        /// Big-area version of ReadAreaInVehiclerCount with the same AllFlag meaning; a query error
        /// counts as 0 cars.
        /// </summary>
        public static int ReadGigAreaInVehiclerCount(Tcc_AreaInfo areaInfo, byte AllFlag)
        {
            Int32 retCount = 0;
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (service != null)
                {
                    if (AllFlag == 0)
                    {
                        retCount = service.ReadGigAreaInVehiclerCount(areaInfo);
                    }
                    else
                    {
                        retCount = service.ReadGigAreaInVehiclerCount_EX(areaInfo);
                    }
                }

            }
            catch (Exception)
            {
                retCount = 0;
            }
            finally
            {

                service.Dispose();
            }
            return retCount;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <returns></returns>
        public static int ReadAreaGroupSensorCount(Tcc_AreaInfo areaInfo)
        {
            // Reads the area's ground sensor count with a parameterised query; with
            // UseGroupSensorCount set this value stands for the free spaces.
            return SqlHelper.ExecuteScalar<int>(Db_Manager.SqlConnectString, "select GroudSensorCount from Tcc_AreaInfo where AreaID=@AreaID", new SqlParameter("@AreaID", areaInfo.AreaID));
        }

        public static Tcc_AreaInfo ReadAreaInfo(Guid areaID)
        {
            // Guid.Empty always gives null without a lookup.
            if (areaID == Guid.Empty)
            {
                return null;
            }
            // Areas are read once and cached. A null result is stored as null, which looks like a
            // missing entry, so an unknown area is read again on every call.
            Tcc_AreaInfo areaInfo = (Tcc_AreaInfo)htAreaInfo[areaID];
            if (areaInfo == null)
            {
                areaInfo = Tcc_AreaInfoService.ReadAreaInfo(areaID);
                htAreaInfo[areaID] = areaInfo;
            }
            return areaInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="inInfo"></param>
        /// <returns></returns>
        public static TransitState GetInState(Tcc_TransitInfo transitInfo, ref Report_VehicleInInfo inInfo)
        {
            // Reports VehichleInRepeat when an in-record already exists for this plate in the
            // channel's area, otherwise NoInRecord. The record found comes back through inInfo, or
            // null.
            TransitState inState = TransitState.No_In;
            inInfo = ReadVehicleInInfo(transitInfo);
            if (inInfo != null)
            {
                inState = TransitState.In;
            }
            return inState;

        }

        /// <summary>
        /// 重复入场判断
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="oldInInfo"></param>
        /// <param name="inState"></param>
        public static void RepeatInProcess(Tcc_TransitInfo transitInfo, Report_VehicleInInfo oldInInfo, TransitState inState)
        {

            // Handles a car that already has an in-record. oldInInfo must not be null on the path
            // that reaches DoHisVehicleInInfo. AllowTempCarRepeatIn lets the repeat through, but
            // the user-type rules below can override it.
            if (Tcc_GeneralParams.AllowTempCarRepeatIn)
            {
                inState = TransitState.In_OK;
            }

            // For UserTypeCode 1 the area's one-in-one-out rule decides alone: a controlled card
            // type is refused as a repeat and any other type is allowed.
            if (transitInfo.UserTypeCode == 1)
            {
                bool oneIn = ControlOneInOneOut(transitInfo, transitInfo.AreaInfo);
                if (oneIn == false)
                {
                    inState = TransitState.In_OK;
                }
                else
                {
                    inState = TransitState.In;
                }
            }
            else if (transitInfo.UserTypeCode == 0 && transitInfo.AreaInfo.BigAreaL && transitInfo.PlateResult.VehicleNo.Substring(0, 1).Equals(C_NoVehicleNo))
            {
                inState = TransitState.In;
            }

            if (inState == TransitState.In_OK)
            {
                // An allowed repeat still goes through the operator confirmation; the earlier
                // record is then handled by RepeatInDealMethod and the new one keeps its card
                // type.
                inState = ConfirmOpenChannel(transitInfo, inState);
                if (inState == TransitState.In_OK)
                {
                    inState = DoHisVehicleInInfo(transitInfo, oldInInfo);
                    transitInfo.CardTypeCode = Convert.ToString(oldInInfo.CardTypeCode, 16);
                    SaveVehicleInInfo(transitInfo, inState);
                    return;
                }
            }
            SaveVehicleInInfo(transitInfo, inState);
        }

        /// <summary>
        /// 入口重复入场
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="oldInInfo"></param>
        /// <param name="inState"></param>
        public static void RepeatFixInProcess(Tcc_TransitInfo transitInfo, Report_VehicleInInfo oldInInfo, TransitState inState)
        {
            // Repeat entry for fixed users. Cars under one-in-one-out control are saved with the
            // incoming state and refused. Others are confirmed as RepeatInOk, and if their card
            // type changed while the owner already has all allowed cars in the lot, they enter as
            // the matching monthly-temporary type.
            string vehicleNo = transitInfo.PlateResult.VehicleNo;
            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}已入场，进行重复入场", vehicleNo));
            //进出口控制
            //处理1进1出
            bool oneIn = ControlOneInOneOut(transitInfo, transitInfo.AreaInfo);
            if (oneIn)
            {
                SaveVehicleInInfo(transitInfo, inState);
                return;
            }
            //处理空车位重复进
            inState = TransitState.In_Allow;
            inState = ConfirmOpenChannel(transitInfo, inState);
            if (inState == TransitState.In_Allow)
            {
                inState = DoHisVehicleInInfo(transitInfo, oldInInfo);

                // "X2" gives two uppercase hex digits, the same format as CardTypeCode strings
                // such as "3B".
                string regCardTypeCode = oldInInfo.CardTypeCode.ToString("X2");
                if (transitInfo.CardTypeCode != regCardTypeCode)
                {
                    // Example: an owner allowed two cars with two already parked sees a third car
                    // recorded with the temporary type, for instance "36" when its fixed type is
                    // "32".
                    if (transitInfo.UseBaseInfo != null && ReadVehiclerCount(transitInfo) >= transitInfo.UseBaseInfo.VehicleCount)
                    {
                        string monthCardTypeCode = "";
                        string cardTypeName = "";
                        monthCardTypeCode = GetMonthToTempCardTypeCode(transitInfo.CardTypeCode, out cardTypeName);
                        Tcc_TempUserTypeInfo tempType = ReadTempUserTypeInfo(monthCardTypeCode);
                        if (tempType == null)
                        {
                            // When the mapped temporary type is not defined in the database, a
                            // local instance is built and carries the old record's type name.
                            tempType = new Tcc_TempUserTypeInfo(monthCardTypeCode, oldInInfo.UserTypeName);
                        }
                        transitInfo.CardTypeCode = monthCardTypeCode;
                        tempType.CardTypeName = oldInInfo.UserTypeName;
                        transitInfo.TempUserTypeInfo = tempType;
                        transitInfo.FixUserTypeInfo = null;
                        transitInfo.IsTempUser = transitInfo.FixUserTypeInfo == null;
                        transitInfo.UserTypeCode = 0;
                    }

                }
                SaveVehicleInInfo(transitInfo, inState);
            }

            // A refusal from the confirmation dialog is saved so it gets logged, shown and
            // announced.
            if (inState == TransitState.In_Not)
            {
                SaveVehicleInInfo(transitInfo, inState);
            }
        }

        /// <summary>
        /// 进出车辆不符合的调整
        /// </summary>
        /// <param name="outTransitInfo"></param>
        /// <param name="inInfo"></param>
        public static bool CompareInInfo(Tcc_TransitInfo outTransitInfo, Report_VehicleInInfo inInfo)
        {
            // Returns true when the car on the exit lane was matched to an in-record with a
            // different plate. The transit is then rewritten to the in-record's plate, its user
            // type recomputed from the in-record's card type, and the exit flow run again. The
            // caller's transit object is changed in place.
            bool ret = inInfo != null && outTransitInfo.PlateResult.VehicleNo != inInfo.VehicleNo;
            if (ret)
            {
                Tcc_PlateResult plateResult = outTransitInfo.PlateResult;
                Tcc_FlowBackDataInfo qDataOld = new Tcc_FlowBackDataInfo(plateResult);
                // Both the read plate and the corrected plate are removed from the recognition
                // table, so neither blocks the next read of this car.
                if (HtVehicleNoData.Contains(plateResult.VehicleNo))
                {
                    HtVehicleNoData.Remove(plateResult.VehicleNo);
                }
                plateResult.VehicleNo = inInfo.VehicleNo;
                if (HtVehicleNoData.Contains(plateResult.VehicleNo))
                {
                    HtVehicleNoData.Remove(plateResult.VehicleNo);
                }
                Tcc_FlowBackDataInfo qDataNew = new Tcc_FlowBackDataInfo(plateResult);
                // The backed-up flow record is rewritten from the old plate to the corrected one
                // before the exit flow runs again.
                Tcc_FlowBackDataInfoService.UpdateFlowBackDataInfo(qDataOld, qDataNew);
                Tcc_TransitInfo newTransitInfo = outTransitInfo;
                newTransitInfo.PlateResult = plateResult;
                string outCardType = inInfo.CardTypeCode.ToString("X2");
                newTransitInfo.FixUserTypeInfo = ReadFixUserTypeInfo(outCardType);
                newTransitInfo.IsTempUser = newTransitInfo.FixUserTypeInfo == null;
                if (newTransitInfo.IsTempUser)
                {
                    newTransitInfo.TempUserTypeInfo = ReadTempUserTypeInfo(outCardType);
                }

                if (newTransitInfo.IsTempUser)
                {
                    // Temporary types map to UserTypeCode 0 and fixed types to 2; the listed card
                    // codes on a registered vehicle map to 1 instead.
                    newTransitInfo.UserTypeCode = 0;
                    bool fixVehicle = (outCardType == "33" || outCardType == "34" || outCardType == "35" || outCardType == "3A")
                        && newTransitInfo.VehicleInfo != null;
                    if (fixVehicle)
                    {
                        newTransitInfo.UserTypeCode = 1;
                    }
                }
                else
                {
                    newTransitInfo.UserTypeCode = 2;
                    bool temVehicle = (outCardType == "41" || outCardType == "3E") && newTransitInfo.VehicleInfo != null;
                    if (temVehicle)
                    {
                        newTransitInfo.UserTypeCode = 1;
                    }
                }
                if (newTransitInfo.IsTempUser)
                {
                    // The re-run goes through the temporary or fixed exit flow according to the
                    // recomputed type, not the type the lane first chose.
                    TempUserOutFlow.doExecFlowOneTask(newTransitInfo);
                }
                else
                {
                    FixUserOutFlow.doExecFlowOneTask(newTransitInfo);
                }
            }

            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="areaInfo"></param>
        /// <returns></returns>
        public static bool ControlOneInOneOut(Tcc_TransitInfo transitInfo, Tcc_AreaInfo areaInfo)
        {
            // True only when the area enforces one-in-one-out (ControlApb) and the car's hex card
            // type, for example "3B" parsed as byte 59, is in the area's controlled list.
            bool oneIn = false;
            if (areaInfo != null && areaInfo.ControlApb && areaInfo.ControlCardTypes != null)
            {
                byte cardType = Convert.ToByte(transitInfo.CardTypeCode, 16);
                oneIn = areaInfo.ControlCardTypes.Contains(cardType);
            }
            return oneIn;
        }

        #endregion

        #region 出场处理

        /// <summary>
        /// 读取月租车的中央计费信息
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="inTime"></param>
        /// <param name="centerInfo"></param>
        /// <returns></returns>
        public static bool IsCenterCharge(string vehicleNo, DateTime inTime, Guid areaID, ref Report_CenterChargeInfo centerInfo)
        {
            // Reads the first central-charge record for the plate, entry time and area; the method
            // returns true exactly when one was found, and centerInfo is null otherwise.
            centerInfo = null;

            Report_CenterChargeService service =
                Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService;
            try
            {
                if (service != null)
                {
                    centerInfo = service.ReadFirstInfo(vehicleNo, inTime, areaID);
                }
            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return centerInfo != null;
        }

        /// <summary>
        /// 读取中央系统允许离场时间
        /// </summary>
        /// <param name="centerInfo"></param>
        /// <returns></returns>
        public static int GetCenterOverTime()
        {
            // Reads the AllowResortTime parameter and defaults to 15. A value that fails to parse
            // is logged and the default is kept.
            int resortTime = 15;
            string overTimeParam = Tcc_GeneralParams.GetTccGeneralParam("AllowResortTime");
            if (overTimeParam != string.Empty)
            {
                try
                {
                    resortTime = Int32.Parse(overTimeParam);
                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                }
            }
            return resortTime;
        }

        /// <summary>
        /// 中央系统缴费后超时时间
        /// </summary>
        /// <returns></returns>
        public static int GetOverTimeMoney()
        {
            // Reads the MoneyOverTime parameter and defaults to 0. A value that fails to parse is
            // logged and the default is kept.
            int minMoney = 0;
            string overTimeParam = Tcc_GeneralParams.GetTccGeneralParam("MoneyOverTime");
            if (overTimeParam != string.Empty)
            {
                try
                {
                    minMoney = Int32.Parse(overTimeParam);
                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                }
            }
            return minMoney;
        }

        /// <summary>
        ///  读取中央系统缴费状态
        /// </summary>
        /// <returns></returns>
        public static Report_CenterChargeInfo getCenterChargeInfo(string VehicleNo, DateTime InTime, Guid AreaID)
        {
            // Like IsCenterCharge but returns the record itself, or null.
            Report_CenterChargeInfo centerChargeInfo = null;
            Report_CenterChargeService service = Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService;
            try
            {
                if (service != null)
                {
                    centerChargeInfo = service.ReadFirstInfo(VehicleNo, InTime, AreaID);
                }
            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }

            return centerChargeInfo;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <returns></returns>
        public static Guid GetChargeID(string cardTypeCode, Guid areaID)
        {
            // Finds the charge rule for a card type in an area and returns Guid.Empty when none is
            // configured; GetChargeMoney turns that into -1.
            Tcc_UserAreaCharge userAreaCharge = null;
            Tcc_UserAreaChargeService service = Data_Provide<Tcc_UserAreaCharge>.GetService() as Tcc_UserAreaChargeService;
            try
            {
                if (service != null)
                {
                    userAreaCharge = service.ReadOneInfo(cardTypeCode, areaID);
                }

            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return userAreaCharge == null ? Guid.Empty : userAreaCharge.ChargeID;
        }

        /// <summary>
        /// Same lookup in the overtime charge table used by GetOverChargeMoney.
        /// </summary>
        public static Guid GetOverChargeID(string cardTypeCode, Guid areaID)
        {
            Tcc_UserAreaCharge_C userAreaCharge_C = null;
            Tcc_UserAreaChargeCService service = Data_Provide<Tcc_UserAreaCharge_C>.GetService() as Tcc_UserAreaChargeCService;
            try
            {
                if (service != null)
                {
                    userAreaCharge_C = service.ReadOneInfo(cardTypeCode, areaID);
                }

            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
            return userAreaCharge_C == null ? Guid.Empty : userAreaCharge_C.ChargeID;
        }

        /// <summary>
        /// 读取收费金额
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <param name="areaID"></param>
        /// <param name="inTime"></param>
        /// <param name="outTime"></param>
        /// <returns></returns>
        public static decimal GetChargeMoney(string vehicleNo, string cardTypeCode, Guid areaID, DateTime inTime, DateTime outTime)
        {

            // Returns -1 when no charge rule exists for the card type in this area; otherwise
            // ChargeMoneyClass prices the span between the two times with the configured number of
            // decimals.
            Guid chargeID = GetChargeID(cardTypeCode, areaID);
            if (chargeID != Guid.Empty)
            {
                ChargeMoneyClass chargeClass = new ChargeMoneyClass();
                return chargeClass.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, chargeID, vehicleNo, inTime, outTime);
            }
            return -1;
        }

        public static decimal GetOverChargeMoney(string vehicleNo, string cardTypeCode, Guid areaID, DateTime inTime, DateTime outTime)
        {

            Guid chargeID = GetOverChargeID(cardTypeCode, areaID);
            if (chargeID != Guid.Empty)
            {
                ChargeMoneyClass chargeClass = new ChargeMoneyClass();
                return chargeClass.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, chargeID, vehicleNo, inTime, outTime);
            }
            return -1;
        }


        public static decimal GetChargeMoney(Report_VehicleInOutInfo inOutInfo)
        {
            // A record whose InTime equals its OutTime keeps its stored ChargeMoney instead of
            // being priced again.
            if (inOutInfo.InTime == inOutInfo.OutTime)
            {
                return inOutInfo.ChargeMoney;
            }
            // A pay window shorter than 60 seconds is free; otherwise the span
            // PayBegTime..PayEndTime is priced.
            if ((inOutInfo.PayEndTime - inOutInfo.PayBegTime).TotalSeconds < 60)
            {
                return 0;
            }
            return GetChargeMoney(inOutInfo.VehicleNo, inOutInfo.CardTypeCode, inOutInfo.AreaID, inOutInfo.PayBegTime, inOutInfo.PayEndTime);
        }

        public static decimal GetChargeMoney(ref Tcc_VisitorInfo visitor, ref Report_Discount discount, Report_VehicleInOutInfo inOutInfo)
        {
            // Wraps a single discount in a list for the list overload and hands back the same
            // instance, now carrying its derate fields and state.
            List<Report_Discount> discounts = new List<Report_Discount>();
            if (discount != null)
            {
                discounts.Add(discount);
            }
            decimal realChange = GetChargeMoney(ref visitor, ref discounts, inOutInfo);
            if (discounts.Count > 0)
            {
                discount = discounts.First();
            }
            return realChange;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <param name="areaID"></param>
        /// <param name="inTime"></param>
        /// <param name="outTime"></param>
        /// <returns></returns>
        public static decimal GetChargeMoney(ref Tcc_VisitorInfo visitor, ref List<Report_Discount> discount, Report_VehicleInOutInfo inOutInfo)
        {
            // Prices a stay after visitor and coupon rules. Free-time coupons move the start of
            // the charged span; free-money and reduce-money coupons then work on the amount, and
            // TempCarMaxMoney caps the result. Example: 120 minutes with a 30-minute coupon prices
            // PayBegTime+30..PayEndTime; a 12 result minus a 5 reduce-money coupon gives 7, and a
            // cap of 20 leaves 7.
            if (inOutInfo.InTime == inOutInfo.OutTime)
            {
                return inOutInfo.ChargeMoney;
            }
            // The parking length from DateTimeFormat.GetParkingTime is compared directly with
            // DiscountValue, which the code also adds as minutes.
            int parkingTempTime = DateTimeFormat.GetParkingTime(inOutInfo.PayBegTime, inOutInfo.PayEndTime);
            DateTime chargeTime = inOutInfo.PayBegTime;
            if (discount.Count > 0)
            {
                foreach (Report_Discount item in discount)
                {
                    // A coupon whose EffectTime is before the exit time is marked 3 and ignored.
                    if (item.EffectTime < inOutInfo.OutTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeTime)
                    {
                        if (parkingTempTime >= item.DiscountValue)
                        {
                            // A coupon shorter than the stay moves the charge start by its full
                            // value; a longer one covers the whole stay, and only the minutes
                            // actually used are recorded.
                            chargeTime = chargeTime.AddMinutes(item.DiscountValue);
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "分钟";
                            item.DiscountState = 1;
                        }
                        else
                        {
                            item.DerateValue = parkingTempTime;
                            item.DerateValueDesc = item.DerateValue + "分钟";
                            item.DiscountState = 1;
                        }
                        parkingTempTime -= item.DerateValue;
                    }
                }
                // When coupons cover the whole stay the result is 0 and the money loop never runs.
                if (parkingTempTime <= 0)
                {
                    return 0;
                }
            }

            if (parkingTempTime == 0)
            {
                return 0;
            }
            if(visitor !=null)
            {
                // Any visitor is marked with InState 2. A released visit (ReleaseState 1) is free;
                // otherwise its FreeTime minutes move the charge start further.
                visitor.InState = 2;
                if(visitor.ReleaseState == 1)
                {
                    return 0;
                }
                chargeTime = chargeTime.AddMinutes(visitor.FreeTime);
            }
            // GetChargeMoney can return -1 when no charge rule exists, and the coupons below then
            // work on that value.
            decimal retMoney = GetChargeMoney(inOutInfo.VehicleNo, inOutInfo.CardTypeCode, inOutInfo.AreaID, chargeTime, inOutInfo.PayEndTime);

            if (discount.Count > 0)
            {
                foreach (Report_Discount item in discount)
                {
                    if (item.EffectTime < inOutInfo.OutTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeMoney)
                    {
                        // A free-money coupon records the amount it waived and zeroes the fee, so
                        // later reduce-money coupons derate nothing.
                        item.DerateValue = (int)retMoney;
                        item.DerateValueDesc = retMoney + "元";
                        retMoney = 0;
                    }
                    else if (item.DiscountType == (int)DiscountType.ReduceMoney)
                    {
                        // A reduce-money coupon never takes the fee below zero; when it is larger
                        // than the fee, only the fee is recorded as derated.
                        if (retMoney >= item.DiscountValue)
                        {
                            retMoney = retMoney - item.DiscountValue;
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "元";
                        }
                        else
                        {
                            item.DerateValue = (int)retMoney;
                            item.DerateValueDesc = retMoney + "元";
                            retMoney = 0;
                        }
                    }

                    item.DiscountState = 1;
                }
            }
            // A TempCarMaxMoney of 0 or less means no cap.
            if (Tcc_GeneralParams.TempCarMaxMoney > 0 && retMoney > Tcc_GeneralParams.TempCarMaxMoney)
            {
                retMoney = Tcc_GeneralParams.TempCarMaxMoney;
            }
            // A negative result, such as -1 from a missing charge rule, is logged with the pay
            // window, type and area.
            if (retMoney < 0)
            {
                SysExceptInfo.WriteLogToTxt(inOutInfo.VehicleNo, string.Format("付费开始时间:{0:yyyy-MM-dd HH:mm:ss},付费结束时间:{1:yyyy-MM-dd HH:mm:ss},卡类{2},区域ID:{3}", inOutInfo.PayBegTime, inOutInfo.PayEndTime, inOutInfo.UserTypeName, inOutInfo.AreaID));
            }
            return retMoney;
        }

        public static decimal GetOverChargeMoney(ref Report_Discount discount, Report_VehicleInOutInfo inOutInfo)
        {
            // Single-coupon wrapper for the overtime pricing; the list's first item is copied back
            // through the ref.
            List<Report_Discount> discounts = new List<Report_Discount>();
            if (discount != null)
            {
                discounts.Add(discount);
            }
            decimal realChange = GetOverChargeMoney(ref discounts, inOutInfo);
            if (discounts.Count > 0)
            {
                discount = discounts.First();
            }
            return realChange;
        }

        public static decimal GetOverChargeMoney(ref List<Report_Discount> discount, Report_VehicleInOutInfo inOutInfo)
        {
            // Overtime version of the coupon pricing over the PayBegTime..PayEndTime span. It uses
            // the overtime charge rule, has no visitor step, and returns 0 after the loop whenever
            // a free-money coupon applies.
            if (inOutInfo.InTime == inOutInfo.OutTime)
            {
                return inOutInfo.ChargeMoney;
            }
            int parkingTempTime = DateTimeFormat.GetParkingTime(inOutInfo.PayBegTime, inOutInfo.PayEndTime);
            DateTime chargeTime = inOutInfo.PayBegTime;
            if (discount.Count > 0)
            {
                foreach (Report_Discount item in discount)
                {
                    if (item.EffectTime < inOutInfo.OutTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeTime)
                    {
                        if (parkingTempTime >= item.DiscountValue)
                        {
                            chargeTime = chargeTime.AddMinutes(item.DiscountValue);
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "分钟";
                            item.DiscountState = 1;
                        }
                        else
                        {
                            item.DerateValue = parkingTempTime;
                            item.DerateValueDesc = item.DerateValue + "分钟";
                            item.DiscountState = 1;
                        }
                        parkingTempTime -= item.DiscountValue;
                    }
                }
                if (parkingTempTime <= 0)
                {
                    return 0;
                }
            }

            if (parkingTempTime == 0)
            {
                return 0;
            }
            decimal retMoney = GetOverChargeMoney(inOutInfo.VehicleNo, inOutInfo.CardTypeCode, inOutInfo.AreaID, chargeTime, inOutInfo.PayEndTime);
            if (discount.Count > 0)
            {
                bool isFreeMoney = false;
                foreach (Report_Discount item in discount)
                {
                    if (item.EffectTime < inOutInfo.OutTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeMoney)
                    {
                        item.DerateValue = (int)retMoney;
                        item.DerateValueDesc = retMoney + "元";
                        isFreeMoney = true;
                    }
                    else if (item.DiscountType == (int)DiscountType.ReduceMoney)
                    {
                        if (retMoney >= item.DiscountValue)
                        {
                            retMoney = retMoney - item.DiscountValue;
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "元";
                        }
                        else
                        {
                            item.DerateValue = (int)retMoney;
                            item.DerateValueDesc = retMoney + "元";
                            retMoney = 0;
                        }
                    }
                    item.DiscountState = 1;
                }
                if (isFreeMoney)
                {
                    return 0;
                }
            }
            if (Tcc_GeneralParams.TempCarMaxMoney > 0 && retMoney > Tcc_GeneralParams.TempCarMaxMoney)
            {
                retMoney = Tcc_GeneralParams.TempCarMaxMoney;
            }
            return retMoney;
        }

        #region 中央接口查询金额，会减优惠券的金额
        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="cardTypeCode"></param>
        /// <param name="areaID"></param>
        /// <param name="inTime"></param>
        /// <param name="outTime"></param>
        /// <returns></returns>
        public static decimal GetChargeMoney(Tcc_VisitorInfo visitor, ref List<Report_Discount> discount, Report_CenterChargeInfo centerInfo)
        {
            // Prices a central-charge record from its InTime to its ChargeTime, with the same
            // coupon and visitor rules as the in-out version. A coupon is expired when EffectTime
            // is before ChargeTime, and every coupon that is still valid is marked 1.
            int parkingTempTime = DateTimeFormat.GetParkingTime(centerInfo.InTime, centerInfo.ChargeTime);
            DateTime chargeTime = centerInfo.InTime;
            if (discount.Count > 0)
            {
                foreach (Report_Discount item in discount)
                {

                    if (item.EffectTime < centerInfo.ChargeTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeTime)
                    {
                        if (parkingTempTime >= item.DiscountValue)
                        {
                            chargeTime = chargeTime.AddMinutes(item.DiscountValue);
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "分钟";
                        }
                        else
                        {
                            item.DerateValue = parkingTempTime;
                            item.DerateValueDesc = item.DerateValue + "分钟";
                            item.DiscountState = 1;
                        }
                        parkingTempTime -= item.DerateValue;
                    }
                    item.DiscountState = 1;
                }
                if (parkingTempTime <= 0)
                {
                    return 0;
                }
            }

            if (visitor != null)
            {
                if(visitor.ReleaseState == 1)
                {
                    return 0;
                }
                // Unlike the in-out version, the visitor's InState is not changed here.
                chargeTime = chargeTime.AddMinutes(visitor.FreeTime);
            }

            // Free minutes that reach past ChargeTime make the stay free rather than pricing a
            // negative span.
            if (parkingTempTime == 0 || chargeTime > centerInfo.ChargeTime)
            {
                return 0;
            }
            decimal retMoney = GetChargeMoney(centerInfo.VehicleNo, centerInfo.CardTypeCode, centerInfo.AreaID, chargeTime, centerInfo.ChargeTime);

            if (discount.Count > 0)
            {
                foreach (Report_Discount item in discount)
                {
                    if (item.EffectTime < centerInfo.ChargeTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeMoney)
                    {
                        item.DerateValue = (int)retMoney;
                        item.DerateValueDesc = retMoney + "元";
                        retMoney = 0;
                    }
                    if (item.DiscountType == (int)DiscountType.ReduceMoney)
                    {
                        if (retMoney >= item.DiscountValue)
                        {
                            retMoney = retMoney - item.DiscountValue;
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "元";
                        }
                        else
                        {
                            item.DerateValue = (int)retMoney;
                            item.DerateValueDesc = retMoney + "元";
                            retMoney = 0;
                        }
                    }

                    item.DiscountState = 1;
                }
            }
            if (Tcc_GeneralParams.TempCarMaxMoney > 0 && retMoney > Tcc_GeneralParams.TempCarMaxMoney)
            {
                retMoney = Tcc_GeneralParams.TempCarMaxMoney;
            }
            return retMoney;
        }
        public static decimal GetChargeMoney(Tcc_VisitorInfo visitor, ref Report_Discount discount, Report_CenterChargeInfo centerInfo)
        {

            // Single-coupon wrapper for central-charge pricing; the list's first item is copied
            // back through the ref.
            List<Report_Discount> discounts = new List<Report_Discount>();
            if (discount != null)
            {
                discounts.Add(discount);
            }
            decimal realChange = GetChargeMoney(visitor, ref discounts, centerInfo);
            if (discounts.Count > 0)
            {
                discount = discounts.First();
            }
            return realChange;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <param name="areaID"></param>
        /// <param name="inTime"></param>
        /// <param name="outTime"></param>
        /// <returns></returns>
        public static decimal GetOverChargeMoney(ref Report_Discount discount, DateTime payBegTime, Report_CenterChargeInfo centerInfo)
        {
            // Single-coupon wrapper for central-charge overtime pricing starting at payBegTime.
            List<Report_Discount> discounts = new List<Report_Discount>();
            if (discount != null)
            {
                discounts.Add(discount);
            }
            decimal realChange = GetOverChargeMoney(ref discounts, payBegTime, centerInfo);
            if (discounts.Count > 0)
            {
                discount = discounts.First();
            }
            return realChange;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <param name="areaID"></param>
        /// <param name="inTime"></param>
        /// <param name="outTime"></param>
        /// <returns></returns>
        public static decimal GetOverChargeMoney(ref List<Report_Discount> discount, DateTime payBegTime, Report_CenterChargeInfo centerInfo)
        {
            // Prices the overtime between payBegTime and the central record's ChargeTime with the
            // overtime charge rule. Free-time coupons move payBegTime, and money coupons and the
            // cap follow as in the other overloads.
            int parkingTempTime = DateTimeFormat.GetParkingTime(payBegTime, centerInfo.ChargeTime);
            if (discount.Count > 0)
            {
                foreach (Report_Discount item in discount)
                {

                    if (item.EffectTime < centerInfo.ChargeTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeTime)
                    {
                        if (parkingTempTime >= item.DiscountValue)
                        {
                            payBegTime = payBegTime.AddMinutes(item.DiscountValue);
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "分钟";
                        }
                        else
                        {
                            item.DerateValue = parkingTempTime;
                            item.DerateValueDesc = item.DerateValue + "分钟";
                        }
                        parkingTempTime -= item.DerateValue;
                    }
                    item.DiscountState = 1;
                }

            }
            // 收费金额
            if (parkingTempTime == 0)
            {
                return 0;
            }

            decimal retMoney = GetOverChargeMoney(centerInfo.VehicleNo, centerInfo.CardTypeCode, centerInfo.AreaID, payBegTime, centerInfo.ChargeTime);

            if (discount.Count > 0)
            {
                foreach (Report_Discount item in discount)
                {
                    if (item.EffectTime < centerInfo.ChargeTime)
                    {
                        item.DiscountState = 3;
                        continue;
                    }
                    if (item.DiscountType == (int)DiscountType.FreeMoney)
                    {
                        item.DerateValue = (int)retMoney;
                        item.DerateValueDesc = retMoney + "元";
                        retMoney = 0;
                    }
                    if (item.DiscountType == (int)DiscountType.ReduceMoney)
                    {
                        if (retMoney >= item.DiscountValue)
                        {
                            retMoney = retMoney - item.DiscountValue;
                            item.DerateValue = item.DiscountValue;
                            item.DerateValueDesc = item.DiscountValue + "元";
                        }
                        else
                        {
                            item.DerateValue = (int)retMoney;
                            item.DerateValueDesc = retMoney + "元";
                            retMoney = 0;
                        }
                    }
                    item.DiscountState = 1;
                }
            }
            if (Tcc_GeneralParams.TempCarMaxMoney > 0 && retMoney > Tcc_GeneralParams.TempCarMaxMoney)
            {
                retMoney = Tcc_GeneralParams.TempCarMaxMoney;
            }
            return retMoney;
        }
        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <returns></returns>
        public static TransitState GetFullInState(Tcc_AreaInfo areaInfo, string cardTypeCode)
        {
            // Decides whether an area counts as full for this car. If it does, FullInMode may
            // still let the car in. A null area is never full.
            TransitState retState = TransitState.In_OK;
            if (areaInfo == null)
            {
                return retState;
            }

            int vehicleCount = 0;
            // With ground sensors the area is full when the sensor count is 0 or below.
            if (UseGroupSensorCount)
            {
                vehicleCount = ReadAreaGroupSensorCount(areaInfo);
                if (vehicleCount <= 0)
                {
                    retState = TransitState.Full;
                }
            }
            else
            {

                int areaCount = areaInfo.VehicleCount;
                if (areaInfo.BigAreaL)
                {
                    vehicleCount = ReadGigAreaInVehiclerCount(areaInfo, 1);
                }
                else
                {
                    vehicleCount = ReadAreaInVehiclerCount(areaInfo, 1);
                }
                // Example: VehicleCount 100 with 100 cars counted leaves 0 spare, so the area is
                // full. With 90 counted and ShowCountMode 02, a TempCount of 60 against 60 counted
                // by the per-mode count is also full.
                int spareCount = areaCount - vehicleCount;

                if (spareCount < 1)
                {
                    retState = TransitState.Full;
                }
                else
                {
                    // Mode 01 compares only with the total capacity; modes 02 and 03 then also
                    // compare the per-mode count with TempCount or FixCount.
                    if (areaInfo.ShowCountMode != "01")
                    {
                        if (areaInfo.BigAreaL)
                        {
                            vehicleCount = ReadGigAreaInVehiclerCount(areaInfo, 0);
                        }
                        else
                        {
                            vehicleCount = ReadAreaInVehiclerCount(areaInfo, 0);
                        }
                        switch (areaInfo.ShowCountMode)
                        {
                            case "01":
                                areaCount = areaInfo.VehicleCount;
                                break;
                            case "02":
                                areaCount = areaInfo.TempCount;
                                break;
                            case "03":
                                areaCount = areaInfo.FixCount;
                                break;
                        }
                        spareCount = areaCount - vehicleCount;
                        if (spareCount < 1)
                        {
                            retState = TransitState.Full;
                        }
                    }
                }
            }
            if (retState == TransitState.Full)
            {
                // FullInMode 02 lets every car in despite a full area, 03 only the listed card
                // types, and 01 or an unknown mode refuses.
                switch (areaInfo.FullInMode)
                {
                    case "01":  // 都不处理
                        break;
                    case "02":  // 临时车
                        retState = TransitState.In_OK;
                        break;
                    case "03":  // 指定类
                        if (areaInfo.FullCardTypes != null)
                        {
                            List<byte> cardTypes = new List<byte>(areaInfo.FullCardTypes);
                            // The card type is parsed as hex, so "3B" becomes byte 59 before the
                            // list lookup.
                            byte cardCode = Convert.ToByte(cardTypeCode, 16);
                            if (cardTypes.Contains(cardCode))
                            {
                                retState = TransitState.In_OK;
                            }
                        }
                        break;
                }
            }
            return retState;
        }

        /// <summary>
        /// 确认是否开道闸
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="tranState"></param>
        /// <returns></returns>
        public static TransitState ConfirmOpenChannel(Tcc_TransitInfo transitInfo, TransitState tranState)
        {
            // Convenience overload without an in-out record; the flow below then has no exit
            // record to show or change.
            Report_VehicleInOutInfo inOutInfo = null;
            return ConfirmOpenChannel(transitInfo, tranState, ref inOutInfo);
        }

        /// <summary>
        /// 确认是否开道闸
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="tranState"></param>
        /// <returns></returns>
        public static TransitState ConfirmOpenChannel(Tcc_TransitInfo transitInfo, TransitState tranState, ref Report_VehicleInOutInfo inOutInfo)
        {
            // Forwards with isManual false, so the channel's OpenMode decides whether a dialog
            // appears.
            return ConfirmOpenChannel(transitInfo, tranState, false, ref inOutInfo);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="tranState"></param>
        /// <param name="isManual"></param>
        /// <returns></returns>
        public static TransitState ConfirmOpenChannel(Tcc_TransitInfo transitInfo, TransitState tranState, bool isManual)
        {
            // Forwards with isManual and a null in-out record.
            Report_VehicleInOutInfo inOutInfo = null;
            return ConfirmOpenChannel(transitInfo, tranState, isManual, ref inOutInfo);
        }
        private static Boolean GetVehicleStatus(String VehicleNo)
        {
            // True when today lies outside the registered vehicle's BeginDate..EndDate, which
            // makes the OverDaysConfirm rule ask the operator.
            Tcc_VehicleInfoService vie = Db_Services.Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
            Tcc_VehicleInfo vi = vie.ReadOneInfo(VehicleNo);
            DateTime dt = DateTime.Now;
            if (vi.BeginDate > dt) 
                return true;
            if(vi.EndDate < dt)
                return true;
            return false;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="tranState"></param>
        /// <param name="isManual"></param>
        /// <returns></returns>
        public static TransitState ConfirmOpenChannel(Tcc_TransitInfo transitInfo, TransitState tranState, bool isManual, ref Report_VehicleInOutInfo inOutInfo)
        {
            // Central operator decision point. Entry states can trigger an entry dialog, an exit
            // state can trigger a dialog for non-blue plates, and temporary cars leaving get the
            // payment form unless a zero fee is accepted. Every other case follows the channel's
            // OpenMode. The returned state replaces the one passed in, and inOutInfo can be
            // replaced by the payment form's record.
            TransitState retState = tranState;
            bool isOpen = false;
            if (retState == TransitState.In_OK || retState == TransitState.In_Allow)
            {
                // Plates whose colour text lacks "蓝" ask for confirmation only when
                // UnBlueCarInShowDialog is set.
                if (transitInfo.PlateResult.VehicleColor.IndexOf("蓝") < 0)
                {
                    isOpen = Tcc_GeneralParams.UnBlueCarInShowDialog;
                }
                if (OverDaysConfirm)
                {
                    // The card type must equal one whole entry of the list, so "3B" matches
                    // while an unlisted code, a fragment such as "3" or an empty code does not.
                    String CarKindNo = "32,3B,3C,3D,3E,41";
                    if (CarKindNo.Split(',').Contains(transitInfo.CardTypeCode) && GetVehicleStatus(transitInfo.PlateResult.VehicleNo))
                    {
                        isOpen = true;
                    }
                }

                if (isOpen)
                {
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}入口非蓝牌车弹确认框{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    using (EnterForm form = new EnterForm())
                    {
                        try
                        {
                            form.Init(transitInfo, tranState, FormType.In_ConfirmForm);
                            form.BringToFront();
                            form.TopMost = true;
                            OpenFormCount++;
                            OpenFormList.Add(form);
                            // Showing this form may close the oldest open forms once more than six
                            // are listed.
                            closeForm();
                            // Any answer other than OK, and any exception, refuses the entry.
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                retState = TransitState.In_Not;
                            }
                        }
                        catch (Exception)
                        {
                            retState = TransitState.In_Not;
                        }
                        OpenFormList.Remove(form);
                        form.Dispose();
                        OpenFormCount--;
                    }
                }
            }

            // The exit dialog also covers the no-money state of stored-value cars, even though
            // that state is not an exit-allowed state.
            if (retState == TransitState.Out_OK || tranState == TransitState.No_Money)
            {
                if (transitInfo.PlateResult.VehicleColor.IndexOf("蓝") < 0)
                {
                    // isOpen keeps its value from the entry block, so only one of the two dialogs
                    // is ever shown.
                    isOpen = Tcc_GeneralParams.UnBlueCarOutShowDialog;
                }
                if (isOpen)
                {
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}出口非蓝牌车弹确认框{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    using (EnterForm form = new EnterForm())
                    {
                        try
                        {
                            form.Init(transitInfo, tranState, FormType.Out_UnBlueForm);
                            form.BringToFront();
                            OpenFormCount++;
                            OpenFormList.Add(form);
                            closeForm();
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                retState = TransitState.Out_OK;
                            }
                            else
                            {
                                retState = TransitState.Out_Not;
                            }
                        }
                        catch (Exception)
                        {
                            retState = TransitState.In_Not;
                        }
                        OpenFormList.Remove(form);
                        form.Dispose();
                        OpenFormCount--;
                    }
                }

            }

            // Temporary cars (UserTypeCode 0) that are allowed out, or that fall into the no-money
            // state, go to the payment step instead of the OpenMode dialog.
            if ((tranState == TransitState.No_Money && transitInfo.UserTypeCode == 0) || (transitInfo.UserTypeCode == 0 && retState == TransitState.Out_OK))
            {
                // With LineTempZero a zero fee skips the payment form. Only for an exit channel 02
                // with BolinkPay 1 and a generated no-plate number with an in-record is the zero
                // fee uploaded through uploadPriceDel.
                if (Tcc_GeneralParams.LineTempZero && inOutInfo.ChargeMoney == 0)//是临时车，而收费金额为0元
                {
                    // 无牌车上传停车费
                    if (transitInfo.ChannelInfo.InOutSign == "02" && Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1")
                        && transitInfo.UserTypeCode == 0 && inOutInfo.VehicleNo.IndexOf(C_NoVehicleNo) >= 0 && transitInfo.InInfo != null)
                    {
                        UploadPrice up = uploadPriceDel;
                        if (up != null)
                        {
                            Db_Models.SysExceptInfo.WriteLogToTxt("上传停车费", inOutInfo.VehicleNo + "," + inOutInfo.ChargeMoney.ToString());
                            up(inOutInfo.VehicleNo, inOutInfo.TimeLength, inOutInfo.ChargeMoney + "", transitInfo.ChannelInfo.ChannelID.ToString(), transitInfo.InInfo.RecordID.ToString());
                        }
                    }
                }
                else
                {
                    string ms = "出口弹出收费框:" + (transitInfo.PlateResult.VehicleNo) + " , 车类 " + transitInfo.CardTypeCode;

                    if (inOutInfo != null)
                    {
                        ms += " , 收费金额 : " + (inOutInfo.MustMoney).ToString("0.00");
                        ms += " , 入场时间 : " + (inOutInfo.InTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // The payment form's appearance is written to the database log under the
                    // current operator before the form opens.
                    SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, ms, Pub_OptInfoService.CurOptInfo.OptName);


                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}出口弹出收费框{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    using (OutForm form = new OutForm())
                    {
                        try
                        {
                            form.Init(transitInfo);
                            form.Init(tranState, inOutInfo, isManual);
                            form.Focus();
                            OpenFormCount++;
                            form.TopMost = true;
                            OpenFormList.Add(form);
                            closeForm();
                            // On OK both the in-out record and the transit come from the form.
                            // transitInfo is a value parameter, so only this method sees the new
                            // transit, while inOutInfo flows back through ref.
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                inOutInfo = form.InOutInfo;
                                transitInfo = form.TransitInfo;
                                retState = TransitState.Out_OK;
                            }
                            else if (!transitInfo.PlateResult.CardNo.Equals("关闭"))
                            {
                                retState = TransitState.Out_Not;
                            }
                            OpenFormList.Remove(form);
                        }
                        catch (Exception)
                        {
                            retState = TransitState.Out_Not;
                        }
                        OpenFormCount--;
                        form.Dispose();
                        // After the form closes, an open pay window for this channel's LCD is
                        // cleared. When BolinkPay is 1 the price is withdrawn upstream by
                        // uploading -1.
                        if (transitInfo.ChannelInfo != null)
                        {
                            Guid chnID = transitInfo.ChannelInfo.ChannelID;
                            string key = chnID.ToString();
                            if (HtLcdIPInfo[key] != null)
                            {
                                string iptemp = (string)HtLcdIPInfo[key];

                                if (HtPayWindowsForm[iptemp] != null && Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1"))
                                {
                                    UploadPrice up = uploadPriceDel;
                                    if (up != null && transitInfo.InInfo != null)
                                    {
                                        up(inOutInfo.VehicleNo, -1, "-1", key, transitInfo.InInfo.RecordID.ToString());
                                    }
                                }

                                HtPayWindowsForm[iptemp] = null;
                            }
                            else
                            {
                                if (Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1"))
                                {
                                    UploadPrice up = uploadPriceDel;
                                    if (up != null && transitInfo.InInfo != null)
                                    {
                                        up(inOutInfo.VehicleNo, -1, "-1", key, transitInfo.InInfo.RecordID.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The remaining passages follow the channel's OpenMode: 01 asks only for temporary
                // cars, 02 always, 03 never, and 04 for listed card types when ShowConfirmDialog
                // is not 0. An unknown mode keeps the value from the earlier blocks.
                switch (transitInfo.ChannelInfo.OpenMode)
                {
                    case "01":      // 临时车时
                        isOpen = transitInfo.IsTempUser && transitInfo.UserTypeCode == 0;
                        break;
                    case "02":      // 总是
                        isOpen = true;
                        break;
                    case "03":      // 从不
                        isOpen = false;
                        break;
                    case "04":      // 自定义
                        if (transitInfo.ChannelInfo != null && transitInfo.ChannelInfo.CardTypeCodes != null)
                        {
                            byte cardType = Convert.ToByte(transitInfo.CardTypeCode, 16);
                            isOpen = transitInfo.ChannelInfo.CardTypeCodes.Contains(cardType);
                            if (isOpen && transitInfo.ChannelInfo.ShowConfirmDialog == 0)
                            {
                                isOpen = false;
                            }
                        }
                        break;
                }
                // A manual call always shows the dialog, whatever OpenMode says.
                if (isManual)
                {
                    isOpen = isManual;
                }
                if (isOpen)
                {
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}弹出确认开闸框{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    using (EnterForm form = new EnterForm())
                    {
                        try
                        {
                            // An allowed exit shows the OutOk form; every other state shows the
                            // confirm form.
                            FormType formType = FormType.Out_ConfirmForm;
                            if (retState == TransitState.Out_OK)
                            {
                                formType = FormType.OutOk;
                            }
                            form.Init(transitInfo, tranState, formType);
                            form.BringToFront();
                            OpenFormCount++;
                            OpenFormList.Add(form);
                            closeForm();
                            // A refusal turns an allowed exit into LocalAreaOutFail and any other
                            // state into LocalAreaInFail.
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                if (retState == TransitState.Out_OK)
                                {
                                    retState = TransitState.Out_Not;
                                }
                                else
                                {
                                    retState = TransitState.In_Not;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            retState = TransitState.In_Not;
                        }
                        OpenFormList.Remove(form);
                        form.Dispose();
                        OpenFormCount--;
                    }
                }
            }

            return retState;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="inState"></param>
        /// <returns></returns>
        public static Report_VehicleInInfo GetVehicleInInfo(Tcc_TransitInfo transitInfo, TransitState inState)
        {
            // Builds an in-record from the transit, storing the state's name in RecordType and its
            // display text in Remark.
            return new Report_VehicleInInfo(transitInfo)
            {
                RecordType = inState.ToString(),
                Remark = Tcc_TransitInfo.GetTransitStateName(inState),
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="inInfo"></param>
        public static void SaveVehicleInInfo(Report_VehicleInInfo inInfo)
        {
            SaveVehicleInInfo(DataOptType.Insert, inInfo);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="inInfo"></param>
        public static void SaveVehicleInInfo(DataOptType dataOptType, Report_VehicleInInfo inInfo)
        {
            // Adds, updates or deletes one in-record; errors are swallowed, so a failed save is
            // silent.
            Report_VehicleInService inService =
                Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            try
            {
                if (inService != null)
                {
                    inService.OptOneDataInfo(dataOptType, inInfo);
                }
            }
            catch
            {
            }
            finally
            {
                inService.Dispose();
                inService = null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <returns></returns>
        public static bool CustomeOpen(Tcc_TransitInfo transitInfo)
        {

            // Decides whether SaveVehicleInInfo and SaveVehicleInOutInfo may open the barrier.
            // Only OpenMode 04 can refuse, and only for a card type in the channel list when
            // ShowConfirmDialog is 0; unlisted types and all other modes return true.
            bool isOpen = true;
            if (transitInfo.ChannelInfo.OpenMode == "04")
            {
                // The card type string is parsed as hex, so it must be a valid hex byte here.
                byte cardType = Convert.ToByte(transitInfo.CardTypeCode, 16);
                isOpen = transitInfo.ChannelInfo.CardTypeCodes.Contains(cardType);
                if (isOpen && transitInfo.ChannelInfo.ShowConfirmDialog == 0)
                {
                    isOpen = false;
                }
                else
                {
                    isOpen = true;
                }
            }
            return isOpen;
        }

        private static bool CheckOnLineOpen(Tcc_TransitInfo transitInfo)
        {
            // Temporary users read the "T" entry and all others the "M" entry for this device IP.
            // Only the value 1 means the online path opens the barrier.
            if (transitInfo.IsTempUser)
            {
                if (HtOnLineOpen[transitInfo.DeviceInfo.DeviceIP + "T"] != null)
                {
                    return ((int)HtOnLineOpen[transitInfo.DeviceInfo.DeviceIP + "T"]) == 1;
                }
            }
            else
            {
                if (HtOnLineOpen[transitInfo.DeviceInfo.DeviceIP + "M"] != null)
                {
                    return ((int)HtOnLineOpen[transitInfo.DeviceInfo.DeviceIP + "M"]) == 1;
                }
            }
            return false;
        }

        private static bool CheckOutOnLineOpen(Tcc_TransitInfo transitInfo, TransitState outState)
        {
            // Temporary users never use online opening on exit. For UserTypeCode 2 or 3 it applies
            // only with flag 1, an allowed exit, and a validity end date whose day end is not
            // before the pass time.
            if (transitInfo.IsTempUser)
            {
                return false;
            }
            else
            {
                if (HtOnLineOpen[transitInfo.DeviceInfo.DeviceIP + "M"] != null)
                {

                    int vale = (int)HtOnLineOpen[transitInfo.DeviceInfo.DeviceIP + "M"];

                    if (transitInfo.UserTypeCode == 3 || transitInfo.UserTypeCode == 2)
                    {
                        if (vale == 1 && Tcc_UserLibriary.CommFun.DateFormat.GetDayEndDate(transitInfo.VehicleInfo.EndDate) >= transitInfo.PlateResult.TransitTime && outState == TransitState.Out_OK)
                        {
                            return true;
                        }
                    }

                }
            }
            return false;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="inState"></param>
        public static void SaveVehicleInInfo(Tcc_TransitInfo transitInfo, TransitState inState)
        {
            // Final step of every entry. It opens the barrier when allowed, saves the record,
            // updates any visitor and expired coupon, or logs the refusal, then clears the queues,
            // updates the display, plays the prompt and refreshes the free-space counts. Errors
            // are logged and stop the remaining steps.
            try
            {
                SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "入场车辆:" + transitInfo.PlateResult.VehicleNo + ", 车类型 " + transitInfo.CardTypeCode, Pub_OptInfoService.CurOptInfo.OptName);
                Report_VehicleInInfo inInfo = GetVehicleInInfo(transitInfo, inState);
                // The barrier opens for allowed and repeat entries, and for an expired card when
                // MoneyFixOverTime is set and UserTypeCode is not 3.
                if (inState == TransitState.In_OK || inState == TransitState.In_Allow
                    || (inState == TransitState.No_Term && Tcc_GeneralParams.MoneyFixOverTime && transitInfo.UserTypeCode != 3))
                {
                    // The barrier stays shut for record type 0, for the CustomeOpen refusal, and
                    // when the online path opens it instead.
                    if (CustomeOpen(transitInfo) && transitInfo.PlateResult.RecordType != "0" && !CheckOnLineOpen(transitInfo))
                    {
                        OpenCloseChannel(transitInfo.ChannelInfo.DeviceMain, 0, 1);
                    }
                }

                bool isUpdateCount = false;
                if (inState == TransitState.In_OK)
                {
                    isUpdateCount = true;
                    if (transitInfo.PlateResult.ManualVehicleNo)
                    {
                        // A manually entered plate is marked on the saved channel name so reports
                        // can tell it from a camera read.
                        inInfo.InChannelName += "(人工)";
                    }
                    SaveVehicleInInfo(inInfo);
                    if (transitInfo.Visitor != null)
                    {
                        // The visitor row is marked with InState 1 and queued in SyncTableInfo as
                        // operation 2.
                        transitInfo.Visitor.InState = 1;
                        SaveVisitorInfo(DataOptType.Update, transitInfo.Visitor);
                        SaveSyncTable("Tcc_VisitorInfo", transitInfo.Visitor.ID + "", 2);
                    }

                    Report_Discount discount = Report_DiscountService.ReadOneDiscount(transitInfo.PlateResult.VehicleNo);
                    // A coupon already expired at entry is marked 3 for every coupon row of this
                    // plate, by parameterised update.
                    if (discount != null && discount.EffectTime < transitInfo.PlateResult.TransitTime)
                    {
                        SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, "update Report_Discount set DiscountState = 3 where VehicleNo=@VehicleNo", new SqlParameter("@VehicleNo", discount.VehicleNo));
                    }
                }
                else
                {
                    isUpdateCount = true;
                    // Refused and other non-allowed entries are written to the novel-record log
                    // with the entry direction code 01.
                    Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01", Tcc_TransitInfo.GetTransitStateName(inState), inInfo.InImageFile);
                }
                // Removing the queue entry and the recognition-table entry here stops a later read
                // of the same car from being treated as a duplicate.
                DeleteTwoCameraFlow(transitInfo.PlateResult);
                DeleteFlowBackDataInfo(transitInfo.PlateResult);
                Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}删除备份数据信息{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                Tcc_TransitShowInfo showInfo = GetShowTransitInfo(transitInfo);
                if (inState == TransitState.AreaInNoChange)
                {
                    showInfo.Owner_Vehicler = ReadVehiclerList(transitInfo);
                }
                showInfo.Remark = inInfo.Remark;
                ShowTransitInfo(showInfo);
                if (transitInfo.PlateResult.RecordType != "0")
                {
                    // The prompt is played unless the online path opened the barrier for an
                    // allowed or repeat entry; refusals always get a prompt.
                    if (!CheckOnLineOpen(transitInfo) || inState != TransitState.In_OK && inState != TransitState.In_Allow)
                    {
                        Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}入场播报语音{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                        // An expired fixed card is announced as CardTimerOver whatever the saved
                        // state, and a repeat entry uses the normal welcome prompt.
                        if (transitInfo.FixCardTimerOver == 1)
                        {
                            inState = TransitState.No_Term;
                        }
                        if (inState == TransitState.In_Allow)
                        {
                            PlaySound(transitInfo, TransitState.In_OK, null);
                        }
                        else
                        {
                            PlaySound(transitInfo, inState, null);
                        }
                    }
                }
                if (isUpdateCount)
                {
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}入场更新车位数{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    // ShowSmallAreaVehicleCount recounts every area; otherwise only the entry's
                    // own area is recounted.
                    if (Tcc_GeneralParams.ShowSmallAreaVehicleCount)
                    {
                        UpdateVehicleCount();
                    }
                    else
                    {
                        UpdateVehicleCount(transitInfo.AreaInfo);
                    }
                    Tcc_MoveJpegFile.saveImageFile(transitInfo.PlateResult);
                }
                else
                {
                    Tcc_MoveJpegFile.DeleteTempFile(transitInfo.PlateResult.VehicleImageFile);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// 删除双相机队列信息
        /// </summary>
        /// <param name="plateResult"></param>
        public static void DeleteTwoCameraFlow(Tcc_PlateResult plateResult)
        {
            // Removes the saved passage from the dual-camera queue by plate TimeStamp; 01 channels
            // use the entry queue and all others the exit queue.
            if (plateResult.ChannelInfo.InOutSign == "01")     // 入口
            {
                InProcessQueue.RemoveAll(p => p.PlateResult.TimeStamp == plateResult.TimeStamp);
            }
            else     // 出口
            {
                OutProcessQueue.RemoveAll(p => p.PlateResult.TimeStamp == plateResult.TimeStamp);
            }
        }

        public static void DeleteFlowBackDataInfo(Tcc_PlateResult plateResult)
        {
            // Removing the plate from the recognition table lets the next read of it be processed
            // at once.
            if (HtVehicleNoData.Contains(plateResult.VehicleNo))
            {
                HtVehicleNoData.Remove(plateResult.VehicleNo);

                SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("车牌识别队列中移除{0}", plateResult.VehicleNo));
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="areaInfo"></param>
        public static void UpdateVehicleCount(Tcc_AreaInfo areaInfo)
        {
            // Recomputes and saves the free spaces of one area, then calls UpdateVehicleCountDel.
            // It does nothing when the area is null or ground sensors provide the count. Example:
            // VehicleCount 200 with 150 counted leaves 50; in mode 03 a FixCount of 80 with 70
            // counted shows 10.
            if (areaInfo == null)
            {
                return;
            }
            if (!UseGroupSensorCount)
            {
                int vehicleCount = 0;
                int areaCount = 0;
                if (areaInfo.BigAreaL)
                {
                    areaCount = ReadGigAreaInVehiclerCount(areaInfo, 1);
                }
                else
                {
                    areaCount = ReadAreaInVehiclerCount(areaInfo, 1);
                }
                vehicleCount = areaInfo.VehicleCount - areaCount;
                // Once the area is full the spare count is 0, whatever the per-mode counts say.
                if (vehicleCount <= 0)
                {
                    // 满了，重新计算
                    areaInfo.SpareCount = 0;
                }
                else
                {
                    if (areaInfo.ShowCountMode != "01")
                    {

                        if (areaInfo.BigAreaL)
                        {
                            areaCount = ReadGigAreaInVehiclerCount(areaInfo, 0);
                        }
                        else
                        {
                            areaCount = ReadAreaInVehiclerCount(areaInfo, 0);
                        }
                        // Mode 03 shows spaces left for fixed users; modes 02 and any other non-01
                        // value show spaces left for temporary users.
                        if (areaInfo.ShowCountMode == "03")
                        {
                            areaInfo.SpareCount = areaInfo.FixCount - areaCount;
                        }
                        else
                        {
                            areaInfo.SpareCount = areaInfo.TempCount - areaCount;
                        }
                    }
                    else
                    {
                        areaInfo.SpareCount = vehicleCount;
                    }
                }
                // Negative results, for example more fixed cars than FixCount, are shown as 0.
                if (areaInfo.SpareCount < 0)
                {
                    areaInfo.SpareCount = 0;
                }
                Tcc_AreaInfoService.SaveAreaInfo(areaInfo);
                if (UpdateVehicleCountDel != null)
                {
                    UpdateVehicleCountDel();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public static void UpdateVehicleCount()
        {
            // Recomputes and saves the spare count of every area with the same rules as the
            // single-area overload. With ground sensors it copies GroudSensorCount, and it calls
            // UpdateVehicleCountDel once at the end.
            List<Tcc_AreaInfo> areaInfoList = Tcc_AreaInfoService.ReadAllAreaInfo();
            if (areaInfoList.Count() > 0)
            {
                foreach (Tcc_AreaInfo areaInfo in areaInfoList)
                {
                    if (UseGroupSensorCount)
                    {
                        // 地感剩余车位的算法
                        areaInfo.SpareCount = areaInfo.GroudSensorCount;
                    }
                    else
                    {
                        int vehicleCount = 0;
                        int areaCount = 0;
                        if (areaInfo.BigAreaL)
                        {
                            areaCount = ReadGigAreaInVehiclerCount(areaInfo, 1);
                        }
                        else
                        {
                            areaCount = ReadAreaInVehiclerCount(areaInfo, 1);
                        }
                        vehicleCount = areaInfo.VehicleCount - areaCount;
                        if (vehicleCount <= 0)
                        {
                            // 满了，重新计算
                            areaInfo.SpareCount = 0;
                        }
                        else
                        {
                            if (areaInfo.ShowCountMode != "01")
                            {
                                if (areaInfo.BigAreaL)
                                {
                                    areaCount = ReadGigAreaInVehiclerCount(areaInfo, 0);
                                }
                                else
                                {
                                    areaCount = ReadAreaInVehiclerCount(areaInfo, 0);
                                }
                                if (areaInfo.ShowCountMode == "03")
                                {
                                    areaInfo.SpareCount = areaInfo.FixCount - areaCount;
                                }
                                else
                                {
                                    areaInfo.SpareCount = areaInfo.TempCount - areaCount;
                                }
                            }
                            else
                            {
                                areaInfo.SpareCount = vehicleCount;
                            }
                        }
                        if (areaInfo.SpareCount < 0)
                        {
                            areaInfo.SpareCount = 0;
                        }
                    }
                    Tcc_AreaInfoService.SaveAreaInfo(areaInfo);
                }
            }
            if (UpdateVehicleCountDel != null)
            {
                UpdateVehicleCountDel();
            }
        }

        /// <summary>
        /// 获取停车纪录
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="inInfo"></param>
        /// <param name="outState"></param>
        /// <returns></returns>
        public static Report_VehicleInOutInfo GetInOutInfo(Tcc_TransitInfo transitInfo, Report_VehicleInInfo inInfo, TransitState outState)
        {
            // Builds an in-out record from the transit and its in-record. The in-record is passed
            // by ref to the constructor through a local copy, so the caller's variable is not
            // replaced.
            Report_VehicleInInfo inReportInfo = inInfo;

            return new Report_VehicleInOutInfo(transitInfo, ref inReportInfo)
            {
                RecordType = outState.ToString(),
                Remark = Tcc_TransitInfo.GetTransitStateName(outState),
            };
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="inOutInfo"></param>
        public static void SaveVehicleInOutInfo(Report_VehicleInOutInfo inOutInfo)
        {
            SaveVehicleInOutInfo(DataOptType.Insert, inOutInfo);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="inOutInfo"></param>
        public static void SaveVehicleInOutInfo(DataOptType dataOpt, Report_VehicleInOutInfo inOutInfo)
        {
            // Adds, updates or deletes one in-out record; errors are swallowed.
            Report_VehicleInOutService inOutService =
                Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
            try
            {
                if (inOutService != null)
                {
                    inOutService.OptOneDataInfo(dataOpt, inOutInfo);
                }
            }
            catch
            {
            }
            finally
            {
                inOutService.Dispose();
                inOutService = null;
            }
        }

        public static void SaveVisitorInfo(DataOptType dataOpt, Tcc_VisitorInfo visitor)
        {
            // Saves a visitor row; errors are swallowed.
            Tcc_VisitorInfoService service = Data_Provide<Tcc_VisitorInfo>.GetService() as Tcc_VisitorInfoService;
            try
            {
                if (service != null)
                {
                    service.OptOneDataInfo(dataOpt, visitor);
                }
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
        }
        public static void UpdateCenterInfo(Report_CenterChargeInfo center, DateTime outTime)
        {
            // Stamps the central-charge record with the current operator and the exit time and
            // saves it.
            Report_CenterChargeService service =
                Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService;
            try
            {
                if (service != null)
                {
                    center.ChargeOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                    center.ChargeOptName = Pub_OptInfoService.CurOptInfo.OptName;
                    center.OutTime = outTime;
                    service.OptOneDataInfo(DataOptType.Update, center);
                }
            }
            catch
            {

            }
            finally
            {
                service.Dispose();
            }
        }
        public static void SaveSyncTable(string tableName, string pid, int operate)
        {
            // Queues a row in SyncTableInfo with the table name, record id, server time, the
            // operation code and 0.
            SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, string.Format("insert into SyncTableInfo values('{0}','{1}',getdate(),{2},0)", tableName, pid, operate));
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="outState"></param>
        public static void SaveVehicleInOutInfo(Tcc_TransitInfo transitInfo, TransitState outState, Report_VehicleInInfo inInfo)
        {
            // Builds the in-out record from the transit and in-record, then runs the full exit
            // save.
            Report_VehicleInInfo tempInInfo = inInfo;

            Report_VehicleInOutInfo inOutInfo = new Report_VehicleInOutInfo(transitInfo, ref tempInInfo);

            SaveVehicleInOutInfo(transitInfo, outState, inOutInfo);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <param name="outState"></param>
        /// <param name="inOutInfo"></param>
        public static void SaveVehicleInOutInfo(Tcc_TransitInfo transitInfo, TransitState outTransitState, Report_VehicleInOutInfo outInfo)
        {
            // Final step of every exit. It logs, opens the barrier when allowed, saves the in-out
            // record and its side records, cleans queues, updates the display, deletes the
            // in-records, plays the prompt and refreshes the counts. Errors are logged and stop
            // the remaining steps.
            try
            {
                if (outTransitState == TransitState.Out_OK)
                {
                    string ms = "车辆出场：" + (outInfo.VehicleNo) + " , 车类：" + outInfo.CardTypeCode + " , 收费 ： " + (outInfo.ChargeMoney).ToString("0.00");
                    ms += ",入场时间: " + (outInfo.InTime).ToString("yyyy-MM-dd HH:mm:ss");
                    if (transitInfo.UserTypeCode > 0)
                    {
                        if (transitInfo.UserTypeCode == 1)
                        {
                            ms += " , 余额 : " + (transitInfo.VehicleInfo.AccountMoney).ToString("0.00");
                        }
                        else
                        {
                            ms += " , 有效止日:" + (transitInfo.VehicleInfo.EndDate).ToString("yyyy-MM:dd HH:mm:ss");

                        }
                    }
                    SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, ms, Pub_OptInfoService.CurOptInfo.OptName);
                }

                TransitState outState = outTransitState;
                Report_VehicleInOutInfo reportInfo = outInfo;
                // A MustMoney of -1 is saved as LocalAreaOutNoMoney with the amount set to 0.
                if (reportInfo.MustMoney == -1)
                {
                    outState = TransitState.No_ChargeMoney;
                    reportInfo.MustMoney = 0;
                }

                reportInfo.RecordType = outState.ToString();
                reportInfo.Remark = Tcc_TransitInfo.GetTransitStateName(outState);
                if (outState == TransitState.Out_OK)
                {
                    // A passage closed with CardNo "关闭" never opens the barrier here.
                    if (!transitInfo.PlateResult.CardNo.Equals("关闭"))
                    {
                        // When UnShowDialogFlag is set, temporary cars open locally only with an
                        // auto-open flag. The barrier also needs CustomeOpen or UserTypeCode 0 or
                        // 1, and no online opening.
                        if (!UnShowDialogFlag || transitInfo.UserTypeCode != 0 || transitInfo.ArmAutoOpen == 1
                            || transitInfo.ZeroAutoOpen == 1)
                        {
                            if (CustomeOpen(transitInfo) || transitInfo.UserTypeCode == 0 || transitInfo.UserTypeCode == 1)
                            {
                                if (!CheckOutOnLineOpen(transitInfo, outState))
                                {
                                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}开闸", transitInfo.PlateResult.VehicleNo));
                                    OpenCloseChannel(transitInfo.ChannelInfo.DeviceMain, 0, 1);
                                }
                            }
                        }

                    }
                }
                else
                {
                    // Refused exits never keep a positive amount, so reports show no money for
                    // them.
                    if (outInfo.MustMoney > 0)
                    {
                        outInfo.MustMoney = 0;
                    }
                    if (outInfo.ChargeMoney > 0)
                    {
                        outInfo.ChargeMoney = 0;
                    }
                }

                if (outState == TransitState.Out_OK)
                {
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}保存出场信息{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    if (transitInfo.PlateResult.ManualVehicleNo)
                    {
                        reportInfo.OutChannelName += "(人工)";
                    }
                    if (transitInfo.IsTempUser && transitInfo.TempUserTypeInfo != null)
                    {
                        // For temporary types whose name contains "月临", the saved type name has
                        // "临时" replaced by "月临".
                        if (transitInfo.TempUserTypeInfo.CardTypeName.IndexOf("月临") >= 0)
                        {
                            reportInfo.UserTypeName = reportInfo.UserTypeName.Replace("临时", "月临");
                        }
                        if (reportInfo.UserTypeName == "临免车")
                        {
                            transitInfo.TempUserTypeInfo.CardTypeName = reportInfo.UserTypeName;
                        }
                    }
                    SaveVehicleInOutInfo(reportInfo);
                    if (transitInfo.Visitor != null)
                    {
                        SaveVisitorInfo(DataOptType.Update, transitInfo.Visitor);
                        SaveSyncTable("Tcc_VisitorInfo", transitInfo.Visitor.ID + "", 2);
                    }
                    // Central-charge records of any ChargeKind other than 01 get the exit time and
                    // operator.
                    if (transitInfo.CenterChargeInfo != null && transitInfo.CenterChargeInfo.ChargeKind != "01")
                    {
                        UpdateCenterInfo(transitInfo.CenterChargeInfo, reportInfo.OutTime);
                    }
                    if (Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1"))
                    {
                        // The temp_interface row links the entry record ID, or the exit record ID
                        // when no in-record exists, with the exit record and channel.
                        Guid inid = reportInfo.RecordID;
                        if (transitInfo.InInfo != null)
                        {
                            inid = transitInfo.InInfo.RecordID;
                        }
                        saveTempData(inid, reportInfo.RecordID, transitInfo.ChannelInfo.ChannelID);
                    }
                    if (transitInfo.Discount.Count > 0)
                    {
                        // Every coupon used for this stay is stamped with the exit operator, exit
                        // time and parking length, then saved.
                        foreach (Report_Discount item in transitInfo.Discount)
                        {
                            item.OutOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                            item.OutOptName = Pub_OptInfoService.CurOptInfo.OptName;
                            item.OutTime = reportInfo.OutTime;
                            item.ParkLength = reportInfo.TimeLengthShow;
                            Report_DiscountService.SaveDiscountInfo(item);
                        }
                    }
                }
                else if (outState != TransitState.No_Term)
                {
                    Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "02", reportInfo.Remark, reportInfo.OutImageFile);
                }
                DeleteTwoCameraFlow(transitInfo.PlateResult);
                DeleteFlowBackDataInfo(transitInfo.PlateResult);
                ShowTransitInfoOutInfo(transitInfo, reportInfo);
                if (outState == TransitState.Out_OK)
                {
                    Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}删除入场信息{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    // 删除历史入场记录
                    DeleteHisVehicleInInfo(transitInfo);
                    if (transitInfo.AreaInfo.BigAreaL)
                    {
                        ChargeMoneyClass.Update24HourPayTime_new(transitInfo.PlateResult.VehicleNo);
                        doOnePMVehicleInfo(transitInfo);
                    }
                }

                Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}播报语音{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                // Cars of UserTypeCode 1 leaving refresh counts and images and return early. They
                // hear the prompt when InTime equals OutTime, or when the area is not big or
                // ChargeMoney is negative.
                if (transitInfo.UserTypeCode == 1 && outState == TransitState.Out_OK)//固定车出场更新车位
                {
                    if (outState == TransitState.Out_OK)
                    {
                        if (Tcc_GeneralParams.ShowSmallAreaVehicleCount)
                        {
                            UpdateVehicleCount();
                        }
                        else
                        {
                            UpdateVehicleCount(transitInfo.AreaInfo);
                        }
                        Tcc_MoveJpegFile.saveImageFile(transitInfo.PlateResult);
                    }
                    else
                    {
                        Tcc_MoveJpegFile.DeleteTempFile(transitInfo.PlateResult.VehicleImageFile);
                    }
                    if (reportInfo.InTime == reportInfo.OutTime)
                    {
                        PlaySound(transitInfo, outState, reportInfo);
                        return;
                    }
                    if (outInfo.ChargeMoney >= 0 && transitInfo.AreaInfo.BigAreaL)
                    {
                        return;
                    }
                    PlaySound(transitInfo, outState, reportInfo);
                    return;
                }

                // For other user types the prompt follows the barrier rule above: blocked exits
                // under UnShowDialogFlag still hear their refusal, and allowed temporary exits
                // under that flag get none.
                if (!CheckOutOnLineOpen(transitInfo, outState))
                {
                    if (!UnShowDialogFlag || transitInfo.UserTypeCode != 0 || transitInfo.ArmAutoOpen == 1)
                    {
                        // With LineTempZero a zero fee sets ZeroAutoOpen, which the prompt
                        // delegates receive on the transit.
                        if (Tcc_GeneralParams.LineTempZero && reportInfo.MustMoney == 0 && outState == TransitState.Out_OK)
                            transitInfo.ZeroAutoOpen = 1;

                        Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}播报语音开始{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                        // The record is already saved and shown, so blanking the plate and zeroing
                        // the amount only changes what the sound and LCD delegates receive.
                        reportInfo.VehicleNo = string.Empty;
                        outInfo.ChargeMoney = 0;
                        // 播报语言
                        PlaySound(transitInfo, outState, reportInfo);
                        Db_Models.SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}播报语音结束{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                    }
                    else if (UnShowDialogFlag && outState != TransitState.Out_OK)
                    {
                        PlaySound(transitInfo, outState, reportInfo);
                    }
                }

                if (outState == TransitState.Out_OK)
                {
                    if (Tcc_GeneralParams.ShowSmallAreaVehicleCount)
                    {
                        UpdateVehicleCount();
                    }
                    else
                    {
                        UpdateVehicleCount(transitInfo.AreaInfo);
                    }
                    Tcc_MoveJpegFile.saveImageFile(transitInfo.PlateResult);
                }
                else
                {
                    Tcc_MoveJpegFile.DeleteTempFile(transitInfo.PlateResult.VehicleImageFile);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
        }
        public static void saveTempData(Guid inRecordId, Guid outRecordId, Guid channelid)
        {
            // Writes one temp_interface row with the two record IDs, the channel and the fixed
            // value 1.
            SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, string.Format("insert into temp_interface values('{0}','{1}','{2}',1)", inRecordId, outRecordId, channelid));
        }

        //24小时包月缴费时间到期处理

        public static void doOnePMVehicleInfo(Tcc_TransitInfo transitInfo)
        {
            // With LineTempAutoToFix, an owner who still has room below VehicleCount gets the
            // paid-until time moved when the car is UserTypeCode 2 or a registered vehicle. The
            // car's one-PM record is always deleted afterwards.
            if (Tcc_GeneralParams.LineTempAutoToFix)
            {
                if (transitInfo.UseBaseInfo != null)
                {
                    int showCount = ReadVehiclerCount(transitInfo);

                    bool flag_1 = showCount < transitInfo.UseBaseInfo.VehicleCount;

                    bool flag_2 = false;
                    if (transitInfo.VehicleInfo != null)
                    {
                        flag_2 = true;
                    }

                    if (flag_1)
                    {
                        if (transitInfo.UserTypeCode == 2 || flag_2)
                        {
                            UpdatePayEndTime(transitInfo);
                        }
                    }
                }
            }
            Tcc_OnePMVehicleInfoService.DeleteOnePMVehicleInfo(transitInfo.PlateResult.VehicleNo);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="transit"></param>
        /// <param name="plateResult"></param>
        /// <param name="outState"></param>
        public static void ShowTransitInfoOutInfo(Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo)
        {
            // When the exit record's card type differs from the temporary type, the type is
            // reloaded so the display shows the type actually charged.
            if (transitInfo.IsTempUser && transitInfo.TempUserTypeInfo != null && transitInfo.TempUserTypeInfo.CardTypeCode != outInfo.CardTypeCode)
            {
                transitInfo.TempUserTypeInfo = ReadTempUserTypeInfo(outInfo.CardTypeCode);
            }
            Tcc_TransitInfo tempInfo = transitInfo;
            if (outInfo != null)
            {
                // The in-out record is attached to the transit itself, not to a copy.
                tempInfo.OutInfo = outInfo;
            }
            Tcc_TransitShowInfo showInfo = GetShowTransitInfo(tempInfo);
            showInfo.TimeLengthShow = outInfo.TimeLengthShow;
            showInfo.ChargeMoney = outInfo.ChargeMoney;

            // Remarks are joined with "-", the transit's own remark first.
            if (string.IsNullOrEmpty(showInfo.Remark))
                showInfo.Remark += outInfo.Remark;
            else
                showInfo.Remark = showInfo.Remark + "-" + outInfo.Remark;

            ShowTransitInfo(showInfo);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="showInfo"></param>
        public static void ShowTransitInfo(Tcc_TransitShowInfo showInfo)
        {
            // Calls the display callback under transit_lock, so rows from concurrent lanes are
            // shown one at a time.
            try
            {
                Monitor.Enter(transit_lock);
                if (ShowTransitInfoDel != null)
                {
                    ShowTransitInfoDel(showInfo);
                }
            }
            finally
            {
                Monitor.Exit(transit_lock);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transitInfo"></param>
        /// <returns></returns>
        public static Tcc_TransitShowInfo GetShowTransitInfo(Tcc_TransitInfo transitInfo)
        {
            return new Tcc_TransitShowInfo(transitInfo);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="chdID"></param>
        /// <param name="status"></param>
        public static void OpenCloseChannel(Guid deviceID, short chnId, short output)
        {
            // Finds the device by ID, which throws when it is not in DeviceList, then opens every
            // device sharing its MachineNo through the registered delegates with 0 and 1.
            Tcc_DeviceInfo device = DeviceList.Where(p => p.DeviceID == deviceID).First();
            List<Tcc_DeviceInfo> deviceInfoList = DeviceList.Where(p => p.MachineNo == device.MachineNo).ToList();
            foreach (Tcc_DeviceInfo deviceInfo in deviceInfoList)
            {
                OpenChannelDelegate openChData = (OpenChannelDelegate)HtOpenChannelDel[deviceInfo.DeviceID];
                if (openChData != null)
                {
                    openChData(0, 1);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="transit"></param>
        /// <param name="outInfo"></param>
        public static void PlaySound(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            try
            {
                // A passage closed from the payment form plays no voice prompt; only the LCD gets
                // a fail message, and only when MsgToLcdFlag is set.
                if (transitInfo.PlateResult.CardNo.Equals("关闭"))
                {
                    if (MsgToLcdFlag)
                    {
                        playLcdSound(transitInfo, TransitState.Out_Not, outInfo, 0);
                    }
                    return;
                }
                PlaySoundDelegate playSoundData = null;

                List<Tcc_DeviceInfo> deviceList = DeviceList.Where(p => p.DeviceID == transitInfo.ChannelInfo.DeviceSub).ToList();
                bool isNetChannle = false;
                if (deviceList != null && deviceList.Count > 0)
                {
                    isNetChannle = deviceList[0].ConnectMode == "02";
                }
                // Models 04 and 11 use the main device's sound delegate when the sub device is
                // network-connected (ConnectMode 02); every other case uses the sub device.
                if (transitInfo.DeviceInfo.DeviceModel == "04" || transitInfo.DeviceInfo.DeviceModel == "11")
                {

                    if (isNetChannle)
                    {
                        playSoundData = (PlaySoundDelegate)HtPlaySoundDel[transitInfo.ChannelInfo.DeviceMain];
                    }
                    else
                    {
                        playSoundData = (PlaySoundDelegate)HtPlaySoundDel[transitInfo.ChannelInfo.DeviceSub];
                    }
                }
                else
                {
                    playSoundData = (PlaySoundDelegate)HtPlaySoundDel[transitInfo.ChannelInfo.DeviceSub];
                }
                if (playSoundData != null)
                {
                    // Voice output from all lanes is serialised through sound_Lock.
                    lock (sound_Lock)
                    {
                        playSoundData(transitInfo, transitState, outInfo);
                    }
                }
                // The LCD is updated after the voice prompt even when no sound delegate exists.
                playLcdSound(transitInfo, transitState, outInfo, 0);
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }

        }

        public static void playLcdSound(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo, int type)
        {
            // Only channels whose UseLcd text is longer than six characters have an LCD.
            if (transitInfo.ChannelInfo.UseLcd != null && transitInfo.ChannelInfo.UseLcd.Length > 6)
            {
                Guid chnID = transitInfo.ChannelInfo.ChannelID;
                string key = chnID.ToString();
                string hostIP = (string)HtLcdIPInfo[key];
                // While a payment window is open for this LCD's host, prompts are withheld so they
                // do not overwrite it.
                if (HtPayWindowsForm[hostIP] != null)
                {
                    return;
                }
                if (HtLcdDel[transitInfo.ChannelInfo.ChannelID.ToString()] != null)
                {
                    LCDPayMoneyDelegate payMoney = (LCDPayMoneyDelegate)HtLcdDel[key];
                    payMoney(transitInfo, transitState, outInfo, type);
                }
            }

        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="monthCardTypeCode"></param>
        /// <returns></returns>
        public static string GetMonthToTempCardTypeCode(string monthCardTypeCode, out string cardTypeName)
        {
            // Maps a monthly card type to its monthly-temporary counterpart: 32 to 36, 3B to 37,
            // 3C to 38 and 3D to 39. Any other code gets the 36 default and its name.
            string tempCardTypeCode = "36";
            cardTypeName = "月临车A";
            switch (monthCardTypeCode)
            {
                case "32":
                    tempCardTypeCode = "36";
                    cardTypeName = "月临车A";
                    break;
                case "3B":
                    tempCardTypeCode = "37";
                    cardTypeName = "月临车B";
                    break;
                case "3C":
                    tempCardTypeCode = "38";
                    cardTypeName = "月临车C";
                    break;
                case "3D":
                    tempCardTypeCode = "39";
                    cardTypeName = "月临车D";
                    break;
            }
            return tempCardTypeCode;
        }

        public static TransitState BigArealIsVehicleInInfo(Tcc_TransitInfo transitInfo, out byte cardType)
        {
            // Refuses entry to an inner area when the car has no big-area record and
            // CanComeNoInBig is off; the card type of that record comes back through cardType.
            TransitState inState = TransitState.In_OK;
            bool isIn = Report_VehicleInService.BigArealIsVehicleInInfo(transitInfo.PlateResult.VehicleNo, out cardType);
            if (!CanComeNoInBig && !isIn)
            {
                inState = TransitState.No_InBigAreal;
            }
            return inState;
        }

        #endregion

        #region

        /// <summary>
        /// 
        /// </summary>
        /// <param name="plateResult"></param>
        /// <param name="devCmdResultState"></param>
        public static void SaveDeviceLogInfo(Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo deviceInfo, Net_Devices.CmdResultState devCmdResultState)
        {
            // Both overloads lock the same interned string literal, so device log writes never
            // overlap. Nothing is logged once the socket manager's StopFlag is set.
            lock ("deviceLog")
            {
                if (Net_Devices.TcpSocketNetMng.StopFlag)
                {
                    return;
                }
                try
                {
                    string stateStr = string.Empty;
                    switch (devCmdResultState)
                    {
                        case Net_Devices.CmdResultState.csSuccess:
                            stateStr = "设备在线";
                            break;
                        case Net_Devices.CmdResultState.csTimeout:
                            stateStr = "设备离线";
                            break;
                        case Net_Devices.CmdResultState.csBusying:
                            stateStr = "设备忙";
                            break;
                        case Net_Devices.CmdResultState.csNoAccredit:
                            stateStr = "未授权";
                            break;
                        // DeviceNetFail leaves the state text empty.
                        case Net_Devices.CmdResultState.csFailed:
                            break;
                        case Net_Devices.CmdResultState.csUnknown:
                            stateStr = "未知";
                            break;
                    }
                    string channelName = string.Empty;
                    string areaName = string.Empty;
                    if (channelInfo != null)
                    {
                        channelName = channelInfo.ChannelName;
                        // The area name comes through the ReadAreaInfo cache.
                        Tcc_AreaInfo areaInfo = ReadAreaInfo(channelInfo.AreaID);
                        if (areaInfo != null)
                        {
                            areaName = areaInfo.AreaName;
                        }
                    }
                    Report_DeviceLogInfo devInfo = new Report_DeviceLogInfo(Pub_OptInfoService.CurOptInfo, deviceInfo, channelName, stateStr, areaName);

                    Report_DeviceLogInfoService.SaveDeviceLogInfo(devInfo);
                    if (ShowDeviceLogInfoDel != null)
                    {
                        ShowDeviceLogInfoDel(devInfo);
                    }

                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="plateResult"></param>
        /// <param name="devCmdResultState"></param>
        public static void SaveDeviceLogInfo(Tcc_ChannelInfo channelInfo, string deviceInfoip, Net_Devices.CmdResultState devCmdResultState)
        {
            // Same as the overload above, but takes the device's IP address instead of a device
            // record.
            lock ("deviceLog")
            {
                if (Net_Devices.TcpSocketNetMng.StopFlag)
                {
                    return;
                }
                try
                {
                    string stateStr = string.Empty;
                    switch (devCmdResultState)
                    {
                        case Net_Devices.CmdResultState.csSuccess:
                            stateStr = "设备在线";
                            break;
                        case Net_Devices.CmdResultState.csTimeout:
                            stateStr = "设备离线";
                            break;
                        case Net_Devices.CmdResultState.csBusying:
                            stateStr = "设备忙";
                            break;
                        case Net_Devices.CmdResultState.csNoAccredit:
                            stateStr = "未授权";
                            break;
                        case Net_Devices.CmdResultState.csFailed:
                            break;
                        case Net_Devices.CmdResultState.csUnknown:
                            stateStr = "未知";
                            break;
                    }
                    string channelName = string.Empty;
                    string areaName = string.Empty;
                    if (channelInfo != null)
                    {
                        channelName = channelInfo.ChannelName;
                        Tcc_AreaInfo areaInfo = ReadAreaInfo(channelInfo.AreaID);
                        if (areaInfo != null)
                        {
                            areaName = areaInfo.AreaName;
                        }
                    }
                    Report_DeviceLogInfo devInfo = new Report_DeviceLogInfo(Pub_OptInfoService.CurOptInfo, deviceInfoip, channelName, stateStr, areaName);

                    Report_DeviceLogInfoService.SaveDeviceLogInfo(devInfo);
                    if (ShowDeviceLogInfoDel != null)
                    {
                        ShowDeviceLogInfoDel(devInfo);
                    }

                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="vehicleInfo"></param>
        public static void ChangeVehicleCodeType(Tcc_VehicleInfo vehicleInfo)
        {
            // Re-types the in-records of a re-registered vehicle in big areas. A record takes the
            // new card type only while the owner has fewer cars in the lot than VehicleCount and
            // today is inside the validity window. Owner number, name and department are refreshed
            // in every case, and all records are saved in one batch.
            Report_VehicleInService service = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
            List<Report_VehicleInInfo> reportVehicleInfoList = service.ReadInfoListByVehicleNo(vehicleInfo.VehicleNo);
            if (reportVehicleInfoList.Count() > 0)
            {
                List<Guid> areaIDs = Tcc_AreaInfoService.GetBigArealID();
                bool processPM24Hour = Tcc_GeneralParams.ProessPMByArea;
                Pub_UseBaseInfo useInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfo.UserID);

                foreach (Report_VehicleInInfo inInfo in reportVehicleInfoList)
                {
                    if (areaIDs.Contains(inInfo.AreaID) == true)
                    {
                        if (service.ReadVehiclerCount(inInfo.AreaID, useInfo.UserNo, processPM24Hour) < useInfo.VehicleCount
                            && vehicleInfo.BeginDate <= System.DateTime.Now && vehicleInfo.EndDate >= System.DateTime.Now)
                        {
                            // The vehicle's hex card type, for example "3B", is stored in the
                            // record as a byte.
                            inInfo.CardTypeCode = Convert.ToByte(vehicleInfo.CardTypeCode,16);
                            inInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(vehicleInfo.CardTypeCode);
                        }
                        inInfo.UserNo = useInfo.UserNo;		 //业主编号
                        inInfo.UserName = useInfo.UserName;		 //业主名称
                        if (useInfo.DeptCode != null)
                        {
                            inInfo.DeptName = Pub_DeptInfoService.ReadDeptName(useInfo.DeptCode);
                        }
                    }
                }

                service.OptBatchDataInfo(DataOptType.Update, reportVehicleInfoList.AsQueryable());
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public static List<Pub_ConstItemInfo> ReadInfoListByItemName(string[] itemNames)
        {
            List<Pub_ConstItemInfo> ret = new List<Pub_ConstItemInfo>();
            if (itemNames == null || itemNames.Length == 0)
            {
                return ret;
            }
            foreach (string itemName in itemNames)
            {
                // Items whose ItemName contains the search text are collected. The second OrderBy
                // sorts by ItemName and keeps ItemKind order only among equal names. An item
                // matching several search texts is added once for each.
                List<Pub_ConstItemInfo> retTemp = ConstList.Where(p => p.ItemName.IndexOf(itemName) != -1).OrderBy(p => p.ItemKind).OrderBy(p => p.ItemName).ToList();

                if (retTemp != null && retTemp.Count() > 0)
                {
                    ret.AddRange(retTemp);
                }
            }
            return ret;
        }

        /// <summary>
        /// 读取包月金额已配置的车类
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static List<string> ReadChargeCardTypeList(Guid areaId)
        {
            // Lists the card types that have a charge rule configured for the area.
            List<string> cardTypeCodeList = new List<string>();
            List<Tcc_UserAreaCharge> userAreaChargeList = Tcc_UserAreaChargeService.ReadUserAreaChargeList(areaId);
            foreach (Tcc_UserAreaCharge userType in userAreaChargeList)
            {
                cardTypeCodeList.Add(userType.CardTypeCode);
            }
            return cardTypeCodeList;
        }

        #endregion

        #region//大华接口相关

        public static Tcc_TempUserTypeInfo getTempUserType(string CardTypeCode)
        {
            return DallaViaervices.ReadTempUserTypeInfo(CardTypeCode);
        }

        public static Tcc_FixUserTypeInfo getFixUserType(string CardTypeCode)
        {
            return DallaViaervices.ReadFixUserTypeInfo(CardTypeCode);
        }

        public static void addPrice(string channelid, Tcc_TransitInfo transitInfo)
        {
            // Keeps only the newest transit per channel.
            if (HtPrice.ContainsKey(channelid))
            {
                HtPrice.Remove(channelid);
            }
            HtPrice.Add(channelid, transitInfo);
        }

        #endregion




        public static bool CalcVehicleTime(Tcc_PlateResult dataPlateResult)
        {

            // Returns true when the plate may be processed, that is when it is not queued or has
            // been queued for more than 600 units of UTC.ConvertDateTimeToInt. Example: a stored
            // 1000 and a new 1700 differ by 700, so the entry is removed and the plate accepted; a
            // difference of 300 returns false.
            if (HtVehicleNoData.Contains(dataPlateResult.VehicleNo))
            {
                DateTime dt = (DateTime)HtVehicleNoData[dataPlateResult.VehicleNo];
                int olDt = UTC.ConvertDateTimeToInt(dt);
                int newDt = UTC.ConvertDateTimeToInt(dataPlateResult.TransitTime);
                if ((newDt - olDt) > 600)
                {
                    Db_Models.SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP, string.Format("{0}队列中停留时长超过10分钟被移除", dataPlateResult.VehicleNo));
                    HtVehicleNoData.Remove(dataPlateResult.VehicleNo);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public static void closeForm()
        {
            // Once more than six forms are open, the oldest OutForm or EnterForm is closed and
            // removed so forms do not pile up.
            if (OpenFormList.Count > 6)
            {
                if (OpenFormList[0].GetType() == typeof(OutForm))
                {
                    ((OutForm)(OpenFormList[0])).OutClose();
                    OpenFormList.RemoveAt(0);
                }
                if (OpenFormList[0].GetType() == typeof(EnterForm))
                {
                    ((EnterForm)(OpenFormList[0])).OutClose();
                    OpenFormList.RemoveAt(0);
                }
            }
        }

        public static int ConvertDateTimeToInt(System.DateTime time)
        {
            // Seconds between the local time and 1970-01-01 converted to local time, truncated to
            // an int.
            double intResult = 0;
            System.DateTime unixStartTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            intResult = (time - unixStartTime).TotalSeconds;
            return (int)intResult;
        }

        /// <summary>
        /// 根据开头判断是否Alipay付款码
        /// </summary>
        /// <param name="authCode"></param>
        /// <returns></returns>
        public static bool isPayCode(string authCode)
        {

            // Prefixes come from constant items with ItemCode AuthCode, each ItemName a comma
            // list. The built-in list is used only when none are configured. An empty prefix, for
            // example from a trailing comma, matches every code.
            List<Pub_ConstItemInfo> itemList = (ConstList.Where(p => p.ItemCode.Equals("AuthCode")).ToList());

            if (itemList != null && itemList.Count > 0)
            {
                string[] cards = null;
                foreach (Pub_ConstItemInfo item in itemList)
                {
                    cards = item.ItemName.Split(',');
                    foreach (string bin in cards)
                    {
                        if (authCode.StartsWith(bin))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                string[] cards = { "10", "11", "12", "13", "14", "15", "25", "26", "27", "28", "29", "30" };
                foreach (string bin in cards)
                {
                    if (authCode.StartsWith(bin))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static void initAliPos()
        {
            // Loads each channel's POS IP from Tcc_AlipayPosInfo; for a repeated channelid the
            // first row wins.
            DataTable dt = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, "select * from Tcc_AlipayPosInfo");
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (!AliPos.ContainsKey(dr["channelid"].ToString()))
                    {
                        AliPos.Add(dr["channelid"].ToString(), dr["ip"].ToString());
                    }
                }
            }
        }

        public static string getTwoCameraChannel(Tcc_ChannelInfo channel)
        {
            // Returns the ID of the partner channel with the same InOutSign on the other
            // DeviceType 01 device sharing this main device's MachineNo, or null when none exists.
            string s = null;
            List<Tcc_ChannelInfo> channels = ChannelList;
            Tcc_DeviceInfo device = DeviceList.FirstOrDefault(p => p.DeviceID == channel.DeviceMain);
            if (device != null)
            {
                Tcc_DeviceInfo device2 = DeviceList.FirstOrDefault(p => p.MachineNo == device.MachineNo && p.DeviceID != device.DeviceID && p.DeviceType == "01");
                if (device2 != null)
                {
                    Tcc_ChannelInfo newchannel = channels.FirstOrDefault(p => p.DeviceMain == device2.DeviceID && p.InOutSign == channel.InOutSign);
                    if (newchannel != null)
                    {
                        s = newchannel.ChannelID+"";
                        return s;
                    }
                }

            }
            return s;
        }


        public static int video_PelbeLix_FGetImageCB2(int tHandle, uint uiImageId, ref PelbeLix_SDK.T_ImageUserInfo2 tImageInfo, ref PelbeLix_SDK.T_PicInfo tPicInfo)
        {
            // Native image callback of the PelbeLix SDK. It forwards to the delegate registered for
            // tHandle under PelbeLixCallBack_Lock, sleeps 10 ms and returns 0, or -1 after logging
            // an exception.
            try
            {
                video_PelbeLix_FGetImageCB2Delegate videoData = null;
                videoData = (video_PelbeLix_FGetImageCB2Delegate)(HtPelbeLixCallBackDel[tHandle]);
                if (videoData != null)
                {
                    bool lockFlag = false;
                    try
                    {
                        // The lockTaken form of Monitor.Enter ensures Exit runs only when the lock
                        // was actually acquired.
                        Monitor.Enter(PelbeLixCallBack_Lock, ref lockFlag);
                        videoData(tHandle, uiImageId, ref tImageInfo, ref tPicInfo);
                    }
                    finally
                    {
                        if (lockFlag)
                            Monitor.Exit(PelbeLixCallBack_Lock);
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
                Thread.Sleep(10);
                return -1;
            }
            Thread.Sleep(10);
            return 0;
        }
        private static object PelbeLixCallBack_Lock = new object();
        public static string GetAliPayInfoByCarNo(string vehicleNo, DateTime InTime)
        {
            // Returns the ChargeKind of the newest central charge for this plate whose entry time
            // equals InTime to the second and whose ChargeTime is later, or an empty string. Style
            // 120 formats InTime as yyyy-MM-dd HH:mm:ss, the same format as the parameter.
            string payType = "";
            string sql = "select top 1 * from Report_CenterChargeInfo where VehicleNo = @VehicleNo";
            sql += " and convert(varchar(20),InTime,120) = @InTime";
            sql += " and ChargeTime > @InTime";
            sql += " and len(ChargeKind) > 0  order by ChargeTime desc";
            DataTable dt = SqlHelper.ExecuteDataTable(Db_Services.Db_Manager.SqlConnectString, sql,
                new SqlParameter("@VehicleNo", vehicleNo),
                new SqlParameter("@InTime", InTime.ToString("yyyy-MM-dd HH:mm:ss")));

            if (dt != null && dt.Rows.Count > 0)
            {
                payType = dt.Rows[0]["ChargeKind"].ToString();

            }
            dt = null;
            return payType;
        }
    }
}
