-- Tables of the parking database, created by Form_Sys_DBConfig in a new database; one batch per GO.
CREATE TABLE [Pub_ConstItemInfo](
  [ItemKind] varchar(32), 
  [ItemCode] varchar(32), 
  [ItemName] varchar(80), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_ConstItemInfo] PRIMARY KEY ([ItemKind], [ItemCode])
  )
GO
CREATE TABLE [Pub_DataColumnInfo](
  [DataTbName] varchar(32), 
  [ColumnName] varchar(32), 
  [ColumnChsName] varchar(64), 
  [ColumnVisible] bit, 
  [ColumnWidth] int, 
  CONSTRAINT [PK_Pub_DataColumnInfo] PRIMARY KEY ([DataTbName], [ColumnName])
  )
GO
CREATE TABLE [Pub_DeptInfo](
  [DeptCode] varchar(36), 
  [DeptName] varchar(80) Not Null, 
  [DeptDutys] varchar(32), 
  [FatherCode] varchar(36), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_DeptInfo] PRIMARY KEY ([DeptCode])
  )
GO
CREATE TABLE [Pub_FunModuleInfo](
  [FunModuleCode] varchar(36), 
  [FunModuleName] varchar(80) Not Null, 
  [FunModuleType] varchar(32), 
  [FatherCode] varchar(36), 
  [ModuleOrder] int, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_FunModuleInfo] PRIMARY KEY ([FunModuleCode])
  )
GO
CREATE TABLE [Pub_OptInfo](
  [OptID] uniqueidentifier, 
  [OptCode] varchar(32) Not Null, 
  [OptName] varchar(80) Not Null, 
  [OptPassword] varchar(32), 
  [RoleID] uniqueidentifier, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_OptInfo] PRIMARY KEY ([OptID])
  )
GO
CREATE TABLE [Pub_OptLoginStatus](
  [RecordId] uniqueidentifier, 
  [ComputeName] varchar(50) Not Null, 
  [OptCode] varchar(32) Not Null, 
  [LastLoginTime] DateTime, 
  [LoginStatus] int, 
  CONSTRAINT [PK_Pub_OptLoginStatus] PRIMARY KEY ([RecordId])
  )
GO
CREATE TABLE [Pub_OrganInfo](
  [OrgNo] varchar(32), 
  [OrgName] varchar(80) Not Null, 
  [OrgDutys] varchar(80), 
  [OrgTels] varchar(80), 
  [OrgAddres] varchar(80), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_OrganInfo] PRIMARY KEY ([OrgNo])
  )
GO
CREATE TABLE [Pub_ProjectSetInfo](
  [RecordID] uniqueidentifier, 
  [ProCode] int Not Null, 
  [ProName] varchar(80) Not Null, 
  [FieldEnName] varchar(80) Not Null, 
  [FieldChTitle] varchar(80) Not Null, 
  [SelectTag] bit Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_ProjectSetInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Pub_RoleInfo](
  [RoleID] uniqueidentifier, 
  [RoleName] varchar(80) Not Null, 
  [RoleLevel] int, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_RoleInfo] PRIMARY KEY ([RoleID])
  )
GO
CREATE TABLE [Pub_RolePurviewInfo](
  [RoleID] uniqueidentifier, 
  [FunModuleCode] varchar(36), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_RolePurviewInfo] PRIMARY KEY ([RoleID], [FunModuleCode])
  )
