/*
 * Maps a row of the Lantalia_PelbeLix_CmdDataWListInfo table through LINQ to SQL column
 * attributes: a plate number as primary key, a validity window held as yyyyMMddHHmmss strings, and
 * an operation type ID.
 */
using System;
using System.Data.Linq.Mapping;

namespace DallaVia.CmdData
{
     [Table(Name = "Lantalia_PelbeLix_CmdDataWListInfo")]
    public class Lantalia_PelbeLix_CmdDataWListInfo
    {
        /// <summary>
        /// Starts empty rather than null, so an instance from the parameterless constructor still
        /// has a non-null key.
        /// </summary>
        private string vehicleNo = string.Empty;
        private string startTime;
        private string endTime;
        /// <summary>
        /// Stays 1 only for the parameterless constructor; both other constructors overwrite it.
        /// </summary>
        private int optTypeID = 1;
        public Lantalia_PelbeLix_CmdDataWListInfo() { }
        /// <summary>
        /// Opens the window at the current local time and closes it at 20991231235959.
        /// </summary>
        public Lantalia_PelbeLix_CmdDataWListInfo(string vehicleNo, int optTypeID) 
        {
            // Plates over seven characters keep only their first seven, so a nine-character plate
            // is stored as seven; shorter plates pass unchanged.
            if (vehicleNo.Length > 7)
            {
                this.vehicleNo = vehicleNo.Substring(0, 7);
            }
            else
            {
                this.vehicleNo = vehicleNo;
            }
            this.startTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            this.endTime = "20991231235959";
            this.optTypeID = optTypeID;
        }
        /// <summary>
        /// Truncates the plate the same way but stores both window strings as given, with no format
        /// check.
        /// </summary>
        public Lantalia_PelbeLix_CmdDataWListInfo(string vehicleNo,string startTime,string endTime, int optTypeID) 
        {
            if (vehicleNo.Length > 7)
            {
                this.vehicleNo = vehicleNo.Substring(0, 7);
            }
            else
            {
                this.vehicleNo = vehicleNo;
            }
            this.startTime = startTime;
            this.endTime = endTime;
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
            get { return this.vehicleNo; }
            set { this.vehicleNo = value; }
        }
        [Column(
            Storage = "startTime",
            DbType = "varchar(128)"
            )]
        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }
        [Column(
            Storage = "endTime",
            DbType = "varchar(128)"
            )]
        public string EndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }
        /// <summary>
        /// 操作类型ID 用于表示记录集的来源
        /// </summary>
        [Column(
            Storage = "optTypeID",
            DbType = "int"
            )]
        public int OptTypeID
        {
            get { return this.optTypeID; }
            set { this.optTypeID = value; }
        }
    }
}
