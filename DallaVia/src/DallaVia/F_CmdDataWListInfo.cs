/*
 * Defines two LINQ to SQL row classes for plate-keyed black/white-list entries, plus static
 * lookups that convert plate colors and card types between codes and names.
 * Lantalia_C_CmdDataWListInfo holds an enable flag, an expiry string and the plate, shortened when
 * long, with the full plate kept in StrReserved. Lantalia_F_CmdDataWListInfo adds list kind, plate
 * color and type, card number, balance and a start/expiry window, and fills empty times with fixed
 * defaults. The static methods are plain switches with no shared state; unmatched input falls back
 * to a default value rather than throwing.
 */
using System;
using System.Data.Linq.Mapping;


namespace DallaVia
{
    /// <summary>
    /// Row type for the Lantalia_C_CmdDataWListInfo table; each Column names its backing field
    /// through Storage, so LINQ to SQL reads and writes the fields directly rather than through the
    /// property accessors.
    /// </summary>
    [Table(Name = "Lantalia_C_CmdDataWListInfo")]
    public class Lantalia_C_CmdDataWListInfo
    {
        /// <summary>
        /// Both parameterized constructors reset this to 0; only the property setter gives it
        /// another value.
        /// </summary>
        private int customerID = 0;
        private string vehicleNo = string.Empty;
        /// <summary>
        /// Defaults to true; the two-argument constructor also forces true.
        /// </summary>
        private bool bEnable = true;
        /// <summary>
        /// No initializer: null after the parameterless constructor, set by both other
        /// constructors.
        /// </summary>
        private string strOverdule;
        private bool bUsingTimeSeg = false;
        private bool bAlarm = false;
        private string strReserved = string.Empty;
        /// <summary>
        /// No constructor sets this, so it is 0 unless assigned through VehicleID.
        /// </summary>
        private int vehicleID = 0;
        private int optTypeID = 1;
        public Lantalia_C_CmdDataWListInfo() { }
        /// <summary>
        /// Builds an enabled, non-alarming entry with no time segment and a fixed far-future
        /// expiry.
        /// </summary>
        public Lantalia_C_CmdDataWListInfo(string vehicleNo, int optTypeID)
        {
            // Plates longer than seven characters are cut to their first seven; a nine-character
            // plate keeps characters 1 to 7.
            if (vehicleNo.Length > 7)
            {
                this.vehicleNo = vehicleNo.Substring(0, 7);
            }
            else
            {
                this.vehicleNo = vehicleNo;
            }
            this.customerID = 0;
            this.bEnable = true;
            this.strOverdule = "2099-12-31 23;59:59";
            this.bUsingTimeSeg = false;
            this.bAlarm = false;
            this.optTypeID = optTypeID;
            // Uses the parameter, not the field, so StrReserved keeps the full plate even when
            // VehicleNo was shortened: a nine-character plate is stored as seven characters in
            // VehicleNo and all nine here.
            this.strReserved = vehicleNo;
        }
        /// <summary>
        /// Like the two-argument constructor, but the caller chooses the enable flag and the
        /// expiry.
        /// </summary>
        public Lantalia_C_CmdDataWListInfo(string vehicleNo, bool bEnable, string strOverdule, int optTypeID)
        {
            if (vehicleNo.Length > 8)
            {
                this.vehicleNo = vehicleNo.Substring(0, 7);
            }
            else
            {
                this.vehicleNo = vehicleNo;
            }
            this.customerID = 0;
            this.bEnable = bEnable;
            // Only string.Empty selects the default expiry; a null argument is stored as null.
            if (strOverdule != string.Empty)
            {
                this.strOverdule = strOverdule;
            }
            else
            {
                this.strOverdule = "2099-12-31 23;59:59";
            }
            this.bUsingTimeSeg = false;
            this.bAlarm = false;
            this.optTypeID = optTypeID;
            // Again stores the untruncated parameter.
            this.strReserved = vehicleNo;
        }
        /// <summary>
        ///  车牌号码 查询条件
        /// </summary>
        [Column(
            IsPrimaryKey = true,
            Storage = "vehicleNo",
            DbType = "varchar(32)"
            )]
        public string VehicleNo
        {
            // VehicleNo is the only primary-key column of this class, so two long plates sharing
            // their first seven characters yield the same key.
            get { return this.vehicleNo; }
            set { this.vehicleNo = value; }
        }
        /// <summary>
        ///  客户ID
        /// </summary>
        [Column(
            Storage = "customerID",
            DbType = "int"
            )]
        public int CustomerID
        {
            get { return this.customerID; }
            set { this.customerID = value; }
        }

