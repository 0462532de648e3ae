/*
 * Maps the display settings for one column of one data table. The composite key is the table name
 * plus the column name, and each row carries a caption, a visibility flag and a width. The
 * five-argument constructor fills every field, while the parameterless one leaves them for LINQ to
 * SQL or the caller to set.
 */
using System.Data.Linq.Mapping;

namespace Db_Models
{
    [Table(Name = "Pub_DataColumnInfo")]
    public class Pub_DataColumnInfo
    {
        public Pub_DataColumnInfo()
        { }

        public Pub_DataColumnInfo(string dataTbName, string columnName,
                                  string columnChsName, bool columnVisible, int columnWidth)
        {
            this.dataTbName = dataTbName;
            this.columnName = columnName;
            this.columnChsName = columnChsName;
            this.columnVisible = columnVisible;
            this.columnWidth = columnWidth;
        }

        #region 表的存储属性列
        /// <summary>
        /// Both key parts are varchar(32), so a repeated table-and-column pair collides on the key.
        /// </summary>
        [Column(IsPrimaryKey = true, Storage = "dataTbName", DbType = "varchar(32)")]
        public string DataTbName
        {
            get { return dataTbName; }
            set { dataTbName = value; }
        }

        [Column(IsPrimaryKey = true, Storage = "columnName", DbType = "varchar(32)")]
        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

        [Column(Storage = "columnChsName", DbType = "varchar(64)")]
        public string ColumnChsName
        {
            get { return columnChsName; }
            set { columnChsName = value; }
        }

        /// <summary>
        /// Visibility maps to a bit column and is false until it is set.
        /// </summary>
        [Column(Storage = "columnVisible", DbType = "bit")]
        public bool ColumnVisible
        {
            get { return columnVisible; }
            set { columnVisible = value; }
        }

        /// <summary>
        /// An int column; the constructor stores the width exactly as given.
        /// </summary>
        [Column(Storage="columnWidth",DbType="int")]
        public int ColumnWidth
        {
            get { return columnWidth;}
            set { columnWidth = value;}
        }
        #endregion

        #region 私有数据
        private string dataTbName;
        private string columnName;
        private string columnChsName;
        private bool columnVisible;
        private int columnWidth;
        #endregion
    }
}
