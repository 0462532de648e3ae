/*
 * Wraps two native DLLs in one static class so callers can address parking gate cameras by IP
 * string. Query calls pass a payload struct by ref, and the native side fills it in. Records are
 * read in two steps. A count call writes a total into a struct or a ref int, then per-index calls
 * fetch one record at a time; the _Ex variants add a flag and start/end time strings. Fetch
 * progress, stop requests and the chosen offline mode live in shared static fields. JPEG data and
 * batch-send results come back through registered delegates, and GetFormatTime turns the device's
 * compact time strings into DateTime.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DallaVia
{
    /// <summary>
    /// Every member is static, so there is one set of flags and payloads per process, shared by
    /// every caller.
    /// </summary>
    public static class White_List_SDK
    {
        //与自研SDK交互的常量变量----【SDK常量及变量】
        public const string SdkDLLName = @"\Sdk_F\IPNC_SDK.dll";
        /// <summary>
        /// Both DLL paths start with a backslash and have no drive letter, so Windows resolves them
        /// from the root of the current drive rather than from the executable's folder. The file
        /// must be there when the first extern bound to it is called.
        /// </summary>
        public const string White_List_SDKdll = @"\Sdk_F\White_List_SDK.dll";

        /// <summary>
        /// These are static payloads matching WHITE_LIST_API_GetWhiteListCount_Ex and
        /// WHITE_LIST_API_GetWhiteListCount. Each is a single shared copy, so any totalCount a
        /// query writes into one stays there until the next query reuses it.
        /// </summary>
        public static payload_man_get_white_list_record_count m_whiteListRecordCount_New;
        public static payload_man_get_database_record_count m_whiteListRecordCount;

        /// <summary>
        /// These are named values for a show/hide message box flag. They are static fields, not
        /// const, so they can be reassigned at run time.
        /// </summary>
        public static bool MESSAGE_BOX_SHOW = true;
        public static bool MESSAGE_BOX_HIDE = false;
        public static int ITC_MSG_GET_DEFAULT_TIMEOUT = 3; //对于硬件通道，等待超时时间应该与重试次数成绩，需要一个个去确认，这里的值仅用于测试使用
        public static int GET_OFFLINE_RECORD_SUCC = 1;
        public static int BAT_SEND_WHITE_LIST_RECORD_NUM = 20; //批量发送的次数
        public static int BAT_SEND_WHITE_LIST_CONNECT_TIMEOUT = 5000; //连接的超时时间

        /// <summary>
        /// The value 1024 equals the SizeConst of Itc_Config_Offline_Mode.deviceIp. Any byte array
        /// assigned to that field must have exactly this many elements to marshal, so keep the two
        /// in step.
        /// </summary>
        public static int ENTRANCE_IP_LIST_LEN = 1024;
        /// <summary>
        /// This is the Win32 WM_CLOSE message number, for use with PostMessage or SendMessage
        /// below.
        /// </summary>
        public static int WM_CLOSE = 0x10; //关闭窗口

        /// <summary>
        /// The JPEG save folder path; it is null until some caller assigns it.
        /// </summary>
        public static string m_strJpegSavePath;

        /// <summary>
        /// Holds an OFFLINE_MODE value as an int, so it can be copied straight into
        /// Itc_Config_Offline_Mode.mode. It starts at 0, which is OFFLINE_MODE_UNKNOWN.
        /// </summary>
        public static int m_offLineMode = (int)OFFLINE_MODE.OFFLINE_MODE_UNKNOWN; //默认离线模式
        public static bool m_isConnectDeviceSucc = false; //是否连接成功

        /// <summary>
        /// Same int type as the ref int count that WHITE_LIST_API_GetParkingRecordNum and its _Ex
        /// form write into.
        /// </summary>
        public static int m_parkingRecordNum = 0; //入口记录数
        /// <summary>
        /// The busy and force-stop flags are plain static bools shared by every caller. Nothing in
        /// this class sets or clears them, so the order of start, stop and reset belongs to the
        /// code that uses them.
        /// </summary>
        public static bool m_isGetWhiteList = false; //是否正在获取白名单
        public static bool m_isGetParkingRecord = false; //是否正在获取入口记录

        public static bool m_isForceStopGetWhiteList = false; //强制停止获取白名单标识
        public static bool m_isForceStopGetParkingRecord = false; //强制停止获取入入口记录标识

        /// <summary>
        /// Kept as an int because WHITE_LIST_API_SetOfflineRecordMsgMemoryHandle takes an int. Its
        /// value is 0 until a handle is stored.
        /// </summary>
        public static int m_hOfflineRecordMsgMemoryHandle = 0; //离线记录消息句柄

        //黑白名单信息
        public struct blackWhiteListInfo
        {
            public int id;
            public int plateType;
            public int listAttribute;
            /// <summary>
            /// Each byte array in this struct is marshaled inline as a fixed block. An assigned
            /// array must have exactly SizeConst elements (64 for text, 128 for reserve), or the
            /// marshaler throws an ArgumentException. The bytes are copied unchanged, with no text
            /// encoding applied.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] plateNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] plateColor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] cardNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] startTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] endTime;
            public int remainMoney;
            /// <summary>
            /// A second 64-byte plate buffer, named for UTF-8. The caller must encode the plate
            /// itself, for example with Encoding.UTF8.GetBytes, and copy the result into a
            /// 64-element array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] plateNoUtf8;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] reserve;
            /// <summary>
            /// Resets only id, plateType and remainMoney. listAttribute and every byte array keep
            /// their old contents. The struct is a value type, so calling clear on a copy leaves
            /// the original untouched.
            /// </summary>
            public void clear()
            {
                id = 0;
                plateType = 0;
                remainMoney = 0;
            }
        }

        /// <summary>
        /// Seven ints in field order, embedded by value in OffLineRecord for both the entrance and
        /// the exit time.
        /// </summary>
        public struct TS_timeStamp
        {
            public int year;
            public int mon;
            public int day;
            public int hour;
            public int min;
            public int sec;
            public int msec;	/*millisecond */
        }

        /// <summary>
        /// With no StructLayout attribute, C# structs marshal with sequential layout, so field
        /// order fixes the byte offsets the native side reads. The 24-byte plate buffers are
        /// smaller than the 64-byte ones in blackWhiteListInfo, so plate bytes moved between the
        /// two must be cut to 24.
        /// </summary>
        public struct OffLineRecord
        {
            public int flag;   		//仅内部使用
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] entrance_plate_no;   //入场车牌
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] exit_plate_no;   //出场车牌
            public int card_attr;    //静态卡属性
            public TS_timeStamp entrance_time_stamp; //入场时间戳
            public TS_timeStamp exit_time_stamp;  //出场时间戳
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] valid_start_time;  //允许入场起始时间
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] valid_end_time;   //允许入场结束时间
            public int charge_money;   //收取费用
            public int remain_money;  //储值余额
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] entranceIp;   //入口相机IP
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] exitIp;   //出口相机IP
            public int get_flag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 124)]
            public byte[] reserve; //预留字段
        }

        /// <summary>
        /// Contains a whole OffLineRecord by value, followed by a 256-byte path buffer and an int.
        /// Its marshaled size is therefore the record's size plus those two fields.
        /// </summary>
        public struct OffLineRecord_Ex
        {
            public White_List_SDK.OffLineRecord record;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] filePath;   //若带图片，则为图片的保存路径
            public int isGetSucc;    //若带图片，则为下载图片是否成功
        }

        //自动批量发送的结果信息
        public struct batWhiteListSendResult
        {
            /// <summary>
            /// The fields mirror the BatAddResultCallBack arguments, so a callback can copy its
            /// parameters into one of these. If deviceIp is filled as bytes, the array must hold
            /// exactly 32.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] deviceIp;  //设备IP
            /// <summary>
            /// The two counts together give the send progress: 40 sent of 100 total is 40 percent.
            /// </summary>
            public int totalListCount;  //设备需要发送的列表总个数
            public int haveSendListCount;  //设备已发送的列表总个数
            public int sendResult; //发送结果
        }

        /// <summary>
        /// Callback shape for IPNC_NET_API_RegisterBatAddResultCallBack; with no CharSet given,
        /// strDeviceIp is marshaled from an ANSI string. The delegate instance passed in must stay
        /// referenced from managed code until it is unregistered. Otherwise the garbage collector
        /// may free it while native code still holds its pointer.
        /// </summary>
        public delegate void BatAddResultCallBack(String strDeviceIp, int totalListCount, int haveSendListCount, int sendResult, IntPtr pUser);

        /// <summary>
        /// Passed by ref to both the get and the set offline-mode calls. For set, fill mode and the
        /// IP buffer before the call; for get, read them afterwards. mode carries an OFFLINE_MODE
        /// number.
        /// </summary>
        public struct Itc_Config_Offline_Mode
        {
            public int mode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public byte[] deviceIp;
        }

        //停车记录
        public struct parkingRecordInfo
        {
            /// <summary>
            /// entranceTime arrives as 64 raw bytes. Turning it into a string is left to the
            /// caller, because the marshaler copies the bytes unchanged.
            /// </summary>
            public int id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entrancePlateNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entranceTime;
            public int cardType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] entranceIp;  //入口相机ip地址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] reserve;
        }


        //收费记录
        public struct chargeRecordInfo
        {
            /// <summary>
            /// Follows the same pattern as parkingRecordInfo, with exit-side fields added. Both
            /// 32-byte IP buffers and the 128-byte reserve must have exactly those lengths when
            /// marshaled.
            /// </summary>
            public int id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entrancePlateNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] exitPlateNo;
            public int cardType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] entranceTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] exitTime;
            public int chargeMoney;
            public int remainMoney;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] entranceIp;  //入口相机ip地址
            [MarshalAs(UnmanagedType.ByValArray,SizeConst = 32)]
            public byte[] exitIp;  //出口相机ip地址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] reserve;
        }

        /*枚举定义*/

        //设备工作模式
        public enum OFFLINE_MODE
        {
            /// <summary>
            /// The values 0, 1 and 2, in this order, are the ints that m_offLineMode and
            /// Itc_Config_Offline_Mode.mode carry. Reordering the members changes what is sent to
            /// the device.
            /// </summary>
            OFFLINE_MODE_UNKNOWN = 0, //未知
            OFFLINE_MODE_ENTRANCE, //入口离线
            OFFLINE_MODE_EXIT  //出口离线
        };

        //黑白名单删除条件
        public enum BLACK_WHITE_LIST_DELETE_CONDITION
        {
            /// <summary>
            /// Explicit values that go into payload_man_delete_record.conditionType.
            /// </summary>
            BLACK_WHITE_LIST_DELETE_CONDITION_PLATE_NO = 0,	//车牌号码为删除条件
            BLACK_WHITE_LIST_DELETE_CONDITION_LIST_ATTRIBUTE = 1,	//名单属性为删除条件
            BLACK_WHITE_LIST_DELETE_CONDITION_CARD_NO = 2	//卡号删除条件
        };

        //停车记录删除条件
        public enum PARKING_DELETE_CONDITION
        {
            /// <summary>
            /// Parking and charge delete conditions use the same numbers: 0 means by plate and 1
            /// means by entrance time.
            /// </summary>
            PARKING_DELETE_CONDITION_PLATE_NO = 0,  //车牌号码为删除条件
            PARKING_DELETE_CONDITION_ENTRACE_TIME = 1  //进场时间
        };

        //收费记录删除条件
        public enum CHARGE_DELETE_CONDITION
        {
            CHARGE_DELETE_CONDITION_PLATE_NO = 0,  //车牌号码为删除条件
            CHARGE_DELETE_CONDITION_ENTRACE_TIME = 1  //进场时间
        };

        //黑白名单删除操作类型
        public enum BLACK_WHITE_LIST_DELETE_OPERATION_TYPE
        {
            /// <summary>
            /// Passed as the separate operationType argument of WHITE_LIST_API_DeleteWhiteList and
            /// WHITE_LIST_API_DeleteWhiteList_Ex.
            /// </summary>
            BLACK_WHITE_LIST_DELETE_OPERATION_TYPE_CONDITION = 0,	//根据条件删除
            BLACK_WHITE_LIST_DELETE_OPERATION_TYPE_ALL = 1	//删除所有
        };

        //停车记录删除操作类型
        public enum DELETE_PARKING_RECOND_OPERATION_TYPE
        {
            DELETE_PARKING_RECOND_OPERATION_TYPE_CONDITION = 0,	//根据条件删除
            DELETE_PARKING_RECOND_OPERATION_TYPE_ALL = 1	//删除所有
        };

        //获取停车记录操作类型
        public enum GET_PARKING_RECOND_OPERATION_TYPE
        {
            /// <summary>
            /// Used as the operationType argument of WHITE_LIST_API_GetParkingRecordNum; the value
            /// 1 pairs with a plate in strPlateNo.
            /// </summary>
            GET_PARKING_RECOND_OPERATION_TYPE_ALL = 0,	//获取所有
            GET_PARKING_RECOND_OPERATION_TYPE_PLATE_NO = 1	//指定车牌
        };

        //获取收费记录操作类型
        public enum GET_CHARGE_RECOND_OPERATION_TYPE
        {
            /// <summary>
            /// Used the same way, as the operationType of WHITE_LIST_API_GetChargeRecordNum.
            /// </summary>
            GET_CHARGE_RECOND_OPERATION_TYPE_ALL = 0,
            GET_CHARGE_RECOND_OPERATION_TYPE_PLATE_NO = 1,
        };

        //白名单车牌颜色
        public enum BLACK_WHITE_LIST_PLATE_COLOR
        {
            /// <summary>
            /// Implicit numbering runs from 0 for unknown to 5 for green, in the listed order.
            /// </summary>
            BLACK_WHITE_LIST_PLATE_COLOR_UNKNOWN = 0,  //未知
            BLACK_WHITE_LIST_PLATE_COLOR_BLUE, //蓝
            BLACK_WHITE_LIST_PLATE_COLOR_YELLOW, //黄
            BLACK_WHITE_LIST_PLATE_COLOR_WHITE, //白
            BLACK_WHITE_LIST_PLATE_COLOR_BLACK, //黑
            BLACK_WHITE_LIST_PLATE_COLOR_GREEN //绿
        };

        //白名单车牌类型
        public enum BLACK_WHITE_LIST_PLATE_TYPE
        {
            /// <summary>
            /// Implicit numbering: FIX_CARD_A to D are 0 to 3, STORED_VALUE_CARD_A to D are 4 to 7,
            /// and MIAN_FEI_CARD_A and B are 8 and 9. These are the ints placed in
            /// blackWhiteListInfo.plateType.
            /// </summary>
            BLACK_WHITE_LIST_PLATE_TYPE_FIX_CARD_A = 0,  //固定车牌用户使用的A收费标准
            BLACK_WHITE_LIST_PLATE_TYPE_FIX_CARD_B,  //固定车牌用户使用的B收费标准
            BLACK_WHITE_LIST_PLATE_TYPE_FIX_CARD_C,  //固定车牌用户使用的C收费标准
            BLACK_WHITE_LIST_PLATE_TYPE_FIX_CARD_D,  //固定车牌用户使用的D收费标准

            BLACK_WHITE_LIST_PLATE_TYPE_STORED_VALUE_CARD_A,  //临时车牌用户使用的A收费标准
            BLACK_WHITE_LIST_PLATE_TYPE_STORED_VALUE_CARD_B,  //临时车牌用户使用的B收费标准
            BLACK_WHITE_LIST_PLATE_TYPE_STORED_VALUE_CARD_C,  //临时车牌用户使用的C收费标准
            BLACK_WHITE_LIST_PLATE_TYPE_STORED_VALUE_CARD_D,  //临时车牌用户使用的D收费标准

            BLACK_WHITE_LIST_PLATE_TYPE_MIAN_FEI_CARD_A,  //免费车牌用户使用的A收费标准
            BLACK_WHITE_LIST_PLATE_TYPE_MIAN_FEI_CARD_B,  //免费车牌用户使用的B收费标准
        };

        //白名单车牌列表
        public enum WHITE_LIST_COLUMNS_TYPE
        {
            /// <summary>
            /// The values double as column positions 0 to 9, so inserting a member shifts every
            /// later column index.
            /// </summary>
            WHITE_LIST_COLUMNS_TYPE_INDEX = 0,  //索引
            WHITE_LIST_COLUMNS_TYPE_PLATE_COLOR,  //车牌颜色
            WHITE_LIST_COLUMNS_TYPE_PLATE_NO,  //车牌号码
            WHITE_LIST_COLUMNS_TYPE_LIST_ATTRIBUTE,  //名单属性
            WHITE_LIST_COLUMNS_TYPE_START_TIME, //生效始日
            WHITE_LIST_COLUMNS_TYPE_END_TIME, //生效终日
            WHITE_LIST_COLUMNS_TYPE_CARD_NO, //卡号
            WHITE_LIST_COLUMNS_TYPE_PLATE_TYPE,   //车辆类型
            WHITE_LIST_COLUMNS_TYPE_REMAIN_MONEY, //储值金额
            WHITE_LIST_COLUMNS_TYPE_ID  //ID
        };

        //停车记录列表
        public enum PARKING_RECORD_COLUMNS_TYPE
        {
            /// <summary>
            /// The values double as column positions 0 to 4; inserting a member shifts every later
            /// index.
            /// </summary>
            PARKING_RECORD_COLUMNS_TYPE_INDEX = 0,  //索引
            PARKING_RECORD_COLUMNS_TYPE_PLATE_NO,  //车牌号
            PARKING_RECORD_COLUMNS_TYPE_ENTRANCE_TIME,  //入场时间
            PARKING_RECORD_COLUMNS_TYPE_CARD_TYPE,  //卡类型
            PARKING_RECORD_COLUMNS_TYPE_ENTRANCE_IP   //入口相机ip
        };

        //收费记录类型
        public enum CHARGE_CARD_TYPE
        {
            /// <summary>
            /// The 18 members are numbered by position. GUDING runs 0 to 3, LINSHI 4 to 11, CHUZHI
            /// 12 to 15 and MIANFEI 16 to 17. These numbers feed payload_man_charge_rule.cardType
            /// and the cardType argument of the charge-rule calls.
            /// </summary>
            CHARGE_CARD_TYPE_GUDING_A = 0,  //固定车牌用户使用的A收费标准
            CHARGE_CARD_TYPE_GUDING_B,  //固定车牌用户使用的B收费标准
            CHARGE_CARD_TYPE_GUDING_C,  //固定车牌用户使用的C收费标准
            CHARGE_CARD_TYPE_GUDING_D,  //固定车牌用户使用的D收费标准
            CHARGE_CARD_TYPE_LINSHI_A,  //临时车牌用户使用的A收费标准
            CHARGE_CARD_TYPE_LINSHI_B,  //临时车牌用户使用的B收费标准
            CHARGE_CARD_TYPE_LINSHI_C,  //临时车牌用户使用的C收费标准
            CHARGE_CARD_TYPE_LINSHI_D,  //临时车牌用户使用的D收费标准
            CHARGE_CARD_TYPE_LINSHI_E,  //临时车牌用户使用的E收费标准
            CHARGE_CARD_TYPE_LINSHI_F,  //临时车牌用户使用的F收费标准
            CHARGE_CARD_TYPE_LINSHI_G,  //临时车牌用户使用的G收费标准
            CHARGE_CARD_TYPE_LINSHI_H,  //临时车牌用户使用的H收费标准
            CHARGE_CARD_TYPE_CHUZHI_A,  //储值卡用户使用的A收费标准
            CHARGE_CARD_TYPE_CHUZHI_B,  //储值卡用户使用的B收费标准
            CHARGE_CARD_TYPE_CHUZHI_C,  //储值卡用户使用的C收费标准
            CHARGE_CARD_TYPE_CHUZHI_D,  //储值卡用户使用的D收费标准
            CHARGE_CARD_TYPE_MIANFEI_A,  //免费用户使用的A收费标准
            CHARGE_CARD_TYPE_MIANFEI_B,  //免费用户使用的B收费标准
        };

        //导出文件类型
        public enum CHARGE_EXPORT_TYPE
        {
            /// <summary>
            /// Implicit values 0 to 2 in the listed order.
            /// </summary>
            CHARGE_EXPORT_TYPE_RECORD = 0,  //导出记录
            CHARGE_EXPORT_TYPE_CHARGE_RULE,  //导出规则
            CHARGE_EXPORT_TYPE_PLATE_CHARGE_TYPE,  //导出收费类型
        };

        //设备离线状态
        public enum OFFLINE_STATUS
        {
            OFFLINE_STATUS_UNKNOWN = 0,  //未知
            OFFLINE_STATUS_ONLINE,  //在线
            OFFLINE_STATUS_OFFLINE,  //离线
        };

        //清除白名单接受列表
        public struct payload_man_clear_white_list_record_get_list_array
        {
            public int listIndex;
        }

        //获取指定的黑白名单信息
        public struct payload_man_get_database_one_record
        {
            public int index;	//获取第index条白名单信息 index必须大于0
            /// <summary>
            /// Output field: the native call writes the requested entry into info through the ref
            /// argument.
            /// </summary>
            public blackWhiteListInfo info;
        }

        //获取黑白名单总数
        public struct payload_man_get_database_record_count
        {
            public int totalCount;	//输出参数
            public int operationType;
            public blackWhiteListInfo info;	//需要查询的参数 operationType为0时，可以不填info operationType为1时，需要填入车牌号或储值卡卡号
        }

        //添加黑白名单记录
        public struct payload_man_set_database_one_record
        {
            /// <summary>
            /// A single-field wrapper, so passing it by ref sends exactly one blackWhiteListInfo.
            /// Both the add and the modify externs use it.
            /// </summary>
            public blackWhiteListInfo info;
        }

        //删除黑白名单记录
        public struct payload_man_delete_record
        {
            public int conditionType;	//参考 BLACK_WHITE_LIST_DELETE_CONDITION 上传车牌或储值卡卡号或名单属性
            public blackWhiteListInfo info;
        }

        //获取停车记录
        public struct payload_man_get_parking_one_record
        {
            public int index;	//获取第index条输入记录 index必须大于0
            public parkingRecordInfo info;	//输出参数
        }

        /// <summary>
        /// Extended per-index request with getFlag and start/end time bounds.
        /// WHITE_LIST_API_GetParkingRecord_ByIndex_Ex also takes those three as separate arguments.
        /// The copies in this struct are 64-byte arrays that must be exactly that long when
        /// marshaled.
        /// </summary>
        public struct payload_man_get_parking_one_record_ex
        {
            public int index;	//获取第index条入场记录 index必须大于0
            public int getFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] startTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] endTime;
            public parkingRecordInfo info;	//输出参数
        }

        //获取停车记录总数
        public struct payload_man_get_parking_record_count
        {
            public int totalCount;	//输出参数
            public int operationType;
            public parkingRecordInfo info;	//需要查询的参数 operationType为0时可以不填info operationType为1时需要填入车牌号
        }

        //获取停车记录总数 Ex
        public struct payload_man_get_parking_record_count_ex
        {
            /// <summary>
            /// This payload carries its filter as fields. The _Ex count externs declared here
            /// instead take the filter as arguments and write the total into a ref int.
            /// </summary>
            public int totalCount;	//输出参数
            public int getFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] startTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] endTime;
            public parkingRecordInfo info;
        }

        //删除停车记录
        public struct payload_man_delete_parking_record
        {
            public int conditionType;	//参考 PARKING_DELETE_CONDITION
            public parkingRecordInfo info;
        }

        //停车记录照片
        public struct payload_man_delete_parking_jpeg_picture_req
        {
            /// <summary>
            /// The entrance time is held here as raw bytes.
            /// WHITE_LIST_API_DeleteParkingRecordPicture takes the same time as a string argument
            /// instead.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst = 64)]
            public byte[] entranceTime;	//入场时间
        }

        //获取收费设置规则
        public struct payload_man_charge_param
        {
            /// <summary>
            /// Both flags are ints rather than bools, so the struct marshals as two 4-byte fields.
            /// It is read and written through Get/SetChargeExtendParam.
            /// </summary>
            public int isExpireEntrance;//过期卡是否允许入场
            public int isMoneyWithDecimalPoint;//金额是否带小数点
        }

        //获取停车费用规则
        public struct payload_man_charge_rule
        {
            public int cardType;//参考CHARGE_CARD_TYPE
            /// <summary>
            /// Must be exactly 33 bytes; its contents are not interpreted anywhere in this class.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst = 33)]
            public byte[] chargeRule; //收费规则，需要33个字节
        }

        //收费车辆类型收费规则
        public struct payload_man_plate_charge_type
        {
            /// <summary>
            /// Must be exactly 18 bytes when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] plateChargeType; //收费规则，需要18个字节
        }

        public struct payload_man_download_charge_record_req
        {
            public int cardType;
        }

        //获取收费记录
        public struct payload_man_get_charge_one_record
        {
            public int index;	//获取第index条出场记录 index必须大于0
            public chargeRecordInfo info;	//输出参数
        }

        /// <summary>
        /// Charge-side twin of payload_man_get_parking_one_record_ex. The same getFlag, start and
        /// end values also travel as separate arguments of
        /// WHITE_LIST_API_GetChargeRecord_ByIndex_Ex.
        /// </summary>
        public struct payload_man_get_charge_one_record_ex
        {
            //新接口增加了查询记录获取时间的功能
            public int index;	//获取第index条出场记录 index必须大于0
            public int getFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] startTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] endTime;
            public chargeRecordInfo info;	//输出参数
        }

        //获取收费记录总数
        public struct payload_man_get_charge_record_count
        {
            public int totalCount;	//输出参数
            public int operationType;
            public chargeRecordInfo info;	//需要查询的参数 operationType为0时可以不填info operationType为1时需要填入车牌号
        }

        //获取收费记录总数 Ex
        public struct payload_man_get_charge_record_count_ex
        {
            //新接口增加了查询记录获取时间的功能
            public int totalCount;	//输出参数
            public int getFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] startTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] endTime;
            public chargeRecordInfo info;
        }

        //删除收费记录
        public struct payload_man_delete_charge_record
        {
            public int conditionType;	//参考 CHARGE_DELETE_CONDITION
            public chargeRecordInfo info;
        }

        //收费记录照片
        public struct payload_man_delete_charge_jpeg_picture_req
        {
            /// <summary>
            /// The exit time is held here as raw bytes. WHITE_LIST_API_DeleteChargeRecordPicture
            /// takes the same time as a string argument instead.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] exitTime;	//出场时间
        }

        //获取白名单记录总数
        public struct payload_man_get_white_list_record_count
        {
            /// <summary>
            /// Newer count payload: operationType, info and listIndex are inputs and totalCount is
            /// the output. m_whiteListRecordCount_New is one shared instance of it.
            /// </summary>
            public int totalCount;	//输出参数
            public int operationType;
            public blackWhiteListInfo info;
            public int listIndex;
        }

        //获取指定的黑白名单信息
        public struct payload_man_get_white_list_one_record
        {
            public int index;	//获取第index用户 index必须大于0
            public blackWhiteListInfo info;	//输出参数
            public int operationType;
            public int listIndex;
        }

        //手动抬杆
        public struct payload_man_remote_ctrl_barrier_req
        {
            /// <summary>
            /// An int switch for the barrier. WHITE_LIST_API_BarrierRemoteCtrl takes barrierEnable
            /// as a plain int argument instead.
            /// </summary>
            public int enable;
        }

        //获取是否保存相机上传的图片
        public struct payload_man_is_snap_picture_save
        {
            /// <summary>
            /// An int flag, read and written through Get/SetIsSnapPictureSaved.
            /// </summary>
            public int isSnapPicSaved;
        }

        //GetSaveJpeg图片回调函数
        public delegate void GetSaveJpegDataCallback(IntPtr pRecvDataBuffer,    //图片数据缓冲区
                                                         int dwBufSize, //数据缓冲区大小
                                                         IntPtr pUser); //用户数据

        /// <summary>
        /// Takes no device and returns an int status. The other WHITE_LIST_API externs are
        /// per-device calls. They receive the IP as an ANSI string, because no CharSet is set and
        /// Ansi is the DllImport default.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_Init")]
        public static extern int WHITE_LIST_API_Init();

        /// <summary>
        /// Counterpart of WHITE_LIST_API_Init; it also takes no device and returns an int status.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_Cleanup")]
        public static extern int WHITE_LIST_API_Cleanup();

        /********************************
       * 功能描述： 获取黑白名单总数
       * ref : 参考 payload_man_get_database_record_count
       ***********************************/
        // 查询黑白名单总数，通过参数pBlackWhiteListRecordCount.totalCount可拿到总数
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetWhiteListCount")]
        public static extern int WHITE_LIST_API_GetWhiteListCount(String strDeviceIp, ref payload_man_get_database_record_count pWhiteListRecordCount);

        /***************黑白名单参数******************/
        //根据参数pGetOneWhiteList.index查询指定的黑白名单列表
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetOneWhiteList")]
        public static extern int WHITE_LIST_API_GetOneWhiteList(String strDeviceIp, ref payload_man_get_database_one_record pGetOneWhiteList);

        /// <summary>
        /// Flat-argument form for adding an entry. Each text value goes as its own ANSI string
        /// instead of a 64-byte array, so the caller sizes no buffers. A null string is passed as a
        /// null pointer, and plates in non-Latin script go through the system ANSI code page.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_AddOneWhiteList_Ex")]
        public static extern int WHITE_LIST_API_AddOneWhiteList_Ex(
            String strDeviceIp,
            int id,
            int plateType,
            int listAttribute,
            String pPlateNo,
            String pPlateColor,
            String pCardNo,
            String pStartTime,
            String pEndTime,
            int remainMoney);

        //保存白名单到设备
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_AddOneWhiteList")]
        public static extern int WHITE_LIST_API_AddOneWhiteList(String strDeviceIp, ref payload_man_set_database_one_record pAddOneWhiteList);

        //修改设备的白名单数据
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_ModifyOneWhiteList")]
        public static extern int WHITE_LIST_API_ModifyOneWhiteList(String strDeviceIp, ref payload_man_set_database_one_record pModifyOneWhiteList);

        //删除设备的白名单数据
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteWhiteList")]
        public static extern int WHITE_LIST_API_DeleteWhiteList(String strDeviceIp, int operationType, ref payload_man_delete_record pDeleteWhiteList);

        /// <summary>
        /// Delete counterpart with flat arguments. operationType is the third parameter, after id,
        /// and takes a BLACK_WHITE_LIST_DELETE_OPERATION_TYPE value. Because all the ints are
        /// positional, swapping two of them compiles without error but sends the wrong values.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteWhiteList_Ex")]
        public static extern int WHITE_LIST_API_DeleteWhiteList_Ex(
            String strDeviceIp,
            int id,
            int operationType,
            int plateType,
            int listAttribute,
            String pPlateNo,
            String pPlateColor,
            String pCardNo,
            String pStartTime,
            String pEndTime,
            int remainMoney);

        //手动抬杆
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_BarrierRemoteCtrl")]
        public static extern int WHITE_LIST_API_BarrierRemoteCtrl(String strDeviceIp, int barrierEnable);

        //查询白名单总数
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetWhiteListCount_Ex")]
        public static extern int WHITE_LIST_API_GetWhiteListCount_Ex(String strDeviceIp, ref payload_man_get_white_list_record_count pWhiteListRecordCount);

        //查询指定白名单信息
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetOneWhiteList_Ex")]
        public static extern int WHITE_LIST_API_GetOneWhiteList_Ex(String strDeviceIp, ref payload_man_get_white_list_one_record pGetOneWhiteList);

        //清除白名单接受列表
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_ClearDeviceWhiteListArray")]
        public static extern int WHITE_LIST_API_ClearDeviceWhiteListArray(String strDeviceIp, ref payload_man_clear_white_list_record_get_list_array pWhiteListGetListArray);

        /***************离线参数******************/
        //获取离线相关设置
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetOfflineMode")]
        public static extern int WHITE_LIST_API_GetOfflineMode(String strDeviceIp, ref Itc_Config_Offline_Mode pOfflineMode);

        /// <summary>
        /// Takes the struct by ref, like the getter. mode and deviceIp must be set before the call,
        /// and deviceIp must hold exactly ENTRANCE_IP_LIST_LEN bytes.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_SetOfflineMode")]
        public static extern int WHITE_LIST_API_SetOfflineMode(String strDeviceIp, ref Itc_Config_Offline_Mode pOfflineMode);

        /***************保存图片联动参数******************/
        //获取是否保存相机上传的图片
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetIsSnapPictureSaved")]
        public static extern int WHITE_LIST_API_GetIsSnapPictureSaved(String strDeviceIp, ref payload_man_is_snap_picture_save pIsSnapPictureSaved);

        //保存相机传回的图片
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_SetIsSnapPictureSaved")]
        public static extern int WHITE_LIST_API_SetIsSnapPictureSaved(String strDeviceIp, ref payload_man_is_snap_picture_save pIsSnapPictureSaved);

        /***************停车记录参数******************/
        //获取停车记录总数
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetParkingRecordNum")]
        public static extern int WHITE_LIST_API_GetParkingRecordNum(String strDeviceIp, int operationType, String strPlateNo, ref int pParkingRecordNum);

        //查询指定索引的停车记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetParkingRecord_ByIndex")]
        public static extern int WHITE_LIST_API_GetParkingRecord_ByIndex(String strDeviceIp, int index, ref payload_man_get_parking_one_record pParkingRecord);

        //根据车牌查询停车记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetParkingRecord_ByPlateNo")]
        public static extern int WHITE_LIST_API_GetParkingRecord_ByPlateNo(String strDeviceIp, int index, String strPlateNo, ref payload_man_get_parking_one_record pParkingRecord);

        //请求下载停车记录照片
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetParkingRecordPicture")]
        public static extern int WHITE_LIST_API_GetParkingRecordPicture(String strDeviceIp, String strEntranceTime, String strPlateNo);

        //删除一条停车记录照片
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteParkingRecordPicture")]
        public static extern int WHITE_LIST_API_DeleteParkingRecordPicture(String strDeviceIp, String strEntranceTime);

        //删除设备上的一条停车记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteOneParkingRecord")]
        public static extern int WHITE_LIST_API_DeleteOneParkingRecord(String strDeviceIp, String strEntranceTime);

        //删除设备所有停车记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteAllParkingRecord")]
        public static extern int WHITE_LIST_API_DeleteAllParkingRecord(String strDeviceIp);

        /***************收费设置参数******************/
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetChargeExtendParam")]
        public static extern int WHITE_LIST_API_GetChargeExtendParam(String strDeviceIp, ref payload_man_charge_param pReqParam);

        /// <summary>
        /// Sends both charge flags as the two ints of payload_man_charge_param.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_SetChargeExtendParam")]
        public static extern int WHITE_LIST_API_SetChargeExtendParam(String strDeviceIp, ref payload_man_charge_param pReqParam);

        /***************停车记录参数******************/
        //获取停车记录总数
        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_GetParkingRecordNum_Ex")]
        public static extern int WHITE_LIST_API_GetParkingRecordNum_Ex(String strDeviceIp, String startTime, String endTime, int getFlag, ref int pParkingRecordNum);

        //查询指定索引的停车记录
        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_GetParkingRecord_ByIndex_Ex")]
        public static extern int WHITE_LIST_API_GetParkingRecord_ByIndex_Ex(String strDeviceIp,
            int index, String startTime, String endTime, int getFlag, ref payload_man_get_parking_one_record_ex pParkingRecord);

        /***************收费记录参数******************/
        //获取收费记录总数
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetChargeRecordNum")]
        public static extern int WHITE_LIST_API_GetChargeRecordNum(String strDeviceIp, int operationType, String strPlateNo, ref int pChargeRecordNum);

        //查询指定索引的收费记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetChargeRecord_ByIndex")]
        public static extern int WHITE_LIST_API_GetChargeRecord_ByIndex(String strDeviceIp, int index, ref payload_man_get_charge_one_record pChargeRcord);

        //查询指定车牌号码的收费记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetChargeRecord_ByPlateNo")]
        public static extern int WHITE_LIST_API_GetChargeRecord_ByPlateNo(String strDeviceIp, int index, String strPlateNo, ref payload_man_get_charge_one_record pChargeRcord);

        //请求下载收费记录照片
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetChargeRecordPicture")]
        public static extern int WHITE_LIST_API_GetChargeRecordPicture(String strDeviceIp, String strExitTime, String strPlateNo);

        //删除一条收费记录照片
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteChargeRecordPicture")]
        public static extern int WHITE_LIST_API_DeleteChargeRecordPicture(String strDeviceIp, String strExitTime);

        //删除设备上的一条收费记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteOneChargeRecord")]
        public static extern int WHITE_LIST_API_DeleteOneChargeRecord(String strDeviceIp, String strExitTime);

        //删除设备所有收费记录
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_DeleteAllChargeRecord")]
        public static extern int WHITE_LIST_API_DeleteAllChargeRecord(String strDeviceIp);


        //获取收费记录总数
        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_GetChargeRecordNum_Ex")]
        public static extern int WHITE_LIST_API_GetChargeRecordNum_Ex(String strDeviceIp, String startTime, String endTime, int getFlag, ref int pChargeRecordNum);

        //查询指定索引的收费记录
        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_GetChargeRecord_ByIndex_Ex")]
        public static extern int WHITE_LIST_API_GetChargeRecord_ByIndex_Ex(
            String strDeviceIp, int index, String startTime, String endTime, int getFlag, ref payload_man_get_charge_one_record_ex pChargeRcord);

        /***************收费规则参数******************/
        //获取当前收费规则
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetChargeRule")]
        public static extern int WHITE_LIST_API_GetChargeRule(String strDeviceIp, int cardType, ref payload_man_charge_rule pChargeRule);

        //设置收费规则
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_SetChargeRule")]
        public static extern int WHITE_LIST_API_SetChargeRule(String strDeviceIp, int cardType, ref payload_man_charge_rule pChargeRule);

        //获取当前车辆类型收费规则
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetPlateChargeType")]
        public static extern int WHITE_LIST_API_GetPlateChargeType(String strDeviceIp, ref payload_man_plate_charge_type pPlateChargeType);

        //设置车辆类型收费规则
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_SetPlateChargeType")]
        public static extern int WHITE_LIST_API_SetPlateChargeType(String strDeviceIp, ref payload_man_plate_charge_type pPlateChargeType);

        /// <summary>
        /// Registers a GetSaveJpegDataCallback; isTransferDataByMsg is an int switch, and pUser has
        /// the type of the callback's last parameter. The delegate object must stay referenced from
        /// managed code until WHITE_LIST_API_UnregisterGetSaveJpegCallBack is called. To read the
        /// image bytes, copy dwBufSize bytes from pRecvDataBuffer with Marshal.Copy.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_RegisterGetSaveJpegCallBack")]
        public static extern int WHITE_LIST_API_RegisterGetSaveJpegCallBack(GetSaveJpegDataCallback pGetSaveJpegCallBack, int isTransferDataByMsg, IntPtr pUser);

        /// <summary>
        /// Takes the delegate to detach. Release the managed reference only after this call
        /// returns.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_UnregisterGetSaveJpegCallBack")]
        public static extern int WHITE_LIST_API_UnregisterGetSaveJpegCallBack(GetSaveJpegDataCallback pGetSaveJpegCallBack);

        /// <summary>
        /// Each connect or disconnect takes one IP string and returns an int status.
        /// </summary>
        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_ConnectDevice")]
        public static extern int WHITE_LIST_API_ConnectDevice(String strDeviceIp);

        [DllImport(White_List_SDKdll, EntryPoint = "WHITE_LIST_API_DisconnectDevice")]
        public static extern int WHITE_LIST_API_DisconnectDevice(String strDeviceIp);

        /// <summary>
        /// PostMessage queues the message and returns without waiting for the window to handle it.
        /// wParam and lParam are declared as int, so only 32-bit values can be passed.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// SendMessage blocks until the target window procedure has handled the message. Calling it
        /// toward a window whose thread is waiting on the caller would therefore hang both.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_GetSDKVersion")]
        public static extern int WHITE_LIST_API_GetSDKVersion(System.Text.StringBuilder pSdkVersion);

        //将外部的消息句柄传递给SDK
        [DllImport(White_List_SDKdll, EntryPoint="WHITE_LIST_API_SetOfflineRecordMsgMemoryHandle")]
        public static extern int WHITE_LIST_API_SetOfflineRecordMsgMemoryHandle(int hOfflineRecordMsgMemoryHandle);
              
        /// <summary>
        /// Imported from the IPNC DLL rather than White_List_SDK.dll. The BatAddResultCallBack
        /// passed in must stay referenced until IPNC_NET_API_UnregisterBatAddResultCallBack has
        /// returned.
        /// </summary>
        [DllImport(SdkDLLName, EntryPoint="IPNC_NET_API_RegisterBatAddResultCallBack")]
        public static extern int IPNC_NET_API_RegisterBatAddResultCallBack(BatAddResultCallBack pBatAddResultCallBack, IntPtr pUser);

        [DllImport(SdkDLLName, EntryPoint="IPNC_NET_API_UnregisterBatAddResultCallBack")]
        public static extern int IPNC_NET_API_UnregisterBatAddResultCallBack();

        //静态方法：把传入的字符串格式转成DateTime，失败返回当前系统时间
        public static DateTime GetFormatTime(string strEntranceTime)
        {
            // Expects a 14-digit year-month-day-hour-minute-second prefix, optionally followed by
            // '.' and digits. Any parse or range failure ends in the catch.
            int year, mon, day, hour, min, sec, msec;
            DateTime dt1;
            try
            {
                // Fixed offsets are used: year 0-3, month 4-5, day 6-7, hour 8-9, minute 10-11 and
                // second 12-13. A string shorter than 14 characters makes Substring throw, and
                // null throws on this first call; both cases return DateTime.Now.
                year = int.Parse(strEntranceTime.Substring(0, 4));
                mon = int.Parse(strEntranceTime.Substring(4, 2));
                day = int.Parse(strEntranceTime.Substring(6, 2));
                hour = int.Parse(strEntranceTime.Substring(8, 2));
                min = int.Parse(strEntranceTime.Substring(10, 2));
                sec = int.Parse(strEntranceTime.Substring(12, 2));
                // With no fraction, the millisecond is zero, so the same string always gives the
                // same value.
                msec = 0;
                // A '.' is honoured only at position 14 or later. For 14 digits followed by ".142"
                // (18 characters), index is 14. The substring then starts at 15 with length
                // 18-14-1 = 3, giving 142 ms.
                int  index = strEntranceTime.IndexOf(".");
                if (index >= 14)
                {
                    //带有毫秒的时间:20170801094610.142
                    msec = int.Parse(strEntranceTime.Substring(index + 1, strEntranceTime.Length - index - 1));
                }

                // The digits after '.' are read as a whole integer, not as a fraction. ".14" gives
                // 14 ms, while ".1420" gives 1420, which is outside 0-999, so the constructor
                // throws and the catch takes over. A month of 13 or a nonexistent day also throws
                // here. The result has DateTimeKind.Unspecified.
                dt1 = new DateTime(year, mon, day, hour, min, sec, msec);
            }
            catch (Exception)
            {
                // The fallback is the current local time, with Kind set to Local. The returned
                // value carries no mark of the failure, so callers cannot tell a bad string from a
                // time equal to now.
                dt1 = DateTime.Now;
            }
            return dt1;
        }
    }
}
