/*
 * Gathers everything known about one vehicle passing a lane into a single in-memory object that is
 * not mapped to any table: the plate recognition result, vehicle, card holder, department, device,
 * lane, area, card type, operator, discounts and parking coupon, plus report records and fee flags
 * filled in later. The full constructor copies these in and derives IsTempUser and UserTypeCode
 * from which card type record is present and from the card type code, while CardTypeCode itself is
 * read live from the temporary or fixed type record. GetTransitStateName turns a TransitState
 * value into the text shown to operators.
 */
using System;
using System.Collections.Generic;
using Db_Modelso.Lantalia;
using Db_Modelso.Report;

namespace Db_Models
{
    /// <summary>
    /// 车辆通行基本信息
    /// </summary>
    public class Tcc_TransitInfo
    {
        #region 成员变量

        /// <summary>
        /// recordID identifies this passage in memory; both constructors assign a new Guid.
        /// </summary>
        private Guid recordID;

        /// <summary>
        /// 是否为临时卡通行
        /// </summary>
        private bool isTempUser;

        /// <summary>
        /// 卡用户类型代码，如月卡、VIP卡等等
        /// </summary>
        private int userTypeCode;

        /// <summary>
        /// 车牌记录
        /// </summary>
        Tcc_PlateResult plateResult;

        /// <summary>
        /// 车辆信息
        /// </summary>
        private Tcc_VehicleInfo vehicleInfo;

        /// <summary>
        /// 固定卡用户基本信息
        /// </summary>
        private Pub_UseBaseInfo useBaseInfo;

        /// <summary>
        /// 部门基本信息
        /// </summary>
        private Pub_DeptInfo deptInfo;

        /// <summary>
        /// 设备基本信息
        /// </summary>
        private Tcc_DeviceInfo deviceInfo;

        /// <summary>
        /// 道基本信息
        /// </summary>
        private Tcc_ChannelInfo channelInfo;

        /// <summary>
        /// 区域基本信息
        /// </summary>
        private Tcc_AreaInfo areaInfo;

        /// <summary>
        /// 临时卡类型
        /// </summary>
        private Tcc_TempUserTypeInfo tempUserTypeInfo;

        /// <summary>
        /// 固定卡类型
        /// </summary>
        private Tcc_FixUserTypeInfo fixUserTypeInfo;

        /// <summary>
        /// 操作员信息
        /// </summary>
        private Pub_OptInfo curOptInfo;

        /// <summary>
        /// 备注
        /// </summary>
        private string remark = string.Empty;

        #endregion

        #region 构造函数

        /// <summary>
        /// Leaves isTempUser false, userTypeCode 0, PayBegTime at DateTime.MinValue, PayEndTime at
        /// DateTime.MaxValue and every reference null, so CardTypeCode returns its fallback "36"
        /// until a fixed type record is set.
        /// </summary>
        public Tcc_TransitInfo()
        {
            recordID = Guid.NewGuid();
        }

