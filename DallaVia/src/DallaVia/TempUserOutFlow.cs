/*
 * Decides how a temporary vehicle leaves through an exit channel, and writes one exit record with
 * the resulting TransitState and fee. The single static method works as a chain of early exits.
 * First come the army and special plates and exit rights, then the entry-state lookup, small-area
 * exits, fixed-fee rules and stored-value one-in-one-out control. After that it checks for a
 * prepayment at a central pay station, calculates the fee, and deducts it from a stored-value
 * balance or converts the vehicle to a paying temporary one. Almost every branch ends in
 * DallaViaervices.SaveVehicleInOutInfo. All state travels in the shared Tcc_TransitInfo object
 * and in the local outState and vehicleInOutInfo.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Db_Models;
using Db_Modelso;
using Db_Modelso.Report;
using Db_Services;
using Tcc_UserLibriary;
using Helpers;

namespace DallaVia
{
    /// <summary>
    /// 临时车出口流程
    /// </summary>
    public class TempUserOutFlow
    {
        /// <summary>
        /// 执行流程
        /// </summary>
        public static void doExecFlowOneTask(Tcc_TransitInfo outTransitInfo)
        {
            // This log call sits before the try block, so anything it throws is not handled by the
            // catch at the end of the method.
            SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}进入临时车出场流程", outTransitInfo.PlateResult.VehicleNo));
            try
            {
                // Without a channel the method returns before saving any exit record.
                if (outTransitInfo.ChannelInfo == null)
                {
                    return;
                }
                //变量初始化
                Tcc_TransitInfo transitInfo = outTransitInfo;
                // outState starts as TempUserOut, and each later check compares against it to
                // decide whether the normal temporary-vehicle path still applies.
                TransitState outState = TransitState.Out_OK;
                // The entry record is filled by the out parameter of GetInState or by
                // ReadVehicleInInfo, depending on the branch.
                Report_VehicleInInfo vehicleInInfo = null;
                // This stays null until one of the fee branches builds it with GetInOutInfo; the
                // check further down only builds it if no branch did.
                Report_VehicleInOutInfo vehicleInOutInfo = null;

                //军车识别出口不处理
                if (DallaViaervices.IsArmyVehicleNo(transitInfo, outState))
                {
                    // Army plates return here without this method saving an exit record.
                    return;
                }
                //特殊车辆处理
                if (DallaViaervices.HasSpecialVehicleNoOut(transitInfo))
                {
                    return;
                }
                // HasTransitPurview can replace the state. Any result other than TempUserOut means
                // the vehicle has another user type or no exit right here.
                outState = DallaViaervices.HasTransitPurview(transitInfo, outState);
                if (outState != TransitState.Out_OK)
                {
                    // A month user without exit rights is handled as temporary only when
                    // FixUserNoPriviewToTemp is set and vehicle info exists. If that month user's
                    // card type code is one of the four listed, neither inner branch returns and
                    // the flow falls through to GetInState. A month user with the flag off takes
                    // the else branch and is saved as MonthUserOut.
                    if ((outState == TransitState.MonthUserOut) && Tcc_GeneralParams.FixUserNoPriviewToTemp && transitInfo.VehicleInfo != null)
                    {
                        if ((transitInfo.VehicleInfo.CardTypeCode != "32") && (transitInfo.VehicleInfo.CardTypeCode != "3B") && (transitInfo.VehicleInfo.CardTypeCode != "3C") && (transitInfo.VehicleInfo.CardTypeCode != "3D"))
                        {
                            vehicleInInfo = DallaViaervices.ReadVehicleInInfo(transitInfo);
                            DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInInfo);
                            return;
                        }
                    }
                    else
                    {
                        // NoPayUserOut continues as a temporary exit only when MonthStopByTempIn
                        // is set. Every other non-temporary state is saved with the entry record
                        // and ends the flow.
                        if ((outState == TransitState.NoPayUserOut) && Tcc_GeneralParams.MonthStopByTempIn)
                        {
                            outState = TransitState.Out_OK;
                        }
                        else
                        {
                            vehicleInInfo = DallaViaervices.ReadVehicleInInfo(transitInfo);
                            DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInInfo);
                            return;
                        }
                    }
                }
                //特殊车辆进入状态判断
                outState = DallaViaervices.GetInState(transitInfo, ref vehicleInInfo);
                // GetInState reports a found entry record as In (its repeat-entry answer at an
                // entrance); at an exit that is the ordinary temporary exit.
                if (outState == TransitState.In)
                {
                    outState = TransitState.Out_OK;
                }

                // The entry record is stored on the shared transit info for the later helper
                // calls.
                transitInfo.InInfo = vehicleInInfo;
                // When the area is not flagged BigAreaL, no fee is worked out. The record is saved
                // at once, with ArmyOut and Temp2MonthTimeLimitResult downgraded to a plain
                // temporary exit.
                if (!transitInfo.AreaInfo.BigAreaL)
                {
                    SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}通过小车场出口", outTransitInfo.PlateResult.VehicleNo));
                    if ((outState == TransitState.ArmyOut) || (outState == TransitState.Temp2MonthTimeLimitResult))
                    {
                        outState = TransitState.Out_OK;
                    }
                    DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInInfo);
                    return;
                }

                // ArmyOut from GetInState skips all the fixed-fee and stored-value blocks below
                // and goes straight on to fee calculation as a temporary exit.
                if (outState == TransitState.ArmyOut)
                {
                    outState = TransitState.Out_OK;
                }
                else
                {
                    #region 月临时车且入口对出口没有临时车收费，直接出场
                    // The fixed fee MonthNoInPayMoney applies to vehicles flagged MonthToTemp.
                    // MustMoney and ChargeMoney are set to the same amount, so no tariff
                    // calculation happens.
                    if (Tcc_GeneralParams.MonthNoInPay && transitInfo.MonthToTemp)
                    {
                        outState = TransitState.Out_OK;
                        vehicleInOutInfo = DallaViaervices.GetInOutInfo(transitInfo, vehicleInInfo, outState);
                        vehicleInOutInfo.MustMoney = Convert.ToDecimal(Tcc_GeneralParams.MonthNoInPayMoney);
                        vehicleInOutInfo.ChargeMoney = Convert.ToDecimal(Tcc_GeneralParams.MonthNoInPayMoney);
                        // With UnShowDialogFlag set, the exit goes ahead without a confirmation
                        // dialog. A zero fee together with LineTempZero marks the barrier for
                        // automatic opening.
                        if (DallaViaervices.UnShowDialogFlag)
                        {
                            if (Tcc_GeneralParams.LineTempZero && vehicleInOutInfo.ChargeMoney == 0 && outState == TransitState.Out_OK)
                            {
                                transitInfo.ZeroAutoOpen = 1;
                            }
                            DallaViaervices.PlaySound(transitInfo, outState, vehicleInOutInfo);
                            if (outState == TransitState.Overvoucher)
                            {
                                outState = TransitState.Out_OK;
                            }
                        }
                        else
                        {
                            // ConfirmOpenChannel may return a different state and may replace the
                            // record through ref, so its return value decides what is saved.
                            outState = DallaViaervices.ConfirmOpenChannel(transitInfo, outState, ref vehicleInOutInfo);
                        }
                        DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
                        return;
                    }
                    #endregion

                    #region 临时车且入口对出口没有临时车收费，直接出场
                    // The same fixed-fee handling applies to ordinary temporary vehicles with
                    // TempNoInPayMoney. Stored-value vehicles (UserTypeCode 1) are excluded and
                    // fall to the block below.
                    if (Tcc_GeneralParams.TempNoInPay && !transitInfo.MonthToTemp && transitInfo.UserTypeCode != 1)
                    {
                        outState = TransitState.Out_OK;
                        vehicleInOutInfo = DallaViaervices.GetInOutInfo(transitInfo, vehicleInInfo, outState);
                        vehicleInOutInfo.MustMoney = Convert.ToDecimal(Tcc_GeneralParams.TempNoInPayMoney);
                        vehicleInOutInfo.ChargeMoney = Convert.ToDecimal(Tcc_GeneralParams.TempNoInPayMoney);
                        if (DallaViaervices.UnShowDialogFlag)
                        {
                            if (Tcc_GeneralParams.LineTempZero && vehicleInOutInfo.ChargeMoney == 0 && outState == TransitState.Out_OK)
                            {
                                transitInfo.ZeroAutoOpen = 1;
                            }
                            DallaViaervices.PlaySound(transitInfo, outState, vehicleInOutInfo);
                            if (outState == TransitState.Overvoucher)
                            {
                                outState = TransitState.Out_OK;
                            }
                        }
                        else
                        {
                            outState = DallaViaervices.ConfirmOpenChannel(transitInfo, outState, ref vehicleInOutInfo);
                        }
                        DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
                        return;
                    }
                    #endregion

                    #region 储值车控制一进一出
                    // A stored-value vehicle held by the one-in-one-out control returns here
                    // without a deduction. Otherwise it keeps its entry state from GetInState and,
                    // with an entry record, goes on to the fee calculation and the balance
                    // deduction further down.
                    if (transitInfo.UserTypeCode == 1)
                    {
                        SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}储值车，控制一进一出判断", outTransitInfo.PlateResult.VehicleNo));
                        // A true result from ControlOneInOneOut turns the exit into
                        // Temp2MonthTimeLimitResult instead of a normal temporary exit.
                        bool oneInOneOut = DallaViaervices.ControlOneInOneOut(transitInfo, transitInfo.AreaInfo);
                        if (oneInOneOut)
                        {
                            outState = TransitState.Temp2MonthTimeLimitResult;
                            // The entry record is read again here rather than reusing the one returned
                            // by GetInState.
                            vehicleInInfo = DallaViaervices.ReadVehicleInInfo(transitInfo);
                            DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInInfo);
                            return;
                        }
                    }
                    #endregion

                    // Any other entry state from GetInState is saved as it is, with the entry
                    // record, and ends the flow.
                    if (outState != TransitState.Out_OK)
                    {
                        DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInInfo);
                        return;
                    }
                }

                // The fixed-fee branches always return, so at this point the record is built fresh
                // from the entry record and state.
                if (vehicleInOutInfo == null)
                {
                    //进出信息
                    vehicleInOutInfo = DallaViaervices.GetInOutInfo(transitInfo, vehicleInInfo, outState);
                }
                #region 是否中央收费
                Report_CenterChargeInfo centerChargeInfo = null;
                // The central pay station lookup is keyed by plate, entry time and area of the
                // entry record, so vehicleInInfo must be set here.
                bool isCenterCharge = DallaViaervices.IsCenterCharge(vehicleInInfo.VehicleNo, vehicleInInfo.InTime, vehicleInInfo.AreaID, ref centerChargeInfo);
                if (isCenterCharge)
                {
                    SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}已经中央收费", outTransitInfo.PlateResult.VehicleNo));
                    if (centerChargeInfo != null)
                    {
                        transitInfo.CenterChargeInfo = centerChargeInfo;
                        // The central payment time becomes both the charge time and the start of
                        // the paid period, so only the time after that payment is charged.
                        vehicleInOutInfo.ChargeTime = centerChargeInfo.ChargeTime;
                        vehicleInOutInfo.PayBegTime = centerChargeInfo.ChargeTime;
                        List<Report_Discount> discount = transitInfo.Discount;
                        // GetOverChargeMoney can change the discount list through ref, and the
                        // result is written back to the transit info. A positive result means the
                        // vehicle stayed past the allowed time after paying.
                        vehicleInOutInfo.MustMoney = DallaViaervices.GetOverChargeMoney(ref discount, vehicleInOutInfo);
                        transitInfo.Discount = discount;
                        if (vehicleInOutInfo.MustMoney > 0)
                        {
                            SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}超过中央收费滞留时间", outTransitInfo.PlateResult.VehicleNo));
                            //有超时费用
                            if (transitInfo.ChannelInfo.InOutSign == "03")
                            {
                                outState = TransitState.Out_OverTime;
                            }
                            else
                            {
                                //允许补费，收取超时费
                                transitInfo.IsOverTimePay = true;
                            }
                        }
                        else
                        {
                            SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}未超时直接出场", outTransitInfo.PlateResult.VehicleNo));
                            //无超时
                            outState = TransitState.Out_OK;
                            // The sound is played here for prepaid exits when no dialog is shown,
                            // or for stored-value vehicles.
                            if (DallaViaervices.UnShowDialogFlag || transitInfo.UserTypeCode == 1)
                            {
                                DallaViaervices.PlaySound(transitInfo, outState, vehicleInOutInfo);
                            }
                            // The free cause records that the fee was prepaid inside the car park,
                            // with the payment kind turned into its display text.
                            vehicleInOutInfo.FreeCause = "场内预支付-" + ConstItemDataMng.ChargePayType(centerChargeInfo.ChargeKind);
                            transitInfo.ZeroAutoOpen = 1;
                            transitInfo.Remark = vehicleInOutInfo.FreeCause;
                            transitInfo.IsOverTimePay = true;
                            // With LineTempZero set, the prepaid exit is saved at once. Otherwise
                            // it continues with IsOverTimePay set and goes through the common
                            // confirmation step below.
                            if (Tcc_GeneralParams.LineTempZero)
                            {
                                DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
                                return;
                            }
                        }
                    }

                }
                #endregion
                // This catches PrepayTimeoutDispose from above, or any other state that is not a
                // temporary exit.
                if (outState != TransitState.Out_OK)
                {
                    DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
                    return;
                }

                //计算收费金额
                if ((transitInfo.ChannelInfo.InOutSign == "02") || (transitInfo.ChannelInfo.InOutSign == "03"))
                {
                    SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}计算停车费", outTransitInfo.PlateResult.VehicleNo));
                    // The current time is the end of the charged period, both for the tariff and
                    // for the overtime display.
                    vehicleInOutInfo.ChargeTime = DateTime.Now;
                    #region 计算超时费
                    if (transitInfo.IsOverTimePay)
                    {
                        // The overtime display uses the minutes from the central payment time to
                        // now, formatted by GetTimeLengthShow.
                        int min = DateTimeFormat.GetParkingTime(centerChargeInfo.ChargeTime, vehicleInOutInfo.ChargeTime);
                        transitInfo.OverTimeShow = Report_CenterChargeInfo.GetTimeLengthShow(min);
                    }
                    #endregion
                    else
                    {
                        #region 模拟计算停车费
                        List<Report_Discount> discounts = transitInfo.Discount;
                        Db_Modelso.Lantalia.Tcc_VisitorInfo visitor = transitInfo.Visitor;
                        if (visitor != null)
                        {
                            //取出不在时间范围满足的优惠信息
                            if (visitor.Begtime > vehicleInOutInfo.InTime || visitor.Endtime < vehicleInOutInfo.InTime)
                            {
                                visitor = null;
                                transitInfo.Visitor = null;
                            }
                        }
                        // GetChargeMoney takes the visitor and discounts by ref. A return of -1
                        // marks a missing tariff.
                        vehicleInOutInfo.MustMoney = DallaViaervices.GetChargeMoney(ref visitor, ref discounts, vehicleInOutInfo);
                        transitInfo.Discount = discounts;
                        if (vehicleInOutInfo.MustMoney == -1)
                        {
                            SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}未设置收费标准", outTransitInfo.PlateResult.VehicleNo));
                            outState = TransitState.No_ChargeMoney;
                            DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
                            return;
                        }
                        // On a "03" channel, a positive fee stops the flow in the
                        // Prepaymentdisposal state, and nothing is charged or deducted on this
                        // pass.
                        if (transitInfo.ChannelInfo.InOutSign == "03" && vehicleInOutInfo.MustMoney > 0)
                        {
                            //出入口合一，等待第二次刷卡出车
                            outState = TransitState.Prepaymentdisposal;
                            DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
                            return;
                        }
                        #endregion
                    }
                    // The fee charged starts as the full amount due. The stored-value branch below
                    // may split it.
                    vehicleInOutInfo.ChargeMoney = vehicleInOutInfo.MustMoney;
                    if (transitInfo.UserTypeCode == 1)//储值车
                    {
                        SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}储值车扣费出场", outTransitInfo.PlateResult.VehicleNo));
                        Tcc_VehicleInfo vhInfo = transitInfo.VehicleInfo;
                        if (vhInfo != null)
                        {
                            // The balance is deducted only when it covers the whole fee and the
                            // fee is not negative. For example, a balance of 30 and a fee of 12
                            // leave 18.
                            if (vhInfo.AccountMoney >= vehicleInOutInfo.ChargeMoney && vehicleInOutInfo.ChargeMoney >= 0)
                            {
                                vhInfo.AccountMoney -= vehicleInOutInfo.ChargeMoney;
                                transitInfo.VehicleInfo = vhInfo;
                                // The deduction is logged with the plate, amount, remaining
                                // balance and current operator name.
                                Db_Services.Db_Manager.SqlConnectString.Addlog_Datable("储值车扣费出场:" + vehicleInOutInfo.VehicleNo + ",扣费：" + vehicleInOutInfo.ChargeMoney.ToString("0.00") + ",余额 " + vhInfo.AccountMoney.ToString("0.00"), Pub_OptInfoService.CurOptInfo.OptName);
                                if (vehicleInOutInfo.ChargeMoney > 0)
                                {
                                    // ChargeKind is set to "02" only for a non-zero deduction.
                                    vehicleInOutInfo.ChargeKind = "02";
                                }
                                DallaViaervices.PlaySound(transitInfo, outState, vehicleInOutInfo);
                                // The reduced balance is written to the database, and CardMoney
                                // set, only if confirmation keeps the state TempUserOut. Otherwise
                                // the deduction exists only on the in-memory vehicle info.
                                outState = DallaViaervices.ConfirmOpenChannel(transitInfo, outState, ref vehicleInOutInfo);
                                if (outState == TransitState.Out_OK)
                                {
                                    Tcc_VehicleInfoService.SaveVehicleInfo(vhInfo);
                                    vehicleInOutInfo.CardMoney = vhInfo.AccountMoney;
                                }
                                DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
                                return;
                            }
                            else
                            {
                                SysExceptInfo.WriteLogToTxt(outTransitInfo.DeviceInfo.DeviceIP, string.Format("{0}储值车余额不足", outTransitInfo.PlateResult.VehicleNo));
                                #region 储值卡余额不足补费
                                // With CZCpayMoney set, the fee is split. Whatever balance is left
                                // is charged and saved as its own record, and the rest must be
                                // paid in cash. For example, a fee of 20 and a balance of 8 give a
                                // record of 8, a zeroed balance and a remaining charge of 12.
                                if (DallaViaervices.CZCpayMoney)
                                {
                                    decimal mustMoney = vehicleInOutInfo.MustMoney - vhInfo.AccountMoney;//补费
                                    if (vhInfo.AccountMoney > 0)
                                    {
                                        vehicleInOutInfo.ChargeMoney = vhInfo.AccountMoney;
                                        vehicleInOutInfo.MustMoney = vehicleInOutInfo.ChargeMoney;
                                        vehicleInOutInfo.ChargeKind = "02";
                                        vhInfo.AccountMoney = 0;
                                        // The partial record is saved before the balance is zeroed
                                        // in the database, so both happen before the top-up amount
                                        // is set on the record.
                                        DallaViaervices.SaveVehicleInOutInfo(vehicleInOutInfo);
                                        string cmdText = "update Tcc_VehicleInfo set AccountMoney = 0 where VehicleNo = @VehicleNo";
                                        SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, cmdText, new SqlParameter("@VehicleNo", (object)vehicleInOutInfo.VehicleNo ?? string.Empty));
                                    }
                                    vehicleInOutInfo.ChargeMoney = mustMoney;
                                    // A new RecordID gives the record passed to the final save a
                                    // different ID from the partial record saved above.
                                    vehicleInOutInfo.RecordID = Guid.NewGuid();
                                    vehicleInOutInfo.MustMoney = mustMoney;
                                    vehicleInOutInfo.FreeCause = "余额不足补费";
                                }
                                // The stored-value card type codes listed are switched to matching
                                // temporary card types with their display names. Other codes are
                                // left unchanged.
                                switch (vehicleInOutInfo.CardTypeCode)
                                {
                                    case "33":
                                        vehicleInOutInfo.CardTypeCode = "36";
                                        vehicleInOutInfo.UserTypeName = "临时车A";
                                        break;
                                    case "34":
                                        vehicleInOutInfo.CardTypeCode = "37";
                                        vehicleInOutInfo.UserTypeName = "临时车B";
                                        break;
                                    case "35":
                                        vehicleInOutInfo.CardTypeCode = "38";
                                        vehicleInOutInfo.UserTypeName = "临时车C";
                                        break;
                                    case "3A":
                                        vehicleInOutInfo.CardTypeCode = "39";
                                        vehicleInOutInfo.UserTypeName = "临时车D";
                                        break;
                                }
                                #endregion

                                //转收费状态
                                outState = TransitState.Overvoucher;
                                vehicleInOutInfo.ChargeKind = "01";
                                transitInfo.UserTypeCode = 0;
                                vehicleInOutInfo.CardMoney = vhInfo.AccountMoney;
                                //重新获取对应的新临时卡类型
                                Tcc_TempUserTypeInfo _tempUserType = DallaViaervices.getTempUserType(vehicleInOutInfo.CardTypeCode);
                                transitInfo.TempUserTypeInfo = _tempUserType;
                            }
                        }
                    }
                }
                // Normal exits and stored-value exits turned into cash payments both go through
                // the same confirm-or-auto step before saving.
                if (outState == TransitState.Out_OK || outState == TransitState.Overvoucher)
                {//发送收费信息
                    //临时0元直接出
                    if (DallaViaervices.UnShowDialogFlag)
                    {
                        // Automatic barrier opening applies only to a zero fee on a plain
                        // temporary exit, never to Overvoucher.
                        if (Tcc_GeneralParams.LineTempZero && vehicleInOutInfo.ChargeMoney == 0 && outState == TransitState.Out_OK)
                        {
                            transitInfo.ZeroAutoOpen = 1;
                        }
                        DallaViaervices.PlaySound(transitInfo, outState, vehicleInOutInfo);
                        // In the silent path, Overvoucher is saved as TempUserOut once the sound
                        // has been played.
                        if (outState == TransitState.Overvoucher)
                        {
                            outState = TransitState.Out_OK;
                        }
                    }
                    else
                    {
                        outState = DallaViaervices.ConfirmOpenChannel(transitInfo, outState, ref vehicleInOutInfo);
                    }
                }
                // VehicleType "20" overrides whatever state came out of confirmation, so it is
                // always saved as OpenChannel_T_0.
                if (outTransitInfo.PlateResult.VehicleType.Equals("20"))
                {
                    //T+0 出场
                    //因为托车费用有可能是0元直接出场
                    outState = TransitState.OpenChannel_T_0;
                }
                DallaViaervices.SaveVehicleInOutInfo(transitInfo, outState, vehicleInOutInfo);
            }
            catch (Exception err)
            {
                // On any exception, the flow data for this plate is deleted and the error is
                // logged. Nothing is rethrown, and no exit record is saved.
                DallaViaervices.DeleteFlowBackDataInfo(outTransitInfo.PlateResult);
                SysExceptInfo except = new SysExceptInfo(err);
                except.WriteExceptLogToTxt();
            }
        }

    }
}