GO
CREATE TABLE [Pub_SysDbMngInfo](
  [RecordID] uniqueidentifier, 
  [BackupPath] varchar(128) Not Null, 
  [BackupCyc] varchar(16), 
  [SelectDay] varchar(16), 
  [BackupTime] varchar(32), 
  [SaveFileCount] int, 
  [AutoBackup] bit, 
  [RecordType] int, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_SysDbMngInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Pub_SysShortcutInfo](
  [RecordID] uniqueidentifier, 
  [OptID] uniqueidentifier Not Null, 
  [FunModuleCode] varchar(36) Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_SysShortcutInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Pub_UseBaseInfo](
  [UserID] uniqueidentifier, 
  [UserNo] varchar(32) Not Null, 
  [UserName] varchar(80) Not Null, 
  [DeptCode] varchar(32), 
  [Tels] varchar(80), 
  [E_Mail] varchar(80), 
  [ID_Card] varchar(80), 
  [BirthDate] DateTime, 
  [NativePlace] varchar(80), 
  [Nationality] varchar(80), 
  [Sexs] varchar(16), 
  [Addres] varchar(128), 
  [Photos] Image, 
  [Postalcode] varchar(80), 
  [Dutys] varchar(80), 
  [Technicals] varchar(80), 
  [Speciality] varchar(80), 
  [SchoolAge] varchar(80), 
  [FinishSchools] varchar(80), 
  [PersonSpeciality] varchar(80), 
  [PolityVisage] varchar(80), 
  [VehicleCount] int, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Pub_UseBaseInfo] PRIMARY KEY ([UserID])
  )