        /// <summary>
        /// plateResult is a struct, so it is copied in and can never be null; every other reference
        /// argument may be null and then leaves its field null.
        /// </summary>
        public Tcc_TransitInfo(Tcc_PlateResult plateResult, Tcc_VehicleInfo vehicleInfo, Pub_UseBaseInfo useBaseInfo, Pub_DeptInfo deptInfo, Tcc_DeviceInfo deviceInfo, Tcc_ChannelInfo channelInfo, Tcc_AreaInfo areaInfo, Tcc_TempUserTypeInfo tempUserTypeInfo, Tcc_FixUserTypeInfo fixUserTypeInfo, Pub_OptInfo curOptInfo, List<Report_Discount> discount, Tcc_VisitorInfo visitor)
        {
            recordID = Guid.NewGuid();

            this.plateResult = plateResult;
            // PayEndTime starts at the passage time, while PayBegTime stays at DateTime.MinValue
            // until set through its property.
            this.payEndTime = plateResult.TransitTime;

            // Resets the fee flags and MonthToTemp to their starting values; the discount list is
            // kept by reference, so later changes to the caller's list show here and a null list
            // stays null.
            this.onePMCar = 0;
            this.zeroAutoOpen = 0;
            this.fixCardTimerOver = 0;
            this.armAutoOpen = 0;
            this.monthToTemp = false;
            this.discount = discount;           

            // Each null check guards only the assignment; since the fields already start null, a
            // null argument leaves the same state as a skipped one.
            if (vehicleInfo != null)
            {
                this.vehicleInfo = vehicleInfo;
            }

            if (useBaseInfo != null)
            {
                this.useBaseInfo = useBaseInfo;
            }

            if (deptInfo != null)
            {
                this.deptInfo = deptInfo;
            }

            if (deviceInfo != null)
            {
                this.deviceInfo = deviceInfo;
            }

            if (channelInfo != null)
            {
                this.channelInfo = channelInfo;
            }

            if (areaInfo != null)
            {
                this.areaInfo = areaInfo;
            }

            if (tempUserTypeInfo != null)
            {
                this.tempUserTypeInfo = tempUserTypeInfo;
            }

            if (fixUserTypeInfo != null)
            {
                this.fixUserTypeInfo = fixUserTypeInfo;
            }

            if (curOptInfo != null)
            {
                this.curOptInfo = curOptInfo;
            }

            if (visitor != null)
            {
                this.visitor = visitor;
            }


            // A passage counts as temporary exactly when no fixed card type record was passed;
            // this must run before the block below, because CardTypeCode reads isTempUser to
            // choose which type record to ask.
            this.isTempUser = fixUserTypeInfo == null;

            this.isOverTimePay = false;          

            // UserTypeCode is 0 or 1 for temporary users and 2 or 3 for fixed ones, raised by one
            // only when the card type code is in the listed set and a vehicle record exists.
            // Example: no fixed type, a temporary type with code "34" and a vehicle record gives
            // 1; the same without a vehicle record gives 0; with no temporary type record
            // CardTypeCode falls back to "36" and the result is 0.
            if (isTempUser)
            {
                this.userTypeCode = 0;
                if ((CardTypeCode == "33" || CardTypeCode == "34" || CardTypeCode == "35" || CardTypeCode == "3A") && VehicleInfo != null)
                {
                    this.userTypeCode = 1;
                }
            }
            else
            {
                // Example: a fixed type with code "3E" and a vehicle record gives 3, while code
                // "41" with vehicleInfo null stays 2.
                this.userTypeCode = 2;
                if ((CardTypeCode == "41" || CardTypeCode == "3E") && VehicleInfo != null)
                {
                    this.userTypeCode = 3;
                }
            }

            // Copies the plate result's time stamp so this passage carries the same value as the
            // recognition that produced it.
            this.timeStamp = plateResult.TimeStamp;

            
        }

        #endregion

        #region 封装

        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        /// <summary>
        /// Changing IsTempUser after construction switches which type record CardTypeCode reads but
        /// does not recompute UserTypeCode.
        /// </summary>
        public bool IsTempUser
        {
            get { return isTempUser; }
            set { isTempUser = value; }
        }

        private DateTime payBegTime = DateTime.MinValue;

        public DateTime PayBegTime
        {
            get { return payBegTime; }
            set { payBegTime = value; }
        }

        /// <summary>
        /// The parameterless constructor keeps DateTime.MaxValue here; the full constructor
        /// replaces it with the passage time.
        /// </summary>
        private DateTime payEndTime = DateTime.MaxValue;

        public DateTime PayEndTime
        {
            get { return payEndTime; }
            set { payEndTime = value; }
        }



        /// <summary>
        /// UserTypeCode is computed once in the full constructor and afterwards changes only
        /// through this setter.
        /// </summary>
        public int UserTypeCode
        {
            get { return userTypeCode; }
            set { userTypeCode = value; }
        }

        /// <summary>
        /// cardTypeCode starts at "36" and is returned whenever the type record matching isTempUser
        /// is absent.
        /// </summary>
        private string cardTypeCode = "36";
        /// <summary>
        /// 卡类型代码
        /// </summary>
        public string CardTypeCode
        {
            // The getter overwrites the stored code with the matching type record's code each time
            // it runs, so a value set through the setter is returned only while that record is
            // null. Example: a temporary passage whose type record has code "33" returns "33" even
            // after CardTypeCode is set to "41"; if the record is then set to null, the getter
            // keeps returning the last code it stored, "33".
            get
            {
                if (isTempUser)
                {
                    if (tempUserTypeInfo != null)
                    {
                        cardTypeCode = tempUserTypeInfo.CardTypeCode;
                    }
                }
                else
                {
                    if (fixUserTypeInfo != null)
                    {
                        cardTypeCode = fixUserTypeInfo.CardTypeCode;
                    }
                }
                return cardTypeCode;
            }
            set
            {
                cardTypeCode = value;
            }
        }

