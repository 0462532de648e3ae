/*
 * Defines a LINQ to SQL entity mapped to the Report_NovelRecord table, one row per record of a
 * vehicle number with the operator, channel, in/out sign, remark and image path. The second
 * constructor fills a row ready to insert: it creates a new key, copies the operator from a
 * Pub_OptInfo and uses the current local time as the effect time. The parameterless constructor
 * leaves the field defaults, which the mapper overwrites when it loads a row.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models.Report
{
    [Table(Name = "Report_NovelRecord")]
    public class Report_NovelRecord
    {
        public Report_NovelRecord() { }
        /// <summary>
        /// Requires a non-null opt, because its OptName and OptCode are read without a check; a
        /// null opt throws NullReferenceException before the row is complete. Each call gets a new
        /// Guid key, so calling it twice for the same vehicle gives two distinct rows.
        /// </summary>
        public Report_NovelRecord(Pub_OptInfo opt, string vehicleNo,
            string channelName, string inOutSign, string remark, string ImageFile)
        {
            this.recordID = Guid.NewGuid();
            this.remark = remark;
            this.vehicleNo = vehicleNo;
            optName = opt.OptName;
            optCode = opt.OptCode;
            this.inOutSign = inOutSign;
            EffectTime = DateTime.Now;
            this.channelName = channelName;
            this.imagePath = ImageFile;
        }

        private Guid recordID;
        /// <summary>
        /// 主键
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "recordID", DbType = "uniqueidentifier")]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }

        /// <summary>
        /// Starts as an empty string, not null, to match the Not Null column when a row is built
        /// without a plate.
        /// </summary>
        private string vehicleNo = string.Empty;
        /// <summary>
        /// 车牌
        /// </summary>
        [Column(Storage = "vehicleNo", DbType = "varchar(32) Not Null")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        private DateTime effectTime;
        /// <summary>
        /// 生效时间
        /// </summary>
        [Column(Storage = "effectTime", DbType = "DateTime")]
        public DateTime EffectTime
        {
            get { return effectTime; }
            set { effectTime = value; }
        }

        private string optCode;
        /// <summary>
        /// 操作员
        /// </summary>
        [Column(Storage = "optCode", DbType = "varchar(32)")]
        public string OptCode
        {
            get { return optCode; }
            set { optCode = value; }
        }

        private string optName;
        /// <summary>
        /// 操作员姓名
        /// </summary>
        [Column(Storage = "optName", DbType = "varchar(80)")]
        public string OptName
        {
            get { return optName; }
            set { optName = value; }
        }

        private string channelName;
        /// <summary>
        /// 通道名称
        /// </summary>
        [Column(Storage = "channelName", DbType = "varchar(80)")]
        public string ChannelName
        {
            get { return channelName; }
            set { channelName = value; }
        }

        /// <summary>
        /// The default "01" survives only on the parameterless path; the full constructor always
        /// overwrites it with the passed sign, even a null one.
        /// </summary>
        private string inOutSign = "01";
        /// <summary>
        /// 进出标识
        /// </summary>
        [Column(Storage = "inOutSign", DbType = "varchar(32)")]
        public string InOutSign
        {
            get { return inOutSign; }
            set { inOutSign = value; }
        }

        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private string imagePath;
        /// <summary>
        /// 图片路径
        /// </summary>
        [Column(Storage = "imagePath", DbType = "varchar(250)")]
        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }
    }
}