GO
CREATE TABLE [Report_AccChangeInfo](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [CardNo] varchar(32), 
  [UserTypeName] varchar(80), 
  [UserName] varchar(80), 
  [DeptName] varchar(80), 
  [ChangeTime] DateTime, 
  [ChangeMoney] Money, 
  [ChangeType] varchar(32), 
  [BeginDate] DateTime, 
  [EndDate] DateTime, 
  [OptCode] varchar(32), 
  [OptName] varchar(80), 
  [VehicleModel] varchar(32), 
  [ChannelPurview] varchar(2048), 
  [CardMoney] Money, 
  [TotalFlat] int, 
  [Remark] varchar(128), 
  [Flag] int, 
  CONSTRAINT [PK_Report_AccChangeInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_CenterChargeInfo](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [CardNo] varchar(32), 
  [CardTypeCode] varchar(32), 
  [UserTypeName] varchar(80), 
  [UserNo] varchar(32), 
  [UserName] varchar(80), 
  [DeptName] varchar(80), 
  [InTime] DateTime, 
  [InChannelName] varchar(80), 
  [InOptCode] varchar(32), 
  [InOptName] varchar(80), 
  [TimeLength] int, 
  [TimeLengthShow] varchar(80), 
  [ChargeMoney] Money, 
  [MustMoney] Money, 
  [ChargeTime] DateTime, 
  [OutTime] DateTime, 
  [FreeCause] varchar(80), 
  [InImageFile] varchar(128), 
  [ChargeOptCode] varchar(32), 
  [ChargeOptName] varchar(80), 
  [CardMoney] Money, 
  [AreaID] uniqueidentifier, 
  [AreaName] varchar(80), 
  [Remark] varchar(128), 
  [TotalFlat] int, 
  [ChargeKind] varchar(32), 
  CONSTRAINT [PK_Report_CenterChargeInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_ChangeClassInfo](
  [RecordID] uniqueidentifier, 
  [OptCode] varchar(32) Not Null, 
  [OptName] varchar(80), 
  [AcceptOptCode] varchar(32), 
  [AcceptOptName] varchar(80), 
  [AcceptTime] DateTime, 
  [ChangeTime] DateTime, 
  [MonthCardCount] int, 
  [FreeCardCount] int, 
  [SaveCardCount] int, 
  [TempCardCount] int, 
  [ManualWorkTotal] int, 
  [SpaceCount] int, 
  [FreeMoneyTotal] Money, 
  [ChargeMoneyTotal] Money, 
  [CashMoneyTotal] Money, 
  [EpayMoneyTotal] Money, 
  [WxMoneyTotal] Money, 
  [AlipayMoneyTotal] Money, 
  [CcbMoneyTotal] Money, 
  [RobotCashMoneyTotal] Money, 
  [IsOut] bit, 
  [Remark] varchar(128), 
  [DeductMoneyTotal] Money, 
  CONSTRAINT [PK_Report_ChangeClassInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_DeviceLogInfo](
  [RecordID] uniqueidentifier, 
  [DeviceName] varchar(80), 
  [DeviceModel] varchar(32), 
  [ChannelName] varchar(80), 
  [EventName] varchar(80), 
  [ChangeTime] DateTime, 
  [OptCode] varchar(32), 
  [OptName] varchar(80), 
  [AreaName] varchar(80), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Report_DeviceLogInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_Discount](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32) Not Null, 
  [DiscountType] int Not Null, 
  [DiscountValue] int, 
  [DiscountCause] varchar(256), 
  [DiscountOptCode] varchar(32), 
  [DiscountOptName] varchar(80), 
  [DiscountTime] DateTime, 
  [EffectTime] DateTime, 
  [DiscountState] int, 
  [InTime] DateTime, 
  [OutTime] DateTime, 
  [ParkLength] varchar(32), 
  [DerateValue] int, 
  [DerateValueDesc] varchar(32), 
  [OutOptCode] varchar(32), 
  [OutOptName] varchar(80), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Report_Discount] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_EtcPayInfo](
  [ID] Int NOT NULL IDENTITY, 
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [UserTypeName] varchar(80), 
  [OBUID] varchar(80), 
  [Unionpay_card_id] varchar(80), 
  [TransID] varchar(80), 
  [InTime] DateTime, 
  [InChannelName] varchar(80), 
  [InOptName] varchar(80), 
  [OutTime] DateTime, 
  [OutChannelName] varchar(80), 
  [OutOptName] varchar(80), 
  [TimeLengthShow] varchar(80), 
  [ChargeMoney] Money, 
  [MustMoney] Money, 
  [ChargeTime] DateTime, 
  CONSTRAINT [PK_Report_EtcPayInfo] PRIMARY KEY ([ID])
  )
GO
CREATE TABLE [Report_LossOptLogInfo](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [CardNo] varchar(32), 
  [UserTypeName] varchar(80), 
  [UserName] varchar(80), 
  [DeptName] varchar(80), 
  [ChangeTime] DateTime, 
  [UseState] varchar(32), 
  [BeginDate] DateTime, 
  [EndDate] DateTime, 
  [OptCode] varchar(32), 
  [OptName] varchar(80), 
  [VehicleModel] varchar(32), 
  [StationNo] varchar(32), 
  [CardMoney] Money, 
  [TotalFlat] int, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Report_LossOptLogInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_NovelRecord](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32) Not Null, 
  [EffectTime] DateTime, 
  [OptCode] varchar(32), 
  [OptName] varchar(80), 
  [ChannelName] varchar(80), 
  [InOutSign] varchar(32), 
  [Remark] varchar(128), 
  [ImagePath] varchar(250), 
  CONSTRAINT [PK_Report_NovelRecord] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_OfflineIoInfo](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [CardNo] varchar(32), 
  [UserTypeName] varchar(80), 
  [VehicleTypeName] varchar(80), 
  [UserNo] varchar(32), 
  [UserName] varchar(80), 
  [DeptName] varchar(80), 
  [InOutTime] DateTime, 
  [ChannelName] varchar(80), 
  [DownloadTime] DateTime, 
  [OptCode] varchar(32), 
  [OptName] varchar(80), 
  [InOutImageFile] varchar(128), 
  [AreaName] varchar(80), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Report_OfflineIoInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_OptDayTotalInfo](
  [RecordID] uniqueidentifier, 
  [OptCode] varchar(32) Not Null, 
  [OptName] varchar(80), 
  [AreaID] uniqueidentifier, 
  [AreaName] varchar(80), 
  [ChargeDay] DateTime, 
  [TempACount] int, 
  [TempAMoney] Money, 
  [TempBCount] int, 
  [TempBMoney] Money, 
  [TempCCount] int, 
  [TempCMoney] Money, 
  [TempDCount] int, 
  [TempDMoney] Money, 
  [TempECount] int, 
  [TempEMoney] Money, 
  [TempFCount] int, 
  [TempFMoney] Money, 
  [TempGCount] int, 
  [TempGMoney] Money, 
  [TempHCount] int, 
  [TempHMoney] Money, 
  [TempCountTotal] int, 
  [TempMoneyTotal] Money, 
  [SaveACount] int, 
  [SaveAMoney] Money, 
  [SaveBCount] int, 
  [SaveBMoney] Money, 
  [SaveCCount] int, 
  [SaveCMoney] Money, 
  [SaveDCount] int, 
  [SaveDMoney] Money, 
  [SaveCountTotal] int, 
  [SaveMoneyTotal] Money, 
  [MonthACount] int, 
  [MonthAMoney] Money, 
  [MonthBCount] int, 
  [MonthBMoney] Money, 
  [MonthCCount] int, 
  [MonthCMoney] Money, 
  [MonthDCount] int, 
  [MonthDMoney] Money, 
  [MonthCountTotal] int, 
  [MonthMoneyTotal] Money, 
  [FreeACount] int, 
  [FreeAMoney] Money, 
  [FreeBCount] int, 
  [FreeBMoney] Money, 
  [FreeCountTotal] int, 
  [FreeMoneyTotal] Money, 
  [TempFreeCount] int, 
  [TempFreeMoney] Money, 
  [ParkCountTotal] int, 
  [ChargeMoneyTotal] Money, 
  [MustMoneyTotal] Money, 
  [TempFreeMoneyTotal] Money, 
  [ManualWorkTotal] int, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Report_OptDayTotalInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_SysLogInfo](
  [RecordID] uniqueidentifier, 
  [FunModuleCode] varchar(32), 
  [FunModuleName] varchar(80), 
  [OptTime] DateTime, 
  [OptDescription] varchar(512), 
  [OptCode] varchar(32), 
  [OptName] varchar(80), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Report_SysLogInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_VehicleInInfo](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [CardNo] varchar(32), 
  [CardTypeCode] Int, 
  [UserTypeName] varchar(80), 
  [UserNo] varchar(32), 
  [UserName] varchar(80), 
  [DeptName] varchar(80), 
  [InTime] DateTime, 
  [TimeStamp] varchar(20), 
  [InChannelID] uniqueidentifier, 
  [InChannelName] varchar(80), 
  [InOptCode] varchar(32), 
  [InOptName] varchar(80), 
  [InImageFile] varchar(128), 
  [VehicleImageFile] varchar(128), 
  [UserImageFile] varchar(128), 
  [AreaID] uniqueidentifier, 
  [AreaName] varchar(80), 
  [RecordType] varchar(32), 
  [Remark] varchar(128), 
  [ChnlD] varchar(50), 
  CONSTRAINT [PK_Report_VehicleInInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Report_VehicleInOutInfo](
  [ID] Int NOT NULL IDENTITY, 
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [CardNo] varchar(32), 
  [CardTypeCode] varchar(32), 
  [UserTypeName] varchar(80), 
  [UserNo] varchar(32), 
  [UserName] varchar(80), 
  [DeptName] varchar(80), 
  [InTime] DateTime, 
  [InChannelName] varchar(80), 
  [InOptCode] varchar(32), 
  [InOptName] varchar(80), 
  [OutTime] DateTime, 
  [OutChannelName] varchar(80), 
  [OutOptCode] varchar(32), 
  [OutOptName] varchar(80), 
  [TimeLength] int, 
  [TimeLengthShow] varchar(80), 
  [ChargeMoney] Money, 
  [MustMoney] Money, 
  [ChargeTime] DateTime, 
  [PayBegTime] DateTime, 
  [PayEndTime] DateTime, 
  [FreeCause] varchar(80), 
  [InImageFile] varchar(128), 
  [OutImageFile] varchar(128), 
  [VehicleImageFile] varchar(128), 
  [UserImageFile] varchar(128), 
  [CardMoney] Money, 
  [ChargeKind] varchar(32), 
  [RecordType] varchar(32), 
  [AreaID] uniqueidentifier, 
  [AreaName] varchar(80), 
  [CaptureImageFile] varchar(128), 
  [Remark] varchar(128), 
  [TotalFlat] int, 
  [OutTimeStamp] varchar(20), 
  [ChnlD] varchar(50), 
  CONSTRAINT [PK_Report_VehicleInOutInfo] PRIMARY KEY ([ID])
  )
GO
CREATE TABLE [Report_VehicleInOutInfoHis](
  [ID] Int NOT NULL IDENTITY, 
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [CardNo] varchar(32), 
  [CardTypeCode] varchar(32), 
  [UserTypeName] varchar(80), 
  [UserNo] varchar(32), 
  [UserName] varchar(80), 
  [DeptName] varchar(80), 
  [InTime] DateTime, 
  [InChannelName] varchar(80), 
  [InOptCode] varchar(32), 
  [InOptName] varchar(80), 
  [OutTime] DateTime, 
  [OutChannelName] varchar(80), 
  [OutOptCode] varchar(32), 
  [OutOptName] varchar(80), 
  [TimeLength] int, 
  [TimeLengthShow] varchar(80), 
  [ChargeMoney] Money, 
  [MustMoney] Money, 
  [ChargeTime] DateTime, 
  [PayBegTime] DateTime, 
  [PayEndTime] DateTime, 
  [FreeCause] varchar(80), 
  [InImageFile] varchar(128), 
  [OutImageFile] varchar(128), 
  [VehicleImageFile] varchar(128), 
  [UserImageFile] varchar(128), 
  [CardMoney] Money, 
  [ChargeKind] varchar(32), 
  [RecordType] varchar(32), 
  [AreaID] uniqueidentifier, 
  [AreaName] varchar(80), 
  [CaptureImageFile] varchar(128), 
  [Remark] varchar(128), 
  [TotalFlat] int, 
  [OutTimeStamp] varchar(20), 
  [ChnlD] varchar(50), 
  CONSTRAINT [PK_Report_VehicleInOutInfoHis] PRIMARY KEY ([ID])
  )
GO
CREATE TABLE [Tcc_AreaInfo](
  [AreaID] uniqueidentifier, 
  [AreaName] varchar(64), 
  [VehicleCount] Int Not Null, 
  [FixCount] Int Not Null, 
  [TempCount] Int Not Null, 
  [SpareCount] Int Not Null, 
  [GroudSensorCount] Int Not Null, 
  [ShowCountMode] varchar(32), 
  [FullInMode] varchar(32), 
  [ControlApb] Bit Not Null, 
  [ControlCardTypes] varbinary(256), 
  [NoCountCardTypes] varbinary(256), 
  [FullCardTypes] varbinary(256), 
  [BigAreaL] Bit Not Null, 
  [ForbidInAction] varchar(32), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_AreaInfo] PRIMARY KEY ([AreaID])
  )