        /// <summary>
        /// PlateResult is a struct, so the getter returns a copy; assigning one of its fields
        /// through this property does not compile, and a change must be made on a copy that is then
        /// assigned back.
        /// </summary>
        public Tcc_PlateResult PlateResult
        {
            get { return plateResult; }
            set { plateResult = value; }
        }

        public Tcc_VehicleInfo VehicleInfo
        {
            get { return vehicleInfo; }
            set { vehicleInfo = value; }
        }

        public Pub_UseBaseInfo UseBaseInfo
        {
            get { return useBaseInfo; }
            set { useBaseInfo = value; }
        }

        public Pub_DeptInfo DeptInfo
        {
            get { return deptInfo; }
            set { deptInfo = value; }
        }

        public Tcc_DeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }

        public Tcc_ChannelInfo ChannelInfo
        {
            get { return channelInfo; }
            set { channelInfo = value; }
        }

        public Tcc_AreaInfo AreaInfo
        {
            get { return areaInfo; }
            set { areaInfo = value; }
        }



        public Tcc_TempUserTypeInfo TempUserTypeInfo
        {
            get { return tempUserTypeInfo; }
            set { tempUserTypeInfo = value; }
        }

        public Tcc_FixUserTypeInfo FixUserTypeInfo
        {
            get { return fixUserTypeInfo; }
            set { fixUserTypeInfo = value; }
        }

        public Pub_OptInfo CurOptInfo
        {
            get { return curOptInfo; }
            set { curOptInfo = value; }
        }


        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        
        /// <summary>
        /// 记录报表车辆进场基本信息
        /// </summary>
        private Report_VehicleInInfo inInfo;
        /// <summary>
        /// InInfo, OutInfo and CenterChargeInfo are never set by either constructor and stay null
        /// until assigned.
        /// </summary>
        public Report_VehicleInInfo InInfo
        {
            get { return inInfo; }
            set { inInfo = value; }
        }

        /// <summary>
        /// 记录报表车辆进出场基本信息
        /// </summary>
        private Report_VehicleInOutInfo outInfo;
        public Report_VehicleInOutInfo OutInfo
        {
            get { return outInfo; }
            set { outInfo = value; }
        }

        /// <summary>
        /// isOverTimePay is false after the full constructor, and nothing in this class sets it
        /// true.
        /// </summary>
        private bool isOverTimePay;
        public bool IsOverTimePay
        {
            get { return isOverTimePay; }
            set { isOverTimePay = value; }
        }


        /// <summary>
        /// 中午超时显示信息
        /// </summary>
        private string overTimeShow;

        public string OverTimeShow
        {
            get { return overTimeShow; }
            set { overTimeShow = value; }
        }

        /// <summary>
        /// onePMCar backs OnPMCar; like ZeroAutoOpen, ArmAutoOpen and FixCardTimerOver it is an int
        /// flag starting at 0, with no meaning given here to other values.
        /// </summary>
        private int onePMCar = 0;
        /// <summary>
        /// 停车时间超过一天且没有超过隔日时间的停车
        /// </summary>
        public int OnPMCar
        {
            get { return onePMCar; }
            set { onePMCar = value; }
        }

        /// <summary>
        /// 停车时间满足免费条件的停车
        /// </summary>
        private int zeroAutoOpen = 0;
        public int ZeroAutoOpen
        {
            get { return zeroAutoOpen; }
            set { zeroAutoOpen = value; }
        }

        /// <summary>
        /// 道闸免费放行车辆 
        /// </summary>
        private int armAutoOpen = 0;
        public int ArmAutoOpen
        {
            get { return armAutoOpen; }
            set { armAutoOpen = value; }
        }

        private int fixCardTimerOver = 0;
        public int FixCardTimerOver
        {
            get { return fixCardTimerOver; }
            set { fixCardTimerOver = value; }
        }

