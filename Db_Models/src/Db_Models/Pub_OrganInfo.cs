/*
 * Maps an organisation row keyed by the OrgNo string, with a required name and optional OrgDutys,
 * OrgTels, OrgAddres and Remark text columns.
 */
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_OrganInfo")]
    public class Pub_OrganInfo
    {
        private string orgNo;
        /// <summary>
        /// There is no constructor besides the default, so callers set OrgNo themselves before
        /// inserting; two rows with the same number collide on the key.
        /// </summary>
        [Column(IsPrimaryKey=true,Storage="orgNo",DbType="varchar(32)")]
        public string OrgNo
        {
            get { return orgNo; }
            set { orgNo = value; }
        }

        private string orgName;
        /// <summary>
        /// Declared Not Null, so a database built from this mapping rejects a row that has no name.
        /// </summary>
        [Column(Storage="orgName",DbType="varchar(80) Not Null")]
        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }

        private string orgDutys;
        [Column(Storage = "orgDutys", DbType = "varchar(80)")]
        public string OrgDutys
        {
            get { return orgDutys; }
            set { orgDutys = value; }
        }

        private string orgTels;
        [Column(Storage = "orgTels", DbType = "varchar(80)")]
        public string OrgTels
        {
            get { return orgTels; }
            set { orgTels = value; }
        }

        private string orgAddres;
        [Column(Storage = "orgAddres", DbType = "varchar(80)")]
        public string OrgAddres
        {
            get { return orgAddres; }
            set { orgAddres = value; }
        }

        private string remark;
        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
