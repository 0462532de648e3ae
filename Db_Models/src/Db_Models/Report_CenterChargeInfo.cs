/*
 * Defines a LINQ to SQL entity for the Report_CenterChargeInfo table, holding a vehicle's entry
 * details together with charge amounts, charge operator and times. Its main constructor turns a
 * Report_VehicleInInfo entry row into a charge row opened at the current moment. It copies the
 * entry fields, measures the parking duration up to now in whole minutes, renders that as text
 * through GetTimeLengthShow and starts every money field at zero. GetTimeLengthShow is public and
 * static and depends only on the minute count passed to it.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Report_CenterChargeInfo")]
    public class Report_CenterChargeInfo
    {
        private Guid recordID;
        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        private string vehicleNo;
        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        private string cardNo;
        [Column(Storage = "cardNo", DbType = "varchar(32)")]
        public string CardNo
        {
            get { return cardNo; }
            set { cardNo = value; }
        }

        private string cardTypeCode;
        /// <summary>
        /// 16进制
        /// </summary>
        [Column(Storage = "cardTypeCode", DbType = "varchar(32)")]
        public string CardTypeCode
        {
            get { return cardTypeCode; }
            set { cardTypeCode = value; }
        }

        private string userTypeName;
        [Column(Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return userTypeName; }
            set { userTypeName = value; }
        }

        private string userNo;
        [Column(Storage = "userNo", DbType = "varchar(32)")]
        public string UserNo
        {
            get { return userNo; }
            set { userNo = value; }
        }

        private string userName;
        [Column(Storage = "userName", DbType = "varchar(80)")]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string deptName;
        [Column(Storage = "deptName", DbType = "varchar(80)")]
        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }

        private DateTime inTime;
        [Column(Storage = "inTime", DbType = "DateTime")]
        public DateTime InTime
        {
            get { return inTime; }
            set { inTime = value; }
        }

        private string inChannelName;
        [Column(Storage = "inChannelName", DbType = "varchar(80)")]
        public string InChannelName
        {
            get { return inChannelName; }
            set { inChannelName = value; }
        }

        private string inOptCode;
        [Column(Storage = "inOptCode", DbType = "varchar(32)")]
        public string InOptCode
        {
            get { return inOptCode; }
            set { inOptCode = value; }
        }

        private string inOptName;
        [Column(Storage = "inOptName", DbType = "varchar(80)")]
        public string InOptName
        {
            get { return inOptName; }
            set { inOptName = value; }
        }

        /// <summary>
        /// Parking duration in whole minutes; the constructor keeps it non-negative, and
        /// TimeLengthShow holds its text form.
        /// </summary>
        private int timeLength;
        [Column(Storage = "timeLength", DbType = "int")]
        public int TimeLength
        {
            get { return timeLength; }
            set { timeLength = value; }
        }

        private string timeLengthShow;
        [Column(Storage = "timeLengthShow", DbType = "varchar(80)")]
        public string TimeLengthShow
        {
            get { return timeLengthShow; }
            set { timeLengthShow = value; }
        }

        private decimal chargeMoney;
        [Column(Storage = "chargeMoney", DbType = "Money")]
        public decimal ChargeMoney
        {
            get { return chargeMoney; }
            set { chargeMoney = value; }
        }

        private decimal mustMoney;
        [Column(Storage = "mustMoney", DbType = "Money")]
        public decimal MustMoney
        {
            get { return mustMoney; }
            set { mustMoney = value; }
        }

        private DateTime chargeTime;
        [Column(Storage = "chargeTime", DbType = "DateTime")]
        public DateTime ChargeTime
        {
            get { return chargeTime; }
            set { chargeTime = value; }
        }

        private DateTime outTime;
        [Column(Storage = "outTime", DbType = "DateTime")]
        public DateTime OutTime
        {
            get { return outTime; }
            set { outTime = value; }
        }

        private string freeCause;
        [Column(Storage = "freeCause", DbType = "varchar(80)")]
        public string FreeCause
        {
            get { return freeCause; }
            set { freeCause = value; }
        }

        private string inImageFile;
        [Column(Storage = "inImageFile", DbType = "varchar(128)")]
        public string InImageFile
        {
            get { return inImageFile; }
            set { inImageFile = value; }
        }

        private string chargeOptCode;
        [Column(Storage = "chargeOptCode", DbType = "varchar(32)")]
        public string ChargeOptCode
        {
            get { return chargeOptCode; }
            set { chargeOptCode = value; }
        }

        private string chargeOptName;
        [Column(Storage = "chargeOptName", DbType = "varchar(80)")]
        public string ChargeOptName
        {
            get { return chargeOptName; }
            set { chargeOptName = value; }
        }

        private decimal cardMoney;
        [Column(Storage = "cardMoney", DbType = "Money")]
        public decimal CardMoney
        {
            get { return cardMoney; }
            set { cardMoney = value; }
        }

        /// <summary>
        /// Stays Guid.Empty until set, including when the constructor returns early on a null entry
        /// row.
        /// </summary>
        private Guid areaID = Guid.Empty;
        [Column(Storage = "areaID", DbType = "uniqueidentifier")]
        public Guid AreaID
        {
            get { return areaID; }
            set { areaID = value; }
        }

        private string areaName;
        [Column(Storage = "areaName", DbType = "varchar(80)")]
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }

        private string remark;
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private int totalFlat;
        [Column(Storage = "totalFlat", DbType = "int")]
        public int TotalFlat
        {
            get { return totalFlat; }
            set { totalFlat = value; }
        }

        /// <summary>
        /// Defaults to "01"; no constructor here changes it, so every row built by this class
        /// carries that kind unless a caller sets another.
        /// </summary>
        private string chargeKind = "01";
        [Column(Storage = "chargeKind", DbType = "varchar(32)")]
        public string ChargeKind
        {
            get { return chargeKind; }
            set { chargeKind = value; }
        }

        public Report_CenterChargeInfo() { }
        /// <summary>
        /// With a null vehicleInInfo the constructor returns at once and every field keeps its
        /// default: RecordID is Guid.Empty, the strings are null except ChargeKind, and the dates
        /// are DateTime.MinValue. Otherwise it generates a new key, so the charge row never reuses
        /// the entry row's RecordID. curOptInfo may be null, in which case the charge operator
        /// fields stay null.
        /// </summary>
        public Report_CenterChargeInfo(Report_VehicleInInfo vehicleInInfo, Pub_OptInfo curOptInfo)
        {
            if(vehicleInInfo == null)
            {
                return;
            }
            this.recordID = Guid.NewGuid();
            this.vehicleNo = vehicleInInfo.VehicleNo;
            this.cardNo = vehicleInInfo.CardNo;
            // Convert.ToString with base 16 prints the byte in lowercase with no leading zeros, so
            // a card type of 10 becomes "a" and 26 becomes "1a".
            this.cardTypeCode = Convert.ToString(vehicleInInfo.CardTypeCode, 16);
            this.userTypeName = vehicleInInfo.UserTypeName;
            this.userNo = vehicleInInfo.UserNo;
            this.userName = vehicleInInfo.UserName;
            this.deptName = vehicleInInfo.DeptName;
            this.inTime = vehicleInInfo.InTime;
            this.InChannelName = vehicleInInfo.InChannelName;
            this.inOptCode = vehicleInInfo.InOptCode;
            this.inOptName = vehicleInInfo.InOptName;
            this.inImageFile = vehicleInInfo.InImageFile;
            // The int cast truncates TotalMinutes toward zero, and Math.Abs then makes the result
            // non-negative. An entry 125.7 minutes ago gives 125, and an InTime 3.2 minutes in the
            // future gives 3 rather than -3.
            TimeSpan interval = DateTime.Now - this.inTime;
            this.timeLength = Math.Abs((int)interval.TotalMinutes);
            this.timeLengthShow = GetTimeLengthShow(this.timeLength);
            // The charge starts with zero amounts and an empty free cause; ChargeTime and OutTime
            // are each stamped from the clock when the row is built.
            this.chargeMoney = 0;
            this.mustMoney = 0;
            this.chargeTime = DateTime.Now;
            this.outTime = DateTime.Now;
            this.freeCause = string.Empty;
            this.cardMoney = 0;
            if(curOptInfo != null)
            {
                this.chargeOptCode = curOptInfo.OptCode;
                this.chargeOptName = curOptInfo.OptName;
            }
            this.areaID = vehicleInInfo.AreaID;
            this.areaName = vehicleInInfo.AreaName;
            this.remark = vehicleInInfo.Remark;
        }

        /// <summary>
        /// Formats a minute count as hours and minutes in Chinese units, in one of four shapes. 0
        /// gives "0分钟", 45 gives "45分钟", 120 gives "2小时", and 125 gives "2小时5分钟" (125 / 60 = 2, 125
        /// % 60 = 5). A negative input falls through to the minutes-only branch, so -5 gives
        /// "-5分钟", although the constructor never passes a negative value.
        /// </summary>
        public static string GetTimeLengthShow(int timeLength)
        {
            string timeLengthShow = string.Empty;
            if (timeLength == 0)
            {
                timeLengthShow = "0分钟";
            }
            else if (timeLength >= 60)
            {
                int hour = timeLength / 60;
                int minute = timeLength % 60;
                if (minute > 0)
                {
                    timeLengthShow = string.Format("{0}小时{1}分钟", hour, minute);
                }
                else
                {
                    timeLengthShow = string.Format("{0}小时", hour);
                }
            }
            else
            {
                timeLengthShow = string.Format("{0}分钟", timeLength);
            }
            return timeLengthShow;
        }
    }
}