        /// <summary>
        /// Maps each TransitState to the fixed text shown for it; a value with no case, including
        /// an out-of-range int cast to the enum, returns an empty string rather than throwing.
        /// </summary>
        public static string GetTransitStateName(TransitState tranState)
        {
            string strResult = string.Empty;
            switch (tranState)
            {
                case TransitState.OffLine:
                    strResult = "脱机记录";
                    break;
                case TransitState.UnKnow:
                    strResult = "未知";
                    break;
                case TransitState.No_Purview:
                    strResult = "无车道权限";
                    break;
                case TransitState.In:
                    strResult = "此车已入场";
                    break;
                case TransitState.In_OK:
                    strResult = "正常入场";
                    break;
                case TransitState.Full:
                    strResult = "车位已满";
                    break;
                case TransitState.In_Manual:
                    strResult = "人工开闸入场";
                    break;
                case TransitState.No_In:
                    strResult = "此车已出场";
                    break;
                case TransitState.Out_OK:
                    strResult = "正常出场";
                    break;
                case TransitState.No_Pay:
                    strResult = "未缴费，请回中央收费处缴费";
                    break;
                case TransitState.Out_Manual:
                    strResult = "人工开闸出场";
                    break;
                case TransitState.No_InOut:
                    strResult = "违反控制一进一出";
                    break;
                case TransitState.No_Term:
                    strResult = "不在有效期内";
                    break;
                case TransitState.HardOpen:
                    strResult = "硬件开闸";
                    break;
                case TransitState.In_Not:
                    strResult = "拒绝入场";
                    break;
                case TransitState.Out_Not:
                    strResult = "拒绝出场";
                    break;
                case TransitState.Loss:
                    strResult = "报停状态";
                    break;
                case TransitState.Blacklist:
                    strResult = "黑名单车辆";
                    break;
                case TransitState.Out_OverTime:
                    strResult = "已超时";
                    break;
                case TransitState.No_Money:
                    strResult = "余额不足";
                    break;
                case TransitState.In_Allow:
                    strResult = "允许重复入场";
                    break;
                case TransitState.No_InBigAreal:
                    strResult = "此车未入大场，请先入大场";
                    break;
                case TransitState.No_ChargeMoney:
                    strResult = "未设收费标准";
                    break;
                case TransitState.No_FlowEnd:
                    strResult = "前一流程未结束";
                    break;
                case TransitState.Owner_Full:
                    strResult = "车主车位已满";
                    break;
                case TransitState.No_IGTime:
                    strResult = "间隔时间内识别无效";
                    break;
                case TransitState.Falsification:
                    strResult = "伪造车牌";
                    break;
                case TransitState.AreaInNoChange:
                    strResult = "区域入场不计车位";
                    break;
                case TransitState.ArmyOut:
                    strResult = "军牌车出场";
                    break;
                case TransitState.BlackEmptyIn:
                    strResult = "黑名单无牌车入场";
                    break;
                case TransitState.BlackIdentifyFail:
                    strResult = "黑名单识别失败";
                    break;
                case TransitState.BlackLastPatClear:
                    strResult = "黑名单车辆已清除";
                    break;
                case TransitState.CardWasteIn:
                    strResult = "卡已作废";
                    break;
                case TransitState.ChggerToMonth:
                    strResult = "转为月租车";
                    break;
                case TransitState.CzkInTimeOut:
                    strResult = "储值车入场超时";
                    break;
                case TransitState.CzkNCarBusy:
                    strResult = "储值车多车在场";
                    break;
                case TransitState.EmptyIn:
                    strResult = "无牌车入场";
                    break;
                case TransitState.EmptyOut:
                    strResult = "无牌车出场";
                    break;
                case TransitState.ExitGate:
                    strResult = "出口放行";
                    break;
                case TransitState.GraceCardLost:
                    strResult = "免费车已挂失";
                    break;
                case TransitState.GraceCardOut:
                    strResult = "免费车出场";
                    break;
                case TransitState.InNotMatchCarList:
                    strResult = "不在车辆名单内";
                    break;
                case TransitState.InNotPlatform:
                    strResult = "平台未登记";
                    break;
                case TransitState.InvalidCard:
                    strResult = "无效车辆";
                    break;
                case TransitState.LSKCardBusy:
                    strResult = "临时车已在场";
                    break;
                case TransitState.LSKIn:
                    strResult = "临时车超时自动入场";
                    break;
                case TransitState.LSKOut:
                    strResult = "临时车超时自动出场";
                    break;
                case TransitState.LastEntranceGate:
                    strResult = "上次入场未出";
                    break;
                case TransitState.LastIdentifyFail:
                    strResult = "识别失败";
                    break;
                case TransitState.LastPatClear:
                    strResult = "车辆已清除";
                    break;
                case TransitState.LocalAreaInSpecial:
                    strResult = "特殊车牌入场待确认";
                    break;
                case TransitState.LocalAreaOutSpecial:
                    strResult = "特殊车牌出场待确认";
                    break;
                case TransitState.MonthCardOut:
                    strResult = "月租车出场";
                    break;
                case TransitState.MonthUserOut:
                    strResult = "月租车走临时车出口";
                    break;
                case TransitState.NeedLeaveAutoExit:
                    strResult = "需自动离场";
                    break;
                case TransitState.NoPayUserOut:
                    strResult = "月租车报停走临时车出场";
                    break;
                case TransitState.NotMatchingTranType:
                    strResult = "通行类型不符";
                    break;
                case TransitState.NotVehicleIn:
                    strResult = "非法开闸入场";
                    break;
                case TransitState.NotVehicleOut:
                    strResult = "非法开闸出场";
                    break;
                case TransitState.OpenChannel_T_0:
                    strResult = "T+0出场";
                    break;
                case TransitState.OpenMoney:
                    strResult = "入场收费";
                    break;
                case TransitState.OutCheckForbidden:
                    strResult = "出场检查禁止通行";
                    break;
                case TransitState.OutNoIn:
                    strResult = "无入场记录";
                    break;
                case TransitState.OutNoMatch:
                    strResult = "出场匹配失败";
                    break;
                case TransitState.OutNotFinishHandIn:
                    strResult = "未交费，请交费";
                    break;
                case TransitState.OutUserTypeError:
                    strResult = "车类错误";
                    break;
                case TransitState.Overvoucher:
                    strResult = "停车券已超额";
                    break;
                case TransitState.Prepaymentdisposal:
                    strResult = "已预缴费，等待出场";
                    break;
                case TransitState.ShiftChangeCharge:
                    strResult = "交班收费";
                    break;
                case TransitState.Temp2MonthTimeLimitResult:
                    strResult = "月租车超时按临时车收费";
                    break;
                case TransitState.TempCardLost:
                    strResult = "临时车已挂失";
                    break;
                case TransitState.VisitCardOut:
                    strResult = "访客车出场";
                    break;
                case TransitState.VisitCardWasteIn:
                    strResult = "访客车已作废";
                    break;
                case TransitState.WechatVisitCardIn:
                    strResult = "微信访客车入场";
                    break;
                case TransitState.YKTTransitState:
                    strResult = "一卡通通行";
                    break;
                case TransitState.专用车收费:
                    strResult = "专用车收费";
                    break;
                case TransitState.管理员取消:
                    strResult = "管理员取消";
                    break;
            }
            return strResult;

        }

