using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Db_Models
{
    #region 全局常量

    ///<summary>
    /// 设备型号
    /// </summary>
    public struct DeviceModels
    {
        /// <summary>
        /// These codes are stored and compared as two-character strings, so "1" does not equal
        /// "01"; always use these constants instead of literals.
        /// </summary>
        public const string NoDevice = "00"; 
        public const string DeviceVidieo_F = "01";
        public const string DeviceVidieo_C = "02";
        public const string DeviceVidieo_A = "03";
        public const string DeviceVidieo_G = "04";
        public const string DeviceVidieo_PelbeLix = "11";
        public const string DeviceControl = "20";
        public const string DeviceStandLed = "30";
        public const string DeviceSmallCon = "31";
        public const string DeviceBigCon = "32";
        public const string DeviceBigLCon = "33";
        public const string DeviceSmallConS = "34";
        public const string DeviceErectConS = "35";
        public const string DeviceErectBigCon = "36";
        public const string DeviceTel = "60";
        public const string DeviceCapture = "61";
    }
    /// <summary>
    ///通道开关使用状态
    /// </summary>
    public struct ChannelUseState
    {
        public const string StartUse = "01";
        public const string Prepare = "02";
        public const string StopUse = "03";
   

    }
    ///<summary>
    ///下发指令类型
    /// </summary>
    public struct CommandKind
    {
        public const string CommandWBListMng = "01";
        public const string CommandParamMng = "02";
    }
    /// <summary>
    /// 下发状态
    /// </summary>
    public struct CommandState
    {
        public const string CommandCreate = "00";
        public const string CommandSucces = "01";
        public const string CommandFail = "02";
        public const string CommandOptCreate = "99";
    }
    /// <summary>
    /// 连接模式
    /// </summary>
    public struct ConnectMode
    {
        public const string ConnectNetwork = "01";
        public const string ConnectCom = "02";
    }
    
   
    /// <summary>
    /// 设备DLL通道类型
    /// </summary>
    public struct DeviceType
    {       
        /// <summary>主通道
       public const string DeviceMain = "01";

       /// <summary>副通道
       public const string DeviceSub = "02";
       /// <summary>
       /// 副其它
       /// </summary>
       public const string DeviceOther = "03";
   }

   #region 警告灯显示内容类型常量
#if DUPLICATE_COPY // OtherLedSoundType: the fuller copy (4 sounds) is built from SpareModel.cs
   /// <summary>
   /// 警告灯显示的内容类型常量类
   /// </summary>
   public struct OtherLedSoundType
   {
       /// <summary>
       /// 入场已满
       /// </summary>
       public const string InFull = "01";
       /// <summary>
       /// 出场欠费
       /// </summary>
       public const string OutOwe = "02";
   }
#endif
   #endregion






    /// <summary>
    /// 定期用户统计周期
    /// </summary> 
    public struct FixUserChargeCycle
    {
        public const string MonthMoney = "01";
        public const string WeekMoney = "02";
        public const string DayMoney = "03";

    }
    /// <summary>
    /// 入口和出口
    /// </summary>
    public struct InOutSign
    {
        /// <summary>
        /// These values are matched in the Tcc_TransitShowInfo constructor: In and Transit are
        /// treated as entry-side, and Out and OutCenter as exit-side.
        /// </summary>
        public const string In = "01";
        public const string Out = "02";
        public const string OutCenter = "03";
        public const string Transit = "04";
        public const string unknown = "05";
    }


    /// <summary>
    /// 补办黑名单原因
    /// </summary>
    public struct LossState
    {
        public const string UnLoss = "01";
        public const string Loss = "02";
        public const string NoUse = "03";
        public const string Blacklist = "04";
        public const string DeleteBlacklist = "05";
    }


    /// <summary>
    /// 开闸模式
    /// </summary>
    public struct OpenRule
    {
        public const string OpenMode_Auto = "01";
        public const string OpenMode_Nomal = "02";
        public const string OpenMode_Password = "03";
        public const string OpenMode_Nodisplay = "04";
        public const string OpenMode_Report = "05";
        public const string OpenMode_Cmd = "06";
    }

     /// <summary>
    /// 费显内容类型常量
    /// </summary>
    public struct MoneyDialogType
    {
        public const string Welcome = "00";
        public const string Left = "01";
        public const string Thanks = "02";
        public const string NoActivate = "03";
        public const string NoOwnVehicle = "04";
        public const string NoMoney = "05";
        public const string NoChannel = "06";
        public const string NoUser = "07";
        /// <summary>
        /// 临时车
        /// </summary>
        public const string Temp_User = "08";
        /// <summary>
        /// 定期车
        /// </summary>
        public const string Fix_User = "09";
        /// <summary>
        /// 无进场记录
        /// </summary>
        public const string No_InRecord = "10";
        public const string InAutoSuccess = "11";
        public const string RepIn = "12";
        /// <summary>
        /// 入场已满
        /// </summary>
        public const string InFull = "13";
    }



    /// <summary>
    /// 修改账户时的方式
    /// </summary>
    public struct MoneyChangeType
    {
        public const string Change_New             = "00";
        public const string Change_One             = "01";
        public const string Change_Two             = "02";
        public const string Change_Third           = "03";
        public const string Change_Four            = "04";
        public const string Change_Five            = "05";
        public const string Change_Other           = "06";
        
    }

#if DUPLICATE_COPY // MoneyChargeKind: the fuller copy (11 payment kinds) is built from MoneyChargeKind.cs
    /// <summary>
    /// 补办账户时的类型
    /// </summary>
    public struct MoneyChargeKind
    {
        /// <summary>
        /// The codes are not declared in numeric order: "04" comes before "02" and "03". Look up
        /// each value by name, not by its position.
        /// </summary>
        public const string Charge_NoMoney = "00";
        public const string Charge_BuyNew = "01";
        public const string Charge_Fix_BuyNew = "04";
        public const string Charge_LeftMoney = "02";
        public const string Charge_Temp_MoneyAdd = "03";
        /// <summary>
        /// 固定用户续费
        /// </summary>
        public const string Charge_Fix_Renewal = "05";
        /// <summary>
        /// 车辆补交费
        /// </summary>
        public const string Charge_AddFill = "06";
        /// <summary>
        /// 车辆登记
        /// </summary>
        public const string Charge_VehicleSign = "07";
        /// <summary>
        /// 充值
        /// </summary>
        public const string Charge_AddMoney = "08";
    }
#endif

    /// <summary>
    /// 开关项类型
    /// </summary>
    public struct ItemKind
    {
        /// <summary>
        /// These strings are category keys for code lists, paired with the structs in this file of
        /// the same name. The text must match the stored category names exactly.
        /// </summary>
        public const string Type_FixUser = "FixUserType";
        public const string Type_TempUser = "TempUserType";
        public const string Type_VehicleType = "VehicleType";//对应（32）车辆分类
        public const string Type_UserSexs = "UserSexs";
        public const string Type_ChargeCycle = "ChargeCycle";
        public const string Type_VehicleState = "VehicleState";
        public const string Type_VehicleOptState = "VehicleOptState";
        public const string Type_VehicleModel = "VehicleModel";
        public const string Type_DeviceModel = "DeviceModel";
        public const string Type_DeviceType = "DeviceType";
        public const string Type_ConnectMode = "ConnectMode";
        public const string Type_CommandKind = "CommandKind";
        public const string Type_CommandState = "CommandState";
        public const string Type_InOutSign = "InOutSign";
        public const string Type_ChannelUseState = "ChannelUseState";
        public const string Type_ChannelOpenMode = "ChannelOpenMode";
        public const string Type_OpenRule = "OpenRule";
        public const string Type_PutPlace = "PutPlace";
        public const string Type_ActionType = "ActionType";
        public const string Type_ShowCountMode = "ShowCountMode";
        public const string Type_FullInMode = "FullInMode";
        public const string Type_FullInAction = "FullInAction";
        public const string Type_MoneyDialogType = "MoneyDialogType";
        /// <summary>
        /// 警告灯显示的内容类型
        /// </summary>
        public const string Type_OtherLedSoundType = "OtherLedSoundType";
        public const string Type_MoneyChangeType = "MoneyChangeType";
        public const string Type_MoneyChargeKind = "MoneyChargeKind";
    }

    /// <summary>
    /// 车位显示-通道管理的类型
    /// </summary>
    public struct ShowCountMode
    {
        /// <summary>
        /// 不显示车位数
        /// </summary>
        public const string NotDisplay = "01";
        /// <summary>
        /// 平均车位数
        /// </summary>
        public const string EqualCount = "02";
        /// <summary>
        /// 全部车位数
        /// </summary>
        public const string AllCount = "03";
    }

    /// <summary>
    /// 满位进车处理方式-停车场参数的类型
    /// </summary>
    public struct FullCountInMode
    {
        /// <summary>
        /// 禁止所有入口
        /// </summary>
        public const string StopAll = "01";
        /// <summary>
        /// 放行所有入口
        /// </summary>
        public const string AllowAll = "02";
        /// <summary>
        /// 放行设定的入口
        /// </summary>
        public const string AllowPart = "03";
    }
    /// <summary>
    /// 满位进车动作类型
    /// </summary>
    public struct FullInAction
    {
       /// <summary>
        /// 禁止入
       /// </summary>
        public const string ForbidIn="01";
       /// <summary>
       /// 手工放行
       /// </summary>
        public const string ManualWork="02";
       /// <summary>
       /// 自动放行
       /// </summary>
        public const string AutoWork="03";
    }
    /// <summary>
    /// The channel open-mode codes are stored as two-digit strings.
    /// </summary>
    public struct ChannelOpenMode
    {
        public const string TempConfigOpen = "01";
        public const string AllConfigOpen = "02";
        public const string AllAutoOpen = "03";
        public const string CustomOpen = "04";
    }

    /// <summary>
    /// 窗体类型
    /// </summary>
    public enum FormType
    {
        /// <summary>
        /// The explicit numbers fix each form's identity, so keep them unchanged if any are stored
        /// or compared as integers.
        /// </summary>
        In_UnBlueForm = 0,
        Out_UnBlueForm = 1,
        In_ConfirmForm = 2,
        Out_ConfirmForm = 3,
        In_QueueForm = 4,
        Out_QueueForm = 5,
        In_FunInActionForm = 6,
        In_FunInAutoActionForm = 7,
        // 出口放行确认窗体: the exit dialog for a state that may leave
        OutOk = 8
    }

    /// <summary>
    /// 功能模块类型
    /// </summary>
    public struct FunModuleType
    {
        public const string FunModule = "FunModule";
        public const string DeptInfo = "DeptInfo";
        public const string Channel = "Channel";
    }

    #endregion
}
