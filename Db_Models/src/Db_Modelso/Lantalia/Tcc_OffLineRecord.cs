/*
 * Maps one offline passage record to the Tcc_OffLineRecord table through LINQ to SQL, holding the
 * plate, a time stamp and the device IP, with a new Guid key made by either constructor.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Modelso.Lantalia
{
    [Table(Name = "Tcc_OffLineRecord")]
    public class Tcc_OffLineRecord
    {
        private Guid recordID;
        private string vehicleNo;
        /// <summary>
        /// timeStamp is kept as text of up to 20 characters rather than a DateTime, so no date
        /// parsing or range check happens here.
        /// </summary>
        private string timeStamp;
        private string deviceIp;

        public Tcc_OffLineRecord()
        {
            this.recordID = Guid.NewGuid();
        }

        /// <summary>
        /// Builds a complete record in one step; none of the arguments is checked, so a null
        /// becomes a NULL column and an over-long string fails at submit.
        /// </summary>
        public Tcc_OffLineRecord(string vehicleNo, string timeStamp,string deviceIp)
        {
            this.recordID = Guid.NewGuid();
            this.vehicleNo = vehicleNo;
            this.timeStamp = timeStamp;
            this.deviceIp = deviceIp;
        }

        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }


        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        [Column(Storage = "timeStamp", DbType = "varchar(20)")]
        public string TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        [Column(Storage = "deviceIp", DbType = "varchar(20)")]
        public string DeviceIp
        {
            get { return deviceIp; }
            set { deviceIp = value; }
        }
    }
}
