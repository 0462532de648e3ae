/*
 * Decides whether a registered vehicle read at an entrance lane may enter, and records the
 * outcome. doExecFlowOneTask runs checks in a fixed order on one shared transitInfo:
 * hardware-opened gate, army and special vehicles, lane permission, validity, repeat entry, then
 * lot or owner capacity. It returns at the first branch that settles the case. Several branches
 * rewrite transitInfo as a temporary user and hand it to TempUserEnterFlow, which finishes the
 * entry instead of this class. OnePMVehicleInfo is the owner-space check shared by two paths, and
 * a full lot can block the thread on a modal EnterForm until an operator answers.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Db_Models;
using Db_Services;
using Newtonsoft.Json;
using Tcc_UserLibriary;
using ElneRix;
using Net_Devices;
using Helpers;

namespace DallaVia
{
    /// <summary>
    /// The entry method hides the base class's static doExecFlowOneTask with new, so it runs only
    /// when called through FixUserEnterFlow; a call through the base type name reaches the base
    /// version.
    /// </summary>
    public class FixUserEnterFlow : DallaVia.Flows.UserEnterFlow
    {
        /// <summary>
        /// 执行流程
        /// </summary>
        /// <param name="transitInfo"></param>
        public static new void doExecFlowOneTask(Tcc_TransitInfo transitInfo)
        {
            try
            {

                // Logged before the channel check, so even a task dropped for lack of a channel
                // leaves a trace.
                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}进入固定车入场流程", transitInfo.PlateResult.VehicleNo));
                // Without a channel the task ends with nothing saved; later steps read
                // ChannelInfo.ChannelName for every abnormal record.
                if (transitInfo.ChannelInfo == null)
                {
                    return;
                }
                // 绑定车道 is the state this method treats as "may proceed"; every later decision
                // compares against it and resets to it.
                TransitState resultState = TransitState.In_OK;
                // IsSoftOpen false means the gate was already opened by hardware, so the entry is
                // only recorded as 硬件开闸入场 and none of the checks below run.
                if (!transitInfo.PlateResult.IsSoftOpen)
                {
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}硬件开闸，软件不处理", transitInfo.PlateResult.VehicleNo));
                    resultState = TransitState.HardOpen;
                    DallaViaervices.SaveVehicleInInfo(transitInfo, resultState);
                    return;
                }
                // Army and special vehicles are tested before lane permission; a true result ends
                // this flow with nothing saved here.
                if (DallaViaervices.IsArmyVehicleNo(transitInfo, TransitState.In_OK))//军车优先处理
                {
                    return;
                }
                if (DallaViaervices.HasSpecialVehicleNoIn(transitInfo))//特殊车入场优先处理
                {
                    return;
                }
                // HasTransitPurview takes the current state and returns the next one; any result
                // other than 绑定车道 that no branch below turns back ends in the refusal block.
                resultState = DallaViaervices.HasTransitPurview(transitInfo, resultState);
                // The no-permission case becomes a temporary entry only when all of these hold: a
                // fixed user type exists, the lot is a big-area one, FixUserNoPriviewToTemp is on
                // and UserTypeCode is 2. Otherwise 无车道权限 is refused below.
                if (resultState == TransitState.No_Purview && transitInfo.FixUserTypeInfo != null && transitInfo.AreaInfo.BigAreaL && Tcc_GeneralParams.FixUserNoPriviewToTemp && transitInfo.UserTypeCode == 2)
                {
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}固定车无车道权限当临时车入场", transitInfo.PlateResult.VehicleNo));
                    SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "固定车无车道权限当临时车入场:" + transitInfo.PlateResult.VehicleNo, Pub_OptInfoService.CurOptInfo.OptName);
                    string tempCardName = String.Empty;
                    // The monthly card code is mapped to a temporary code and name; when no
                    // temporary user type is configured for that code, one is built from the pair,
                    // so TempUserTypeInfo is never left null.
                    String tempCard = DallaViaervices.GetMonthToTempCardTypeCode(transitInfo.CardTypeCode, out tempCardName);
                    Tcc_TempUserTypeInfo userType = DallaViaervices.getTempUserType(tempCard);
                    if (userType == null)
                    {
                        userType = new Tcc_TempUserTypeInfo(tempCard, tempCardName);
                    }
                    // Replace leaves the name unchanged when it does not contain "临时".
                    userType.CardTypeName = userType.CardTypeName.Replace("临时", "月临");
                    transitInfo.CardTypeCode = tempCard;
                    transitInfo.TempUserTypeInfo = userType;
                    // FixUserTypeInfo is cleared first so that IsTempUser evaluates to true.
                    // VehicleInfo is cleared on this path but not on the small-area expiry path
                    // below.
                    transitInfo.FixUserTypeInfo = null;
                    transitInfo.IsTempUser = transitInfo.FixUserTypeInfo == null;
                    transitInfo.UserTypeCode = 0;
                    transitInfo.VehicleInfo = null;
                    // The temporary flow handles the saving; returning straight after keeps this
                    // flow from saving a second record.
                    DallaVia.TempUserEnterFlow.doExecFlowOneTask(transitInfo);
                    return;
                }
                // Filled through ref by GetInState with the vehicle's existing in-lot record,
                // which RepeatFixInProcess needs.
                Report_VehicleInInfo inInfo = null;
                // An expired vehicle in a big-area lot is refused when UserTypeCode is 3.
                // Otherwise, with MoneyFixOverTime on, it goes on to enter and be charged. With
                // the option off, the state stays 月租车已过期 and the refusal block handles it.
                if (transitInfo.AreaInfo.BigAreaL && resultState == TransitState.No_Term)
                {
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}不在有效期内", transitInfo.PlateResult.VehicleNo));
                    if (transitInfo.UserTypeCode == 3)
                    {
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}免费车不在有效期内禁止入场", transitInfo.PlateResult.VehicleNo));
                        DallaViaervices.SaveVehicleInInfo(transitInfo, resultState);
                        //记录大车场免费车不在有效期内禁止入场
                        Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01", "免费车不在有效期内", transitInfo.PlateResult.VehicleImageFile);
                        return;
                    }
                    //固定车过期费用
                    if (Tcc_GeneralParams.MoneyFixOverTime)
                    {
                        // Flags the overdue-fee entry; OnePMVehicleInfo sets it back to 0 if the
                        // vehicle is then turned into a temporary user.
                        transitInfo.FixCardTimerOver = 1;
                        resultState = TransitState.In_OK;
                        resultState = DallaViaervices.GetInState(transitInfo, ref inInfo);
                        // Here a repeat entry goes to RepeatFixInProcess only when the existing
                        // record's card code, formatted as two uppercase hex digits (0x0A gives
                        // "0A"), is a month card. Otherwise it continues as a fresh entry.
                        if (resultState == TransitState.In)
                        {
                            if (Tcc_UserLibriary.ConstItemDataMng.IsMonthCard(inInfo.CardTypeCode.ToString("X2")))
                            {
                                DallaViaervices.RepeatFixInProcess(transitInfo, inInfo, resultState);
                                return;
                            }
                        }
                        // Forced back to 绑定车道 so the vehicle skips the refusal block and goes on
                        // through the big-area repeat and capacity checks.
                        resultState = TransitState.In_OK;
                        // True means OnePMVehicleInfo has already saved a refusal or handed the
                        // vehicle to the temporary flow.
                        if (transitInfo.UseBaseInfo != null && OnePMVehicleInfo(transitInfo))
                        {
                            return;
                        }
                    }

                }
                // Every state other than 绑定车道 gets a reason text, a text log, an abnormal record
                // and a save with that state. States not named below leave errorStr empty but are
                // still saved as refused.
                if (resultState != TransitState.In_OK)
                {
                    string errorStr = string.Empty;
                    if (resultState == TransitState.Blacklist)
                    {
                        errorStr = "黑名单禁止入场";
                    }
                    // Only 报停 with MonthStopByTempIn on can be turned back to 绑定车道. That case
                    // still writes the log and abnormal record, with its own reason text, before
                    // continuing.
                    if (resultState == TransitState.Loss)
                    {
                        //开启月租车报停当临时车入场配置文件
                        if (Tcc_GeneralParams.MonthStopByTempIn)
                        {
                            //改为当临时车进出场
                            resultState = TransitState.In_OK;
                            errorStr = "月租车报停当临时车入场";
                        }
                        else
                        {
                            errorStr = "车辆已报停禁止入场";
                        }
                    }
                    if (resultState == TransitState.No_Purview)
                    {
                        errorStr = "无车道权限禁止入场";
                    }
                    if (resultState == TransitState.No_Term)
                    {
                        errorStr = "月租车过期禁止入场";
                    }
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}固定车禁止入场 {1}", transitInfo.PlateResult.VehicleNo, errorStr));
                    //记录大车场非法车(黑名单，报停，无车道权限，过期)
                    Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01", errorStr, transitInfo.PlateResult.VehicleImageFile);
                    //月租车报停当临时车入场
                    if (resultState == TransitState.In_OK)
                    {
                        // The suspended-but-admitted vehicle still gets a repeat-entry check.
                        // Unlike the overdue path, any repeat goes to RepeatFixInProcess whatever
                        // the old card type, and transitInfo is not rewritten as a temporary user.
                        resultState = DallaViaervices.GetInState(transitInfo, ref inInfo);
                        if (resultState == TransitState.In)
                        {
                            DallaViaervices.RepeatFixInProcess(transitInfo, inInfo, resultState);
                            return;
                        }
                        resultState = TransitState.In_OK;
                    }

                    // A single save covers both a refused state and the suspended vehicle admitted
                    // with 绑定车道.
                    DallaViaervices.SaveVehicleInInfo(transitInfo, resultState);
                    return;
                }
                // In a lot that is not big-area, BigArealIsVehicleInInfo returns both a state and
                // a card code; any state other than 绑定车道 skips the repeat and capacity checks and
                // is saved as it is.
                if (!transitInfo.AreaInfo.BigAreaL)//小车场
                {
                    Byte cardTypeCode = 0x00;
                    resultState = DallaViaervices.BigArealIsVehicleInInfo(transitInfo, out cardTypeCode);
                    if (resultState == TransitState.In_OK)
                    {
                        resultState = DallaViaervices.GetInState(transitInfo, ref inInfo);
                        if (resultState == TransitState.In)
                        {
                            DallaViaervices.RepeatFixInProcess(transitInfo, inInfo, resultState);
                            return;
                        }
                        // A card code of 0x00 means no code came back. Otherwise it is formatted
                        // as two hex digits (0x05 becomes "05") and, when that is a temporary
                        // card, the monthly vehicle is sent through the temporary flow.
                        if (cardTypeCode != 0x00)
                        {
                            String cardTypeStr = cardTypeCode.ToString("X2");
                            if (Tcc_UserLibriary.ConstItemDataMng.IsTempCard(cardTypeStr))
                            {
                                // The log reads VehicleInfo.EndDate, so this path needs
                                // VehicleInfo to be set; unlike the lane-permission redirect it
                                // keeps VehicleInfo rather than clearing it.
                                SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "月租车过期按临时车收费入场:" + transitInfo.PlateResult.VehicleNo + ",有效止日：" + transitInfo.VehicleInfo.EndDate.ToString("yyyy-MM-dd HH:mm:ss"), Pub_OptInfoService.CurOptInfo.OptName);
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}月卡过期当临时车", transitInfo.PlateResult.VehicleNo));
                                string tempCardName = String.Empty;
                                String tempCard = DallaViaervices.GetMonthToTempCardTypeCode(cardTypeStr, out tempCardName);
                                Tcc_TempUserTypeInfo userType = DallaViaervices.getTempUserType(tempCard);
                                if (userType == null)
                                {
                                    userType = new Tcc_TempUserTypeInfo(tempCard, tempCardName);
                                }
                                userType.CardTypeName = userType.CardTypeName.Replace("临时", "月临");
                                transitInfo.CardTypeCode = tempCard;
                                transitInfo.TempUserTypeInfo = userType;
                                transitInfo.FixUserTypeInfo = null;
                                transitInfo.IsTempUser = transitInfo.FixUserTypeInfo == null;
                                transitInfo.UserTypeCode = 0;
                                DallaVia.TempUserEnterFlow.doExecFlowOneTask(transitInfo);
                                return;
                            }
                        }
                        // Reset so that the capacity check alone decides the outcome from here.
                        resultState = TransitState.In_OK;
                    }
                    // Small-area capacity is checked only when ShowSmallAreaVehicleCount is on;
                    // otherwise the vehicle is saved as 绑定车道 with no capacity check.
                    if (resultState == TransitState.In_OK && Tcc_GeneralParams.ShowSmallAreaVehicleCount)//显示小区月租车满位
                    {
                        // The full-lot result passes through ConfirmOpenChannel, and only 车场满位禁止入场
                        // coming out of it leads to the ForbidInAction handling.
                        resultState = DallaViaervices.GetFullInState(transitInfo.AreaInfo, transitInfo.CardTypeCode);
                        resultState = DallaViaervices.ConfirmOpenChannel(transitInfo, resultState);
                        //同小车场临时车
                        if (resultState == TransitState.Full)
                        {
                            String forbidAction = transitInfo.AreaInfo.ForbidInAction;

                            // "03" and "02" both show a modal EnterForm and differ only in
                            // FormType: OK admits with 绑定车道, while any other result or an
                            // exception gives 未知出场. "01" keeps the full state. Any other value
                            // also keeps it, with no dialog and no abnormal record.
                            switch (forbidAction)
                            {
                                case "03"://自动控制
                                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("入口车场满位自动控制{0}", transitInfo.PlateResult.VehicleNo));
                                    using (EnterForm frmInfo = new EnterForm())
                                    {
                                        try
                                        {
                                            frmInfo.Init(transitInfo, resultState, FormType.In_FunInAutoActionForm);
                                            frmInfo.BringToFront();
                                            frmInfo.TopMost = true;
                                            // OpenFormCount counts open dialogs. The catch
                                            // swallows failures from Init or ShowDialog, so the
                                            // decrement below still runs and the count stays
                                            // balanced.
                                            DallaViaervices.OpenFormCount++;
                                            // ShowDialog blocks this task until the operator
                                            // closes the form, so the entry waits on a person
                                            // here.
                                            if (frmInfo.ShowDialog() != DialogResult.OK)
                                            {
                                                resultState = TransitState.In_Not;
                                            }
                                            else
                                            {
                                                resultState = TransitState.In_OK;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            resultState = TransitState.In_Not;
                                        }
                                        frmInfo.Dispose();
                                        DallaViaervices.OpenFormCount--;
                                    }
                                    break;
                                case "02"://禁止入场
                                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("入口车场满位禁止入场车辆确认弹框{0}", transitInfo.PlateResult.VehicleNo));
                                    using (EnterForm frmInfo = new EnterForm())
                                    {
                                        try
                                        {
                                            frmInfo.Init(transitInfo, resultState, FormType.In_FunInActionForm);
                                            frmInfo.BringToFront();
                                            frmInfo.TopMost = true;
                                            DallaViaervices.OpenFormCount++;
                                            if (frmInfo.ShowDialog() != DialogResult.OK)
                                            {
                                                resultState = TransitState.In_Not;
                                            }
                                            else
                                            {
                                                resultState = TransitState.In_OK;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            resultState = TransitState.In_Not;
                                        }
                                        frmInfo.Dispose();
                                        DallaViaervices.OpenFormCount--;
                                    }
                                    break;
                                case "01"://禁止入场
                                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}车场满位禁止入场", transitInfo.PlateResult.VehicleNo));
                                    //记录临时车场满位禁止入场
                                    Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01", "车场满位禁止入场", transitInfo.PlateResult.VehicleImageFile);
                                    break;
                            }
                        }
                    }
                    // Saves every small-area outcome that reaches this point: admitted, confirmed,
                    // refused or 未知出场.
                    DallaViaervices.SaveVehicleInInfo(transitInfo, resultState);
                    return;
                }
                //大车场..
                resultState = DallaViaervices.GetInState(transitInfo, ref inInfo);
                if (resultState == TransitState.In)
                {
                    DallaViaervices.RepeatFixInProcess(transitInfo, inInfo, resultState);
                    return;
                }
                // Reset so that only the owner-space and capacity checks below decide the outcome.
                resultState = TransitState.In_OK;
                //家长免费车
                if (resultState == TransitState.In_OK && transitInfo.UseBaseInfo != null && transitInfo.UseBaseInfo.SchoolAge != null && int.Parse(transitInfo.UseBaseInfo.SchoolAge) > 1
                    && OnePMVehicleInfo(transitInfo))
                {
                    return;
                }
                if (resultState == TransitState.In_OK)
                {
                    // Same full-lot handling as the small-area branch, but here it always runs,
                    // with no configuration switch.
                    resultState = DallaViaervices.GetFullInState(transitInfo.AreaInfo, transitInfo.CardTypeCode);
                    resultState = DallaViaervices.ConfirmOpenChannel(transitInfo, resultState);
                    //同小车场临时车
                    if (resultState == TransitState.Full)
                    {
                        String forbidAction = transitInfo.AreaInfo.ForbidInAction;

                        switch (forbidAction)
                        {
                            case "03"://自动控制
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("入口车场满位自动控制{0}", transitInfo.PlateResult.VehicleNo));
                                using (EnterForm frmInfo = new EnterForm())
                                {
                                    try
                                    {
                                        frmInfo.Init(transitInfo, resultState, FormType.In_FunInAutoActionForm);
                                        frmInfo.BringToFront();
                                        frmInfo.TopMost = true;
                                        DallaViaervices.OpenFormCount++;
                                        if (frmInfo.ShowDialog() != DialogResult.OK)
                                        {
                                            resultState = TransitState.In_Not;
                                        }
                                        else
                                        {
                                            resultState = TransitState.In_OK;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        resultState = TransitState.In_Not;
                                    }
                                    frmInfo.Dispose();
                                    DallaViaervices.OpenFormCount--;
                                }
                                break;
                            case "02"://禁止入场
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("入口车场满位禁止入场车辆确认弹框{0}", transitInfo.PlateResult.VehicleNo));
                                using (EnterForm frmInfo = new EnterForm())
                                {
                                    try
                                    {
                                        frmInfo.Init(transitInfo, resultState, FormType.In_FunInActionForm);
                                        frmInfo.BringToFront();
                                        frmInfo.TopMost = true;
                                        DallaViaervices.OpenFormCount++;
                                        if (frmInfo.ShowDialog() != DialogResult.OK)
                                        {
                                            resultState = TransitState.In_Not;
                                        }
                                        else
                                        {
                                            resultState = TransitState.In_OK;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        resultState = TransitState.In_Not;
                                    }
                                    frmInfo.Dispose();
                                    DallaViaervices.OpenFormCount--;
                                }
                                break;
                            case "01"://禁止入场
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}车场满位禁止入场", transitInfo.PlateResult.VehicleNo));
                                //记录临时车场满位禁止入场
                                Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01", "车场满位禁止入场", transitInfo.PlateResult.VehicleImageFile);
                                break;
                        }
                    }
                }
                // VehicleType "20" overrides any state reached above, including 未知出场 and 车场满位禁止入场,
                // so such a vehicle is always saved as 专用车收费.
                if (transitInfo.PlateResult.VehicleType.Equals("20"))//临时车也为长期车时改为专用车收费
                {
                    resultState = TransitState.专用车收费;
                }
                // The only save for a big-area entry that passed every check or went through the
                // full-lot handling.
                DallaViaervices.SaveVehicleInInfo(transitInfo, resultState);
            }
            catch (Exception ex)
            {
                // Any exception removes this plate's flow back data and is written to the
                // exception log; no entry record is saved and the exception is not rethrown.
                DallaViaervices.DeleteFlowBackDataInfo(transitInfo.PlateResult);
                Db_Models.SysExceptInfo newSysInfo = new SysExceptInfo(ex);
                newSysInfo.WriteExceptLogToTxt();
            }
        }

        #region  OnePMVehicleInfo

        /// <summary>
        /// Compares the owner's vehicles already in the lot with UseBaseInfo.VehicleCount. Returns
        /// true only when it has already saved a refusal or handed off to the temporary flow, so
        /// callers must stop. For example, count 2 against VehicleCount 2 is full, while count 1
        /// returns false. UseBaseInfo must not be null; both callers check it.
        /// </summary>
        private static bool OnePMVehicleInfo(Tcc_TransitInfo transitInfo)
        {
            Int32 count = DallaViaervices.ReadVehiclerCount(transitInfo);
            // The test is >=, so reaching exactly the owner's space count already counts as full.
            bool full = count >= transitInfo.UseBaseInfo.VehicleCount;
            if (full)
            {
                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}场内车数量大于车位数辆", transitInfo.PlateResult.VehicleNo));

                //开启车主车位用完当临时车进出场
                if (Tcc_GeneralParams.LineFixFullToTemp)
                {
                    // With LineFixFullToTemp on, this operator log is written for every full case,
                    // even when UserTypeCode is not 2 and no conversion follows.
                    SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "车主车位用完当临时车进出:" + transitInfo.PlateResult.VehicleNo, Pub_OptInfoService.CurOptInfo.OptName);
                    // A full vehicle whose UserTypeCode is not 2 drops through to return false, so
                    // the caller carries on treating it as a fixed vehicle.
                    if (transitInfo.UserTypeCode == 2)//分需要有临时车权限
                    {
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}车位用完当临时车入场", transitInfo.PlateResult.VehicleNo));
                        //当临时车入场
                        string tempCardName = String.Empty;
                        String tempCard = DallaViaervices.GetMonthToTempCardTypeCode(transitInfo.CardTypeCode, out tempCardName);
                        Tcc_TempUserTypeInfo userType = DallaViaervices.getTempUserType(tempCard);
                        if (userType == null)
                        {
                            userType = new Tcc_TempUserTypeInfo(tempCard, tempCardName);
                        }
                        userType.CardTypeName = userType.CardTypeName.Replace("临时", "月临");
                        transitInfo.CardTypeCode = tempCard;
                        transitInfo.TempUserTypeInfo = userType;
                        transitInfo.FixUserTypeInfo = null;
                        transitInfo.IsTempUser = transitInfo.FixUserTypeInfo == null;
                        transitInfo.UserTypeCode = 0;
                        transitInfo.FixCardTimerOver = 0;//固定车过期费用从固定车转临时车时必须清除固定车开启标记
                        // The temporary flow handles saving; true tells the caller not to save
                        // again.
                        DallaVia.TempUserEnterFlow.doExecFlowOneTask(transitInfo);
                        return true;
                    }
                }
                else//车主车位已满禁止入场
                {
                    // With LineFixFullToTemp off, a full owner is refused and saved with 自然车位已满.
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}当前车主车位已满,禁止入场", transitInfo.PlateResult.VehicleNo));
                    TransitState fullState = TransitState.Owner_Full;
                    Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01", "车主车位已满禁止入场", transitInfo.PlateResult.VehicleImageFile);
                    DallaViaervices.SaveVehicleInInfo(transitInfo, fullState);
                    return true;
                }
            }
            // Not full, or full without a conversion; the caller continues its own checks.
            return false;
        }
        #endregion
    }
}