GO
CREATE TABLE [Tcc_ChannelDeviceInfo](
  [ChannelID] uniqueidentifier, 
  [DeviceID] uniqueidentifier, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_ChannelDeviceInfo] PRIMARY KEY ([ChannelID], [DeviceID])
  )
GO
CREATE TABLE [Tcc_ChannelInfo](
  [Id] Int NOT NULL IDENTITY, 
  [ChannelID] uniqueidentifier, 
  [ChannelName] varchar(80) Not Null, 
  [InOutSign] varchar(32), 
  [OpenMode] varchar(32), 
  [CardTypeCodes] varbinary(32), 
  [TempCardTypeCode] varchar(32), 
  [FlowNo] int, 
  [UseState] varchar(32), 
  [DeviceMain] uniqueidentifier, 
  [DeviceSub] uniqueidentifier, 
  [DeviceTel] uniqueidentifier, 
  [DeviceStandard] uniqueidentifier, 
  [DeviceCaptue] uniqueidentifier, 
  [AreaID] uniqueidentifier, 
  [WorkStationID] uniqueidentifier, 
  [ShowConfirmDialog] int, 
  [Remark] varchar(128), 
  [UseNonlicetOpen] int, 
  [UseLcd] varchar(20), 
  [ChnlD] varchar(50), 
  [EtcIP] varchar(20), 
  CONSTRAINT [PK_Tcc_ChannelInfo] PRIMARY KEY ([Id])
  )
