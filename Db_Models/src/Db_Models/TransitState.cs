namespace Db_Models
{
    /// <summary>
    /// Values are fixed integers, not declaration order, so they can be stored or compared as
    /// numbers; new members need an unused value.
    /// </summary>
    public enum TransitState
    {
        Falsification = 200,    //套牌(超一定时间未出场)
        No_IGTime = 100,        //禁止进出(04&17)
        In = 3,
        In_OK = 4,
        In_Manual = 6,
        In_Not = 14,
        In_Allow = 20,
        HardOpen = 13,
        Out_OK = 8,
        Out_Manual = 10,
        Out_Not = 15,
        Out_OverTime = 18,
        Blacklist = 17,
        Loss = 16,
        No_InOut = 11,
        No_Purview = 2,
        No_In = 7,
        No_Money = 19,
        No_Pay = 9,
        Full = 5,
        No_Term = 12,
        OffLine = 0,
        UnKnow = 1,
        No_ChargeMoney = 22,//停站场车辆
        No_FlowEnd = 23,//流水线时间未到
        Owner_Full = 24,//经营范围
        No_InBigAreal = 21,//中型区无大客车车辆
        // States the flows, displays and reports use that the values above do not cover.
        AreaInNoChange = 25,//区域入场不计车位
        ArmyOut = 26,//军牌车出场
        BlackEmptyIn = 27,//黑名单无牌车入场
        BlackIdentifyFail = 28,//黑名单识别失败
        BlackLastPatClear = 29,//黑名单车辆已清除
        CardWasteIn = 30,//卡已作废
        ChggerToMonth = 31,//转为月租车
        CzkInTimeOut = 32,//储值车入场超时
        CzkNCarBusy = 33,//储值车多车在场
        EmptyIn = 34,//无牌车入场
        EmptyOut = 35,//无牌车出场
        ExitGate = 36,//出口放行
        GraceCardLost = 37,//免费车已挂失
        GraceCardOut = 38,//免费车出场
        InNotMatchCarList = 39,//不在车辆名单内
        InNotPlatform = 40,//平台未登记
        InvalidCard = 41,//无效车辆
        LSKCardBusy = 42,//临时车已在场
        LSKIn = 43,//临时车超时自动入场
        LSKOut = 44,//临时车超时自动出场
        LastEntranceGate = 45,//上次入场未出
        LastIdentifyFail = 46,//识别失败
        LastPatClear = 47,//车辆已清除
        LocalAreaInSpecial = 48,//特殊车牌入场待确认
        LocalAreaOutSpecial = 49,//特殊车牌出场待确认
        MonthCardOut = 50,//月租车出场
        MonthUserOut = 51,//月租车走临时车出口
        NeedLeaveAutoExit = 52,//需自动离场
        NoPayUserOut = 53,//月租车报停走临时车出场
        NotMatchingTranType = 54,//通行类型不符
        NotVehicleIn = 55,//非法开闸入场
        NotVehicleOut = 56,//非法开闸出场
        OpenChannel_T_0 = 57,//T+0出场
        OpenMoney = 58,//入场收费
        OutCheckForbidden = 59,//出场检查禁止通行
        OutNoIn = 60,//无入场记录
        OutNoMatch = 61,//出场匹配失败
        OutNotFinishHandIn = 62,//未交费，请交费
        OutUserTypeError = 63,//车类错误
        Overvoucher = 64,//停车券已超额
        Prepaymentdisposal = 65,//已预缴费，等待出场
        ShiftChangeCharge = 66,//交班收费
        Temp2MonthTimeLimitResult = 67,//月租车超时按临时车收费
        TempCardLost = 68,//临时车已挂失
        VisitCardOut = 69,//访客车出场
        VisitCardWasteIn = 70,//访客车已作废
        WechatVisitCardIn = 71,//微信访客车入场
        YKTTransitState = 72,//一卡通通行
        专用车收费 = 73,//专用车收费
        管理员取消 = 74//管理员取消
    }
}
