/*
 * Maps a function module row whose code encodes its place in a tree: every three characters add
 * one level, and the parent's code is the child's code minus its last three. The two-argument and
 * order constructors derive that parent code and set the type to "FunModule". The six-argument
 * constructor takes the parent code as the caller supplies it, and the remaining constructors take
 * the type as given. ModuleOrder holds an integer order value.
 */
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_FunModuleInfo")]
    public class Pub_FunModuleInfo
    {
        public Pub_FunModuleInfo()
        { }

        /// <summary>
        /// Derives the parent code, so "001002" yields "001", while any code of three characters or
        /// fewer, such as "001", yields an empty parent; a null code throws on Length. The order
        /// starts at 0.
        /// </summary>
        public Pub_FunModuleInfo(string funModuleCode, string funModuleName)
        {
            this.funModuleCode = funModuleCode;
            this.funModuleName = funModuleName;
            this.funModuleType = "FunModule";
            if (funModuleCode.Length > 3)
            {
                this.fatherCode = funModuleCode.Substring(0,funModuleCode.Length-3);
            }
            else
            {
                this.fatherCode = string.Empty;
            }
            this.moduleOrder = 0;
        }

        /// <summary>
        /// Derives the parent code the same way as the two-argument form, but takes an explicit
        /// order value.
        /// </summary>
        public Pub_FunModuleInfo(string funModuleCode, string funModuleName,int moduleOrder)
        {
            this.funModuleCode = funModuleCode;
            this.funModuleName = funModuleName;
            this.funModuleType = "FunModule";
            if (funModuleCode.Length > 3)
            {
                this.fatherCode = funModuleCode.Substring(0, funModuleCode.Length - 3);
            }
            else
            {
                this.fatherCode = string.Empty;
            }
            this.moduleOrder = moduleOrder;
        }

        /// <summary>
        /// Takes the parent code as supplied instead of deriving it from the module code.
        /// </summary>
        public Pub_FunModuleInfo(string funModuleCode, string funModuleName,
                                 string fatherModuleCode, string funMOduleType,
                                 string remark,int moduleOrder)
        {
            this.funModuleCode = funModuleCode;
            this.funModuleName = funModuleName;
            this.funModuleType = string.IsNullOrEmpty(funMOduleType) ? "FunModule" : funMOduleType;
            this.fatherCode = fatherModuleCode;
            this.remark = remark;
            this.moduleOrder = moduleOrder;
        }

        /// <summary>
        /// This constructor and the next set only code, name, type and, in the next one, the
        /// remark; the parent code stays null and the order stays 0.
        /// </summary>
        public Pub_FunModuleInfo(string funModuleCode, string funModuleName,
         string funModuleType)
        {
            this.funModuleCode = funModuleCode;
            this.funModuleName = funModuleName;
            this.funModuleType = funModuleType;
        }

        public Pub_FunModuleInfo(string funModuleCode, string funModuleName,
                                 string funModuleType, string remark)
        {
            this.funModuleCode = funModuleCode;
            this.funModuleName = funModuleName;
            this.funModuleType = funModuleType;
            this.remark = remark;
        }


        #region 表的存储属性列
        /// <summary>
        /// Sole primary key; at three characters per level, varchar(36) allows twelve levels.
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "funModuleCode", DbType = "varchar(36)")]
        public string FunModuleCode
        {
            get { return funModuleCode; }
            set { funModuleCode = value; }
        }

        /// <summary>
        /// The column type is declared Not Null, so a database built from this mapping rejects a
        /// row that has no name.
        /// </summary>
        [Column(Storage = "funModuleName", DbType = "varchar(80) Not Null")]
        public string FunModuleName
        {
            get { return funModuleName; }
            set { funModuleName = value; }
        }

        [Column(Storage = "funModuleType", DbType = "varchar(32)")]
        public string FunModuleType
        {
            get { return funModuleType; }
            set { funModuleType = value; }
        }

        /// <summary>
        /// When derived by the constructors above, this holds the parent's FunModuleCode, or an
        /// empty string for codes of three characters or fewer.
        /// </summary>
        [Column(Storage = "fatherCode", DbType = "varchar(36)")]
        public string FatherCode
        {
            get { return fatherCode; }
            set { fatherCode = value; }
        }

        [Column(Storage="moduleOrder",DbType="int")]
        public int ModuleOrder
        {
            get { return moduleOrder;}
            set { moduleOrder = value;}
        }

        [Column(Storage = "remark", DbType = "varchar(128)")]
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        #endregion

        #region 私有变量
        private string funModuleCode;
        private string funModuleName;
        private string funModuleType;
        private string fatherCode;
        private int moduleOrder;
        private string remark;
        #endregion
    }
}
