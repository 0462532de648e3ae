/*
 * Carries one plate recognition or card read from a lane: the lane and device, plate, card,
 * passage time, vehicle type and colour, captured image as a path and as bytes, and flags for soft
 * opening and manual plate entry. Being a struct, it is copied whole on assignment, but the image
 * byte array is still shared between copies because arrays are reference types. ConvertToString
 * and InOutKeyToString build semicolon-separated strings from its fields for use as keys.
 */
using System;
using Db_Modelso.Lantalia;


namespace Db_Models
{
    /// <summary>
    /// 通行车辆的月卡基本 信息
    /// </summary>
    public struct Tcc_PlateResult
    {
        /// <summary>
        /// 车道信息
        /// </summary>
        public  Tcc_ChannelInfo  ChannelInfo;

        /// <summary>
        /// 外设点基本信息
        /// </summary>
        public Tcc_DeviceInfo DeviceInfo;

        /// <summary>
        /// 车牌号
        /// </summary>
        public string VehicleNo;

        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo;

        /// <summary>
        /// 卡类型代码
        /// </summary>
        public string CardTypeCode;

        /// <summary>
        /// 通行时间
        /// </summary>
        public DateTime TransitTime;

        /// <summary>
        /// 车辆类别
        /// </summary>
        public string VehicleType;
        
        /// <summary>
        /// 车辆颜色
        /// </summary>
        public string VehicleColor;

        /// <summary>
        /// 上传抓拍文件相对路径
        /// </summary>
        public string VehicleImageFile;

        /// <summary>
        /// 抓拍图片2进制流
        /// </summary>
        public byte[] VehicleImageBytes;

        /// <summary>
        /// 是否软开闸
        /// </summary>
        public bool IsSoftOpen;

        /// <summary>
        /// 记录类别
        /// Entity.Const_CHN_RecordType_IC IC卡记录
        /// Entity.Const_CHN_RecordType_LCD 车牌识别记录
        /// </summary>
        public string RecordType;


        /// <summary>
        /// 是否手动写入车牌
        /// </summary>
        public bool ManualVehicleNo;

        /// <summary>
        /// 车牌结果转换成字符串
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            //通道、车牌、通行时间

            return string.Format("{0};{1};{2}", ChannelInfo.ChannelID.ToString(), VehicleNo, TransitTime.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 组成、出口车辆信息KEY 
        /// </summary>
        /// <returns></returns>
        public string InOutKeyToString()
        {
            // Example: VehicleNo "ABC123", InOutSign 1 and AreaID 5 give "ABC123;1;5"; the passage
            // time is not part of this key, so every read of the same plate with the same
            // InOutSign and AreaID yields the same string, unlike ConvertToString, which adds the
            // channel ID and time.
            return string.Format("{0};{1};{2}", VehicleNo, ChannelInfo.InOutSign,ChannelInfo.AreaID);
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        public string TimeStamp;

        /// <summary>
        /// 抓拍标识
        /// 1.手动车牌，2.识别车牌，3.软开闸
        /// </summary>
        public int isSnap; 
    }
}