        [Column(
            Storage = "bEnable",
            DbType = "bit"
            )]
        public bool BEnable
        {
            get { return this.bEnable; }
            set { this.bEnable = value; }
        }

        [Column(
            Storage = "strOverdule",
            DbType = "varchar(128)"
            )]
        public string StrOverdule
        {
            get { return this.strOverdule; }
            set { this.strOverdule = value; }
        }

        [Column(
            Storage = "bUsingTimeSeg",
            DbType = "bit"
            )]
        public bool BUsingTimeSeg
        {
            get { return this.bUsingTimeSeg; }
            set { this.bUsingTimeSeg = value; }
        }

        [Column(
            Storage = "bAlarm",
            DbType = "bit"
            )]
        public bool BAlarm
        {
            get { return this.bAlarm; }
            set { this.bAlarm = value; }
        }

        [Column(
            Storage = "strReserved",
            DbType = "varchar(128)"
            )]
        public string StrReserved
        {
            get { return this.strReserved; }
            set { this.strReserved = value; }
        }

        [Column(
            Storage = "vehicleID",
            DbType = "int")]
        public int VehicleID 
        {
            get { return this.vehicleID; }
            set { this.vehicleID=value;}
        }

        /// <summary>
        /// 操作类型ID 用于表示记录集的来源
        /// </summary>
        [Column(
            Storage="optTypeID",
            DbType="int"
            )]
        public int OptTypeID
        {
            get { return this.optTypeID; }
            set { this.optTypeID = value; }
        }
    }


    /// <summary>
    /// The mapped table name differs from the class name; LINQ to SQL uses only the Table
    /// attribute's Name when building SQL.
    /// </summary>
    [Table(Name = "F_CmdDataInfoAddWList")]
    public class Lantalia_F_CmdDataWListInfo
    {
        private int customerID = 0;
        private string vehicleNo = string.Empty;
        /// <summary>
        /// Defaults to 1, blue on the PlateColor scale documented below.
        /// </summary>
        private int plateColor = 1;
        /// <summary>
        /// Defaults to 0, the black-list value per the ListAttribute comment.
        /// </summary>
        private int listAttribute = 0;
        private int plateType = 0;
        private string cardNo;
        private int remainMoney = 0;
        private string startTime;
        private string strOverdule;
        /// <summary>
        /// This field and the three after it are set by no constructor, so they keep their initial
        /// empty strings and zeros unless assigned through their properties.
        /// </summary>
        private string plateNoUtf8 = string.Empty;
        private string strReserved = string.Empty;
        private int operateTypeDel = 0;
        private int operateConditionDel = 0;
        private int optTypeID = 1;
        public Lantalia_F_CmdDataWListInfo() { }
        /// <summary>
        /// 白名单数据结构，下载相关车辆操作
        /// </summary>
        /// <param name="vehicleNo">车牌号</param>
        /// <param name="listAttribute">黑：0，白：1</param>
        /// <param name="plateColor">车牌颜色[蓝色(1)/黄色(2)/白色(3)/黑色(4)/绿色(5)]</param>
        /// <param name="plateType">特殊车牌类型(小写3位16进制数表示)</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="remainMoney">余额</param>
        /// <param name="startTime">生效时间YYYYmmDDHHmmSS</param>
        /// <param name="strOverdule">失效时间</param>
        /// <param name="optTypeID">操作类型ID</param>
        public Lantalia_F_CmdDataWListInfo(
                                        string vehicleNo,
                                        int listAttribute, 
                                        int plateColor, 
                                        int plateType, 
                                        string cardNo,
                                        int remainMoney,
                                        string startTime,
                                        string strOverdule,
                                        int optTypeID)
        {
            // Always 0 here, as in the other row type.
            this.customerID = 0;
            if (vehicleNo.Length > 8)
            {
                this.vehicleNo = vehicleNo.Substring(0,7);
            }
            else {
                this.vehicleNo = vehicleNo;
            }
            this.listAttribute = listAttribute;
            // Stored as given, with no range check against the 1 to 5 scale.
            this.plateColor = plateColor;
            this.plateType = plateType;
            this.cardNo = cardNo;
            this.remainMoney = remainMoney;
            // Only string.Empty selects the default 20160101000001; a null start time is stored as
            // null.
            if (startTime != string.Empty)
            {
                this.startTime = startTime;
            }
            else
            {
                this.startTime = "20160101000001";
            }

            // Same rule for the expiry, which defaults to 20991231235959; both defaults use the
            // yyyyMMddHHmmss form described for startTime.
            if (strOverdule != string.Empty)
            {
                this.strOverdule = strOverdule;
            }
            else {
                this.strOverdule = "20991231235959";
            }
            this.optTypeID = optTypeID;
        }
        /// <summary>
        ///  车牌号码 查询条件
        /// </summary>
        [Column(
            IsPrimaryKey = true,
            Storage = "vehicleNo",
            DbType = "varchar(32)"
            )]
        public string VehicleNo
        {
            // Sole primary-key column of this class as well.
            get { return this.vehicleNo; }
            set { this.vehicleNo = value; }
        }
        /// <summary>
        ///  客户ID
        /// </summary>
        [Column(
            Storage="customerID",
            DbType="int"
            )]
        public int CustomerID
        {
            get { return this.customerID; }
            set { this.customerID = value; }
        }

