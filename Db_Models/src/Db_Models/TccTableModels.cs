/*
 * Table models that Db_Service (Db_Services) declares as Table<T> and that the other model files
 * name, but that had no file of their own: areas, devices, vehicles, vehicle lane rights, card
 * types, charge rules and workstations. Columns are the members the services, forms and SQL
 * strings of the program read and write, with the types they use; keys are the ones the services
 * look rows up by. Written in the style of TccAutoCreate.cs.
 */
namespace Db_Models
{
    using System;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// 车场区域信息
    /// </summary>
    [Table(Name="Tcc_AreaInfo")]
    public class Tcc_AreaInfo
    {
        /// <summary>
        /// Storage="areaID" on the AreaID column makes LINQ to SQL read and write this field
        /// directly, so logic added to the property accessors would not run when rows are loaded.
        /// </summary>
        private Guid areaID;
        private string areaName;
        /// <summary>
        /// The count fields map to Int Not Null columns; an object whose counts are never set
        /// inserts them as 0.
        /// </summary>
        private int vehicleCount;
        private int fixCount;
        private int tempCount;
        private int spareCount;
        private int groudSensorCount;
        /// <summary>
        /// Modes and actions are kept as text in varchar(32) columns, so any value written must fit
        /// in 32 characters.
        /// </summary>
        private string showCountMode;
        private string fullInMode;
        private bool controlApb;
        /// <summary>
        /// The three card-type lists are raw byte arrays of at most 256 bytes each; their layout is
        /// set by the code that fills them, not by this class.
        /// </summary>
        private byte[] controlCardTypes;
        private byte[] noCountCardTypes;
        private byte[] fullCardTypes;
        private bool bigAreaL;
        private string forbidInAction;
        private string remark;

        /// <summary>
        /// A new object gets its own key; rows read from the table overwrite it.
        /// </summary>
        public Tcc_AreaInfo()
        {
            // Because the key is assigned in the client, the column carries no IsDbGenerated and
            // an insert sends this value as the key.
            areaID = Guid.NewGuid();
        }

