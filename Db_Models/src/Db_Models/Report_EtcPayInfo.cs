/*
 * Maps one row of the Report_EtcPayInfo table for LINQ to SQL, with each property bound to its
 * private field through Storage, so LINQ to SQL reads and writes the fields directly and skips the
 * setters. The class holds data only and has no logic. ID comes from the database identity and is
 * copied back after insert. RecordID gets a fresh Guid in the constructor, so a new object already
 * has one before it is saved.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Windows.Forms;
 

namespace Db_Models
{
    /// <summary>
    /// ETC交费信息
    /// </summary>
    [Table(Name = "Report_EtcPayInfo")]
    public class Report_EtcPayInfo
    {
        /// <summary>
        /// Stays 0 on a new object until an insert runs and AutoSync copies the identity value back
        /// in.
        /// </summary>
        private int id;
        private System.Guid recordID;
        private string vehicleNo;
        private string userTypeName;
        private string obuid;
        private string unionpay_card_id;
        private string transID;
        private DateTime inTime;
        private string inChannelName;
        private string inOptName;
        private DateTime outTime;
        private string outChannelName;
        private string outOptName;
        private string timeLengthShow;
        private decimal chargeMoney;
        private decimal mustMoney;
        private DateTime chargeTime;

        public Report_EtcPayInfo()
        {
            // LINQ to SQL also calls this constructor when it builds objects from query results,
            // and then overwrites recordID with the stored value. So only objects created in code
            // keep the new Guid.
            this.recordID = Guid.NewGuid(); 
        }

       
        /// <summary>
        /// IsDbGenerated keeps ID out of the INSERT statement. AutoSync.OnInsert then reads the new
        /// identity value back into the id field.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert, Storage = "id", DbType = "Int NOT NULL IDENTITY")]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }


        [Column(Storage = "recordID", DbType = "uniqueidentifier")]
        public System.Guid RecordID
        {
            get { return this.recordID; }
            set { this.recordID = value; }
        }

        /// <summary>
        /// The column holds at most 32 characters, while the other text columns hold 80.
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return this.vehicleNo; }
            set { this.vehicleNo = value; }
        }


        [Column(Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return this.userTypeName; }
            set { this.userTypeName = value; }
        }

        [Column(Storage = "obuid", DbType = "varchar(80)")]
        public string OBUID
        {
            get { return this.obuid; }
            set { this.obuid = value; }
        }

        [Column(Storage = "unionpay_card_id", DbType = "varchar(80)")]
        public string Unionpay_card_id
        {
            get { return this.unionpay_card_id; }
            set { this.unionpay_card_id = value; }
        }

        [Column(Storage = "transID", DbType = "varchar(80)")]
        public string TransID
        {
            get { return this.transID; }
            set { this.transID = value; }
        }

        /// <summary>
        /// InTime is not nullable and defaults to DateTime.MinValue. That value is below the lowest
        /// value SQL Server datetime accepts, so saving an object without setting it fails. The
        /// same holds for OutTime and ChargeTime.
        /// </summary>
        [Column(Storage = "inTime", DbType = "DateTime")]
        public DateTime InTime
        {
            get { return this.inTime; }
            set { this.inTime = value; }
        }


        [Column(Storage = "inChannelName", DbType = "varchar(80)")]
        public string InChannelName
        {
            get { return this.inChannelName; }
            set { this.inChannelName = value; }
        }

        [Column(Storage = "inOptName", DbType = "varchar(80)")]
        public string InOptName
        {
            get { return this.inOptName; }
            set { this.inOptName = value; }
        }

        [Column(Storage = "outTime", DbType = "DateTime")]
        public DateTime OutTime
        {
            get { return this.outTime; }
            set { this.outTime = value; }
        }

        [Column(Storage = "outChannelName", DbType = "varchar(80)")]
        public string OutChannelName
        {
            get { return this.outChannelName; }
            set { this.outChannelName = value; }
        }

        [Column(Storage = "outOptName", DbType = "varchar(80)")]
        public string OutOptName
        {
            get { return this.outOptName; }
            set { this.outOptName = value; }
        }

        /// <summary>
        /// This is stored text set by the caller. Nothing here computes it from InTime and OutTime.
        /// </summary>
        [Column(Storage = "timeLengthShow", DbType = "varchar(80)")]
        public string TimeLengthShow
        {
            get { return this.timeLengthShow; }
            set { this.timeLengthShow = value; }
        }

        /// <summary>
        /// SQL money keeps four decimal places, so extra digits in the decimal value are lost when
        /// the row is stored.
        /// </summary>
        [Column(Storage = "chargeMoney", DbType = "Money")]
        public decimal ChargeMoney
        {
            get { return this.chargeMoney; }
            set { this.chargeMoney = value; }
        }

        /// <summary>
        /// Stored apart from ChargeMoney. Nothing here checks or computes either amount from the
        /// other.
        /// </summary>
        [Column(Storage = "mustMoney", DbType = "Money")]
        public decimal MustMoney
        {
            get { return this.mustMoney; }
            set { this.mustMoney = value; }
        }

        [Column(Storage = "chargeTime", DbType = "DateTime")]
        public DateTime ChargeTime
        {
            get { return this.chargeTime; }
            set { this.chargeTime = value; }        
        }


    }
}