        /// <summary>
        /// 黑or 白名单指示 0：黑名单  1：白名单
        /// </summary>
       [Column(
            Storage="listAttribute",
            DbType="int"
            )]
        public int ListAttribute
        {
            get { return this.listAttribute; }
            set { this.listAttribute = value; }
        }
        /// <summary>
        /// 车牌颜色 [蓝色(1)/黄色(2)/白色(3)/黑色(4)/绿色(5)]
        /// </summary>
       [Column(
            Storage = "plateColor",
            DbType = "int"
            )]
        public int PlateColor
        {
            get { return this.plateColor; }
            set { this.plateColor = value; }
        }
       [Column(
            Storage = "plateType",
            DbType = "int"
            )]
        public int PlateType
        {
            get { return this.plateType; }
            set { this.plateType = value; }
        }
        /// <summary>
        /// 车辆关联的卡片卡号
        /// </summary>
       [Column(
            Storage = "cardNo",
            DbType = "varchar(128)"
            )]
        public string CardNo
        {
            get { return this.cardNo; }
            set { this.cardNo = value; }
        }
        /// <summary>
        /// 余额
        /// </summary>
       [Column(
            Storage = "remainMoney",
            DbType = "int"
            )]
        public int RemainMoney
        {
            get { return this.remainMoney; }
            set { this.remainMoney = value; }
        }
        /// <summary>
        /// 生效时间
        /// </summary>
       [Column(
            Storage = "startTime",
            DbType = "varchar(128)"
            )]
        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }
        /// <summary>
        /// 失效时间
        /// </summary>
       [Column(
            Storage = "strOverdule",
            DbType = "varchar(128)"
            )]
        public string StrOverdule
        {
            get { return this.strOverdule; }
            set { this.strOverdule = value; }
        }

       [Column(
            Storage = "plateNoUtf8",
            DbType = "varchar(128)"
            )]
        public string PlateNoUtf8
        {
            get { return this.plateNoUtf8; }
            set { this.plateNoUtf8 = value; }
        }
       [Column(
            Storage = "strReserved",
            DbType = "varchar(128)"
            )]
        public string StrReserved
        {
            get { return this.strReserved; }
            set { this.strReserved = value; }
        }

