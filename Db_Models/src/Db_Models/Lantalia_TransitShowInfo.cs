/*
 * Builds a flat display row for the Tcc_TransitShowInfo table from a Tcc_TransitInfo transit
 * record. It gathers plate data, user, channel, operator, card type, department, area and vehicle
 * photos from that record's sub-objects. Both constructors first give every string field an empty
 * or fixed default, so a missing sub-object leaves a readable value instead of null. The
 * record-based constructor then overwrites these defaults step by step. The channel's entry/exit
 * sign, read before the image step, decides which image files are copied.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Db_Models
{
/// <summary>
/// 显示使用
/// </summary>
    [Table(Name="Tcc_TransitShowInfo")]
    public class Tcc_TransitShowInfo
    {
        /// <summary>
        /// Gives the same defaults as the record-based constructor, but with a fresh key.
        /// </summary>
        public Tcc_TransitShowInfo()
        {
            this.userID=Guid.Empty;
            this.userNo=String.Empty;
            this.userName=String.Empty;
            this.deptCode=String.Empty;
            this.deptName=String.Empty;
            this.vehicleNo=String.Empty;
            // The clock is read when the object is built, so an unfilled row shows its creation
            // time as the transit time.
            this.transitTime=DateTime.Now;
            this.channelID=Guid.Empty;
            this.channelName=String.Empty;
            // "01" is the InOutSign.In code. A row that never receives channel data is therefore
            // treated as entry-side.
            inOutSign="01";
            cardTypeCode="36";
            cardTypeName="临时车A";
            vehicleType="00";
            remark=string.Empty;
            optCode=String.Empty;
            optName=string.Empty;
            // IntPtr.Zero.ToString() yields "0", so the shown duration starts as the text "0".
            timeLengthShow=IntPtr.Zero.ToString();
            areaID=Guid.Empty;
            areaName="小区停车场";
            recordType=string.Empty;
            inImageFile=string.Empty;
            outImageFile=string.Empty;
            vehicleImageFile=string.Empty;
            userImageFile=string.Empty;
            addres=string.Empty;
            nativePlace=string.Empty;
            owner_Vehicler=string.Empty;
            // A fresh key is made here; the other constructor takes the key from the transit
            // record when one is given.
            this.recordID=Guid.NewGuid();
        }
        /// <summary>
        /// 初始化一个Tcc_TransitShowInfo结构体
        /// </summary>
        public Tcc_TransitShowInfo(Tcc_TransitInfo transitInfo)
        {
            // This block repeats the parameterless constructor's defaults one for one, so a change
            // to one list has to be made in the other as well.
            this.userID=Guid.Empty;
            this.userNo=String.Empty;
            this.userName=String.Empty;
            this.deptCode=String.Empty;
            this.deptName=String.Empty;
            this.vehicleNo=String.Empty;
            this.transitTime=DateTime.Now;
            this.channelID=Guid.Empty;
            this.channelName=String.Empty;
            inOutSign="01";
            cardTypeCode="36";
            cardTypeName="临时车A";
            vehicleType="00";
            remark=string.Empty;
            optCode=String.Empty;
            optName=string.Empty;
            timeLengthShow=IntPtr.Zero.ToString();
            areaID=Guid.Empty;
            areaName="小区停车场";
            recordType=string.Empty;
            inImageFile=string.Empty;
            outImageFile=string.Empty;
            vehicleImageFile=string.Empty;
            userImageFile=string.Empty;
            addres=string.Empty;
            nativePlace=string.Empty;
            owner_Vehicler=string.Empty;

            // A null transitInfo gives a row with default values and a fresh RecordID.
            if (transitInfo==null)
            {
                recordID=Guid.NewGuid();
                return;
            }
            // PlateResult is read without a null check, unlike the other sub-objects, so every
            // non-null transitInfo must carry one.
            recordID=transitInfo.RecordID;
            vehicleNo=transitInfo.PlateResult.VehicleNo;
            transitTime=transitInfo.PlateResult.TransitTime;
            recordType=transitInfo.PlateResult.RecordType;
            remark=transitInfo.Remark;

            // UseBaseInfo supplies the department code but not the department name. The name comes
            // from DeptInfo further down, so the two can come from different sources or one can
            // stay empty.
            if (transitInfo.UseBaseInfo!=null)
            {
                userID=transitInfo.UseBaseInfo.UserID;
                userNo=transitInfo.UseBaseInfo.UserNo;
                userName=transitInfo.UseBaseInfo.UserName;
                deptCode=transitInfo.UseBaseInfo.DeptCode;
                addres=transitInfo.UseBaseInfo.Addres;
                nativePlace=transitInfo.UseBaseInfo.NativePlace;
            }
            if (transitInfo.ChannelInfo!=null)
            {
                channelID=transitInfo.ChannelInfo.ChannelID;
                channelName=transitInfo.ChannelInfo.ChannelName;
                inOutSign=transitInfo.ChannelInfo.InOutSign;
                // AreaID is set through the property, which only assigns the field. The area name
                // is filled separately from AreaInfo.
                AreaID=transitInfo.ChannelInfo.AreaID;
            }
            // This must run after the channel block, because inOutSign may have just been
            // replaced. Sign "04" copies the plate image into inImageFile. Sign "02" with OutInfo
            // present takes both the entry and exit images from OutInfo. Sign "05", or any code
            // not listed, leaves both images empty.
            switch (inOutSign)
            {
                case Db_Models.InOutSign.In:
                case Db_Models.InOutSign.Transit:
                    inImageFile=transitInfo.PlateResult.VehicleImageFile;
                    break;
                case Db_Models.InOutSign.Out:
                case Db_Models.InOutSign.OutCenter:
                    // An exit record without OutInfo keeps both image paths as empty strings.
                    if (transitInfo.OutInfo!=null)
                    {
                        inImageFile=transitInfo.OutInfo.InImageFile;
                        outImageFile=transitInfo.OutInfo.OutImageFile;
                    }
                    break;
            }
            if (transitInfo.CurOptInfo!=null)
            {
                optCode=transitInfo.CurOptInfo.OptCode;
                optName=transitInfo.CurOptInfo.OptName;
            }
            // IsTempUser alone chooses which type info to read. If the chosen object is null, the
            // default code "36" and its default name stay, even for a fixed user.
            if (transitInfo.IsTempUser)
            {
                if (transitInfo.TempUserTypeInfo!=null)
                {
                    cardTypeCode=transitInfo.TempUserTypeInfo.CardTypeCode;
                    cardTypeName=transitInfo.TempUserTypeInfo.CardTypeName;
                }
            }
            else if (transitInfo.FixUserTypeInfo!=null)
            {
                cardTypeCode=transitInfo.FixUserTypeInfo.CardTypeCode;
                cardTypeName=transitInfo.FixUserTypeInfo.CardTypeName;
            }
            if (transitInfo.DeptInfo!=null)
            {
                deptName=transitInfo.DeptInfo.DeptName;
            }
            if (transitInfo.AreaInfo!=null)
            {
                areaName=transitInfo.AreaInfo.AreaName;
            }
            // VehiclePhotos is set only here. It is null when there is no VehicleInfo, and the
            // parameterless constructor also leaves it null.
            if (transitInfo.VehicleInfo!=null)
            {
                vehiclePhotos=transitInfo.VehicleInfo.Photos;
            }
            else
            {
                vehiclePhotos=null;
            }
        }
        /// <summary>
        /// RecordID is the primary key. The record-based constructor reuses the transit record's
        /// key, so one display row lines up with one transit record.
        /// </summary>
        private Guid recordID;
        [Column(Storage = "recordID", DbType = "uniqueidentifier", IsPrimaryKey = true)]
        public Guid RecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }
        private Guid userID;
        [Column(Storage = "userID", DbType = "uniqueidentifier")]
        public Guid UserID
        {
            get { return userID; }
            set { userID = value; }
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
        private string deptCode;
        [Column(Storage = "deptCode", DbType = "varchar(36)")]
        public string DeptCode
        {
            get { return deptCode; }
            set { deptCode = value; }
        }
        private string deptName;
        [Column(Storage = "deptName", DbType = "varchar(80)")]
        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }
        private string vehicleNo;
        [Column(Storage = "vehicleNo", DbType = "varchar(32)")]
        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }
        private DateTime transitTime;
        [Column(Storage = "transitTime", DbType = "DateTime")]
        public DateTime TransitTime
        {
            get { return transitTime; }
            set { transitTime = value; }
        }
        private Guid channelID;
        [Column(Storage="channelID", DbType="uniqueidentifier")]
        public Guid ChannelID
        {
            get { return channelID; }
            set { channelID = value; }
        }
        private string channelName;
        [Column(Storage="channelName", DbType="varchar(80)")]
        public string ChannelName
        {
            get { return channelName; }
            set { channelName = value; }
        }
        /// <summary>
        /// Holds the codes declared in the InOutSign struct. They are compared as exact strings, so
        /// "1" would not match "01".
        /// </summary>
        private string inOutSign;
        [Column(Storage = "inOutSign", DbType = "varchar(32)")]
        public string InOutSign
        {
            get { return inOutSign; }
            set { inOutSign = value; }
        }
        private string cardTypeCode;
        [Column(Storage = "cardTypeCode", DbType = "varchar(32)")]
        public string CardTypeCode
        {
            get { return cardTypeCode; }
            set { cardTypeCode = value; }
        }
        private string cardTypeName;
        [Column(Storage = "cardTypeName", DbType = "varchar(80)")]
        public string CardTypeName
        {
            get { return cardTypeName; }
            set { cardTypeName = value; }
        }
        /// <summary>
        /// Neither constructor takes this from the transit record, so it stays "00" until set by a
        /// caller.
        /// </summary>
        private string vehicleType;
        [Column(Storage = "vehicleType", DbType = "varchar(32)")]
        public string VehicleType
        {
            get { return vehicleType; }
            set { vehicleType = value; }
        }
        private string remark;
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private string optCode;
        [Column(Storage="optCode",DbType="varchar(32)")]
        public string OptCode
        {
            get { return optCode; }
            set { optCode = value; }
        }
        /// <summary>
        /// Neither constructor assigns the charge, so it stays 0 until set.
        /// </summary>
        private decimal chargeMoney;
        [Column(Storage="chargeMoney", DbType = "Money")]
        public decimal ChargeMoney
        {
            get { return chargeMoney; }
            set { chargeMoney = value; }
        }


        private string optName;
        [Column(Storage="optName", DbType = "varchar(80)")]
        public string OptName
        {
            get { return optName; }
            set { optName = value; }
        }


        private String timeLengthShow;
        [Column(Storage = "timeLengthShow", DbType = "varchar(80)")]
        public String TimeLengthShow
        {
            get { return timeLengthShow; }
            set { timeLengthShow = value; }
        }


        private Guid areaID;
        [Column(Storage="areaID", DbType = "uniqueidentifier")]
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


        private string recordType;
        [Column(Storage = "recordType", DbType = "varchar(32)")]
        public string RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        private string inImageFile;
        [Column(Storage = "inImageFile", DbType = "varchar(128)")]
        public string InImageFile
        {
            get { return inImageFile; }
            set { inImageFile = value; }
        }


        private string outImageFile;
        [Column(Storage = "outImageFile", DbType = "varchar(128)")]
        public string OutImageFile
        {
            get { return outImageFile; }
            set { outImageFile = value; }
        }


        /// <summary>
        /// The vehicle and user image paths are never filled by either constructor and remain empty
        /// strings until set.
        /// </summary>
        private string vehicleImageFile;
        [Column(Storage = "vehicleImageFile", DbType = "varchar(128)")]
        public string VehicleImageFile
        {
            get { return vehicleImageFile; }
            set { vehicleImageFile = value; }
        }


        private string userImageFile;
        [Column(Storage = "userImageFile", DbType = "varchar(128)")]
        public string UserImageFile
        {
            get { return userImageFile; }
            set { userImageFile = value; }
        }
        /// <summary>
        /// This has no Column attribute, so the photo bytes stay in memory and are not read from or
        /// written to the table.
        /// </summary>
        private byte[] vehiclePhotos;

        public byte[] VehiclePhotos
        {
            get { return vehiclePhotos; }
            set { vehiclePhotos = value; }
        }
        private string addres;
        [Column(Storage = "addres", DbType = "varchar(128)")]
        public string Addres
        {
            get { return addres; }
            set { addres = value; }
        }
        private string nativePlace;
        [Column(Storage = "nativePlace", DbType = "varchar(80)")]
        public string NativePlace
        {
            get { return nativePlace; }
            set { nativePlace = value; }
        }
        private string owner_Vehicler;
        [Column(Storage = "owner_Vehicler", DbType = "varchar(200)")]
        public string Owner_Vehicler
        {
            get { return owner_Vehicler; }
            set { owner_Vehicler = value; }
        }


    }
}
