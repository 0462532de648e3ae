/*
 * Maps one entry of a coded lookup list to a table row. A kind groups entries, a code names one
 * entry within its kind, and a display name and optional remark go with it. The constructors fill
 * the key and name, with or without the remark.
 */
using System.Data.Linq.Mapping;

///数据字典信息
namespace Db_Models
{
    [Table(Name = "Pub_ConstItemInfo")]
    public class Pub_ConstItemInfo
    {
        public Pub_ConstItemInfo()
        { }

        public Pub_ConstItemInfo(string itemCode, string itemName, string itemKind)
        {
            this.itemCode = itemCode;
            this.itemName = itemName;
            this.itemKind = itemKind;
        }

        public Pub_ConstItemInfo(string itemCode, string itemName, string itemKind, string remark)
        {
            this.itemCode = itemCode;
            this.itemName = itemName;
            this.itemKind = itemKind;
            this.remark = remark;
        }

        #region 表的存储属性列
        /// <summary>
        /// ItemKind and ItemCode together form a composite key, so the same code may appear under
        /// different kinds but not twice within one kind.
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "itemKind", DbType = "varchar(32)")]
        public string ItemKind
        {
            get { return itemKind; }
            set { itemKind = value; }
        }

        [Column(IsPrimaryKey = true, Storage = "itemCode", DbType = "varchar(32)")]
        public string ItemCode
        {
            get { return itemCode; }
            set { itemCode = value; }
        }

        [Column(Storage = "itemName", DbType = "varchar(80)")]
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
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
        /// Storage points LINQ to SQL at these fields, so it reads and writes them directly rather
        /// than through the property setters.
        /// </summary>
        private string itemKind;
        private string itemCode;
        private string itemName;
        private string remark;
        #endregion
    }
}