       [Column(
            Storage = "operateTypeDel",
            DbType = "int"
            )]
        public int OperateTypeDel
        {
            get { return this.operateTypeDel; }
            set { this.operateTypeDel = value; }
        }
       [Column(
            Storage = "operateConditionDel",
            DbType = "int"
            )]
        public int OperateConditionDel
        {
            get { return this.operateConditionDel; }
            set { this.operateConditionDel = value; }
        }
        //*************黑白名单数据库方式 新增内容勿动*******************
        [Column(
            Storage = "optTypeID",
            DbType = "int"
            )]
        public int OptTypeID
        {
            get { return this.optTypeID; }
            set { this.optTypeID = value; }
        }

        /// <summary>
        /// Turns a color code into its Chinese color name; pType matters only for codes 5 and 6,
        /// where "18" yields 黄色. Codes outside 0 to 6 return 未知.
        /// </summary>
        public static string GetVehicleColor(int colorCode,string pType)
        {
            string name = "未知";
            switch (colorCode)
            {
                // Code 0 falls through to 1, so both read 蓝色, but GetColorCode maps 蓝色 back to 1,
                // so 0 does not come back unchanged.
                case 0:
                case 1:name = "蓝色";break;
                case 2:name = "黄色";break;
                case 3:name = "白色";break;
                case 4:name = "黑色";break;
                // For 5, pType "18" gives 黄色 and any other value 绿色; a null pType throws
                // NullReferenceException because Equals is called on it.
                case 5: {
                    if (pType.Equals("18"))
                    {
                        name = "黄色";
                    }
                    else {
                        name = "绿色";
                    }
                    break;
                }
                // For 6 there is no second name: any pType other than "18" leaves the initial 未知.
                case 6:
                    {
                        if (pType.Equals("18"))
                        {
                            name = "黄色";
                        }
                        break;
                    }
            }
            return name;
            
        }

        /// <summary>
        /// Inverse of GetVehicleColor for the five named colors; any other string, including 未知 or
        /// null, matches no case and returns 0.
        /// </summary>
        public static int GetColorCode(string vehicleColor)
        {
            int colorCode = 0;
            // Names must match the exact Chinese strings; no trimming or other normalization is
            // applied.
            switch (vehicleColor)
            {
                case "蓝色": colorCode = 1; break;
                case "黄色": colorCode = 2; break;
                case "白色": colorCode = 3; break;
                case "黑色": colorCode = 4; break;
                case "绿色": colorCode = 5; break;
            }
            return colorCode;
        }

        /// <summary>
        /// 车辆类型转换
        /// </summary>
        /// <param name="cardTypeCode"></param>
        /// <returns></returns>
        public static int GetCardTypeNo(string cardTypeCode)
        {
            // Maps each of ten two-character codes to 0 to 9 by exact, case-sensitive match, so
            // "3b" returns 0; unmatched input also returns 0, the same as "32".
            int cardTypeNo = 0;
            switch (cardTypeCode)
            {
                case "32": cardTypeNo = 0; break;
                case "3B": cardTypeNo = 1; break;
                case "3C": cardTypeNo = 2; break;
                case "3D": cardTypeNo = 3; break;
                case "33": cardTypeNo = 4; break;
                case "34": cardTypeNo = 5; break;
                case "35": cardTypeNo = 6; break;
                case "3A": cardTypeNo = 7; break;
                case "41": cardTypeNo = 8; break;
                case "3E": cardTypeNo = 9; break;
            }
            return cardTypeNo;
        }
        /// <summary>
        /// Inverse of GetCardTypeNo over 0 to 9: 7 gives "3A", and GetCardTypeNo("3A") gives 7
        /// back; numbers outside 0 to 9 return an empty string.
        /// </summary>
        public static string GetCardTypeCode(int cardTypeNo)
        {
            string cardTypeCode = "";
            switch (cardTypeNo)
            {
                case 0: cardTypeCode = "32"; break;
                case 1: cardTypeCode = "3B"; break;
                case 2: cardTypeCode = "3C"; break;
                case 3: cardTypeCode = "3D"; break;
                case 4: cardTypeCode = "33"; break;
                case 5: cardTypeCode = "34"; break;
                case 6: cardTypeCode = "35"; break;
                case 7: cardTypeCode = "3A"; break;
                case 8: cardTypeCode = "41"; break;
                case 9: cardTypeCode = "3E"; break;
            }
            return cardTypeCode;
        }

    }
}
