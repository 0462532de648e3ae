/*
 * Maps a department row keyed by the DeptCode string, with a required name, DeptDutys, a
 * FatherCode and a remark; the class has no constructor besides the default.
 */
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_DeptInfo")]
    public class Pub_DeptInfo
    {
        private string deptCode;
        /// <summary>
        /// The key is varchar(36), and two departments with the same code collide on it.
        /// </summary>
        [Column(IsPrimaryKey=true,Storage="deptCode",DbType="varchar(36)")]
        public string DeptCode
        {
            get { return deptCode; }
            set { deptCode = value; }
        }

        private string deptName;
        [Column(Storage="deptName",DbType="varchar(80) Not Null")]
        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }

        private string deptDutys;
        [Column(Storage="deptDutys",DbType="varchar(32)")]
        public string DeptDutys
        {
            get { return deptDutys; }
            set { deptDutys = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a department saved without setting it
        /// stores empty text in fatherCode, not NULL.
        /// </summary>
        private string fatherCode=string.Empty;
        [Column(Storage = "fatherCode", DbType = "varchar(36)")]
        public string FatherCode
        {
            get { return fatherCode; }
            set { fatherCode = value; }
        }

        private string remark;
        [Column(Storage="remark",DbType="varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
