/*
 * Defines a LINQ to SQL entity for the Report_VehicleInInfo table, one row per vehicle entry with
 * plate, card type, user, channel, area, operator and image details. Three constructors fill it.
 * The parameterless one gives a new key and the current time, and one flattens a Tcc_TransitInfo
 * and reuses its record ID. The third builds a row from a plate result plus separately supplied
 * area, user and operator, and marks it as an In_OK entry. Both filling constructors parse the
 * card type from hexadecimal text into a byte, which Report_CenterChargeInfo later turns back into
 * hexadecimal text.
 */
using System;
using System.Data.Linq.Mapping;
namespace Db_Models
{
    [Table(Name = "Report_VehicleInInfo")]
    public class Report_VehicleInInfo
    {
        private Guid recordID;
        /// <summary>
        /// 主键
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        private string vehicleNo = string.Empty;
        /// <summary>
        /// 车牌
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        private string cardNo;
        /// <summary>
        /// 卡号
        /// </summary>
        [Column(Storage = "cardNo", DbType = "varchar(32)")]
        public string CardNo
        {
            get { return cardNo; }
            set { cardNo = value; }
        }

        /// <summary>
        /// Held as a byte although the column is declared Int, so only values 0 to 255 fit; the
        /// filling constructors parse it from hexadecimal text.
        /// </summary>
        private byte cardTypeCode;
        /// <summary>
        /// 16进制
        /// </summary>
        [Column(Storage = "cardTypeCode", DbType = "Int")]
        public byte CardTypeCode
        {
            get { return cardTypeCode; }
            set { cardTypeCode = value; }
        }

        private string userTypeName;
        /// <summary>
        /// 用户类型
        /// </summary>
        [Column(Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return userTypeName; }
            set { userTypeName = value; }
        }

        private string userNo;
        /// <summary>
        /// 用户编号
        /// </summary>
        [Column(Storage = "userNo", DbType = "varchar(32)")]
        public string UserNo
        {
            get { return userNo; }
            set { userNo = value; }
        }

        private string userName;
        /// <summary>
        /// 用户姓名
        /// </summary>
        [Column(Storage = "userName", DbType = "varchar(80)")]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string deptName;
        /// <summary>
        /// 所属部门
        /// </summary>
        [Column(Storage = "deptName", DbType = "varchar(80)")]
        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }

        private DateTime inTime;
        /// <summary>
        /// 进场时间
        /// </summary>
        [Column(Storage = "inTime", DbType = "DateTime")]
        public DateTime InTime
        {
            get { return inTime; }
            set { inTime = value; }
        }

        /// <summary>
        /// Kept as text of up to 20 characters, copied unchanged from the plate result by both
        /// filling constructors.
        /// </summary>
        private string timeStamp;
        /// <summary>
        /// 时间戳
        /// </summary>
        [Column(Storage = "timeStamp", DbType = "varchar(20)")]
        public string TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        private Guid inChannelID = Guid.Empty;
        /// <summary>
        /// 入口通道ID
        /// </summary>
        [Column(Storage = "inChannelID", DbType = "uniqueidentifier")]
        public Guid InChannelID
        {
            get { return inChannelID; }
            set { inChannelID = value; }
        }

        private string inChannelName;
        /// <summary>
        /// 入口通道名称
        /// </summary>
        [Column(Storage = "inChannelName", DbType = "varchar(80)")]
        public string InChannelName
        {
            get { return inChannelName; }
            set { inChannelName = value; }
        }

        private string inOptCode;
        /// <summary>
        /// 入口操作员编码
        /// </summary>
        [Column(Storage = "inOptCode", DbType = "varchar(32)")]
        public string InOptCode
        {
            get { return inOptCode; }
            set { inOptCode = value; }
        }

        private string inOptName;
        /// <summary>
        /// 入口操作员
        /// </summary>
        [Column(Storage = "inOptName", DbType = "varchar(80)")]
        public string InOptName
        {
            get { return inOptName; }
            set { inOptName = value; }
        }

