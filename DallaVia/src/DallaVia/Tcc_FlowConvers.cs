/*
 * Turns each licence-plate read into a gate action. DataConvertToFlows is the entry point. It
 * rejects empty or filtered plates, plates shorter than seven characters, and reads repeated
 * within configured intervals, using static time tables keyed by in/out key and by device. It then
 * registers the plate in DallaViaervices.HtVehicleNoData and dispatches on the channel sign to
 * the enter or out flow. GetTransitInfo runs under one lock and resolves the real plate, its
 * issued vehicle record, card class, owner, department, discounts and visitor data into a
 * Tcc_TransitInfo, or returns null after rolling back when a step fails. Init clears the shared
 * tables and the pending plate list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DallaVia.Threads;
using Tcc_UserLibriary;
using ThoughtWorks.QRCode.Codec;
using Db_Models;
using Db_Services;
using System.Windows.Forms;
using Db_Models.Report;
using Db_Modelso.Lantalia;
using Db_Modelso.Report;

namespace DallaVia
{
    public class Tcc_FlowConvers
    {
        private static Hashtable htTempUserTypeInfo = new Hashtable();
        private static Hashtable htFixUserTypeInfo = new Hashtable();
        private static Hashtable htChannelInfo = new Hashtable();
        /// <summary>
        /// Maps a plate's in/out key (from InOutKeyToString) to the time of its last accepted read;
        /// repeatInOutTime reads and writes it for entry and exit channels alike.
        /// </summary>
        public static Hashtable htVehicleNoIn = new Hashtable();
        public static Hashtable htVehicleNoOut = new Hashtable();
        /// <summary>
        /// Maps a device ID to the time of the last read from that device that passed
        /// repeatCarnumTime, whatever the plate was.
        /// </summary>
        public static Hashtable htCarnumTime = new Hashtable();


        /// <summary>
        /// Serialises GetTransitInfo, so two reads arriving together cannot interleave plate
        /// matching, HtVehicleNoData updates and class selection inside that method.
        /// </summary>
        private static object transit_lock = new object();

        public static System.Drawing.Icon MainIcon;
        /// <summary>
        /// 本机工作站名称(参数设置新建本机工作站时使用)
        /// </summary>
        public static string WorkStationName = System.Environment.MachineName;
        public static IWin32Window Owner;

        public Tcc_FlowConvers()
        { }

        /// <summary>
        /// Empties every repeat-time table and DataConvert_Thread.PlateResultList. After a call, no
        /// earlier read can suppress a new one, and queued plate results are dropped.
        /// </summary>
        public static void Init()
        {
            htTempUserTypeInfo.Clear();
            htFixUserTypeInfo.Clear();
            htChannelInfo.Clear();
            htVehicleNoIn.Clear();
            htVehicleNoOut.Clear();
            htCarnumTime.Clear();
            DataConvert_Thread.PlateResultList.Clear();
        }

        /// <summary>
        /// Returns true when the plate contains any comma-separated entry of the VehicleNoFilter
        /// parameter at an index above zero; an empty or blank parameter filters nothing. Example:
        /// parameter "警,挂" and plate "粤B1234挂" give IndexOf 6 &gt; 0, so the result is true and
        /// DataConvertToFlows discards the read.
        /// </summary>
        private static bool FilterSpecialChar(string vehicleNo)
        {
            string tccGeneralParam = Tcc_GeneralParams.GetTccGeneralParam("VehicleNoFilter");
            if (tccGeneralParam.Trim().Equals(""))
                return false;
            string[] strArray = tccGeneralParam.Split(',');
            return ((IEnumerable<string>)strArray).Where<string>((Func<string, bool>)(p => vehicleNo.IndexOf(p) > 0)).Count<string>() > 0;
        }

        /// <summary>
        /// Detects a repeat read of the same in/out key. Signs "01" and "04" use
        /// ForbidRepeatInTime, "02" and "03" use ForbidRepeatOutTime, and any other sign never
        /// counts as a repeat; a window of zero or less disables the check. The stored time is
        /// refreshed only on acceptance, so the window runs from the last accepted read. Example:
        /// window 30, accepted at t=0: reads at t=10 and t=25 are dropped, and a read at t=35 is
        /// accepted and becomes the new start.
        /// </summary>
        private static bool repeatInOutTime(Tcc_PlateResult plateResult)
        {
            bool flag = false;
            string key = plateResult.InOutKeyToString();
            if (htVehicleNoIn[key] != null)
            {
                DateTime dateTime1 = (DateTime)htVehicleNoIn[key];
                TimeSpan timeSpan = DateTime.Now - dateTime1;
                // The absolute value keeps the age positive if the clock moved backwards. The cast
                // truncates, so an age of 30.9 s counts as 30 and still falls inside a 30 s
                // window.
                int num1 = (int)Math.Abs(timeSpan.TotalSeconds);
                string inOutSign = plateResult.ChannelInfo.InOutSign;
                if (inOutSign != null)
                {
                    switch (inOutSign)
                    {
                        case "01":
                        case "04":
                            if (Tcc_GeneralParams.ForbidRepeatInTime > 0 && num1 <= Tcc_GeneralParams.ForbidRepeatInTime)
                            {
                                flag = true;
                                break;
                            }
                            break;
                        case "02":
                        case "03":
                            if (Tcc_GeneralParams.ForbidRepeatOutTime > 0 && num1 <= Tcc_GeneralParams.ForbidRepeatOutTime)
                                flag = true;
                            break;
                    }
                }
            }
            if (!flag)
                htVehicleNoIn[key] = (object)DateTime.Now;
            return flag;
        }


        /// <summary>
        /// Drops every read from a device for InvalidateCarnumTime seconds after that device's last
        /// accepted read, regardless of plate; zero or less disables the check. As in
        /// repeatInOutTime, only accepted reads refresh the stored time.
        /// </summary>
        private static bool repeatCarnumTime(Tcc_PlateResult plateResult)
        {
            bool flag = false;
            string key = plateResult.DeviceInfo.DeviceID.ToString();
            if (htCarnumTime[key] != null)
            {
                DateTime dateTime1 = (DateTime)htCarnumTime[key];
                TimeSpan timeSpan = DateTime.Now - dateTime1;
                int num1 = (int)Math.Abs(timeSpan.TotalSeconds);
                if (Tcc_GeneralParams.InvalidateCarnumTime > 0 && num1 <= Tcc_GeneralParams.InvalidateCarnumTime)
                    flag = true;
            }
            if (!flag)
                htCarnumTime[key] = (object)DateTime.Now;
            return flag;
        }

        //间隔指定时间，出入口的车牌相同就认为无效
        private static bool InvalidateSameCarnumTime(Tcc_PlateResult plateResult)
        {
            bool flag = false;
            // A zero or negative InvalidateSameCarnumTime turns this check off, and the read
            // passes. Otherwise a "02" channel looks for an in-record of this plate, and every
            // other sign looks for an in/out record, each passing the interval to
            // DallaViaervices. Any record found makes the read invalid.
            if (Tcc_GeneralParams.InvalidateSameCarnumTime > 0)
            {
                if (plateResult.ChannelInfo.InOutSign == "02")
                {
                    Report_VehicleInInfo vehicleInInfo = DallaViaervices.ReadVehicleInInfo(plateResult.VehicleNo,
                        Tcc_GeneralParams.InvalidateSameCarnumTime);
                    if (vehicleInInfo != null)
                        flag = true;
                }
                else
                {
                    Report_VehicleInOutInfo vehicleInOutInfo = DallaViaervices.ReadVehicleInOutInfo(plateResult.VehicleNo,
                        Tcc_GeneralParams.InvalidateSameCarnumTime);
                    if (vehicleInOutInfo != null)
                        flag = true;
                }
            }

            return flag;
        }

        /// <summary>
        /// 获取车辆通行信息
        /// </summary>
        /// <param name="plateResult"></param>
        /// <returns></returns>
        public static Tcc_TransitInfo GetTransitInfo(Tcc_PlateResult plateResult)
        {
            //取得并发锁，确保数据处理的准确性
            lock (transit_lock)
            {
                // Any exception below, including Single finding zero or several areas for the
                // channel, lands in the catch. The catch rolls back via DeleteFlowBackDataInfo and
                // returns null.
                try
                {
                    Tcc_ChannelInfo channelInfo = plateResult.ChannelInfo;
                    SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP,
                        string.Format("获取车辆通行信息开始,车牌号码：{0}，时间：{1}", plateResult.VehicleNo, plateResult.TransitTime));
                    // Only a non-empty plate with a known channel and a transit time from 1970
                    // onward is resolved. Anything else falls through to the final return null
                    // with no rollback.
                    if (plateResult.VehicleNo != string.Empty && channelInfo !=null && plateResult.TransitTime >= DateTime.Parse("1970-01-01"))
                    {
                        // Single throws unless exactly one configured area has the channel's
                        // AreaID.
                        Tcc_AreaInfo tccAreaInfo1 =
                            DallaViaervices.AreaList.Where<Tcc_AreaInfo>(
                                    (Func<Tcc_AreaInfo, bool>)(p => p.AreaID == channelInfo.AreaID)).Single<Tcc_AreaInfo>();
                        // flag stays true while the vehicle is charged under a temporary class
                        // (userType1) and turns false when a fixed class (fixUserType1) applies.
                        // The later branches and the class log line choose on it.
                        bool flag = true;
                        Pub_UseBaseInfo pubUseBaseInfo1 = (Pub_UseBaseInfo)null;
                        Pub_DeptInfo pubDeptInfo1 = (Pub_DeptInfo)null;
                        Tcc_TempUserTypeInfo userType1 = (Tcc_TempUserTypeInfo)null;
                        Tcc_FixUserTypeInfo fixUserType1 = (Tcc_FixUserTypeInfo)null;
                        // A card type code carried on the read takes priority. It is tried as a
                        // temporary class first and only then as a fixed class.
                        if (plateResult.CardTypeCode != null && plateResult.CardTypeCode != string.Empty)
                        {
                            userType1 = DallaViaervices.getTempUserType(plateResult.CardTypeCode);
                            if (userType1 == null)
                                fixUserType1 = DallaViaervices.getFixUserType(plateResult.CardTypeCode);
                        }
                        // MatchingVehicleInfo may return a different plate than the camera read.
                        // An empty result means there is no usable plate, and the method returns
                        // null.
                        string vehicleNo1 = DallaViaervices.MatchingVehicleInfo(plateResult);
                        Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, "匹配到真正车牌:" + plateResult.VehicleNo + " -> " + vehicleNo1, Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                        if (vehicleNo1.Equals(string.Empty))
                            return (Tcc_TransitInfo)null;
                        // Discounts are looked up with the matched plate, before
                        // plateResult.VehicleNo is overwritten with it.
                        List<Report_Discount> discountNew = Db_Services.Report.Report_DiscountService.ReadOneDiscount_New(vehicleNo1);
                        // When the plate was corrected, the raw plate's entry in HtVehicleNoData
                        // is removed and CalcVehicleTime is rerun for the corrected plate, whose
                        // entry is then added. The busy check therefore applies to the real plate.
                        // If CalcVehicleTime refuses, the image is deleted and null is returned.
                        if (plateResult.VehicleNo != vehicleNo1)
                        {
                            if (DallaViaervices.HtVehicleNoData.Contains((object)plateResult.VehicleNo))
                                DallaViaervices.HtVehicleNoData.Remove((object)plateResult.VehicleNo);
                            plateResult.VehicleNo = vehicleNo1;
                            if (!DallaViaervices.CalcVehicleTime(plateResult))
                            {
                                SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP,
                                    string.Format("匹配到车牌{0}该车牌前一流程未结束，不处理", plateResult.VehicleNo));
                                Tcc_MoveJpegFile.DeleteTempFile(plateResult.VehicleImageFile);
                                return (Tcc_TransitInfo)null;
                            }
                            if (!DallaViaervices.HtVehicleNoData.Contains((object)plateResult.VehicleNo))
                                DallaViaervices.HtVehicleNoData.Add((object)plateResult.VehicleNo, (object)DateTime.Now);
                        }
                        Tcc_VehicleInfo vehicleInfo1 = DallaViaervices.ReadVehicleInfo(plateResult.VehicleNo);
                        SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("获取固定车信息,车牌号码：{0}，时间：{1}", plateResult.VehicleNo,
                            plateResult.TransitTime));
                        //入场是月卡车而发行表无此车，则当临时出场
                        if (fixUserType1 != null && vehicleInfo1 == null)
                        {
                            Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, "入场是月卡车而发行表无此车，则当临时出场:" + plateResult.VehicleNo, Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                            // The read is re-coded to temporary class "36". If that class is not
                            // configured, the flow is rolled back and null is returned.
                            plateResult.CardTypeCode = "36";
                            userType1 = DallaViaervices.getTempUserType(plateResult.CardTypeCode);
                            fixUserType1 = (Tcc_FixUserTypeInfo)null;
                            if (userType1 == null)
                            {
                                DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                                return (Tcc_TransitInfo)null;
                            }
                        }
                        // An issued record fills in the class when the read carried none: a fixed
                        // class from the record's card type, otherwise a temporary one. The record
                        // also supplies the owner and, when the owner exists, the department.
                        if (vehicleInfo1 != null)
                        {
                            if (fixUserType1 == null)
                                fixUserType1 = DallaViaervices.getFixUserType(vehicleInfo1.CardTypeCode);
                            flag = fixUserType1 == null;
                            if (flag)
                            {
                                if (userType1 == null)
                                    userType1 = DallaViaervices.getTempUserType(vehicleInfo1.CardTypeCode);
                            }
                            else if (channelInfo.InOutSign == "02" || channelInfo.InOutSign == "03")
                            {
                                // On exit channels ("02", "03") a fixed vehicle inside its
                                // BeginDate–EndDate range may still be charged. Card types "32",
                                // "3B", "3C" and "3D" map to a configured temporary class when the
                                // matching MonthXPay switch is on. Outside the range nothing
                                // changes here, and the fixed class stays.
                                if (vehicleInfo1.BeginDate <= plateResult.TransitTime && vehicleInfo1.EndDate >= plateResult.TransitTime)
                                {
                                    string iReplace = string.Empty;
                                    switch (vehicleInfo1.CardTypeCode)
                                    {
                                        case "32":
                                            if (Tcc_GeneralParams.MonthAPay)
                                            {
                                                iReplace = Tcc_GeneralParams.MonthAPayCardType;
                                            }
                                            break;
                                        case "3B":
                                            if (Tcc_GeneralParams.MonthBPay)
                                            {
                                                iReplace = Tcc_GeneralParams.MonthBPayCardType;
                                            }
                                            break;
                                        case "3C":
                                            if (Tcc_GeneralParams.MonthCPay)
                                            {
                                                iReplace = Tcc_GeneralParams.MonthCPayCardType;
                                            }
                                            break;
                                        case "3D":
                                            if (Tcc_GeneralParams.MonthDPay)
                                            {
                                                iReplace = Tcc_GeneralParams.MonthDPayCardType;
                                            }
                                            break;
                                    }
                                    // Example: record card type "3B", MonthBPay on,
                                    // MonthBPayCardType "37". Class "37" is loaded, "临时" in its
                                    // name becomes "月临", the fixed class is dropped and flag
                                    // becomes true, so the exit is charged. A userType1 already
                                    // set from the read's card code is kept instead of loading
                                    // "37".
                                    if (iReplace != string.Empty)
                                    {
                                        Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, "指定月卡车需收费:" + plateResult.VehicleNo + ",收费类型: " + iReplace, Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                                        if (userType1 == null)
                                        {
                                            userType1 = DallaViaervices.getTempUserType(iReplace);
                                            if (userType1 != null)
                                                userType1.CardTypeName = userType1.CardTypeName.Replace("临时", "月临");
                                        }
                                        fixUserType1 = (Tcc_FixUserTypeInfo)null;
                                        flag = fixUserType1 == null;
                                    }
                                }
                            }
                            pubUseBaseInfo1 = DallaViaervices.ReadUseBaseInfo(vehicleInfo1.UserID);
                            if (pubUseBaseInfo1 != null)
                                pubDeptInfo1 = Pub_DeptInfoService.ReadDeptInfo(vehicleInfo1.DeptCode);
                        }
                        // Entry reads ("01") still without a class take it from the lane's
                        // TempCardTypeCode when one is set, otherwise from the plate. Learner
                        // plates (containing 学 or 教, with XueJiaoByBlueFlag on) get "38" for
                        // vehicle type "17" and "36" otherwise. Other plates get "39" (type 17,
                        // yellow), "38" (type 17, other colour), "37" (yellow) or "36".
                        if (flag && userType1 == null && channelInfo.InOutSign == "01")
                        {
                            if (!channelInfo.TempCardTypeCode.Equals(""))
                            {
                                userType1 = DallaViaervices.getTempUserType(channelInfo.TempCardTypeCode);
                                Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, "指定车道车类:" + plateResult.VehicleNo + ",车类型: " + channelInfo.TempCardTypeCode, Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                            }
                            else if ((plateResult.VehicleNo.IndexOf("学") >= 0 || plateResult.VehicleNo.IndexOf("教") >= 0) && DallaViaervices.XueJiaoByBlueFlag)
                            {
                                //【教练车车类计费】0；是、1；否
                                if (plateResult.VehicleType.Equals("17"))                                        
                                    userType1 = new Tcc_TempUserTypeInfo("38", "临时车C");
                                else
                                    userType1 = new Tcc_TempUserTypeInfo("36", "临时车A");
                            }
                            else
                            {
                                //17:农用车(一般是大车，新能源黄牌),三轮摩托
                                if (plateResult.VehicleType.Equals("17"))
                                {
                                    if (plateResult.VehicleColor == "黄色")
                                        userType1 = new Tcc_TempUserTypeInfo("39", "临时车D");
                                    else
                                        userType1 = new Tcc_TempUserTypeInfo("38", "临时车C");
                                }
                                else
                                {
                                    if (plateResult.VehicleColor == "黄色")
                                        userType1 = new Tcc_TempUserTypeInfo("37", "临时车B");//黄牌小车
                                    else
                                        userType1 = new Tcc_TempUserTypeInfo("36", "临时车A");//蓝牌小车
                                }
                            }
                        }
                        //读取无配置进场车道时的车类型， 取进场事件里的车类型
                        if (flag && userType1 == null)
                        {
                            //若需支付，则取正确的车类型
                            if (channelInfo.InOutSign == "02" || channelInfo.InOutSign == "03")
                            {
                                // Exit reads still without a class reuse the card type stored on
                                // this area's in-record for the matched plate.
                                Report_VehicleInInfo vehicleInInfo =
                                    DallaViaervices.ReadVehicleInInfo(channelInfo.AreaID, vehicleNo1);
                                if (vehicleInInfo != null)
                                {
                                    // The in-record holds the card type as a number, and base-16
                                    // text turns it back into a code; for example, 54 becomes
                                    // "36".
                                    string cardCode = Convert.ToString(vehicleInInfo.CardTypeCode, 16);
                                    userType1 = DallaViaervices.getTempUserType(cardCode);
                                    if (userType1 == null)
                                    {
                                        //找不到配置入场车道或者进场记录的场合
                                        cardCode = "36";
                                        userType1 = DallaViaervices.getTempUserType(cardCode);
                                    }
                                    Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, "场内车类:" + plateResult.VehicleNo + ",车类型: " + cardCode, Db_Services.Pub_OptInfoService.CurOptInfo.OptName);
                                }
                                else
                                {
                                    // With no in-record, the class is derived from the plate text,
                                    // vehicle type "17" and yellow colour.
                                    if ((plateResult.VehicleNo.IndexOf("学") >= 0 || plateResult.VehicleNo.IndexOf("教") >= 0) && DallaViaervices.XueJiaoByBlueFlag)
                                    {
                                        //【教练车车类计费】0；是、1；否
                                        if (plateResult.VehicleType.Equals("17"))
                                            userType1 = new Tcc_TempUserTypeInfo("38", "临时车C");
                                        else
                                            userType1 = new Tcc_TempUserTypeInfo("36", "临时车A");
                                    }
                                    else
                                    {
                                        //17:农用车(一般是大车，新能源黄牌),三轮摩托
                                        if (plateResult.VehicleType.Equals("17"))
                                        {
                                            if (plateResult.VehicleColor == "黄色")
                                                userType1 = new Tcc_TempUserTypeInfo("39", "临时车D");
                                            else
                                                userType1 = new Tcc_TempUserTypeInfo("38", "临时车C");
                                        }
                                        else
                                        {
                                            if (plateResult.VehicleColor == "黄色")
                                                userType1 = new Tcc_TempUserTypeInfo("37", "临时车B");//黄牌小车
                                            else
                                                userType1 = new Tcc_TempUserTypeInfo("36", "临时车A");//蓝牌小车
                                        }
                                    }
                                }
                            }
                        }
                        if (flag)
                            SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("车辆信息：{0}，车类：{1}", plateResult.VehicleNo, userType1.CardTypeName));
                        else
                            SysExceptInfo.WriteLogToTxt(plateResult.DeviceInfo.DeviceIP, string.Format("车辆信息：{0}，车类：{1}", plateResult.VehicleNo, fixUserType1.CardTypeName));
                        //VisitorInfo
                        Tcc_VisitorInfo tccVisitorInfo1 = null;
                        // Entry reads look up the plate's visitor booking for entering; every
                        // other sign looks up the booking for leaving.
                        if (plateResult.ChannelInfo.InOutSign == "01")//入口
                        {
                            tccVisitorInfo1 = Db_Services.Tcc.Tcc_VisitorInfoService.ReadVisitorInfoByCarnumber(plateResult.VehicleNo);
                        }
                        else//出口
                        {
                            tccVisitorInfo1 = Db_Services.Tcc.Tcc_VisitorInfoService.ReadOutVisitorInfoByCarnumber(plateResult.VehicleNo);
                        }
                            
                        // The record bundles the read with its device and channel, the area, the
                        // resolved classes, owner, department, current operator, discounts and
                        // visitor data for the enter or exit flow.
                        return new Tcc_TransitInfo(plateResult, vehicleInfo1, pubUseBaseInfo1, pubDeptInfo1, plateResult.DeviceInfo, channelInfo, tccAreaInfo1, userType1, fixUserType1, Db_Services.Pub_OptInfoService.CurOptInfo, discountNew, tccVisitorInfo1);
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back this read's flow state before logging, so the caller sees only
                    // null.
                    DallaViaervices.DeleteFlowBackDataInfo(plateResult);
                    SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                    sysExceptInfo.WriteExceptLogToTxt();
                    return (Tcc_TransitInfo)null;
                }
                // Reached only when the plate, channel or transit-time guard at the top fails.
                return null;
            }
        }

        private static void ShowFlasrInfo(Tcc_PlateResult dataPlateResult, string DescStr)
        {
        }

        /// <summary>
        /// 车辆数据到达后转化为流程
        /// </summary>
        /// <param name="dataPlateResult">车辆信息</param>
        public static void DataConvertToFlows(Tcc_PlateResult dataPlateResult)
        {
            // Checks run in a fixed order, and the first failure ends processing: empty plate or
            // missing channel, filter characters, length under seven, repeat in/out key, repeat
            // device read, same plate at a gate within the interval, then the busy check.
            // repeatInOutTime and repeatCarnumTime refresh their tables only on acceptance, and
            // each check runs only if the earlier ones passed. Reordering them therefore changes
            // which timestamps get recorded.
            Tcc_ChannelInfo channelInfo = dataPlateResult.ChannelInfo;
            if (dataPlateResult.VehicleNo == string.Empty || channelInfo == null)
            {
                Tcc_MoveJpegFile.DeleteTempFile(dataPlateResult.VehicleImageFile);
            }
            else
            {
                if (FilterSpecialChar(dataPlateResult.VehicleNo))
                {
                    Tcc_MoveJpegFile.DeleteTempFile(dataPlateResult.VehicleImageFile);
                    SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP,
                        string.Format("{0}过滤特殊字符，不处理", dataPlateResult.VehicleNo));
                }
                else if (dataPlateResult.VehicleNo.Length >= 7)
                {
                    // 过滤出入同牌
                    if (repeatInOutTime(dataPlateResult))
                    {
                        SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP,
                            string.Format("{0}间隔时间内重复进场或出场", dataPlateResult.VehicleNo));
                        Tcc_MoveJpegFile.DeleteTempFile(dataPlateResult.VehicleImageFile);
                        ShowFlasrInfo(dataPlateResult, "间隔时间内重复进场或出场");
                    }
                    else if (repeatCarnumTime(dataPlateResult))
                    {
                        SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP,
                            string.Format("{0}时间间隔内识别结果无效", dataPlateResult.VehicleNo));
                        Tcc_MoveJpegFile.DeleteTempFile(dataPlateResult.VehicleImageFile);
                        ShowFlasrInfo(dataPlateResult, "时间间隔内识别结果无效");
                    }
                    else if (InvalidateSameCarnumTime(dataPlateResult))
                    {
                        SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP,
                            string.Format("{0}出入口识别到相同车牌认为无效的时间间隔", dataPlateResult.VehicleNo));
                        Tcc_MoveJpegFile.DeleteTempFile(dataPlateResult.VehicleImageFile);
                        ShowFlasrInfo(dataPlateResult, "时间间隔内出入口识别到相同车牌无效");
                    }
                    else
                    {
                        // CalcVehicleTime returning false is logged as the plate's earlier flow
                        // not yet finished. Only on true is the plate registered in
                        // HtVehicleNoData with the current time.
                        if (!DallaViaervices.CalcVehicleTime(dataPlateResult))
                        {
                            SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP,
                                string.Format("{0}该车牌前一流程未结束，不处理", dataPlateResult.VehicleNo));
                            Tcc_MoveJpegFile.DeleteTempFile(dataPlateResult.VehicleImageFile);
                        }
                        else
                        {
                            // This is the entry that GetTransitInfo removes and replaces when it
                            // corrects the plate.
                            DallaViaervices.HtVehicleNoData.Add((object)dataPlateResult.VehicleNo, (object)DateTime.Now);
                            SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP,
                                string.Format("{0}队列数{1}", dataPlateResult.DeviceInfo.DeviceIP,
                                    DallaViaervices.HtVehicleNoData.Count));
                            // A channel FlowNo of 0 selects the standard enter and exit flows; any
                            // other value goes to ExecuteCustomFlows.
                            if (channelInfo.FlowNo == 0)
                                ExecuteFlows(dataPlateResult);
                            else
                                ExecuteCustomFlows(dataPlateResult);
                        }
                    }
                }
                else
                {
                    SysExceptInfo.WriteLogToTxt(dataPlateResult.DeviceInfo.DeviceIP,
                        string.Format("{0}车牌号码小于7位禁止入场", dataPlateResult.VehicleNo));
                    Tcc_MoveJpegFile.DeleteTempFile(dataPlateResult.VehicleImageFile);
                }
            }
        }

        /// <summary>
        /// Dispatches on the channel sign: "01" runs UserEnterFlow, and "02" and "03" run
        /// UserOutFlow. "04", "05" and any other sign start no flow.
        /// </summary>
        public static void ExecuteFlows(Tcc_PlateResult dataPlateResult)
        {
            if (dataPlateResult.ChannelInfo == null)
                return;
            switch (dataPlateResult.ChannelInfo.InOutSign)
            {
                case "01":
                    DallaVia.Flows.UserEnterFlow.ExecFlow(dataPlateResult);
                    break;
                case "02":
                case "03":
                    DallaVia.Flows.UserOutFlow.ExecFlow(dataPlateResult);
                    break;
                case "04":
                case "05":
                    break;
            }
        }

        public static void  ExecuteCustomFlows(Tcc_PlateResult dataPlateResult)
        {
            if (dataPlateResult.ChannelInfo == null)
                return;
        }
    }
}
