/*
 * Declares the managed bindings for a native white-list SDK DLL. It holds return codes and size
 * constants, sequential structs that copy the native layouts byte for byte, and extern functions
 * that take a device IP string and a struct passed by ref. Setter calls send the caller's filled
 * struct to the DLL, and getter calls fill the same struct type on return. Record lookups work in
 * two steps: a count call loads results inside the DLL, then by-index calls read them one at a
 * time. Each text field is a fixed byte array, not a .NET string, so callers encode and decode it
 * themselves.
 */
using System;
using System.Runtime.InteropServices;


namespace Net_Videos
{
    /// <summary>
    /// 这里是入口函数，所有接口都是WHITE_LIST_API_开头
    /// </summary>    
    public class F_WhiteListSdk
    {
      
        /// <summary>
        /// This must be a const because a DllImport attribute argument has to be a compile-time
        /// constant. The DLL is loaded on the first extern call, and a DllNotFoundException is
        /// raised there if the loader can't find it.
        /// </summary>
        public const String SdkDLLName = "White_List_SDK.dll";

        //SDK错误码
        public static int S_OK = (0);   //成功
        /// <summary>
        /// Each WHITE_LIST_API_ function returns an int that is compared with these values. Zero
        /// means success, which is the reverse of a C-style true/false.
        /// </summary>
        public static int S_False = (1);  //失败

        public const int MAX_ITC_MSG_LEN = (896);   //String字段长度
        /// <summary>
        /// This sets the size of the reserve block in BlackWhiteListInfo, parkingRecordInfo and
        /// chargeRecordInfo. Changing it changes all three struct sizes, and each must still match
        /// the native layout.
        /// </summary>
        public const int MAX_RESERVE_LEN = (128);   //预留字段长度

        public const int DEVICE_D1_WIDTH = (736);  //主码流分辨率
        public const int DEVICE_D1_HEIGHT = (416);

        public const int DEVICE_HD_WIDTH = (1888);  //子码流分辨率
        public const int DEVICE_HD_HEIGHT = (1048);

        /// <summary>
        /// This value must stay equal to the literal 33 used for
        /// payload_man_charge_rule.chargeRule, because that attribute does not reference this
        /// constant.
        /// </summary>
        public const int CHARGE_RULE_MAX_LEN = (33);  //计费规则长度