GO
CREATE TABLE [Tcc_ChargeInfo](
  [ChargeID] uniqueidentifier, 
  [ChargeName] varchar(64), 
  [ChargeType] Int Not Null, 
  [ChargeGroup] Int Not Null, 
  [ChargeParam] image, 
  [Remark] varchar(256), 
  CONSTRAINT [PK_Tcc_ChargeInfo] PRIMARY KEY ([ChargeID])
  )
GO
CREATE TABLE [Tcc_CommandDataInfo](
  [DeviceID] uniqueidentifier, 
  [CommandID] varchar(32), 
  [DeviceModel] varchar(32) Not Null, 
  [CommandName] varchar(80) Not Null, 
  [CommandKind] varchar(32), 
  [CommandLevel] int, 
  [CommandData] varchar(512), 
  [CommandDataFull] varbinary(1024), 
  [CommandState] varchar(32), 
  [CreateTime] DateTime, 
  [ExecuteTime] DateTime, 
  [ExecuteCount] int, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_CommandDataInfo] PRIMARY KEY ([DeviceID], [CommandID])
  )
GO
CREATE TABLE [Tcc_DeviceInfo](
  [DeviceID] uniqueidentifier, 
  [DeviceName] varchar(64), 
  [DeviceModel] varchar(32), 
  [DeviceType] varchar(32), 
  [ConnectMode] varchar(32), 
  [DeviceIP] varchar(64), 
  [DevicePort] Int Not Null, 
  [ComID] Int Not Null, 
  [MachineNo] Int Not Null, 
  [CanOpen] Bit Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_DeviceInfo] PRIMARY KEY ([DeviceID])
  )