        /// <summary>
        /// 时间戳（订单号）
        /// </summary>
        private string timeStamp;
        public string TimeStamp 
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        //月卡转临时卡收费
        private bool monthToTemp;
        /// <summary>
        /// MonthToTemp is false after the full constructor; it is only a flag and has no effect on
        /// CardTypeCode or UserTypeCode here.
        /// </summary>
        public bool MonthToTemp
        {
            get { return monthToTemp; }
            set { monthToTemp = value; }
        }

        /// <summary>
        /// 优惠信息（会员卡、友情车辆）
        /// </summary>
        private List<Report_Discount> discount;
        /// <summary>
        /// Discount may be null, since the constructor stores whatever list it receives without
        /// copying or checking it.
        /// </summary>
        public List<Report_Discount> Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        /// <summary>
        /// 停车券
        /// </summary>
        private Tcc_VisitorInfo visitor;

        /// <summary>
        /// Visitor stays null unless a non-null coupon was passed to the constructor or set here.
        /// </summary>
        public Tcc_VisitorInfo Visitor
        {
            get { return visitor; }
            set { visitor = value; }
        }
        
        private Report_CenterChargeInfo centerChargeInfo;
        public Report_CenterChargeInfo CenterChargeInfo
        {
            get { return centerChargeInfo; }
            set { centerChargeInfo = value; }
        }
        #endregion
    }
}