        private string inImageFile;
        /// <summary>
        /// 入场图像
        /// </summary>
        [Column(Storage = "inImageFile", DbType = "varchar(128)")]
        public string InImageFile
        {
            get { return inImageFile; }
            set { inImageFile = value; }
        }

        private string vehicleImageFile;
        /// <summary>
        /// 过场图像
        /// </summary>
        [Column(Storage = "vehicleImageFile", DbType = "varchar(128)")]
        public string VehicleImageFile
        {
            get { return vehicleImageFile; }
            set { vehicleImageFile = value; }
        }

        private string userImageFile;
        /// <summary>
        /// 用户标注照片
        /// </summary>
        [Column(Storage = "userImageFile", DbType = "varchar(128)")]
        public string UserImageFile
        {
            get { return userImageFile; }
            set { userImageFile = value; }
        }

        private Guid areaID = Guid.Empty;
        /// <summary>
        /// 区域ID
        /// </summary>
        [Column(Storage = "areaID", DbType = "uniqueidentifier")]
        public Guid AreaID
        {
            get { return areaID; }
            set { areaID = value; }
        }

        private string areaName;
        /// <summary>
        /// 区域名称
        /// </summary>
        [Column(Storage = "areaName", DbType = "varchar(80)")]
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }

        private string recordType;
        /// <summary>
        /// 记录类型
        /// </summary>
        [Column(Storage = "recordType", DbType = "varchar(32)")]
        public string RecordType
        {
            get { return recordType; }
            set { recordType = value; }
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
        /// <summary>
        /// Filled only from ChannelInfo.ChnlD, so it stays null when no channel is known.
        /// </summary>
        private string chnld;
        /// <summary>
        /// 通道外部编号
        /// </summary>
        [Column(Storage = "chnld", DbType = "varchar(50)")]
        public string ChnlD
        {
            get { return chnld; }
            set { chnld = value; }
        }

        /// <summary>
        /// Gives each new instance its own key and the current local entry time. LINQ to SQL also
        /// uses this constructor when it materializes a row, and the loaded column values then
        /// overwrite both.
        /// </summary>
        public Report_VehicleInInfo()
        {
            this.recordID = Guid.NewGuid();
            this.inTime = DateTime.Now;
        }

        /// <summary>
        /// A null transitInfo returns before any field is set. This constructor does not chain to
        /// the parameterless one, so RecordID stays Guid.Empty and no time is generated.
        /// PlateResult must be non-null. The key is the transit's own RecordID, so this row and a
        /// Report_OfflineIoInfo built from the same transit share it.
        /// </summary>
        public Report_VehicleInInfo(Tcc_TransitInfo transitInfo)
        {
            if (transitInfo == null)
            {
                return;
            }
            this.recordID = transitInfo.RecordID;
            this.vehicleNo = transitInfo.PlateResult.VehicleNo;
            this.cardNo = transitInfo.PlateResult.CardNo;
            this.inTime = transitInfo.PlateResult.TransitTime;
            this.timeStamp = transitInfo.PlateResult.TimeStamp;
            // Convert.ToByte with base 16 turns text such as "1A" into 26. Text above "FF" throws
            // OverflowException and non-hexadecimal text throws FormatException, so a bad card
            // type aborts the whole constructor.
            this.cardTypeCode = Convert.ToByte(transitInfo.CardTypeCode, 16);
            // The text fields start as empty strings, so absent sub-objects below leave empty
            // values rather than null. InChannelID and AreaID are not preset and stay Guid.Empty
            // without a ChannelInfo.
            this.userTypeName = string.Empty;
            this.userNo = string.Empty;
            this.userName = string.Empty;
            this.deptName = string.Empty;
            this.inChannelName = string.Empty;
            this.areaName = string.Empty;
            this.inOptCode = string.Empty;
            this.inOptName = string.Empty;
            if (transitInfo.IsTempUser)
            {
                if (transitInfo.TempUserTypeInfo != null)
                {
                    this.userTypeName = transitInfo.TempUserTypeInfo.CardTypeName;
                }
            }
            else
            {
                if (transitInfo.FixUserTypeInfo != null)
                {
                    this.userTypeName = transitInfo.FixUserTypeInfo.CardTypeName;
                }
            }
            if (transitInfo.UseBaseInfo != null)
            {
                this.userNo = transitInfo.UseBaseInfo.UserNo;
                this.userName = transitInfo.UseBaseInfo.UserName;
            }
            if (transitInfo.DeptInfo != null)
            {
                this.deptName = transitInfo.DeptInfo.DeptName;
            }
            // AreaID comes from the channel while AreaName comes from AreaInfo, so the two are
            // filled independently and either can be missing.
            if (transitInfo.ChannelInfo != null)
            {
                this.inChannelID = transitInfo.ChannelInfo.ChannelID;
                this.inChannelName = transitInfo.ChannelInfo.ChannelName;
                this.areaID = transitInfo.ChannelInfo.AreaID;
                this.chnld = transitInfo.ChannelInfo.ChnlD;
            }
            if (transitInfo.AreaInfo != null)
            {
                this.areaName = transitInfo.AreaInfo.AreaName;
            }
            if (transitInfo.CurOptInfo != null)
            {
                this.inOptCode = transitInfo.CurOptInfo.OptCode;
                this.inOptName = transitInfo.CurOptInfo.OptName;
            }
            this.inImageFile = transitInfo.PlateResult.VehicleImageFile;
            // VehicleImageFile starts empty here, and this constructor never sets RecordType, so
            // it stays null.
            this.vehicleImageFile = string.Empty;
            this.userImageFile = transitInfo.PlateResult.VehicleColor;
            this.remark= transitInfo.Remark;
        }
        /// <summary>
        /// plateResult must be non-null, while area, userInfo, opt and plateResult.ChannelInfo may
        /// each be null and then leave their fields at empty text or Guid.Empty. A new key is
        /// generated on every call. No user type is looked up, so UserTypeName stays empty.
        /// </summary>
        public Report_VehicleInInfo(Tcc_PlateResult plateResult, Tcc_AreaInfo area,
             Pub_UseBaseInfo userInfo, Pub_OptInfo opt)
        {
            this.recordID = Guid.NewGuid();
            this.vehicleNo = plateResult.VehicleNo;
            this.cardNo = plateResult.CardNo;
            this.inTime = plateResult.TransitTime;
            this.timeStamp = plateResult.TimeStamp;
            this.cardTypeCode = Convert.ToByte(plateResult.CardTypeCode, 16);
            this.userTypeName = string.Empty;
            this.userNo = string.Empty;
            this.userName = string.Empty;
            this.deptName = string.Empty;
            // InChannelName is not preset in this constructor, so it stays null when
            // plateResult.ChannelInfo is null, whereas the transit constructor leaves it empty.
            this.areaName = string.Empty;
            this.inOptCode = string.Empty;
            this.inOptName = string.Empty;
            if (userInfo != null)
            {
                this.userNo = userInfo.UserNo;
                this.userName = userInfo.UserName;
                // In this path DeptName receives the user's DeptCode, with null turned into an
                // empty string.
                this.deptName = userInfo.DeptCode == null ? "" : userInfo.DeptCode;
            }
            if (plateResult.ChannelInfo != null)
            {
                this.inChannelID = plateResult.ChannelInfo.ChannelID;
                this.inChannelName = plateResult.ChannelInfo.ChannelName;
                this.areaID = plateResult.ChannelInfo.AreaID;
                this.chnld = plateResult.ChannelInfo.ChnlD;
            }
            if (area != null)
            {
                this.areaName = area.AreaName;
            }
            if (opt != null)
            {
                this.inOptCode = opt.OptCode;
                this.inOptName = opt.OptName;
            }
            this.inImageFile = plateResult.VehicleImageFile;
            this.vehicleImageFile = string.Empty;
            this.userImageFile = plateResult.VehicleColor;
            // Stores the enum member's name, "In_OK", as text in the varchar RecordType column.
            this.RecordType = TransitState.In_OK.ToString();
            this.remark = string.Empty;
        }
    }
}
