/*
 * Decides whether a temporary vehicle in a Tcc_TransitInfo may enter, and usually ends by calling
 * DallaViaervices.SaveVehicleInInfo with the resulting TransitState. Checks run in a fixed order:
 * army plate, special plate characters and lane permission, each of which can end the flow. Then
 * the path splits on AreaInfo.BigAreaL for the repeat-entry and full-capacity checks. When the
 * area is full, AreaInfo.ForbidInAction chooses between an operator dialog ("03" or "02") and a
 * logged refusal ("01"). Any exception deletes the flow-back data for the plate result and is
 * logged.
 */
using System;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Helpers;

namespace DallaVia
{
    /// <summary>
    /// 临时车入场流程
    /// </summary>
    public class TempUserEnterFlow
    {
        /// <summary>
        /// 执行入场流程
        /// </summary>
        /// <param name="transitInfo"></param>
        public static void doExecFlowOneTask(Tcc_TransitInfo transitInfo)
        {
            // The catch calls DeleteFlowBackDataInfo, the same call PlateResultData makes once a
            // re-read row is found to be already saved.
            try
            {
                // DeviceInfo and PlateResult are read before any null check. If either one is
                // null, the exception goes to the catch below.
                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}进入临时车入场流程{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                // Without a channel, nothing is saved or logged beyond the line above.
                if (transitInfo.ChannelInfo == null)
                    return;

                // Each check below either keeps this state or replaces it. The value left at the
                // end is what gets saved.
                TransitState transitState = TransitState.In_OK;

                //军牌车处理
                if (DallaViaervices.IsArmyVehicleNo(transitInfo, transitState))
                {
                    // When IsArmyVehicleNo returns true, this flow saves no entry itself. It
                    // writes a database log tagged with the current operator name and a text log,
                    // then returns.
                    SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "军牌车入场处理:" + transitInfo.PlateResult.VehicleNo, Pub_OptInfoService.CurOptInfo.OptName); //加日志
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, "军牌车" + transitInfo.PlateResult.VehicleNo);
                    return;
                }
                //特殊车牌字符
                if (DallaViaervices.HasSpecialVehicleNoIn(transitInfo))
                {
                    // Same as the army-plate case: two logs and a return, with no
                    // SaveVehicleInInfo call here.
                    SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "特殊车牌字符处理:" + transitInfo.PlateResult.VehicleNo, Pub_OptInfoService.CurOptInfo.OptName); //加日志
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, "特殊车牌字符处理" + transitInfo.PlateResult.VehicleNo);
                    return;
                }

                //有无车道权限
                transitState = DallaViaervices.HasTransitPurview(transitInfo, transitState);
                if (transitState != TransitState.In_OK)
                {
                    string strState = string.Empty;
                    // Only these four states produce a message, and only they stop the flow,
                    // saving the entry with the refusing state. Any other non-normal state falls
                    // through and is overwritten by the repeat-entry check below.
                    if (transitState == TransitState.Blacklist)
                        strState = "黑名单禁止入场";
                    if (transitState == TransitState.Loss)
                        strState = "车辆已报停禁止入场";
                    if (transitState == TransitState.No_Purview)
                        strState = "无车道权限禁止入场";
                    if (transitState == TransitState.No_Money)
                        strState = "储值车余额不足";
                    if (!strState.Equals(string.Empty))
                    {
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("无车道通行权限{0} - {1}", transitInfo.PlateResult.VehicleNo, strState));
                        DallaViaervices.SaveVehicleInInfo(transitInfo, transitState);
                        return;
                    }
                }

                //不是大车场
                if (transitInfo.AreaInfo.BigAreaL == false)
                {
                    //判断是否重车入场
                    //大区
                    byte bigAreaID = 0;
                    // The bigAreaID output is not read afterwards. A state other than 传输正常 skips
                    // both the area's own repeat check and the fullness check, and becomes the
                    // saved state.
                    transitState = DallaViaervices.BigArealIsVehicleInInfo(transitInfo, out bigAreaID);
                    if (transitState == TransitState.In_OK) //没有重车入场才做处理
                    {
                        Report_VehicleInInfo vInInfo = null;
                        // vInInfo is passed by ref. On 重复入场 it goes to RepeatInProcess, and the
                        // flow returns without calling SaveVehicleInInfo.
                        transitState = DallaViaervices.GetInState(transitInfo, ref vInInfo);
                        if (transitState == TransitState.In)
                        {
                            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0} 小车场重复入场{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                            DallaViaervices.RepeatInProcess(transitInfo, vInInfo, transitState);
                            return;
                        }
                        // Any other state from GetInState is discarded, so only a repeat entry can
                        // stop the flow at this step.
                        transitState = TransitState.In_OK;
                    }                        
                    //满位                    
                    if (transitState == TransitState.In_OK && Tcc_GeneralParams.ShowSmallAreaVehicleCount)
                    {
                        // With ShowSmallAreaVehicleCount off, no capacity check runs here and the
                        // entry is saved as 传输正常. When on, ConfirmOpenChannel receives the
                        // fullness result whether or not the area is full, and its return replaces
                        // it.
                        transitState = DallaViaervices.GetFullInState(transitInfo.AreaInfo, transitInfo.CardTypeCode); //判断是够满位(小车场)
                        transitState = DallaViaervices.ConfirmOpenChannel(transitInfo, transitState);
                        // Only a 车场已满位 state left after ConfirmOpenChannel reaches ForbidInAction.
                        // A ForbidInAction outside "01" to "03" leaves 车场已满位 to be saved.
                        if (transitState == TransitState.Full)
                        {
                            string forbidInAction = transitInfo.AreaInfo.ForbidInAction;
                            switch (forbidInAction)
                            {
                                case "03":
                                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("入口车场满位自动控制{0}", transitInfo.PlateResult.VehicleNo));
                                    // OpenFormCount is raised while the dialog is open and lowered
                                    // after the form is disposed.
                                    using (EnterForm enterAllowForm = new EnterForm())
                                    {
                                        try
                                        {
                                            enterAllowForm.Init(transitInfo, transitState, FormType.In_FunInAutoActionForm);
                                            enterAllowForm.BringToFront();
                                            enterAllowForm.TopMost = true;
                                            DallaViaervices.OpenFormCount++;

                                            // ShowDialog blocks this flow until the operator
                                            // closes the form. Any result other than OK refuses
                                            // entry, and so does an exception while the form is
                                            // set up or shown.
                                            if (enterAllowForm.ShowDialog() != DialogResult.OK)
                                            {
                                                transitState = TransitState.In_Not;
                                            }
                                            else
                                            {
                                                transitState = TransitState.In_OK;
                                            }
                                        }
                                        catch (Exception) { transitState = TransitState.In_Not; }
                                        enterAllowForm.Dispose();
                                        DallaViaervices.OpenFormCount--;
                                    }
                                    break;
                                case "02":
                                    if (transitState == TransitState.Full)
                                    {
                                        // Same dialog handling as "03", but the form is opened as
                                        // 满位且允许入场 instead of 满位自动控制.
                                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("入口车场满位禁止入场车辆确认弹框{0}", transitInfo.PlateResult.VehicleNo));
                                        using (EnterForm enterForm = new EnterForm())
                                        {
                                            try
                                            {
                                                enterForm.Init(transitInfo, transitState, FormType.In_FunInActionForm);
                                                enterForm.BringToFront();
                                                enterForm.TopMost = true;
                                                DallaViaervices.OpenFormCount++;

                                                if (enterForm.ShowDialog() != DialogResult.OK)
                                                {
                                                    transitState = TransitState.In_Not;
                                                }
                                                else
                                                {
                                                    transitState = TransitState.In_OK;
                                                }
                                            }
                                            catch (Exception) { transitState = TransitState.In_Not; }
                                            enterForm.Dispose();
                                            DallaViaervices.OpenFormCount--;
                                        }
                                    }
                                    break;
                                case "01":
                                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}车场满位禁止入场", transitInfo.PlateResult.VehicleNo));
                                    // No dialog is shown. A system operation record with code "01"
                                    // and the plate image is written, and the state stays 车场已满位
                                    // for the save below.
                                    Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01",
                                        "车场满位禁止入场",
                                        transitInfo.PlateResult.VehicleImageFile);
                                    break;
                            }
                        }

                    }
                    // Every path of this branch that did not return ends here, saving 传输正常, 不允许入场,
                    // 车场已满位, a state from BigArealIsVehicleInInfo or whatever ConfirmOpenChannel
                    // returned.
                    DallaViaervices.SaveVehicleInInfo(transitInfo, transitState);
                }
                else
                {
                    //判断是否重车入场
                    //大区
                    Report_VehicleInInfo vInInfo = null;
                    // Unlike the other branch, there is no BigArealIsVehicleInInfo check first.
                    // Only the area's own repeat entry is examined.
                    transitState = DallaViaervices.GetInState(transitInfo, ref vInInfo);
                    if (transitState == TransitState.In)
                    {
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0} 大车场重复入场{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                        DallaViaervices.RepeatInProcess(transitInfo, vInInfo, transitState);
                        return;
                    }
                    // Clears any non-repeat state from GetInState before the fullness check.
                    transitState = TransitState.In_OK;

                    //满位
                    if (!DallaViaervices.IsVisitor(transitInfo.Visitor))
                    {
                        // A visitor skips the fullness check, so its state stays 传输正常 and goes
                        // straight to ConfirmOpenChannel. The log line is written for every
                        // non-visitor, full or not.
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}  车场满位{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                        transitState = DallaViaervices.GetFullInState(transitInfo.AreaInfo, transitInfo.CardTypeCode); //判断是否满位(大车场)
                    }
                    if (transitState == TransitState.In_OK)
                    {
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}进入确认开闸流程{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                        // Here ConfirmOpenChannel is called only when the area is not full,
                        // whereas the other branch calls it with the fullness result as well.
                        transitState = DallaViaervices.ConfirmOpenChannel(transitInfo, transitState);
                    }
                    else
                    {
                        // Any non-normal state from GetFullInState comes here. "03" shows its
                        // dialog for whatever that state is, "02" only when it is 车场已满位, and other
                        // values keep the state unchanged.
                        string forbidInAction = transitInfo.AreaInfo.ForbidInAction;
                        switch (forbidInAction)
                        {
                            case "03":
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}入口车场满位自动控制{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                                using (EnterForm enterAllowForm = new EnterForm())
                                {
                                    try
                                    {
                                        enterAllowForm.Init(transitInfo, transitState, FormType.In_FunInAutoActionForm);
                                        enterAllowForm.BringToFront();
                                        enterAllowForm.TopMost = true;
                                        DallaViaervices.OpenFormCount++;

                                        if (enterAllowForm.ShowDialog() != DialogResult.OK)
                                        {
                                            transitState = TransitState.In_Not;
                                        }
                                        else
                                        {
                                            transitState = TransitState.In_OK;
                                        }
                                    }
                                    catch (Exception) { transitState = TransitState.In_Not; }
                                    enterAllowForm.Dispose();
                                    DallaViaervices.OpenFormCount--;
                                }
                                break;
                            case "02":
                                if (transitState == TransitState.Full)
                                {
                                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}入口车场满位 人工控制{1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                                    using (EnterForm enterForm = new EnterForm())
                                    {
                                        try
                                        {
                                            enterForm.Init(transitInfo, transitState, FormType.In_FunInActionForm);
                                            enterForm.BringToFront();
                                            enterForm.TopMost = true;
                                            DallaViaervices.OpenFormCount++;

                                            if (enterForm.ShowDialog() != DialogResult.OK)
                                            {
                                                transitState = TransitState.In_Not;
                                            }
                                            else
                                            {
                                                transitState = TransitState.In_OK;
                                            }
                                        }
                                        catch (Exception) { transitState = TransitState.In_Not; }
                                        enterForm.Dispose();
                                        DallaViaervices.OpenFormCount--;
                                    }
                                }
                                break;
                            case "01":
                                SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}入口车场满位禁止入场 {1}", transitInfo.DeviceInfo.DeviceIP, transitInfo.PlateResult.VehicleNo));
                                Report_NovelRecordService.SaveSysOptLog(transitInfo.PlateResult.VehicleNo, transitInfo.ChannelInfo.ChannelName, "01",
                                                                "车场满位禁止入场",
                                                                transitInfo.PlateResult.VehicleImageFile);
                                break;
                        }
                    }
                    // Applied after the fullness decision and only in this branch, so a plate
                    // result of type "20" is saved with state 200 even if the operator refused it.
                    if (transitInfo.PlateResult.VehicleType.Equals("20"))
                    {
                        transitState = (TransitState)200;
                    }

                    DallaViaervices.SaveVehicleInInfo(transitInfo, transitState);
                }
            }
            catch (Exception ex)
            {
                // Runs for a failure anywhere above, including a failed save, so no entry is saved
                // for this reading.
                DallaViaervices.DeleteFlowBackDataInfo(transitInfo.PlateResult);
                SysExceptInfo se = new SysExceptInfo(ex);
                se.WriteExceptLogToTxt();
                return;
            }

        }

        
    }
}
