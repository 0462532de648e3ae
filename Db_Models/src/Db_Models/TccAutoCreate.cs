/*
 * Maps database tables to plain classes through LINQ to SQL attributes. Each class carries a Table
 * attribute naming its table, and each persisted property carries a Column attribute giving its
 * SQL type, its key role and a Storage field. Because every Column names a Storage field, LINQ to
 * SQL reads and writes the private fields directly when it loads or saves a row, so property
 * setters run only when other code calls them. The classes hold no behaviour beyond constructors
 * and field initialisers, which fix the values a new row gets before it is inserted. Each key is
 * either a single column or a pair of columns marked IsPrimaryKey.
 */
namespace Db_Models
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Holds a device parameter as a name and value pair of strings. The class declares no
    /// constructor, so it gets only the implicit parameterless one, and every field starts at its
    /// default: Guid.Empty for the device and null for each string.
    /// </summary>
    [Table(Name="Tcc_DeviceParamInfo")]
    public class Tcc_DeviceParamInfo
    {
        private Guid deviceID;
        private string paramName;
        private string paramData;
        private string remark;

        /// <summary>
        /// Only DeviceID is marked IsPrimaryKey, so LINQ to SQL identity tracking treats two rows
        /// with the same device as one entity. ParamName is an ordinary column, not part of the
        /// key.
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="deviceID", DbType="uniqueidentifier")]
        public Guid DeviceID
        {
            get
            {
                return this.deviceID;
            }
            set
            {
                this.deviceID = value;
            }
        }

        /// <summary>
        /// Declared varchar(512) and nullable. The property does not check length, so any length
        /// limit is applied by the database column, not by this class.
        /// </summary>
        [Column(DbType="varchar(512)", Storage="paramData")]
        public string ParamData
        {
            get
            {
                return this.paramData;
            }
            set
            {
                this.paramData = value;
            }
        }

        /// <summary>
        /// The NOT NULL rule lives only in the DbType text, which describes the table. The property
        /// stores whatever it is given, including null, and nothing in this class checks the value
        /// before submit.
        /// </summary>
        [Column(DbType="varchar(80) Not Null", Storage="paramName")]
        public string ParamName
        {
            get
            {
                return this.paramName;
            }
            set
            {
                this.paramName = value;
            }
        }

        /// <summary>
        /// A free-text note of up to 128 characters. Every table class in this namespace ends with
        /// a Remark column of this same shape.
        /// </summary>
        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }


    /// <summary>
    /// Holds a command queued for a device, keyed by the pair DeviceID and CommandID. The
    /// constructors differ in what they fill. Every constructor that takes arguments sets
    /// CommandState. Only the constructors that also take a command name stamp CreateTime and
    /// ExecuteTime. The two short forms leave CreateTime at default(DateTime) and ExecuteTime at
    /// its DateTime.MinValue initialiser.
    /// </summary>
    [Table(Name="Tcc_CommandDataInfo")]
    public class Tcc_CommandDataInfo
    {
        /// <summary>
        /// This field is static and has no Column attribute, so it is never stored in the table. It
        /// is one value shared by every instance in the process, and as a bool it starts false.
        /// </summary>
        public static bool LineDownLoadToCamera;

        private Guid deviceID;
        private string commandID; // Not Null
        /// <summary>
        /// Model code used when a constructor does not take deviceModel. The parameterless,
        /// two-argument and five-argument constructors keep "01". A row loaded from the database
        /// overwrites it through Storage.
        /// </summary>
        private string deviceModel = "01";
        private string commandName;  // Not Null
        private string commandKind;
        private int commandLevel = 0;
        /// <summary>
        /// Starts as an empty string rather than null, and no constructor assigns it. A new command
        /// therefore inserts an empty string into CommandData unless the property is set.
        /// </summary>
        private string commandData = string.Empty;
        /// <summary>
        /// Raw byte payload. Only the eight-argument constructor fills it; every other constructor
        /// leaves it null.
        /// </summary>
        private byte[] commandDataFull;
        /// <summary>
        /// State code held as text. Every constructor that takes arguments writes "00" through the
        /// property, and the eight-argument form may write "99" instead. The parameterless
        /// constructor leaves it null.
        /// </summary>
        private string commandState;
        private DateTime createTime;
        /// <summary>
        /// Holds DateTime.MinValue until a constructor that takes a command name replaces it with
        /// DateTime.Now, or until a loaded row overwrites it.
        /// </summary>
        private DateTime executeTime = DateTime.MinValue;
        /// <summary>
        /// Starts at 0, and no constructor here changes it.
        /// </summary>
        private int executeCount = 0;
        private string remark;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to materialise rows. This one leaves every
        /// field at its initialiser or default, so CommandID, CommandName and CommandState are null
        /// and DeviceModel is "01".
        /// </summary>
        public Tcc_CommandDataInfo()
        {
        }

        /// <summary>
        /// Builds a minimal command from device and command ID. CommandState becomes "00",
        /// DeviceModel stays "01", CreateTime keeps default(DateTime), ExecuteTime keeps
        /// DateTime.MinValue, and CommandName stays null.
        /// </summary>
        public Tcc_CommandDataInfo(Guid deviceID, string commandID)
        {
            this.deviceID = deviceID;
            this.commandID = commandID;
            this.CommandState = "00";
        }

        /// <summary>
        /// Same as the two-argument form, except that it replaces the "01" model default with the
        /// caller's value. Passing null replaces it with null.
        /// </summary>
        public Tcc_CommandDataInfo(Guid deviceID, string commandID, string deviceModel)
        {
            this.deviceID = deviceID;
            this.commandID = commandID;
            this.deviceModel = deviceModel;
            this.CommandState = "00";
        }

        /// <summary>
        /// Builds a full command without a model argument, so DeviceModel stays "01". CommandData
        /// stays empty and CommandDataFull stays null.
        /// </summary>
        public Tcc_CommandDataInfo(Guid deviceID, string commandID, string commandName, string commandKind, int commandLevel)
        {
            this.deviceID = deviceID;
            this.commandID = commandID;
            this.commandName = commandName;
            this.commandKind = commandKind;
            this.commandLevel = commandLevel;
            this.CommandState = "00";
            // CreateTime and ExecuteTime come from two separate DateTime.Now reads in local time.
            // ExecuteTime can therefore be a few ticks later than CreateTime rather than exactly
            // equal.
            this.createTime = DateTime.Now;
            this.executeTime = DateTime.Now;
        }

        /// <summary>
        /// Fills the same fields as the five-argument form, and also takes the model code from the
        /// caller instead of keeping "01".
        /// </summary>
        public Tcc_CommandDataInfo(Guid deviceID, string commandID, string deviceModel, string commandName, string commandKind, int commandLevel)
        {
            this.deviceID = deviceID;
            this.commandID = commandID;
            this.deviceModel = deviceModel;
            this.commandName = commandName;
            this.commandKind = commandKind;
            this.commandLevel = commandLevel;
            this.CommandState = "00";
            this.createTime = DateTime.Now;
            this.executeTime = DateTime.Now;
        }
		
        /// <summary>
        /// The only constructor that stores a byte payload. The flag chooses the starting state.
        /// For example, flag 1 gives "00", the same as the other constructors, while flag 0 or flag
        /// 2 gives "99".
        /// </summary>
        public Tcc_CommandDataInfo(Guid deviceID, string commandID, string deviceModel, string commandName, string commandKind, int commandLevel, byte[] commandDataFull, int flag)
		{
			this.deviceID = deviceID;
			this.commandID = commandID;
			this.deviceModel = deviceModel;
			this.commandName = commandName;
			this.commandKind = commandKind;
			this.commandLevel = commandLevel;
			// Only the array reference is stored; the array is not copied. Later changes to the
			// caller's array are visible through CommandDataFull and are what gets submitted.
			this.commandDataFull = commandDataFull;
		
			
			// Convert.ToInt32 returns an int argument unchanged, so this test is the same as flag
			// == 1.
			if(Convert.ToInt32(flag)==1)
				this.CommandState = "00";
			else
			{
				this.CommandState = "99";
			}
			this.createTime = DateTime.Now;
			this.executeTime = DateTime.Now;			
		}

        /// <summary>
        /// DeviceID and CommandID together form the composite key. LINQ to SQL locates a row by
        /// both values on update and delete, and within one DataContext two entities with the same
        /// pair map to a single identity.
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="deviceID", DbType="uniqueidentifier")]
        public Guid DeviceID
        {
            get
            {
                return this.deviceID;
            }
            set
            {
                this.deviceID = value;
            }
        }

        /// <summary>
        /// The second half of the composite key declared on DeviceID.
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="commandID", DbType="varchar(32)")]
        public string CommandID
        {
            get
            {
                return this.commandID;
            }
            set
            {
                this.commandID = value;
            }
        }

        /// <summary>
        /// Declared Not Null. The "01" initialiser means a command built without a model still has
        /// a value. A null passed to the three-, six- or eight-argument constructor replaces that
        /// value with null.
        /// </summary>
        [Column(DbType="varchar(32) Not Null", Storage="deviceModel")]
        public string DeviceModel
        {
            get
            {
                return this.deviceModel;
            }
            set
            {
                this.deviceModel = value;
            }
        }

        /// <summary>
        /// Declared Not Null. Only the five-, six- and eight-argument constructors set it, so a
        /// command built any other way needs CommandName assigned before insert.
        /// </summary>
        [Column(DbType="varchar(80) Not Null", Storage="commandName")]
        public string CommandName
        {
            get
            {
                return this.commandName;
            }
            set
            {
                this.commandName = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="commandKind")]
        public string CommandKind
        {
            get
            {
                return this.commandKind;
            }
            set
            {
                this.commandKind = value;
            }
        }

        /// <summary>
        /// Stored as given; no range is checked here. The five-argument and longer constructors
        /// take it from the caller, and the shorter ones leave it at 0.
        /// </summary>
        [Column(DbType="int", Storage="commandLevel")]
        public int CommandLevel
        {
            get
            {
                return this.commandLevel;
            }
            set
            {
                this.commandLevel = value;
            }
        }

        /// <summary>
        /// Text form of the command, limited to 512 characters. It is independent of the binary
        /// CommandDataFull column, and nothing in this class keeps the two in step.
        /// </summary>
        [Column(DbType="varchar(512)", Storage="commandData")]
        public string CommandData
        {
            get
            {
                return this.commandData;
            }
            set
            {
                this.commandData = value;
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this varbinary column out of the WHERE clause that LINQ to SQL
        /// builds for optimistic concurrency. A concurrent change to the payload alone therefore
        /// raises no change conflict on SubmitChanges. Every other column in this class keeps the
        /// default check.
        /// </summary>
        [Column(DbType="varbinary(1024)", UpdateCheck=UpdateCheck.Never, Storage="commandDataFull")]
        public byte[] CommandDataFull
        {
            get
            {
                return this.commandDataFull;
            }
            set
            {
                this.commandDataFull = value;
            }
        }

        /// <summary>
        /// The constructors here write only "00" or "99".
        /// </summary>
        [Column(DbType="varchar(32)", Storage="commandState")]
        public string CommandState
        {
            get
            {
                return this.commandState;
            }
            set
            {
                this.commandState = value;
            }
        }
        /// <summary>
        /// Constructors fill this with DateTime.Now, which is local time, not UTC.
        /// </summary>
        [Column(DbType="DateTime", Storage="createTime")]
        public DateTime CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }

        /// <summary>
        /// Set to DateTime.Now only by the constructors that take a command name; otherwise
        /// DateTime.MinValue until assigned.
        /// </summary>
        [Column(DbType="DateTime", Storage="executeTime")]
        public DateTime ExecuteTime
        {
            get
            {
                return this.executeTime;
            }
            set
            {
                this.executeTime = value;
            }
        }

        [Column(DbType="int", Storage="executeCount")]
        public int ExecuteCount
        {
            get
            {
                return this.executeCount;
            }
            set
            {
                this.executeCount = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }


    /// <summary>
    /// Describes one lane: its name, its in/out and open-mode codes, accepted card types, the GUIDs
    /// of attached devices, and its area and workstation. The database-generated Id is the key.
    /// ChannelID is a Guid assigned in code, either generated by the parameterless constructor or
    /// supplied to the other constructor.
    /// </summary>
    [Table(Name="Tcc_ChannelInfo")]
    public class Tcc_ChannelInfo
    {
        private int id;
        private Guid channelID;
        /// <summary>
        /// Default display name for a new lane, Chinese for "Lane 1". Every new instance starts
        /// with this same name until it is set.
        /// </summary>
        private string channelName = "车道1";
        /// <summary>
        /// This and the neighbouring codes are varchar text, not numbers, so "01" and "1" are
        /// different values when compared.
        /// </summary>
        private string inOutSign = "01";
        private string openMode = "03";
        /// <summary>
        /// Up to 32 bytes in the varbinary column. No constructor sets it, so it is null on a new
        /// lane.
        /// </summary>
        private byte[] cardTypeCodes;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string tempCardTypeCode = "";
        private int flowNo;
        private string useState = "01";

        /// <summary>
        /// These device references have no initialiser, so they start at Guid.Empty. The explicit
        /// Guid.Empty initialisers on deviceCaptue and areaID below give the same value.
        /// </summary>
        private Guid deviceMain;
        private Guid deviceSub;
        private Guid deviceTel;
        private Guid deviceStandard;

        private Guid deviceCaptue = Guid.Empty;
        private Guid areaID = Guid.Empty;
        private Guid workStationID;

        /// <summary>
        /// An int flag stored in an int column rather than a bit column. New lanes start at 1.
        /// </summary>
        private int showConfirmDialog = 1;

        private string remark;
        /// <summary>
        /// An int column; with no initialiser it starts at 0.
        /// </summary>
        private int useNonlicetOpen;

        private string useLcd;

        private string chnld;

        private string etcIP;
        /// <summary>
        /// Gives each new lane a fresh ChannelID. LINQ to SQL also calls this constructor when it
        /// loads a row, then writes the stored value into channelID through Storage, so the loaded
        /// data is unaffected by the generated Guid.
        /// </summary>
        public Tcc_ChannelInfo()
        {
            this.channelID = System.Guid.NewGuid();
        }

        /// <summary>
        /// Uses the caller's ChannelID instead of generating one. All other fields take their
        /// initialisers.
        /// </summary>
        public Tcc_ChannelInfo(Guid channelID)
        {
            this.channelID = channelID;
        }

        /// <summary>
        /// 道闸输出：the value the lane's camera output is driven with (1 opens the barrier, as
        /// DallaViaervices.OpenCloseChannel sends it; 0 closes it).
        /// </summary>
        public enum DoorSign
        {
            Close = 0,
            Open = 1
        }

        /// <summary>
        /// With IsDbGenerated and AutoSync.OnInsert, the database assigns Id on insert and LINQ to
        /// SQL copies it back into the id field during SubmitChanges. Id is 0 on a new instance
        /// until then. Because Id, not ChannelID, is the key, updates and deletes find the row by
        /// Id.
        /// </summary>
        [Column(DbType = "Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, Storage="id")]
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// An ordinary uniqueidentifier column; the key is Id.
        /// </summary>
        [Column(DbType="uniqueidentifier", Storage="channelID")]
        public Guid ChannelID
        {
            get
            {
                return this.channelID;
            }
            set
            {
                this.channelID = value;
            }
        }

        /// <summary>
        /// Declared Not Null. The "车道1" initialiser gives a new lane a value, but a null assigned
        /// through this setter is stored as null.
        /// </summary>
        [Column(DbType="varchar(80) Not Null", Storage="channelName")]
        public string ChannelName
        {
            get
            {
                return this.channelName;
            }
            set
            {
                this.channelName = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="inOutSign")]
        public string InOutSign
        {
            get
            {
                return this.inOutSign;
            }
            set
            {
                this.inOutSign = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="openMode")]
        public string OpenMode
        {
            get
            {
                return this.openMode;
            }
            set
            {
                this.openMode = value;
            }
        }

        [Column(DbType="varbinary(32)", Storage="cardTypeCodes")]
        public byte[] CardTypeCodes
        {
            get
            {
                return this.cardTypeCodes;
            }
            set
            {
                this.cardTypeCodes = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="tempCardTypeCode")]
        public string TempCardTypeCode
        {
            get
            {
                return this.tempCardTypeCode;
            }
            set
            {
                this.tempCardTypeCode = value;
            }
        }

        [Column(DbType="int", Storage="flowNo")]
        public int FlowNo
        {
            get
            {
                return this.flowNo;
            }
            set
            {
                this.flowNo = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="useState")]
        public string UseState
        {
            get
            {
                return this.useState;
            }
            set
            {
                this.useState = value;
            }
        }

        [Column(DbType="uniqueidentifier", Storage="deviceMain")]
        public Guid DeviceMain
        {
            get
            {
                return this.deviceMain;
            }
            set
            {
                this.deviceMain = value;
            }
        }

        [Column(DbType="uniqueidentifier", Storage="deviceSub")]
        public Guid DeviceSub
        {
            get
            {
                return this.deviceSub;
            }
            set
            {
                this.deviceSub = value;
            }
        }

        [Column(DbType="uniqueidentifier", Storage="deviceTel")]
        public Guid DeviceTel
        {
            get
            {
                return this.deviceTel;
            }
            set
            {
                this.deviceTel = value;
            }
        }

        [Column(DbType="uniqueidentifier", Storage="deviceStandard")]
        public Guid DeviceStandard
        {
            get
            {
                return this.deviceStandard;
            }
            set
            {
                this.deviceStandard = value;
            }
        }

        /// <summary>
        /// No Name is given in the Column attribute, so the column name is the property name
        /// exactly as spelled.
        /// </summary>
        [Column(DbType="uniqueidentifier", Storage="deviceCaptue")]
        public Guid DeviceCaptue
        {
            get
            {
                return this.deviceCaptue;
            }
            set
            {
                this.deviceCaptue = value;
            }
        }

        [Column(DbType="uniqueidentifier", Storage="areaID")]
        public Guid AreaID
        {
            get
            {
                return this.areaID;
            }
            set
            {
                this.areaID = value;
            }
        }

        [Column(DbType="uniqueidentifier", Storage="workStationID")]
        public Guid WorkStationID
        {
            get
            {
                return this.workStationID;
            }
            set
            {
                this.workStationID = value;
            }
        }

        [Column(DbType="int", Storage="showConfirmDialog")]
        public int ShowConfirmDialog
        {
            get
            {
                return this.showConfirmDialog;
            }
            set
            {
                this.showConfirmDialog = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        [Column(DbType="int", Storage="useNonlicetOpen")]
        public int UseNonlicetOpen
        {
            get
            {
                return this.useNonlicetOpen;
            }
            set
            {
                this.useNonlicetOpen = value;
            }
        }

        [Column(DbType="varchar(20)", Storage="useLcd")]
        public string UseLcd
        {
            get
            {
                return this.useLcd;
            }
            set
            {
                this.useLcd = value;
            }
        }

        /// <summary>
        /// The column name comes from the property, ChnlD, while Storage points at the lower-case
        /// field chnld. Renaming the property renames the column that LINQ to SQL queries. Renaming
        /// the field requires the Storage string to change with it.
        /// </summary>
        [Column(DbType="varchar(50)", Storage="chnld")]
        public string ChnlD
        {
            get
            {
                return this.chnld;
            }
            set
            {
                this.chnld = value;
            }
        }

        /// <summary>
        /// Text column of up to 20 characters.
        /// </summary>
        [Column(DbType="varchar(20)", Storage="etcIP")]
        public string EtcIP
        {
            get
            {
                return this.etcIP;
            }
            set
            {
                this.etcIP = value;
            }
        }
    }


    /// <summary>
    /// Link row between a channel and a device. ChannelID and DeviceID together form the composite
    /// key, so one device can appear on several channels and one channel can hold several devices,
    /// but each pair only once. No constructor is declared, so both GUIDs start at Guid.Empty.
    /// </summary>
    [Table(Name="Tcc_ChannelDeviceInfo")]
    public class Tcc_ChannelDeviceInfo
    {
        private Guid channelID;
        private Guid deviceID;
        private string remark;

        [Column(IsPrimaryKey=true, Storage="channelID", DbType="uniqueidentifier")]
        public Guid ChannelID
        {
            get
            {
                return this.channelID;
            }
            set
            {
                this.channelID = value;
            }
        }

        [Column(IsPrimaryKey=true, Storage="deviceID", DbType="uniqueidentifier")]
        public Guid DeviceID
        {
            get
            {
                return this.deviceID;
            }
            set
            {
                this.deviceID = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }


    /// <summary>
    /// Pairs a card type code with a channel. The two values together form the key, so the same
    /// card type can appear once per channel.
    /// </summary>
    [Table(Name="Tcc_TempUserPurviewInfo")]
    public class Tcc_TempUserPurviewInfo
    {
        private string cardTypeCode;
        private Guid channelID;
        private string remark;

        public Tcc_TempUserPurviewInfo()
        {
        }

        /// <summary>
        /// Fills all three fields from the caller. The parameterless form leaves them null and
        /// Guid.Empty.
        /// </summary>
        public Tcc_TempUserPurviewInfo(string cardTypeCode, Guid channelID, string remark)
        {
            this.cardTypeCode = cardTypeCode;
            this.channelID = channelID;
            this.remark = remark;
        }
		
        [Column(IsPrimaryKey=true, Storage="cardTypeCode", DbType="varchar(32)")]
        public string CardTypeCode
        {
            get
            {
                return this.cardTypeCode;
            }
            set
            {
                this.cardTypeCode = value;
            }
        }

        [Column(IsPrimaryKey=true, Storage="channelID", DbType="uniqueidentifier")]
        public Guid ChannelID
        {
            get
            {
                return this.channelID;
            }
            set
            {
                this.channelID = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }


    /// <summary>
    /// A name and value setting store keyed by ParamName alone. One name maps to one row whatever
    /// its ParamType, and all values are held as text.
    /// </summary>
    [Table(Name="Tcc_GeneralInfo")]
    public class Tcc_GeneralInfo
    {
        private string paramName;
        private string paramData;
        private string paramType;
        private string remark;

        public Tcc_GeneralInfo()
        {
        }

        /// <summary>
        /// Fills ParamType with "Tcc_General". The parameterless constructor leaves ParamType null,
        /// and the three-argument form takes it from the caller.
        /// </summary>
        public Tcc_GeneralInfo(string paramName, string paramData)
        {
            this.paramName = paramName;
            this.paramData = paramData;
            this.paramType = "Tcc_General";
        }

        public Tcc_GeneralInfo(string paramName, string paramData, string paramType)
        {
            this.paramName = paramName;
            this.paramData = paramData;
            this.paramType = paramType;
        }

        /// <summary>
        /// The key is limited to 32 characters, shorter than the 256 allowed for ParamData.
        /// </summary>
        [Column(IsPrimaryKey=true, Storage="paramName", DbType="varchar(32)")]
        public string ParamName
        {
            get
            {
                return this.paramName;
            }
            set
            {
                this.paramName = value;
            }
        }

        /// <summary>
        /// Values are strings of up to 256 characters. A caller that stores numbers or flags
        /// converts them to and from text itself.
        /// </summary>
        [Column(DbType="varchar(256)", Storage="paramData")]
        public string ParamData
        {
            get
            {
                return this.paramData;
            }
            set
            {
                this.paramData = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="paramType")]
        public string ParamType
        {
            get
            {
                return this.paramType;
            }
            set
            {
                this.paramType = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }


    /// <summary>
    /// Holds one record of system-wide options keyed by RecordID, with one bool, int or string
    /// column per option. Field initialisers supply the defaults a new record starts with, such as
    /// LineOverTimeDays 3 and ImageSaveDays 60. Neither constructor changes any option.
    /// </summary>
    [Table(Name="Tcc_GeneralInfoOld")]
    public class Tcc_GeneralInfoOld
    {

        // Fields
        private Guid recordID;
        /// <summary>
        /// Bool fields without an initialiser start false, and those set to true below start true.
        /// </summary>
        private bool moneyDiscount;
        private bool moneyDecimal;
        /// <summary>
        /// Backs MoneyUpdateCard. Because the column name comes from the property, the table column
        /// is MoneyUpdateCard, not moneyUpdate.
        /// </summary>
        private bool moneyUpdate = true;
        private bool moneyFree;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string moneyFreeCause = string.Empty;
        private bool moneyFixOverTime;
        private bool moneyFreeInOut;
        private bool moneyTempOut = true;
        private int lineOverTimeDays = 3;
        private bool linePassClose;
        private bool lineSoftOpenBT = true;
        private bool lineSoftNoConfirm;
        private bool lineTempZero = true;
        private bool lineMotorcade;
        private bool lineFixFullToTemp;
        private bool lineNoMoneyNotIn;
        private int lineWordStopTime;
        private int imageSaveDays = 60;
        /// <summary>
        /// A verbatim string, so the backslashes are literal. The default ends with a backslash, so
        /// appending a file name by concatenation gives C:\Pic\name.jpg rather than C:\Picname.jpg.
        /// </summary>
        private string imageSavePath = @"C:\Pic\";
        private int imageCompareTime = 10;
        private bool imageShowInPic = true;
        private bool otherPrintBill;
        private bool otherAutoPrint;
        private bool otherChangePrint = true;
        private bool otherPlaySound = true;
        private bool otherPlayTime = true;
        private bool otherShowCount = true;
        /// <summary>
        /// The default is a Chinese phrase pairing a greeting for the entrance with a farewell for
        /// the exit. It is free text of up to 128 characters.
        /// </summary>
        private string otherSoundType = "入口你好，出口一路平安";
        /// <summary>
        /// Times of day are held as "HH:mm" text, not DateTime. Comparing them as strings is
        /// correct only while both keep the zero-padded form. For example, "09:00" sorts before
        /// "21:00", but "9:00" would sort after it.
        /// </summary>
        private string dayPlayBeginTime = "09:00";
        private string dayPlayEndTime = "21:00";
        /// <summary>
        /// Both level settings start at 5.
        /// </summary>
        private int playTimeLevel = 5;
        private int otherTimeLevel = 5;
        private string remark;

        // Methods
        public Tcc_GeneralInfoOld()
        {
        }

        /// <summary>
        /// Sets only the key; every option keeps its initialiser. The parameterless constructor
        /// leaves RecordID at Guid.Empty.
        /// </summary>
        public Tcc_GeneralInfoOld(Guid recordID)
        {
            this.recordID = recordID;
        }

        [Column(IsPrimaryKey=true, Storage="recordID", DbType="uniqueidentifier")]
        public Guid RecordID
        {
            get
            {
                return this.recordID;
            }
            set
            {
                this.recordID = value;
            }
        }

        /// <summary>
        /// These bit columns map directly to bool, storing false and true as 0 and 1.
        /// </summary>
        [Column(DbType="bit", Storage="moneyDiscount")]
        public bool MoneyDiscount
        {
            get
            {
                return this.moneyDiscount;
            }
            set
            {
                this.moneyDiscount = value;
            }
        }

        [Column(DbType="bit", Storage="moneyDecimal")]
        public bool MoneyDecimal
        {
            get
            {
                return this.moneyDecimal;
            }
            set
            {
                this.moneyDecimal = value;
            }
        }
        /// <summary>
        /// 收费时允许更新会员信息
        /// </summary>
        [Column(DbType="bit", Storage="moneyUpdate")]
        public bool MoneyUpdateCard
        {
            get
            {
                return this.moneyUpdate;
            }
            set
            {
                this.moneyUpdate = value;
            }
        }

        [Column(DbType="bit", Storage="moneyFree")]
        public bool MoneyFree
        {
            get
            {
                return this.moneyFree;
            }
            set
            {
                this.moneyFree = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="moneyFreeCause")]
        public string MoneyFreeCause
        {
            get
            {
                return this.moneyFreeCause;
            }
            set
            {
                this.moneyFreeCause = value;
            }
        }



        [Column(DbType="bit", Storage="moneyFixOverTime")]
        public bool MoneyFixOverTime
        {
            get
            {
                return this.moneyFixOverTime;
            }
            set
            {
                this.moneyFixOverTime = value;
            }
        }

        [Column(DbType="bit", Storage="moneyFreeInOut")]
        public bool MoneyFreeInOut
        {
            get
            {
                return this.moneyFreeInOut;
            }
            set
            {
                this.moneyFreeInOut = value;
            }
        }

        [Column(DbType="bit", Storage="moneyTempOut")]
        public bool MoneyTempOut
        {
            get
            {
                return this.moneyTempOut;
            }
            set
            {
                this.moneyTempOut = value;
            }
        }

        /// <summary>
        /// An int column; a new record starts at 3.
        /// </summary>
        [Column(DbType="int", Storage="lineOverTimeDays")]
        public int LineOverTimeDays
        {
            get
            {
                return this.lineOverTimeDays;
            }
            set
            {
                this.lineOverTimeDays = value;
            }
        }

        [Column(DbType="bit", Storage="linePassClose")]
        public bool LinePassClose
        {
            get
            {
                return this.linePassClose;
            }
            set
            {
                this.linePassClose = value;
            }
        }

        [Column(DbType="bit", Storage="lineSoftOpenBT")]
        public bool LineSoftOpenBT
        {
            get
            {
                return this.lineSoftOpenBT;
            }
            set
            {
                this.lineSoftOpenBT = value;
            }
        }

        [Column(DbType="bit", Storage="lineSoftNoConfirm")]
        public bool LineSoftNoConfirm
        {
            get
            {
                return this.lineSoftNoConfirm;
            }
            set
            {
                this.lineSoftNoConfirm = value;
            }
        }

        [Column(DbType="bit", Storage="lineTempZero")]
        public bool LineTempZero
        {
            get
            {
                return this.lineTempZero;
            }
            set
            {
                this.lineTempZero = value;
            }
        }

        [Column(DbType="bit", Storage="lineMotorcade")]
        public bool LineMotorcade
        {
            get
            {
                return this.lineMotorcade;
            }
            set
            {
                this.lineMotorcade = value;
            }
        }

        [Column(DbType="bit", Storage="lineFixFullToTemp")]
        public bool LineFixFullToTemp
        {
            get
            {
                return this.lineFixFullToTemp;
            }
            set
            {
                this.lineFixFullToTemp = value;
            }
        }

        [Column(DbType="bit", Storage="lineNoMoneyNotIn")]
        public bool LineNoMoneyNotIn
        {
            get
            {
                return this.lineNoMoneyNotIn;
            }
            set
            {
                this.lineNoMoneyNotIn = value;
            }
        }

        [Column(DbType="int", Storage="lineWordStopTime")]
        public int LineWordStopTime
        {
            get
            {
                return this.lineWordStopTime;
            }
            set
            {
                this.lineWordStopTime = value;
            }
        }

        /// <summary>
        /// An int column; a new record starts at 60.
        /// </summary>
        [Column(DbType="int", Storage="imageSaveDays")]
        public int ImageSaveDays
        {
            get
            {
                return this.imageSaveDays;
            }
            set
            {
                this.imageSaveDays = value;
            }
        }

        /// <summary>
        /// Limited to 128 characters, including the trailing backslash of the default.
        /// </summary>
        [Column(DbType="varchar(128)", Storage="imageSavePath")]
        public string ImageSavePath
        {
            get
            {
                return this.imageSavePath;
            }
            set
            {
                this.imageSavePath = value;
            }
        }

        [Column(DbType="int", Storage="imageCompareTime")]
        public int ImageCompareTime
        {
            get
            {
                return this.imageCompareTime;
            }
            set
            {
                this.imageCompareTime = value;
            }
        }

        [Column(DbType="bit", Storage="imageShowInPic")]
        public bool ImageShowInPic
        {
            get
            {
                return this.imageShowInPic;
            }
            set
            {
                this.imageShowInPic = value;
            }
        }

        [Column(DbType="bit", Storage="otherPrintBill")]
        public bool OtherPrintBill
        {
            get
            {
                return this.otherPrintBill;
            }
            set
            {
                this.otherPrintBill = value;
            }
        }

        [Column(DbType="bit", Storage="otherAutoPrint")]
        public bool OtherAutoPrint
        {
            get
            {
                return this.otherAutoPrint;
            }
            set
            {
                this.otherAutoPrint = value;
            }
        }

        [Column(DbType="bit", Storage="otherChangePrint")]
        public bool OtherChangePrint
        {
            get
            {
                return this.otherChangePrint;
            }
            set
            {
                this.otherChangePrint = value;
            }
        }

        [Column(DbType="bit", Storage="otherPlaySound")]
        public bool OtherPlaySound
        {
            get
            {
                return this.otherPlaySound;
            }
            set
            {
                this.otherPlaySound = value;
            }
        }

        [Column(DbType="bit", Storage="otherPlayTime")]
        public bool OtherPlayTime
        {
            get
            {
                return this.otherPlayTime;
            }
            set
            {
                this.otherPlayTime = value;
            }
        }

        [Column(DbType="bit", Storage="otherShowCount")]
        public bool OtherShowCount
        {
            get
            {
                return this.otherShowCount;
            }
            set
            {
                this.otherShowCount = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="otherSoundType")]
        public string OtherSoundType
        {
            get
            {
                return this.otherSoundType;
            }
            set
            {
                this.otherSoundType = value;
            }
        }

        /// <summary>
        /// Held in varchar(80), though the default uses only five characters.
        /// </summary>
        [Column(DbType="varchar(80)", Storage="dayPlayBeginTime")]
        public string DayPlayBeginTime
        {
            get
            {
                return this.dayPlayBeginTime;
            }
            set
            {
                this.dayPlayBeginTime = value;
            }
        }

        [Column(DbType="varchar(80)", Storage="dayPlayEndTime")]
        public string DayPlayEndTime
        {
            get
            {
                return this.dayPlayEndTime;
            }
            set
            {
                this.dayPlayEndTime = value;
            }
        }

        [Column(DbType="int", Storage="playTimeLevel")]
        public int PlayTimeLevel
        {
            get
            {
                return this.playTimeLevel;
            }
            set
            {
                this.playTimeLevel = value;
            }
        }

        [Column(DbType="int", Storage="otherTimeLevel")]
        public int OtherTimeLevel
        {
            get
            {
                return this.otherTimeLevel;
            }
            set
            {
                this.otherTimeLevel = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }


    /// <summary>
    /// A row keyed by a RecordID that its only constructor generates. SpecialChar is the single Not
    /// Null column, and PutPlace and ActionType are text codes that stay null until set.
    /// </summary>
    [Table(Name="Tcc_SpecialVehicleInfo")]
    public class Tcc_SpecialVehicleInfo
    {
        // Fields
        private Guid recordID;
        private string specialChar;
        private string putPlace;
        private string actionType;
        private string remark;

        // Methods
        public Tcc_SpecialVehicleInfo()
        {
            // Each new instance gets its own key. A loaded row replaces it through the Storage
            // field.
            this.recordID = Guid.NewGuid();
        }

        [Column(IsPrimaryKey=true, Storage="recordID", DbType="uniqueidentifier")]
        public Guid RecordID
        {
            get
            {
                return this.recordID;
            }
            set
            {
                this.recordID = value;
            }
        }

        /// <summary>
        /// Declared Not Null. No constructor sets it, so it needs assigning before insert.
        /// </summary>
        [Column(DbType="varchar(32) Not Null", Storage="specialChar")]
        public string SpecialChar
        {
            get
            {
                return this.specialChar;
            }
            set
            {
                this.specialChar = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="putPlace")]
        public string PutPlace
        {
            get
            {
                return this.putPlace;
            }
            set
            {
                this.putPlace = value;
            }
        }

        [Column(DbType="varchar(32)", Storage="actionType")]
        public string ActionType
        {
            get
            {
                return this.actionType;
            }
            set
            {
                this.actionType = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }



    /// <summary>
    /// Links a card type code and an area to a charge ID, keyed by a separate RecordID.
    /// Tcc_UserAreaCharge_C below has the same fields, constructors and column types, and differs
    /// only in its table name.
    /// </summary>
    [Table(Name="Tcc_UserAreaCharge")]
    public class Tcc_UserAreaCharge
    {
        // Fields
        private Guid recordID;
        /// <summary>
        /// Using string.Empty rather than null gives the Not Null varchar column a value even for
        /// an entity built with the parameterless constructor.
        /// </summary>
        private string cardTypeCode = string.Empty; // Not Null
        private Guid areaID = Guid.Empty;   // Not Null
        private Guid chargeID = Guid.Empty; // Not Null
        private string remark;

        // Methods
        public Tcc_UserAreaCharge()
        {
            // Only this constructor generates a key.
            this.recordID = Guid.NewGuid();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not generate a key. RecordID stays
        /// Guid.Empty until it is assigned, and Remark stays null.
        /// </summary>
        public Tcc_UserAreaCharge(string cardTypeCode, Guid areaID, Guid chargeID)
        {
            this.cardTypeCode = cardTypeCode;
            this.areaID = areaID;
            this.chargeID = chargeID;
        }

        /// <summary>
        /// Takes the key from the caller, for example one read from an existing row, along with the
        /// three linked values.
        /// </summary>
        public Tcc_UserAreaCharge(Guid recordID, string cardTypeCode, Guid areaID, Guid chargeID)
        {
            this.recordID = recordID;
            this.cardTypeCode = cardTypeCode;
            this.areaID = areaID;
            this.chargeID = chargeID;
        }

        [Column(IsPrimaryKey=true, Storage="recordID", DbType="uniqueidentifier")]
        public Guid RecordID
        {
            get
            {
                return this.recordID;
            }
            set
            {
                this.recordID = value;
            }
        }

        [Column(DbType="varchar(32) Not Null", Storage="cardTypeCode")]
        public string CardTypeCode
        {
            get
            {
                return this.cardTypeCode;
            }
            set
            {
                this.cardTypeCode = value;
            }
        }

        [Column(DbType="uniqueidentifier Not Null", Storage="areaID")]
        public Guid AreaID
        {
            get
            {
                return this.areaID;
            }
            set
            {
                this.areaID = value;
            }
        }

        [Column(DbType="uniqueidentifier Not Null", Storage="chargeID")]
        public Guid ChargeID
        {
            get
            {
                return this.chargeID;
            }
            set
            {
                this.chargeID = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }




    /// <summary>
    /// Same mapping as Tcc_UserAreaCharge, but for the table Tcc_UserAreaCharge_C. The two classes
    /// share no base type, so a change to one is not carried to the other.
    /// </summary>
    [Table(Name="Tcc_UserAreaCharge_C")]
    public class Tcc_UserAreaCharge_C
    {
        // Fields
        private Guid recordID;
        private string cardTypeCode = string.Empty; // Not Null
        private Guid areaID = Guid.Empty;   // Not Null
        private Guid chargeID = Guid.Empty; // Not Null
        private string remark;

        // Methods
        public Tcc_UserAreaCharge_C()
        {
            // Generates a fresh key, as in Tcc_UserAreaCharge.
            this.recordID = Guid.NewGuid();
        }

        /// <summary>
        /// Leaves RecordID at Guid.Empty, just as the matching Tcc_UserAreaCharge constructor does.
        /// </summary>
        public Tcc_UserAreaCharge_C(string cardTypeCode, Guid areaID, Guid chargeID)
        {
            this.cardTypeCode = cardTypeCode;
            this.areaID = areaID;
            this.chargeID = chargeID;
        }

        public Tcc_UserAreaCharge_C(Guid recordID, string cardTypeCode, Guid areaID, Guid chargeID)
        {
            this.recordID = recordID;
            this.cardTypeCode = cardTypeCode;
            this.areaID = areaID;
            this.chargeID = chargeID;
        }

        [Column(IsPrimaryKey=true, Storage="recordID", DbType="uniqueidentifier")]
        public Guid RecordID
        {
            get
            {
                return this.recordID;
            }
            set
            {
                this.recordID = value;
            }
        }

        [Column(DbType="varchar(32) Not Null", Storage="cardTypeCode")]
        public string CardTypeCode
        {
            get
            {
                return this.cardTypeCode;
            }
            set
            {
                this.cardTypeCode = value;
            }
        }

        [Column(DbType="uniqueidentifier Not Null", Storage="areaID")]
        public Guid AreaID
        {
            get
            {
                return this.areaID;
            }
            set
            {
                this.areaID = value;
            }
        }

        [Column(DbType="uniqueidentifier Not Null", Storage="chargeID")]
        public Guid ChargeID
        {
            get
            {
                return this.chargeID;
            }
            set
            {
                this.chargeID = value;
            }
        }

        [Column(DbType="varchar(128)", Storage="remark")]
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }
}
