/*
 * Defines a LINQ to SQL entity for the Report_OfflineIoInfo table, one row per vehicle passage
 * with plate, card, user, channel, area and operator details. The constructor flattens a
 * Tcc_TransitInfo into this row, taking the plate data from its PlateResult. The user type comes
 * from either the temporary or the fixed card type, depending on IsTempUser. The remaining details
 * come from optional sub-objects, and each is copied only when present. DownloadTime records when
 * the row was built, while InOutTime keeps the passage time reported in the plate result.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Report_OfflineIoInfo")]
    public class Report_OfflineIoInfo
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

        private string userTypeName;
        [Column(Storage = "userTypeName", DbType = "varchar(80)")]
        public string UserTypeName
        {
            get { return userTypeName; }
            set { userTypeName = value; }
        }

        private string vehicleTypeName;
        [Column(Storage = "vehicleTypeName", DbType = "varchar(80)")]
        public string VehicleTypeName
        {
            get { return vehicleTypeName; }
            set { vehicleTypeName = value; }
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

        private DateTime inOutTime;
        [Column(Storage = "inOutTime", DbType = "DateTime")]
        public DateTime InOutTime
        {
            get { return inOutTime; }
            set { inOutTime = value; }
        }

        private string channelName;
        [Column(Storage = "channelName", DbType = "varchar(80)")]
        public string ChannelName
        {
            get { return channelName; }
            set { channelName = value; }
        }

        private DateTime downloadTime;
        [Column(Storage = "downloadTime", DbType = "DateTime")]
        public DateTime DownloadTime
        {
            get { return downloadTime; }
            set { downloadTime = value; }
        }

        private string optCode;
        [Column(Storage = "optCode", DbType = "varchar(32)")]
        public string OptCode
        {
            get { return optCode; }
            set { optCode = value; }
        }

        private string optName;
        [Column(Storage = "optName", DbType = "varchar(80)")]
        public string OptName
        {
            get { return optName; }
            set { optName = value; }
        }

        private string inOutImageFile;
        [Column(Storage = "inOutImageFile", DbType = "varchar(128)")]
        public string InOutImageFile
        {
            get { return inOutImageFile; }
            set { inOutImageFile = value; }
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

        /// <summary>
        /// Used by the mapper when it loads rows; this constructor leaves every field at its
        /// default.
        /// </summary>
        public Report_OfflineIoInfo() { }
        /// <summary>
        /// A null transitInfo returns at once, leaving RecordID as Guid.Empty and every other field
        /// at its default. PlateResult is read without a check, so it must be non-null. The row
        /// reuses transitInfo.RecordID as its key instead of generating one, so two rows built from
        /// the same transit share the same primary key.
        /// </summary>
        public Report_OfflineIoInfo(Tcc_TransitInfo transitInfo)
        {
            if (transitInfo == null)
            {
                return;
            }
            this.recordID = transitInfo.RecordID;
            this.vehicleNo = transitInfo.PlateResult.VehicleNo;
            this.cardNo = transitInfo.PlateResult.CardNo;
            // Only one of the two type sources is consulted. For a temporary user, a missing
            // TempUserTypeInfo leaves UserTypeName null even when FixUserTypeInfo is set, and the
            // same holds the other way round for a fixed user.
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
            this.vehicleTypeName = transitInfo.PlateResult.VehicleType;
            // Nothing here is preset to an empty string, unlike in Report_VehicleInInfo, so each
            // absent sub-object leaves its columns null.
            if (transitInfo.UseBaseInfo != null)
            {
                this.userNo = transitInfo.UseBaseInfo.UserNo;
                this.userName = transitInfo.UseBaseInfo.UserName;
            }
            if (transitInfo.DeptInfo != null)
            {
                this.deptName = transitInfo.DeptInfo.DeptName;
            }
            this.inOutTime = transitInfo.PlateResult.TransitTime;
            if (transitInfo.ChannelInfo != null)
            {
                this.channelName = transitInfo.ChannelInfo.ChannelName;
            }
            // AreaName is taken from AreaInfo alone; this table has no area ID column.
            if (transitInfo.AreaInfo != null)
            {
                this.areaName = transitInfo.AreaInfo.AreaName;
            }
            this.downloadTime = DateTime.Now;
            if (transitInfo.CurOptInfo != null)
            {
                this.optCode = transitInfo.CurOptInfo.OptCode;
                this.optName = transitInfo.CurOptInfo.OptName;
            }
            // The image path comes straight from the plate result, so it is null or empty whenever
            // the plate result's image file is.
            this.inOutImageFile = transitInfo.PlateResult.VehicleImageFile;
            this.remark = transitInfo.Remark;
        }
    }
}
