namespace Db_Models
{
    /// <summary>
    /// Action codes are zero-padded two-digit strings and must keep that width to match.
    /// </summary>
    public struct VehicleCharActionType
    {
        public const string Open = "01";
        public const string Close = "02";
        public const string Manual = "03";
    }

    /// <summary>
    /// Door-opening rule codes, compared as two-digit strings.
    /// </summary>
    public struct VehicleOpenRule
    {
        /// <summary>
        /// 车辆开门
        /// </summary>
        public const string VehicleOpen = "01";
        /// <summary>
        /// 一卡通开门
        /// </summary>
        public const string CardVehicleOpen = "02";
        /// <summary>
        /// 手机号码开门
        /// </summary>
        public const string MobileTelOpen = "03";
    }

    /// <summary>
    /// Says whether a character goes first or last in a plate string, coded "01" or "02".
    /// </summary>
    public struct VehicleCharPutPlace
    {
        public const string FirstChar = "01";
        public const string LastChar = "02";
    }

    /// <summary>
    /// 车辆操作状态
    /// </summary>
    public struct VehicleOptState
    {
        /// <summary>
        /// 放行
        /// </summary>
        public const string Fx = "01";
        /// <summary>
        /// 挂失
        /// </summary>
        public const string Loss = "02";
        /// <summary>
        /// 解挂
        /// </summary>
        public const string UnLoss = "03";
        /// <summary>
        /// 拒绝通行
        /// </summary>
        public const string Deny = "04";
        /// <summary>
        /// 充值
        /// </summary>
        public const string Recharge = "05";

        /// <summary>
        /// 更新卡号
        /// </summary>
        public const string UpdateCard = "06";

        /// <summary>
        /// 退卡
        /// </summary>
        public const string BackCard = "07";

        /// <summary>
        /// 退钱
        /// </summary>
        public const string BackMoney = "08";

        /// <summary>
        /// 缴费_拒绝通行
        /// </summary>
        public const string DenyPay = "09";

        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "10";
    }

    /// <summary>
    /// 显示计数模式
    /// </summary>
    public struct SpareShowCountMode
    {
        /// <summary>
        /// 显示所有
        /// </summary>
        public const string ShowAll = "01";

        /// <summary>
        /// 显示临时用户
        /// </summary>
        public const string ShowTempUser = "02";

        /// <summary>
        /// 显示固定用户
        /// </summary>
        public const string ShowFixUser = "03";
    }

    /// <summary>
    /// 余显屏及其他广播声音类型
    /// </summary>
    public struct OtherLedSoundType
    {
        /// <summary>
        /// 声音1
        /// </summary>
        public const string SoundType_One = "0";
        /// <summary>
        /// 声音2
        /// </summary>
        public const string SoundType_Two = "1";
        /// <summary>
        /// 声音3
        /// </summary>
        public const string SoundType_Third = "2";
        /// <summary>
        /// 余显屏声音
        /// </summary>
        public const string SoundType_Four = "3";
    }

#if DUPLICATE_COPY // MoneyDialogType: the fuller copy (14 dialog types) is built from Lantalia_ParkingConst.cs
    /// <summary>
    /// 收费弹出框类型
    /// </summary>
    public struct MoneyDialogType
    {
        /// <summary>
        /// 手动确认
        /// </summary>
        public const string ManualConfirm = "0";
        /// <summary>
        /// 超时自动收费
        /// </summary>
        public const string OvertimeAuto = "1";
        /// <summary>
        /// 超时自动取消
        /// </summary>
        public const string OvertimeCannel = "2";
        /// <summary>
        /// 超时自动关闭
        /// </summary>
        public const string OvertimeClose = "3";
    }
#endif
}