        //黑白名单结构体
        //UTF8字符串算8位,utf8_num一个中文占3字节   plate_no 翻译中文占17字节
        //设置时后台拥有汉字规约检查，字符串不用初始化，车牌号码最长17字节
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public  struct BlackWhiteListInfo
        {
            /// <summary>
            /// The CharSet setting has no effect here because no field is a string or char. The
            /// layout comes only from the ints and byte arrays: 3 ints (12) + five 64-byte arrays
            /// (320) + remainMoney (4) + plateNoUtf8 (64) + reserve (128) = 528 bytes, and
            /// remainMoney sits at offset 332.
            /// </summary>
            public int id;
            public int plateType;   // 蓝、黄、黑、白、绿、共和国、教练汽车、港澳入境、澳门进出...
            /// <summary>
            /// payload_man_get_database_record_count reuses this field to choose which list type is
            /// counted.
            /// </summary>
            public int listAttribute; //1 黑名单车辆 2 白名单车辆 3 免费车辆
            /// <summary>
            /// Every ByValArray field must be allocated with exactly its SizeConst length before
            /// the struct is passed in, because the marshaler copies a fixed inline block. Text
            /// goes into the front of the array in the system ANSI code page, and the rest stays
            /// zero. When reading, stop at the first zero byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] plateNo;  //ANSI,车辆牌照号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] plateColor; // 蓝、黄、黑、白、绿
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] cardNo; //卡类型
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] startTime;  //名单生效起始时间  YYYYMMDDHH24:MI:SS (yyyy MM dd HH mm ss)
            /// <summary>
            /// The time text is stored as encoded bytes in the same 64-byte, zero-filled form as
            /// the plate fields, not as a DateTime.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] endTime; //名单生效结束时间  YYYYMMDDHH24:MI:SS (yyyy MM dd HH mm ss)
            /// <summary>
            /// Here the balance is a plain int. chargeRecordInfo keeps its remaining money as a
            /// 4-byte array instead.
            /// </summary>
            public int remainMoney; //卡上余额
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] plateNoUtf8;   //UTF8,车辆牌照号--非本SDK使用
            /// <summary>
            /// This block is still part of the marshaled layout, so it also needs a 128-element
            /// array even when it is never read.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_RESERVE_LEN)]
            public byte[] reserve;   //预留
        };

        //入场记录结构
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct parkingRecordInfo
        {
            /// <summary>
            /// The layout is 4 + 64 + 64 + 4 + 32 + 128 = 296 bytes, and cardType lands at offset
            /// 132, a multiple of 4.
            /// </summary>
            public int id; //记录ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entrancePlateNo;     //进场车牌，ANSI
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entranceTime;        //进场时间
            public int cardType;       //卡类型(1月租用户 2会员用户 3免费用户 4贵宾用户 5临时卡用户 6储值卡用户……)
            /// <summary>
            /// A dotted IPv4 address of up to 15 characters fits in these 32 bytes with room for
            /// zero fill.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] entranceIp;        //进场设备IP
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_RESERVE_LEN)]
            public byte[] reserve;   //预留    
        };

        //出入场记录结构
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct chargeRecordInfo
        {
            /// <summary>
            /// The layout is 464 bytes. The offsets are id 0, the plates 4 and 68, cardType 132,
            /// the times 136 and 200, chargeMoney 264, remainMoney 268, the IPs 272 and 304, and
            /// reserve 336, so every int stays 4-byte aligned.
            /// </summary>
            public int id; //记录ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entrancePlateNo;     //进场车牌，ANSI
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] exitPlateNo;      //出场车牌，ANSI
            public int cardType;         //1月租用户 2会员用户 3免费用户 4贵宾用户 5临时卡用户 6储值卡用户……
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entranceTime;        //进场时间
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] exitTime;          //出场时间
            /// <summary>
            /// chargeMoney is a plain int. The 4 bytes of remainMoney below become a number through
            /// BitConverter.ToInt32(remainMoney, 0), since the DLL runs in the same process with
            /// the machine's byte order.
            /// </summary>
            public int chargeMoney;  //扣费金额
            /// <summary>
            /// The native int of the remaining money, as its 4 bytes inline, like chargeMoney.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] remainMoney;        //剩余金额
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] entranceIp;       //进场设备IP
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] exitIp;        //出场设备IP
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_RESERVE_LEN)]
            public byte[] reserve;   //预留    
        };

        //Itc配置--离线模式
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct Itc_Config_Offline_Mode
        {
            /// <summary>
            /// The struct is 4 bytes of mode plus 1023 bytes of list, which is 1027 bytes.
            /// Sequential layout pads it to 1028 so the struct size is a multiple of the int
            /// alignment.
            /// </summary>
            public int mode;       //离线模式
            /// <summary>
            /// The 1023 bytes hold comma-joined address text. A 15-character address plus its comma
            /// takes 16 bytes, so 63 such entries use 1008 bytes, and a 64th bare address fills the
            /// buffer to 1023 with no zero after it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (128 * 8) - 1)]
            public byte[] deviceIpList;	    //离线模式设备IP列表，中间分割符为","--离线模式时的代理设备IP
        }

        //Sdk结构体

        //配置入出口设备抓拍图片是否保存---设置命令
        //参数   SnapPictureSaved
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_is_snap_picture_save
        {
            /// <summary>
            /// Set and Get use this same struct: Set reads the field, and Get writes it back
            /// through the ref argument.
            /// </summary>
            public int isSnapPicSaved;	    /* 0--不保存  1--保存 */
        }

        //配置计费扩展参数  参数  ReqParam
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_charge_param
        {
            /// <summary>
            /// Both flags travel in one struct, so a Set call always sends both. To change only
            /// one, read the struct with GetChargeExtendParam first, edit that field, then call
            /// SetChargeExtendParam.
            /// </summary>
            public int isExpireEntrance; //是否按入场时间回算到账单前一周期时间结算 1：是（入场计费） 0：否（出场计费）
            public int isMoneyWithDecimalPoint; //1 带小数点 0 不带小数点
        }

        //配置计费规则参数  参数 ChargeRule
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_charge_rule
        {
            public int cardType;
            /// <summary>
            /// Thirty-three bytes give eight 4-character groups (32 bytes) plus one more byte. The
            /// array must be allocated with 33 elements.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33/*CHARGE_RULE_MAX_LEN*/)]
            public byte[] chargeRule;//监控场计费规则，这个数组组成
            //为4个数据长度分割组成，首两位表示计费规则类型，次两位表示该段计费规则的结束时间，
            //即到多久时间的时候就用下一段计费规则，同时第一段计费规则的开始时间是按出场时间计算，
            //当数组数据为00时表示结束免费，11表示某段收费计费方式，22表示40元封顶的计费方式。
            //例如：0000xxxx表示前半小时免费
        }

        //下发车牌收费方式		
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_plate_charge_type
        {
            /// <summary>
            /// These 18 bytes are passed inline, so the array needs exactly 2*9 = 18 elements for
            /// both Set and Get.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2*9)]
            public byte[] plateChargeType;            
        }

        //黑白名单数据库一条记录操作 添加、修改；参数 info
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_set_database_one_record
        {
            /// <summary>
            /// This wrapper adds nothing to BlackWhiteListInfo, so its size stays 528 bytes.
            /// </summary>
            public BlackWhiteListInfo info;
        }

        //删除黑白名单数据库记录，参数 info参数主要用唯一索引plate_no定位记录
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_delete_record
        {
            /// <summary>
            /// conditionType comes first, which moves info to offset 4 and gives 532 bytes in
            /// total. DeleteWhiteList also takes a separate operationType argument alongside this
            /// struct.
            /// </summary>
            public int conditionType;    //删除方式 --- 精确匹配、模糊匹配、全部删除
            public BlackWhiteListInfo info;
        }

        //黑白名单数据库记录条数；参数 info主要目的是区分黑白名单类型
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_get_database_record_count
        {
            /// <summary>
            /// Set operationType and info.listAttribute, call GetWhiteListCount, then read
            /// totalCount. The header of two ints puts info at offset 8, giving 536 bytes.
            /// </summary>
            public int totalCount;   //总数量 -- 查询结果参数
            public int operationType;  //参数选择--白名单查询、黑名单查询、客户向前台查询
            public BlackWhiteListInfo info;  //全都设为0，主要用listAttribute表示查询黑白名单类型
        }

        //黑白名单数据库一条记录出参；参数  info
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_get_database_one_record
        {
            /// <summary>
            /// Set index, call GetOneWhiteList, and info comes back filled. Looping index from 0 to
            /// totalCount-1 reads each record counted by the count call.
            /// </summary>
            public int index;	//需要查询第几条，从0开始，范围值：0到totalCount-1
            public BlackWhiteListInfo info;
        }

        //一条入场记录
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_get_parking_one_record
        {
            /// <summary>
            /// GetParkingRecord_ByIndex receives an index both as its own argument and in this
            /// field. Giving both the same value keeps them consistent whichever one the DLL reads.
            /// </summary>
            public int index;
            public parkingRecordInfo info;
        }

        //一条出场记录
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct payload_man_get_charge_one_record
        {
            /// <summary>
            /// The same double index applies to GetChargeRecord_ByIndex, and these results come
            /// from the list loaded by GetChargeRecordNum.
            /// </summary>
            public int index;
            public chargeRecordInfo info;
        }

        //导入Dll操作函数
        #region White_List_SDK

        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_Init();

        /// <summary>
        /// Init and Cleanup take no device IP, unlike every per-device call below.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_Cleanup();

        /// <summary>
        /// The native side writes the version text into the caller's buffer, so the StringBuilder
        /// must be given a capacity that holds it.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetSDKVersion(System.Text.StringBuilder pSdkVersion);

        //类似函数见itc_db_mgt_search_database_record_count  WHITE_LIST_API_GetWhiteListCount
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetWhiteListCount(String strDeviceIp, ref payload_man_get_database_record_count pWhiteListRecordCount);

        //类似函数见itc_db_mgt_search_database_one_record    WHITE_LIST_API_GetOneWhiteList
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetOneWhiteList(String strDeviceIp, ref payload_man_get_database_one_record pGetOneWhiteList);

        //类似函数见itc_db_mgt_add_database_record    WHITE_LIST_API_AddOneWhiteList
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_AddOneWhiteList(String strDeviceIp, ref payload_man_set_database_one_record psetOneWhiteList);

        //类似函数见itc_db_mgt_modify_database_one_record    WHITE_LIST_API_ModifyOneWhiteList
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_ModifyOneWhiteList(String strDeviceIp, ref payload_man_set_database_one_record pModifyOneWhiteList);

        //类似函数见itc_db_mgt_delete_database_one_record     WHITE_LIST_API_DeleteWhiteList
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_DeleteWhiteList(String strDeviceIp, int operationType, ref payload_man_delete_record pDeleteWhiteList);

        //类似函数见itc_config_set_offline_mode  WHITE_LIST_API_SetOfflineMode
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_SetOfflineMode(String strDeviceIp, ref Itc_Config_Offline_Mode pOfflineMode);

        //类似函数见itc_config_get_offline_mode  WHITE_LIST_API_GetOfflineMode
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetOfflineMode(String strDeviceIp, ref Itc_Config_Offline_Mode pOfflineMode);

        //类似函数见itc_itc_player_snap_picture_save_start  WHITE_LIST_API_SetIsSnapPictureSaved
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_SetIsSnapPictureSaved(String strDeviceIp, ref payload_man_is_snap_picture_save SnapPictureSaved);

        //类似函数见itc_itc_player_snap_picture_save_get  WHITE_LIST_API_GetIsSnapPictureSaved
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetIsSnapPictureSaved(String strDeviceIp, ref payload_man_is_snap_picture_save SnapPictureSaved);

        //类似函数见itc_config_set_charge_param_extend  WHITE_LIST_API_SetChargeExtendParam
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_SetChargeExtendParam(String strDeviceIp, ref payload_man_charge_param pReqParam);

        //类似函数见itc_config_get_charge_param_extend   WHITE_LIST_API_GetChargeExtendParam
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetChargeExtendParam(String strDeviceIp, ref payload_man_charge_param pReqParam);

        //类似函数见itc_config_set_charge_rule_4item   WHITE_LIST_API_SetChargeRule
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_SetChargeRule(String strDeviceIp, ref payload_man_charge_rule pChargeRule);

        //类似函数见itc_config_get_charge_rule_4item   WHITE_LIST_API_GetChargeRule
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetChargeRule(String strDeviceIp, ref payload_man_charge_rule pChargeRule);

        //类似函数见itc_itc_config_set_charge_type    WHITE_LIST_API_SetPlateChargeType
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_SetPlateChargeType(String strDeviceIp, ref payload_man_plate_charge_type pPlateChargeType);

        //类似函数见itc_config_get_charge_type   WHITE_LIST_API_GetPlateChargeType
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetPlateChargeType(String strDeviceIp, ref payload_man_plate_charge_type pPlateChargeType);

        //获取出入场记录,特别注意这两个接口获取的数据需要在调用其GetParkingRecord_ByIndex/GetChargeRecord_ByIndex时用，因为它是用vector在后台dll保存了读取的数据，通过下面两个接口读取其个数用
        //类似函数见itc_db_mgt_search_database_record_count
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetParkingRecordNum(String strDeviceIp, int operationType, String strPlateNo, ref int pParkingRecordNum);  //返回 S_OK 成功

        //类似函数见itc_db_mgt_search_database_one_record
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetParkingRecord_ByIndex(String strDeviceIp, int index, ref payload_man_get_parking_one_record pParkingRecord);
        //类似函数见itc_db_mgt_search_database_record_picture
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetParkingRecordPicture(String strDeviceIp, String strEntranceTime, String strPlateNo);
        //类似函数见itc_db_mgt_delete_all_database_record
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_DeleteAllParkingRecord(String strDeviceIp);
        //类似函数见itc_db_mgt_delete_database_record_condition
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_DeleteOneParkingRecord(String strDeviceIp, String strEntranceTime);
        //类似函数见itc_db_mgt_delete_database_record_picture
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_DeleteParkingRecordPicture(String strDeviceIp, String strEntranceTime);

        //类似函数见itc_db_mgt_search_database_record_count
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetChargeRecordNum(String strDeviceIp, int operationType, String strPlateNo, ref int chargeRecordNum);

        //类似函数见itc_db_mgt_search_database_one_record
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetChargeRecord_ByIndex(String strDeviceIp, int index, ref payload_man_get_charge_one_record chargeRecord);

        //类似函数见itc_db_mgt_search_database_record_picture
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_GetChargeRecordPicture(String strDeviceIp, String strExitTime, String strPlateNo);

        //类似函数见itc_db_mgt_delete_all_database_record
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_DeleteAllChargeRecord(String strDeviceIp);

        //类似函数见itc_db_mgt_delete_database_record_condition
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_DeleteOneChargeRecord(String strDeviceIp, String strExitTime);

        //类似函数见itc_db_mgt_delete_database_record_picture
        [DllImport(SdkDLLName)]
        public static extern int WHITE_LIST_API_DeleteChargeRecordPicture(String strDeviceIp, String strExitTime);
       
        #endregion
    }
}
