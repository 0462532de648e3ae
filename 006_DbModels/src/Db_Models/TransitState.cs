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
        No_InBigAreal = 21//中型区无大客车车辆
    }
}
