/*
 * Maps one row of the Tcc_FlowBackDataInfo table through LINQ to SQL attributes. An instance is
 * built either empty, with a fresh key, or from a Tcc_PlateResult, whose plate number, device,
 * time, colour, image file, type and timestamp it copies. Only properties carrying a Column
 * attribute are read from or written to the table.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace Db_Models
{
    /// <summary>
    /// 回流数据表
    /// </summary>
    [Table (Name="Tcc_FlowBackDataInfo")]
    public class Tcc_FlowBackDataInfo
    {
        /// <summary>
        /// 无参数化构造函数
        /// </summary>
        public Tcc_FlowBackDataInfo()
        {
            // Each new instance gets its own primary key here, so two objects built this way never
            // share a RecordID.
            this.recordID = Guid.NewGuid();
        }
        /// <summary>
        /// 传入Tcc_PlateResult参数化构造结构体
        /// </summary>
        public Tcc_FlowBackDataInfo(Tcc_PlateResult plateResult)
        {
            // A plate result with a null or empty plate number makes the constructor return at
            // once. RecordID then stays Guid.Empty, VehicleNo keeps its string.Empty initializer,
            // and every other field keeps its default.
            if (plateResult.VehicleNo==null || plateResult.VehicleNo == string.Empty)
            {
                return;
            }
            this.recordID = Guid.NewGuid();
            this.vehicleNo = plateResult.VehicleNo;
            // DeviceInfo is read without a null check, so it must be set whenever the plate number
            // is non-empty.
            this.deviceID = plateResult.DeviceInfo.DeviceID;
            this.transitTime = plateResult.TransitTime;
            this.vehicleColor = plateResult.VehicleColor;
            this.vehicleImageFile = plateResult.VehicleImageFile;
            this.vehicleType = plateResult.VehicleType;
            this.timeStamp = plateResult.TimeStamp;
            // Remark is set to an empty string instead of being left null.
            this.remark = String.Empty;

        }
        private Guid recordID;
        /// <summary>
        /// 记录ID（主键）
        /// </summary>
        [Column(Storage = "recordID", DbType = "uniqueidentifier", IsPrimaryKey = true)]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        private Guid deviceID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [Column(Storage = "deviceID", DbType = "uniqueidentifier Not Null")]
        public Guid DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }
        /// <summary>
        /// This initializer is what VehicleNo holds after the early return in the plate-result
        /// constructor.
        /// </summary>
        private string vehicleNo = string.Empty;
        /// <summary>
        /// 车牌号
        /// </summary>
        [Column(Storage="vehicleNo",DbType="varchar(32) Not Null")]
        public string VehicleNo
        {
            set { vehicleNo = value; }
            get { return vehicleNo; }
        }

        private DateTime transitTime;
        /// <summary>
        /// 识别时间
        /// </summary>
        [Column(Storage="transitTime",DbType="DateTime Not Null")]
        public DateTime TransitTime
        {
            get { return transitTime; }
            set { transitTime = value; }
        }

        private string vehicleColor;
        /// <summary>
        /// 车身颜色
        /// </summary>
        [Column(Storage="vehicleColor", DbType = "varchar(32)")]
        public string VehicleColor
        {
            get { return vehicleColor; }
            set { vehicleColor = value; }
        }

        private string vehicleImageFile;
        /// <summary>
        /// 车牌图片文件
        /// </summary>
        [Column(Storage = "vehicleImageFile", DbType = "varchar(128)")]
        public string VehicleImageFile
        {
            get { return vehicleImageFile; }
            set { vehicleImageFile = value; }
        }

        private string vehicleType;
        /// <summary>
        /// 车辆类型
        /// </summary>
        [Column(Storage="vehicleType", DbType = "varchar(32)")]
        public string VehicleType
        {
            get { return vehicleType; }
            set { vehicleType = value; }
        }

        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private string timeStamp;

        /// <summary>
        /// TimeStamp has no Column attribute, so LINQ to SQL neither loads nor saves it. It only
        /// carries the plate result's value in memory.
        /// </summary>
        public string TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
    }
}
