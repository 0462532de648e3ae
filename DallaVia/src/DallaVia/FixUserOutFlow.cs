/*
 * Decides how a registered (fixed) vehicle read at an exit lane leaves, and records the outcome;
 * the exit counterpart of FixUserEnterFlow, beside TempUserOutFlow. doExecFlowOneTask runs the
 * checks in order on one shared transitInfo: army and special plates, lane permission and
 * validity, then the entry record. A monthly car that entered as a temporary one (no lane right,
 * expired with MoneyFixOverTime, suspended with MonthStopByTempIn) is rewritten as its
 * monthly-temporary type and handed to TempUserOutFlow, which charges it, as are stored-value
 * cars. Any other refusal is saved as it is. A car that may leave goes through the lane's
 * confirmation (OpenMode) and is saved free of charge.
 */
using System;
using Db_Models;
using Db_Services;

namespace DallaVia
{
    public class FixUserOutFlow : DallaVia.Flows.UserOutFlow
    {
        /// <summary>
        /// 执行流程
        /// </summary>
        public static void doExecFlowOneTask(Tcc_TransitInfo transitInfo)
        {
            SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}进入固定车出场流程", transitInfo.PlateResult.VehicleNo));
            try
            {
                if (transitInfo.ChannelInfo == null)
                {
                    return;
                }
                TransitState outState = TransitState.Out_OK;
                //军车识别出口不处理
                if (DallaViaervices.IsArmyVehicleNo(transitInfo, outState))
                {
                    return;
                }
                //特殊车辆处理
                if (DallaViaervices.HasSpecialVehicleNoOut(transitInfo))
                {
                    return;
                }
                outState = DallaViaervices.HasTransitPurview(transitInfo, outState);
                if (outState != TransitState.Out_OK)
                {
                    bool asTemp = false;
                    if (outState == TransitState.No_Purview && transitInfo.FixUserTypeInfo != null && transitInfo.AreaInfo.BigAreaL
                        && Tcc_GeneralParams.FixUserNoPriviewToTemp && transitInfo.UserTypeCode == 2)
                    {
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}固定车无车道权限当临时车出场", transitInfo.PlateResult.VehicleNo));
                        asTemp = true;
                    }
                    else if (outState == TransitState.No_Term && transitInfo.AreaInfo.BigAreaL && transitInfo.UserTypeCode != 3
                        && Tcc_GeneralParams.MoneyFixOverTime)
                    {
                        //固定车过期费用
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}月租车过期按临时车收费出场", transitInfo.PlateResult.VehicleNo));
                        transitInfo.FixCardTimerOver = 1;
                        asTemp = true;
                    }
                    else if (outState == TransitState.Loss && Tcc_GeneralParams.MonthStopByTempIn)
                    {
                        //月租车报停当临时车出场
                        SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}月租车报停当临时车出场", transitInfo.PlateResult.VehicleNo));
                        asTemp = true;
                    }
                    if (asTemp)
                    {
                        ToTempUser(transitInfo);
                        TempUserOutFlow.doExecFlowOneTask(transitInfo);
                        return;
                    }
                    SysExceptInfo.WriteLogToTxt(transitInfo.DeviceInfo.DeviceIP, string.Format("{0}固定车禁止出场 {1}", transitInfo.PlateResult.VehicleNo, Tcc_TransitInfo.GetTransitStateName(outState)));
                    DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, DallaViaervices.ReadVehicleInInfo(transitInfo));
                    return;
                }
                // Stored-value cars pay from their balance: the temporary exit flow handles them.
                if (transitInfo.UserTypeCode == 1)
                {
                    TempUserOutFlow.doExecFlowOneTask(transitInfo);
                    return;
                }
                // The entry record, when there is one, gives the entry time and lane of the exit
                // record; a registered car may leave without one.
                Report_VehicleInInfo inInfo = null;
                DallaViaervices.GetInState(transitInfo, ref inInfo);
                transitInfo.InInfo = inInfo;
                Report_VehicleInOutInfo inOutInfo = DallaViaervices.GetInOutInfo(transitInfo, inInfo, outState);
                inOutInfo.MustMoney = 0;
                inOutInfo.ChargeMoney = 0;
                if (DallaViaervices.UnShowDialogFlag)
                {
                    DallaViaervices.PlaySound(transitInfo, outState, inOutInfo);
                }
                else
                {
                    outState = DallaViaervices.ConfirmOpenChannel(transitInfo, outState, ref inOutInfo);
                }
                DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, inOutInfo);
            }
            catch (Exception ex)
            {
                DallaViaervices.DeleteFlowBackDataInfo(transitInfo.PlateResult);
                SysExceptInfo newSysInfo = new SysExceptInfo(ex);
                newSysInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Rewrites a monthly car as its monthly-temporary type ("临时" named "月临"), as
        /// FixUserEnterFlow does when it lets such a car in as a temporary one.
        /// </summary>
        private static void ToTempUser(Tcc_TransitInfo transitInfo)
        {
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
        }
    }
}