        /// <summary>
        /// 区域ID
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="areaID", DbType="uniqueidentifier")]
        public Guid AreaID
        {
            get { return this.areaID; }
            // LINQ to SQL refuses a changed primary key on an object it already tracks, so set a
            // new AreaID only before the object is attached or inserted.
            set { this.areaID = value; }
        }

        /// <summary>
        /// 区域名称
        /// </summary>
        [Column(Storage="areaName", DbType="varchar(64)")]
        public string AreaName
        {
            get { return this.areaName; }
            set { this.areaName = value; }
        }

        /// <summary>
        /// 车位总数
        /// </summary>
        [Column(Storage="vehicleCount", DbType="Int Not Null")]
        public int VehicleCount
        {
            get { return this.vehicleCount; }
            // Nothing in this class ties the counts together: FixCount plus TempCount need not
            // equal VehicleCount, and SpareCount is not kept within any range here.
            set { this.vehicleCount = value; }
        }

        /// <summary>
        /// 固定车位数
        /// </summary>
        [Column(Storage="fixCount", DbType="Int Not Null")]
        public int FixCount
        {
            get { return this.fixCount; }
            set { this.fixCount = value; }
        }

        /// <summary>
        /// 临时车位数
        /// </summary>
        [Column(Storage="tempCount", DbType="Int Not Null")]
        public int TempCount
        {
            get { return this.tempCount; }
            set { this.tempCount = value; }
        }

        /// <summary>
        /// 剩余车位数
        /// </summary>
        [Column(Storage="spareCount", DbType="Int Not Null")]
        public int SpareCount
        {
            get { return this.spareCount; }
            set { this.spareCount = value; }
        }

        /// <summary>
        /// 地感统计剩余车位数
        /// </summary>
        [Column(Storage="groudSensorCount", DbType="Int Not Null")]
        public int GroudSensorCount
        {
            get { return this.groudSensorCount; }
            // Kept in its own column beside spareCount; the two remaining-space counts are written
            // separately and nothing here reconciles them.
            set { this.groudSensorCount = value; }
        }

        /// <summary>
        /// 剩余车位显示模式（ShowCountMode）
        /// </summary>
        [Column(Storage="showCountMode", DbType="varchar(32)")]
        public string ShowCountMode
        {
            get { return this.showCountMode; }
            set { this.showCountMode = value; }
        }

        /// <summary>
        /// 满位入场模式（FullCountInMode）
        /// </summary>
        [Column(Storage="fullInMode", DbType="varchar(32)")]
        public string FullInMode
        {
            get { return this.fullInMode; }
            set { this.fullInMode = value; }
        }

        /// <summary>
        /// 控制一进一出
        /// </summary>
        [Column(Storage="controlApb", DbType="Bit Not Null")]
        public bool ControlApb
        {
            get { return this.controlApb; }
            // Bit Not Null maps to a plain bool, so a new object has ControlApb false until it is
            // set.
            set { this.controlApb = value; }
        }

        /// <summary>
        /// 控制一进一出的车场车类列表
        /// </summary>
        [Column(Storage="controlCardTypes", DbType="varbinary(256)")]
        public byte[] ControlCardTypes
        {
            // The getter hands out the stored array itself, so changing its bytes changes this
            // object's list without going through the setter.
            get { return this.controlCardTypes; }
            set { this.controlCardTypes = value; }
        }

        /// <summary>
        /// 不计车位车场车类列表
        /// </summary>
        [Column(Storage="noCountCardTypes", DbType="varbinary(256)")]
        public byte[] NoCountCardTypes
        {
            get { return this.noCountCardTypes; }
            set { this.noCountCardTypes = value; }
        }

        /// <summary>
        /// 满位允许入场车场车类列表
        /// </summary>
        [Column(Storage="fullCardTypes", DbType="varbinary(256)")]
        public byte[] FullCardTypes
        {
            get { return this.fullCardTypes; }
            set { this.fullCardTypes = value; }
        }

        /// <summary>
        /// 是否大车场
        /// </summary>
        [Column(Storage="bigAreaL", DbType="Bit Not Null")]
        public bool BigAreaL
        {
            get { return this.bigAreaL; }
            set { this.bigAreaL = value; }
        }

        /// <summary>
        /// 满位后入场动作（FullInAction）
        /// </summary>
        [Column(Storage="forbidInAction", DbType="varchar(32)")]
        public string ForbidInAction
        {
            get { return this.forbidInAction; }
            set { this.forbidInAction = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(128)")]
        public string Remark
        {
            // Remark sizes differ from table to table: 128 characters here, 256 on vehicles and
            // charge rules, 1024 on workstations.
            get { return this.remark; }
            set { this.remark = value; }
        }
    }

    /// <summary>
    /// 外设点基本信息
    /// </summary>
    [Table(Name="Tcc_DeviceInfo")]
    public class Tcc_DeviceInfo
    {
        /// <summary>
        /// Key field, filled with a fresh GUID by the constructor and written through Storage like
        /// the area key.
        /// </summary>
        private Guid deviceID;
        private string deviceName;
        private string deviceModel;
        private string deviceType;
        private string connectMode;
        /// <summary>
        /// The network address and port sit in the same row as the serial port number; each has its
        /// own column, and this class does not clear one set when the other applies.
        /// </summary>
        private string deviceIP;
        /// <summary>
        /// Stored as an int, so nothing here keeps it within the TCP port range 0 to 65535.
        /// </summary>
        private int devicePort;
        private int comID;
        private int machineNo;
        private bool canOpen;
        private string remark;

        /// <summary>
        /// A new object gets its own key; rows read from the table overwrite it.
        /// </summary>
        public Tcc_DeviceInfo()
        {
            deviceID = Guid.NewGuid();
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="deviceID", DbType="uniqueidentifier")]
        public Guid DeviceID
        {
            get { return this.deviceID; }
            // As with the area key, change DeviceID only before LINQ to SQL tracks the object.
            set { this.deviceID = value; }
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        [Column(Storage="deviceName", DbType="varchar(64)")]
        public string DeviceName
        {
            get { return this.deviceName; }
            set { this.deviceName = value; }
        }

        /// <summary>
        /// 设备型号（DeviceModels）
        /// </summary>
        [Column(Storage="deviceModel", DbType="varchar(32)")]
        public string DeviceModel
        {
            get { return this.deviceModel; }
            set { this.deviceModel = value; }
        }

        /// <summary>
        /// 设备通道类型（DeviceType）
        /// </summary>
        [Column(Storage="deviceType", DbType="varchar(32)")]
        public string DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        /// <summary>
        /// 连接模式（ConnectMode）
        /// </summary>
        [Column(Storage="connectMode", DbType="varchar(32)")]
        public string ConnectMode
        {
            get { return this.connectMode; }
            set { this.connectMode = value; }
        }

        /// <summary>
        /// 设备IP
        /// </summary>
        [Column(Storage="deviceIP", DbType="varchar(64)")]
        public string DeviceIP
        {
            get { return this.deviceIP; }
            set { this.deviceIP = value; }
        }

        /// <summary>
        /// 设备端口
        /// </summary>
        [Column(Storage="devicePort", DbType="Int Not Null")]
        public int DevicePort
        {
            get { return this.devicePort; }
            set { this.devicePort = value; }
        }

        /// <summary>
        /// 串口号
        /// </summary>
        [Column(Storage="comID", DbType="Int Not Null")]
        public int ComID
        {
            get { return this.comID; }
            set { this.comID = value; }
        }

        /// <summary>
        /// 机号
        /// </summary>
        [Column(Storage="machineNo", DbType="Int Not Null")]
        public int MachineNo
        {
            get { return this.machineNo; }
            set { this.machineNo = value; }
        }

        /// <summary>
        /// 能否开闸
        /// </summary>
        [Column(Storage="canOpen", DbType="Bit Not Null")]
        public bool CanOpen
        {
            get { return this.canOpen; }
            // CanOpen is Bit Not Null, so a device made in code is false until it is set.
            set { this.canOpen = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }

    /// <summary>
    /// 车辆信息
    /// </summary>
    [Table(Name="Tcc_VehicleInfo")]
    public class Tcc_VehicleInfo
    {
        /// <summary>
        /// Only vehicleID gets a value from the constructor; userID and every other field start at
        /// their type defaults until the caller sets them.
        /// </summary>
        private Guid vehicleID;
        private Guid userID;
        private string userNo;
        private string userName;
        private string deptCode;
        private string vehicleNo;
        private string useState;
        private string cardTypeCode;
        private string vehicleModel;
        /// <summary>
        /// beginDate, endDate, publishTime and changeTime map to DateTime Not Null columns; an
        /// unset DateTime is 0001-01-01, earlier than the SQL Server datetime type accepts
        /// (1753-01-01), so each must be set before the row is inserted.
        /// </summary>
        private DateTime beginDate;
        private DateTime endDate;
        private string vehicleColor;
        /// <summary>
        /// Photo bytes go to an image column of unbounded size, unlike the varbinary(256) lists on
        /// areas.
        /// </summary>
        private byte[] photos;
        private decimal foregifts;
        /// <summary>
        /// Both amounts are decimals mapped to money columns, which keep four decimal places;
        /// nothing in this class stops the balance going below zero.
        /// </summary>
        private decimal accountMoney;
        private string stationNo;
        private string openRule;
        private DateTime publishTime;
        private string remark;
        private DateTime changeTime;
        private string optCode;
        private string publishOptCode;
        /// <summary>
        /// The field keeps its leading underscore and the property the lowercase name flag; Storage
        /// ties the column to this field.
        /// </summary>
        private string _flag;

        /// <summary>
        /// A new object gets its own key; rows read from the table overwrite it.
        /// </summary>
        public Tcc_VehicleInfo()
        {
            vehicleID = Guid.NewGuid();
        }

        /// <summary>
        /// 车辆ID
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="vehicleID", DbType="uniqueidentifier")]
        public Guid VehicleID
        {
            get { return this.vehicleID; }
            // Changing the key of a vehicle already tracked by LINQ to SQL is refused, so set
            // VehicleID only on a new, unattached object.
            set { this.vehicleID = value; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Column(Storage="userID", DbType="uniqueidentifier")]
        public Guid UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }

        /// <summary>
        /// 人员编号
        /// </summary>
        [Column(Storage="userNo", DbType="varchar(32)")]
        public string UserNo
        {
            get { return this.userNo; }
            set { this.userNo = value; }
        }

        /// <summary>
        /// 人员姓名
        /// </summary>
        [Column(Storage="userName", DbType="varchar(64)")]
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        /// <summary>
        /// 部门代码
        /// </summary>
        [Column(Storage="deptCode", DbType="varchar(32)")]
        public string DeptCode
        {
            get { return this.deptCode; }
            set { this.deptCode = value; }
        }

        /// <summary>
        /// 车牌号码
        /// </summary>
        [Column(Storage="vehicleNo", DbType="varchar(32)")]
        public string VehicleNo
        {
            get { return this.vehicleNo; }
            set { this.vehicleNo = value; }
        }

        /// <summary>
        /// 使用状态（VehicleState）
        /// </summary>
        [Column(Storage="useState", DbType="varchar(32)")]
        public string UseState
        {
            get { return this.useState; }
            set { this.useState = value; }
        }

        /// <summary>
        /// 车场车类代码
        /// </summary>
        [Column(Storage="cardTypeCode", DbType="varchar(32)")]
        public string CardTypeCode
        {
            get { return this.cardTypeCode; }
            set { this.cardTypeCode = value; }
        }

        /// <summary>
        /// 车辆型号
        /// </summary>
        [Column(Storage="vehicleModel", DbType="varchar(32)")]
        public string VehicleModel
        {
            get { return this.vehicleModel; }
            set { this.vehicleModel = value; }
        }

        /// <summary>
        /// 有效起日
        /// </summary>
        [Column(Storage="beginDate", DbType="DateTime Not Null")]
        public DateTime BeginDate
        {
            get { return this.beginDate; }
            set { this.beginDate = value; }
        }

        /// <summary>
        /// 有效止日
        /// </summary>
        [Column(Storage="endDate", DbType="DateTime Not Null")]
        public DateTime EndDate
        {
            get { return this.endDate; }
            // BeginDate and EndDate are independent columns: nothing here checks that BeginDate is
            // not after EndDate.
            set { this.endDate = value; }
        }

        /// <summary>
        /// 车辆颜色
        /// </summary>
        [Column(Storage="vehicleColor", DbType="varchar(32)")]
        public string VehicleColor
        {
            get { return this.vehicleColor; }
            set { this.vehicleColor = value; }
        }

        /// <summary>
        /// 车辆图片
        /// </summary>
        [Column(Storage="photos", UpdateCheck=UpdateCheck.Never, DbType="image")]
        public byte[] Photos
        {
            // UpdateCheck.Never leaves the photo out of the WHERE clause LINQ to SQL builds for
            // optimistic concurrency on update; SQL Server cannot compare image values with = in
            // any case.
            get { return this.photos; }
            set { this.photos = value; }
        }

        /// <summary>
        /// 缴纳金额
        /// </summary>
        [Column(Storage="foregifts", DbType="money Not Null")]
        public decimal Foregifts
        {
            get { return this.foregifts; }
            set { this.foregifts = value; }
        }

        /// <summary>
        /// 储值余额
        /// </summary>
        [Column(Storage="accountMoney", DbType="money Not Null")]
        public decimal AccountMoney
        {
            get { return this.accountMoney; }
            set { this.accountMoney = value; }
        }

        /// <summary>
        /// 车位编号
        /// </summary>
        [Column(Storage="stationNo", DbType="varchar(64)")]
        public string StationNo
        {
            get { return this.stationNo; }
            set { this.stationNo = value; }
        }

        /// <summary>
        /// 开闸规则（OpenRule）
        /// </summary>
        [Column(Storage="openRule", DbType="varchar(32)")]
        public string OpenRule
        {
            get { return this.openRule; }
            set { this.openRule = value; }
        }

        /// <summary>
        /// 发行时间
        /// </summary>
        [Column(Storage="publishTime", DbType="DateTime Not Null")]
        public DateTime PublishTime
        {
            get { return this.publishTime; }
            set { this.publishTime = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(256)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }

        /// <summary>
        /// 登记时间
        /// </summary>
        [Column(Storage="changeTime", DbType="DateTime Not Null")]
        public DateTime ChangeTime
        {
            get { return this.changeTime; }
            set { this.changeTime = value; }
        }

        /// <summary>
        /// 登记操作员
        /// </summary>
        [Column(Storage="optCode", DbType="varchar(32)")]
        public string OptCode
        {
            get { return this.optCode; }
            set { this.optCode = value; }
        }

        /// <summary>
        /// 发行操作员
        /// </summary>
        [Column(Storage="publishOptCode", DbType="varchar(32)")]
        public string PublishOptCode
        {
            get { return this.publishOptCode; }
            set { this.publishOptCode = value; }
        }

        /// <summary>
        /// 标记
        /// </summary>
        [Column(Storage="_flag", DbType="varchar(32)")]
        public string flag
        {
            get { return this._flag; }
            set { this._flag = value; }
        }
    }

    /// <summary>
    /// 车辆车道权限
    /// </summary>
    [Table(Name="Tcc_VehiclePurviewInfo")]
    public class Tcc_VehiclePurviewInfo
    {
        /// <summary>
        /// vehicleID and channelID are both marked IsPrimaryKey, forming one composite key: a
        /// vehicle may have many lanes and a lane many vehicles, but each pair appears only once.
        /// </summary>
        private Guid vehicleID;
        private Guid channelID;
        private string remark;

        /// <summary>
        /// LINQ to SQL builds objects through this parameterless constructor when reading rows and
        /// then fills the fields; unlike the GUID-keyed tables it assigns no key, so both IDs must
        /// come from the caller.
        /// </summary>
        public Tcc_VehiclePurviewInfo()
        {
        }

        /// <summary>
        /// One row allows one vehicle through one lane.
        /// </summary>
        public Tcc_VehiclePurviewInfo(Guid vehicleID, Guid channelID, string remark)
        {
            // Copies the three values as given; nothing here checks that the vehicle or the lane
            // exists.
            this.vehicleID = vehicleID;
            this.channelID = channelID;
            this.remark = remark;
        }

        /// <summary>
        /// 车辆ID
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="vehicleID", DbType="uniqueidentifier")]
        public Guid VehicleID
        {
            get { return this.vehicleID; }
            // Changing either key part of a tracked row is refused by LINQ to SQL; to move a
            // permission to another lane, delete the row and insert a new one.
            set { this.vehicleID = value; }
        }

        /// <summary>
        /// 车道ID
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="channelID", DbType="uniqueidentifier")]
        public Guid ChannelID
        {
            get { return this.channelID; }
            set { this.channelID = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }

    /// <summary>
    /// 临时车类
    /// </summary>
    [Table(Name="Tcc_TempUserTypeInfo")]
    public class Tcc_TempUserTypeInfo
    {
        /// <summary>
        /// A string key with no generated value: the code passed in is the row's identity, must be
        /// unique and not null, and must fit the 32 characters of varchar(32).
        /// </summary>
        private string cardTypeCode;
        private string cardTypeName;
        /// <summary>
        /// Only the temporary card types carry a vehicle type; Tcc_FixUserTypeInfo has no such
        /// column.
        /// </summary>
        private string vehicleType;
        private bool useState;
        private string remark;

        /// <summary>
        /// Rows read from the table get useState from the database; a card type made in code with
        /// this constructor starts with useState false, unlike the two-argument one.
        /// </summary>
        public Tcc_TempUserTypeInfo()
        {
        }

        /// <summary>
        /// A card type made from the code list (or for one passage) starts in use.
        /// </summary>
        public Tcc_TempUserTypeInfo(string cardTypeCode, string cardTypeName)
        {
            this.cardTypeCode = cardTypeCode;
            this.cardTypeName = cardTypeName;
            // vehicleType and remark are left null, which their varchar columns, having no Not
            // Null, accept.
            this.useState = true;
        }

        /// <summary>
        /// 车场车类代码
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="cardTypeCode", DbType="varchar(32)")]
        public string CardTypeCode
        {
            get { return this.cardTypeCode; }
            set { this.cardTypeCode = value; }
        }

        /// <summary>
        /// 车场车类名称
        /// </summary>
        [Column(Storage="cardTypeName", DbType="varchar(64)")]
        public string CardTypeName
        {
            get { return this.cardTypeName; }
            set { this.cardTypeName = value; }
        }

        /// <summary>
        /// 车辆分类（VehicleType）
        /// </summary>
        [Column(Storage="vehicleType", DbType="varchar(32)")]
        public string VehicleType
        {
            // Held as text up to 32 characters, not as an enum value.
            get { return this.vehicleType; }
            set { this.vehicleType = value; }
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        [Column(Storage="useState", DbType="Bit Not Null")]
        public bool UseState
        {
            get { return this.useState; }
            set { this.useState = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }

    /// <summary>
    /// 定期车类
    /// </summary>
    [Table(Name="Tcc_FixUserTypeInfo")]
    public class Tcc_FixUserTypeInfo
    {
        /// <summary>
        /// Same key rule as the temporary card types: the caller-supplied code is the key.
        /// </summary>
        private string cardTypeCode;
        private string cardTypeName;
        private bool useState;
        private string remark;

        /// <summary>
        /// Leaves useState false; LINQ to SQL uses this constructor when loading rows and then sets
        /// the real value.
        /// </summary>
        public Tcc_FixUserTypeInfo()
        {
        }

        /// <summary>
        /// A card type made from the code list starts in use.
        /// </summary>
        public Tcc_FixUserTypeInfo(string cardTypeCode, string cardTypeName)
        {
            this.cardTypeCode = cardTypeCode;
            this.cardTypeName = cardTypeName;
            this.useState = true;
        }

        /// <summary>
        /// 车场车类代码
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="cardTypeCode", DbType="varchar(32)")]
        public string CardTypeCode
        {
            get { return this.cardTypeCode; }
            set { this.cardTypeCode = value; }
        }

        /// <summary>
        /// 车场车类名称
        /// </summary>
        [Column(Storage="cardTypeName", DbType="varchar(64)")]
        public string CardTypeName
        {
            get { return this.cardTypeName; }
            set { this.cardTypeName = value; }
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        [Column(Storage="useState", DbType="Bit Not Null")]
        public bool UseState
        {
            get { return this.useState; }
            set { this.useState = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(128)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }

    /// <summary>
    /// 计费规则
    /// </summary>
    [Table(Name="Tcc_ChargeInfo")]
    public class Tcc_ChargeInfo
    {
        /// <summary>
        /// Key field, assigned in the client by the constructor like the other GUID keys in this
        /// file.
        /// </summary>
        private Guid chargeID;
        private string chargeName;
        /// <summary>
        /// chargeType and chargeGroup are plain integers; which numbers are valid is decided by the
        /// code that reads them and is not checked here.
        /// </summary>
        private int chargeType;
        private int chargeGroup;
        /// <summary>
        /// The rule's parameters are one opaque byte array in an image column; this class neither
        /// parses nor checks them.
        /// </summary>
        private byte[] chargeParam;
        private string remark;

        /// <summary>
        /// A new object gets its own key; rows read from the table overwrite it.
        /// </summary>
        public Tcc_ChargeInfo()
        {
            chargeID = Guid.NewGuid();
        }

        /// <summary>
        /// 计费ID
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="chargeID", DbType="uniqueidentifier")]
        public Guid ChargeID
        {
            get { return this.chargeID; }
            // Set ChargeID only before the object is tracked; LINQ to SQL refuses a changed key on
            // a tracked row.
            set { this.chargeID = value; }
        }

        /// <summary>
        /// 计费规则名称
        /// </summary>
        [Column(Storage="chargeName", DbType="varchar(64)")]
        public string ChargeName
        {
            get { return this.chargeName; }
            set { this.chargeName = value; }
        }

        /// <summary>
        /// 计费类型
        /// </summary>
        [Column(Storage="chargeType", DbType="Int Not Null")]
        public int ChargeType
        {
            get { return this.chargeType; }
            set { this.chargeType = value; }
        }

        /// <summary>
        /// 计费组
        /// </summary>
        [Column(Storage="chargeGroup", DbType="Int Not Null")]
        public int ChargeGroup
        {
            get { return this.chargeGroup; }
            set { this.chargeGroup = value; }
        }

        /// <summary>
        /// 计费参数
        /// </summary>
        [Column(Storage="chargeParam", UpdateCheck=UpdateCheck.Never, DbType="image")]
        public byte[] ChargeParam
        {
            // UpdateCheck.Never, as on vehicle photos, keeps this blob out of the concurrency
            // check, so an update is not rejected merely because the stored parameters changed
            // since the row was read.
            get { return this.chargeParam; }
            set { this.chargeParam = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(256)")]
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
    }

    /// <summary>
    /// 工作站信息
    /// </summary>
    [Table(Name="Tcc_WorkstationInfo")]
    public class Tcc_WorkstationInfo
    {
        /// <summary>
        /// Key field, given a fresh GUID by the constructor.
        /// </summary>
        private Guid workStationID;
        private string workStationName;
        /// <summary>
        /// workStationName and hostName each have their own varchar(64) column; nothing here keeps
        /// them equal or fills one from the other.
        /// </summary>
        private string hostName;
        private string remark;

        /// <summary>
        /// A new object gets its own key; rows read from the table overwrite it.
        /// </summary>
        public Tcc_WorkstationInfo()
        {
            workStationID = Guid.NewGuid();
        }

        /// <summary>
        /// 工作站ID
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="workStationID", DbType="uniqueidentifier")]
        public Guid WorkStationID
        {
            get { return this.workStationID; }
            set { this.workStationID = value; }
        }

        /// <summary>
        /// 电脑命名
        /// </summary>
        [Column(Storage="workStationName", DbType="varchar(64)")]
        public string WorkStationName
        {
            get { return this.workStationName; }
            set { this.workStationName = value; }
        }

        /// <summary>
        /// 电脑名称
        /// </summary>
        [Column(Storage="hostName", DbType="varchar(64)")]
        public string HostName
        {
            get { return this.hostName; }
            set { this.hostName = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage="remark", DbType="varchar(1024)")]
        public string Remark
        {
            // At 1024 characters this is the widest remark column in the file.
            get { return this.remark; }
            set { this.remark = value; }
        }
    }

}