GO
CREATE TABLE [Tcc_DeviceParamInfo](
  [DeviceID] uniqueidentifier, 
  [ParamData] varchar(512), 
  [ParamName] varchar(80) Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_DeviceParamInfo] PRIMARY KEY ([DeviceID])
  )
GO
CREATE TABLE [Tcc_FixUserTypeInfo](
  [CardTypeCode] varchar(32), 
  [CardTypeName] varchar(64), 
  [UseState] Bit Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_FixUserTypeInfo] PRIMARY KEY ([CardTypeCode])
  )
GO
CREATE TABLE [Tcc_FlowBackDataInfo](
  [RecordID] uniqueidentifier, 
  [DeviceID] uniqueidentifier Not Null, 
  [VehicleNo] varchar(32) Not Null, 
  [TransitTime] DateTime Not Null, 
  [VehicleColor] varchar(32), 
  [VehicleImageFile] varchar(128), 
  [VehicleType] varchar(32), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_FlowBackDataInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Tcc_GeneralInfo](
  [ParamName] varchar(32), 
  [ParamData] varchar(256), 
  [ParamType] varchar(32), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_GeneralInfo] PRIMARY KEY ([ParamName])
  )
GO
CREATE TABLE [Tcc_GuideInfo](
  [RecordID] uniqueidentifier, 
  [FunModuleCode] varchar(36) Not Null, 
  [GuideOrder] int Not Null, 
  [GuideState] bit, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_GuideInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Tcc_MonthChargeRule](
  [RecordID] uniqueidentifier, 
  [CardTypeCode] varchar(32), 
  [CardMoney] int Not Null, 
  [Cycle] int Not Null, 
  CONSTRAINT [PK_Tcc_MonthChargeRule] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Tcc_OffLineRecord](
  [RecordID] uniqueidentifier, 
  [VehicleNo] varchar(32), 
  [TimeStamp] varchar(20), 
  [DeviceIp] varchar(20), 
  CONSTRAINT [PK_Tcc_OffLineRecord] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Tcc_OnePMVehicleInfo](
  [VehicleNo] varchar(32), 
  [CardTypeCode] varchar(32) Not Null, 
  [PayEndTime] DateTime Not Null, 
  [PaySign] bit, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_OnePMVehicleInfo] PRIMARY KEY ([VehicleNo])
  )
