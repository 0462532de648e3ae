/*
 * Maps a person's base record: a Guid key, a required number and name, a department code, contact
 * and identity text, a birth date, a photo stored as image bytes, several profile text columns, a
 * vehicle count and a remark. The parameterless constructor, which LINQ to SQL also calls when
 * loading rows, mints a new key that a loaded row then overwrites. The Guid constructor takes the
 * key from the caller. Every value lives in a private field named in its column's Storage, so LINQ
 * to SQL reads and writes the fields directly and skips the setters.
 */
using System;
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_UseBaseInfo")]
    public  class Pub_UseBaseInfo
    {
        public Pub_UseBaseInfo()
        {
            userID = Guid.NewGuid();
        }

        /// <summary>
        /// Leaves every other field at its default, so UserNo and UserName, both declared Not Null,
        /// must be set before insert.
        /// </summary>
        public Pub_UseBaseInfo(Guid userID)
        {
            this.userID = userID;
        }

        #region 表的存储属性列
        [Column(IsPrimaryKey=true,Storage="userID", DbType = "uniqueidentifier")]
        public Guid UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        /// <summary>
        /// UserNo is not a key, so this mapping does not stop two people from sharing a number.
        /// </summary>
        [Column(Storage="userNo", DbType = "varchar(32) Not Null")]
        public string UserNo
        {
            get { return userNo; }
            set { userNo = value; }
        }

        [Column(Storage = "userName", DbType = "varchar(80) Not Null")]
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// Holds a department code as plain text; no association attribute links it to
        /// Pub_DeptInfo, so LINQ to SQL neither loads the department nor checks that it exists.
        /// </summary>
        [Column(Storage = "deptCode", DbType = "varchar(32)")]
        public string DeptCode
        {
            get { return deptCode; }
            set { deptCode = value; }
        }

        [Column(Storage = "tels", DbType = "varchar(80)")]
        public string Tels
        {
            get { return tels; }
            set { tels = value; }
        }

        [Column(Storage = "e_Mail", DbType = "varchar(80)")]
        public string E_Mail
        {
            get { return e_Mail; }
            set { e_Mail = value; }
        }

        [Column(Storage = "id_Card", DbType = "varchar(80)")]
        public string ID_Card
        {
            get { return id_Card; }
            set { id_Card = value; }
        }

        /// <summary>
        /// A non-nullable DateTime. Left unset, it is DateTime.MinValue, which is earlier than a
        /// SQL Server datetime column accepts, so set it before saving.
        /// </summary>
        [Column(Storage="birthDate",DbType="DateTime")]
        public DateTime BirthDate
        {
            get { return birthDate; }
            set { birthDate = value; }
        }

        [Column(Storage = "nativePlace", DbType = "varchar(80)")]
        public string NativePlace
        {
            get { return nativePlace; }
            set { nativePlace = value; }
        }

        [Column(Storage = "nationality", DbType = "varchar(80)")]
        public string Nationality
        {
            get { return nationality; }
            set { nationality = value; }
        }

        [Column(Storage = "sexs", DbType = "varchar(16)")]
        public string Sexs
        {
            get { return sexs; }
            set { sexs = value; }
        }

        [Column(Storage = "addres", DbType = "varchar(128)")]
        public string Addres
        {
            get { return addres; }
            set { addres = value; }
        }

        /// <summary>
        /// UpdateCheck.Never keeps the image bytes out of the optimistic concurrency check that
        /// LINQ to SQL adds to UPDATE statements, so only the key and the other columns are
        /// compared.
        /// </summary>
        [Column(Storage = "photos", UpdateCheck = UpdateCheck.Never, DbType = "Image")]
        public byte[] Photos
        {
            get { return photos; }
            set { photos = value; }
        }

        [Column(Storage = "postalcode", DbType = "varchar(80)")]
        public string Postalcode
        {
            get { return postalcode; }
            set { postalcode = value; }
        }

        [Column(Storage = "dutys", DbType = "varchar(80)")]
        public string Dutys
        {
            get { return dutys; }
            set { dutys = value; }
        }

        [Column(Storage = "technicals", DbType = "varchar(80)")]
        public string Technicals
        {
            get { return technicals; }
            set { technicals = value; }
        }

        [Column(Storage = "speciality", DbType = "varchar(80)")]
        public string Speciality
        {
            get { return speciality; }
            set { speciality = value; }
        }

        [Column(Storage = "schoolAge", DbType = "varchar(80)")]
        public string SchoolAge
        {
            get { return schoolAge; }
            set { schoolAge = value; }
        }

        [Column(Storage = "finishSchools", DbType = "varchar(80)")]
        public string FinishSchools
        {
            get { return finishSchools; }
            set { finishSchools = value; }
        }

        [Column(Storage = "personSpeciality", DbType = "varchar(80)")]
        public string PersonSpeciality
        {
            get { return personSpeciality; }
            set { personSpeciality = value; }
        }

        [Column(Storage = "polityVisage", DbType = "varchar(80)")]
        public string PolityVisage
        {
            get { return polityVisage; }
            set { polityVisage = value; }
        }

        /// <summary>
        /// Defaults to 1 through the field initializer below, which runs before LINQ to SQL fills
        /// in a loaded row.
        /// </summary>
        [Column(Storage="vehicleCount",DbType="int")]
        public int VehicleCount
        {
            get { return vehicleCount;}
            set { vehicleCount = value;}
        }

        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        #endregion

        #region 私有变量
        /// <summary>
        /// Both constructors assign userID, so a new object always carries a key.
        /// </summary>
        private Guid userID;
        private string userNo;
        private string userName;
        private string deptCode;
        private string tels;
        private string e_Mail;
        private string id_Card;
        private DateTime birthDate;
        private string nativePlace;
        private string nationality;
        private string sexs;
        private string addres;
        private byte[] photos;
        private string postalcode;
        private string dutys;
        private string technicals;
        private string speciality;
        private string schoolAge;
        private string finishSchools;
        private string personSpeciality;
        private string polityVisage;
        private int vehicleCount = 1;
        private string remark;
        #endregion
    }
}
