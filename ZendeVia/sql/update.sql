-- Adds to a database created on first start (Db_Manager.InitDb) the tables only hand-written SQL uses; one batch per GO.
IF OBJECT_ID(N'Report_RobotPay') IS NULL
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
IF OBJECT_ID(N'Tcc_AlipayPosInfo') IS NULL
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
IF OBJECT_ID(N'Tcc_DelayRate') IS NULL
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
IF OBJECT_ID(N'Tcc_TempCharge') IS NULL
CREATE TABLE [Tcc_TempCharge](
  [VehicleNo] varchar(20), 
  [ChargeTime] datetime, 
  [ChargeMoney] int, 
  CONSTRAINT [PK_Tcc_TempCharge] PRIMARY KEY ([VehicleNo])
  )
GO
IF OBJECT_ID(N'SyncTableInfo') IS NULL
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
IF OBJECT_ID(N'temp_channelcode') IS NULL
CREATE TABLE [temp_channelcode](
  [channelid] varchar(36), 
  [code_url] varchar(256), 
  CONSTRAINT [PK_temp_channelcode] PRIMARY KEY ([channelid])
  )
GO
IF OBJECT_ID(N'temp_interface') IS NULL
CREATE TABLE [temp_interface](
  [InRecordID] uniqueidentifier, 
  [OutRecordID] uniqueidentifier, 
  [ChannelID] uniqueidentifier, 
  [State] int, 
  [ID] Int NOT NULL IDENTITY, 
  CONSTRAINT [PK_temp_interface] PRIMARY KEY ([ID])
  )
GO
IF OBJECT_ID(N'ImageTable') IS NULL
CREATE TABLE [ImageTable](
  [ID] Int NOT NULL IDENTITY, 
  [SourceFile] varchar(256), 
  [DescFile] varchar(256), 
  CONSTRAINT [PK_ImageTable] PRIMARY KEY ([ID])
  )
GO