GO
CREATE TABLE [Tcc_OrderInfo](
  [OrderNo] varchar(32), 
  [VehicleNo] varchar(32), 
  [OrderMoney] Int, 
  [SfMoney] Int, 
  [InTime] DateTime, 
  [ChargeTime] DateTime, 
  [PayState] Int, 
  [ZfType] Int, 
  [OrderType] Int, 
  [PayTime] DateTime, 
  [TradeNo] varchar(32), 
  CONSTRAINT [PK_Tcc_OrderInfo] PRIMARY KEY ([OrderNo])
  )
GO
CREATE TABLE [Tcc_SpecialVehicleInfo](
  [RecordID] uniqueidentifier, 
  [SpecialChar] varchar(32) Not Null, 
  [PutPlace] varchar(32), 
  [ActionType] varchar(32), 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_SpecialVehicleInfo] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Tcc_TempUserPurviewInfo](
  [CardTypeCode] varchar(32), 
  [ChannelID] uniqueidentifier, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_TempUserPurviewInfo] PRIMARY KEY ([CardTypeCode], [ChannelID])
  )
GO
CREATE TABLE [Tcc_TempUserTypeInfo](
  [CardTypeCode] varchar(32), 
  [CardTypeName] varchar(64), 
  [VehicleType] varchar(32), 
  [UseState] Bit Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_TempUserTypeInfo] PRIMARY KEY ([CardTypeCode])
  )
GO
CREATE TABLE [Tcc_TwofourCharge](
  [VehicleNo] varchar(32), 
  [ChargeTime] DateTime Not Null, 
  [ChargeMoney] int Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_TwofourCharge] PRIMARY KEY ([VehicleNo])
  )
GO
CREATE TABLE [Tcc_UserAreaCharge](
  [RecordID] uniqueidentifier, 
  [CardTypeCode] varchar(32) Not Null, 
  [AreaID] uniqueidentifier Not Null, 
  [ChargeID] uniqueidentifier Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_UserAreaCharge] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Tcc_UserAreaCharge_C](
  [RecordID] uniqueidentifier, 
  [CardTypeCode] varchar(32) Not Null, 
  [AreaID] uniqueidentifier Not Null, 
  [ChargeID] uniqueidentifier Not Null, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_UserAreaCharge_C] PRIMARY KEY ([RecordID])
  )
GO
CREATE TABLE [Tcc_VehicleInfo](
  [VehicleID] uniqueidentifier, 
  [UserID] uniqueidentifier, 
  [UserNo] varchar(32), 
  [UserName] varchar(64), 
  [DeptCode] varchar(32), 
  [VehicleNo] varchar(32), 
  [UseState] varchar(32), 
  [CardTypeCode] varchar(32), 
  [VehicleModel] varchar(32), 
  [BeginDate] DateTime Not Null, 
  [EndDate] DateTime Not Null, 
  [VehicleColor] varchar(32), 
  [Photos] image, 
  [Foregifts] money Not Null, 
  [AccountMoney] money Not Null, 
  [StationNo] varchar(64), 
  [OpenRule] varchar(32), 
  [PublishTime] DateTime Not Null, 
  [Remark] varchar(256), 
  [ChangeTime] DateTime Not Null, 
  [OptCode] varchar(32), 
  [PublishOptCode] varchar(32), 
  [flag] varchar(32), 
  CONSTRAINT [PK_Tcc_VehicleInfo] PRIMARY KEY ([VehicleID])
  )
GO
CREATE TABLE [Tcc_VehiclePurviewInfo](
  [VehicleID] uniqueidentifier, 
  [ChannelID] uniqueidentifier, 
  [Remark] varchar(128), 
  CONSTRAINT [PK_Tcc_VehiclePurviewInfo] PRIMARY KEY ([VehicleID], [ChannelID])
  )
GO
CREATE TABLE [Tcc_VisitorInfo](
  [ID] Int NOT NULL IDENTITY, 
  [VisitorId] int, 
  [Begtime] DateTime, 
  [Endtime] DateTime, 
  [CarNumber] varchar(32), 
  [UserName] varchar(32), 
  [Tels] varchar(20), 
  [Cause] varchar(50), 
  [ExamineState] Int, 
  [ExamineUser] varchar(50), 
  [OrderTime] DateTime, 
  [ExamineTime] DateTime, 
  [FreeTime] Int, 
  [ReleaseState] Int, 
  [OrderMoney] decimal, 
  [InState] Int, 
  CONSTRAINT [PK_Tcc_VisitorInfo] PRIMARY KEY ([ID])
  )
GO
CREATE TABLE [Tcc_WorkstationInfo](
  [WorkStationID] uniqueidentifier, 
  [WorkStationName] varchar(64), 
  [HostName] varchar(64), 
  [Remark] varchar(1024), 
  CONSTRAINT [PK_Tcc_WorkstationInfo] PRIMARY KEY ([WorkStationID])
  )
GO
CREATE TABLE [Report_RobotPay](
  [order_id] varchar(64), 
  [orderno] varchar(64), 
  [order_money] decimal(10,2), 
  [receive_money] decimal(10,2), 
  [channel_name] varchar(80), 
  [carnum] varchar(20), 
  [transtime] datetime, 
  [state] int, 
  [id] Int NOT NULL IDENTITY, 
  CONSTRAINT [PK_Report_RobotPay] PRIMARY KEY ([id])
  )
GO
CREATE TABLE [Tcc_AlipayPosInfo](
  [ip] varchar(20), 
  [mask] varchar(20), 
  [gateway] varchar(20), 
  [voice] int, 
  [channelid] uniqueidentifier, 
  [version] varchar(32), 
  [seriano] varchar(64), 
  [carsensor] int, 
  CONSTRAINT [PK_Tcc_AlipayPosInfo] PRIMARY KEY ([ip])
  )
GO
CREATE TABLE [Tcc_DelayRate](
  [CardTypeCode] varchar(32), 
  [CardTypeName] varchar(80), 
  [DaysMonth] int, 
  [CreateTime] datetime, 
  [OpCode] varchar(32), 
  [OpName] varchar(80), 
  [IsUse] int, 
  [BillMoney] int, 
  [DiscountMode] int, 
  [DisCountNum] int, 
  [DiscountWay] int, 
  [DiscountVal] int
  )
GO
CREATE TABLE [Tcc_TempCharge](
  [VehicleNo] varchar(20), 
  [ChargeTime] datetime, 
  [ChargeMoney] int, 
  CONSTRAINT [PK_Tcc_TempCharge] PRIMARY KEY ([VehicleNo])
  )
GO
CREATE TABLE [SyncTableInfo](
  [TableName] varchar(64), 
  [PID] varchar(64), 
  [OptTime] datetime, 
  [Operate] int, 
  [State] int, 
  [ID] Int NOT NULL IDENTITY, 
  CONSTRAINT [PK_SyncTableInfo] PRIMARY KEY ([ID])
  )
GO
CREATE TABLE [temp_channelcode](
  [channelid] varchar(36), 
  [code_url] varchar(256), 
  CONSTRAINT [PK_temp_channelcode] PRIMARY KEY ([channelid])
  )
GO
CREATE TABLE [temp_interface](
  [InRecordID] uniqueidentifier, 
  [OutRecordID] uniqueidentifier, 
  [ChannelID] uniqueidentifier, 
  [State] int, 
  [ID] Int NOT NULL IDENTITY, 
  CONSTRAINT [PK_temp_interface] PRIMARY KEY ([ID])
  )
GO
CREATE TABLE [ImageTable](
  [ID] Int NOT NULL IDENTITY, 
  [SourceFile] varchar(256), 
  [DescFile] varchar(256), 
  CONSTRAINT [PK_ImageTable] PRIMARY KEY ([ID])
  )
GO
