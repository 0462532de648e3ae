namespace Helpers
{
    /// <summary>
    /// 数据库表
    /// </summary>
    public sealed class DbTable
    {
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 所属架构名称
        /// </summary>
        public string SchemaName { get; set; }

        /// <summary> 
        /// 表的  物理行数 统计 
        /// </summary>
        public int Rows { get; set; }

        /// <summary>
        /// 单一行集中用于唯一标识该表中每一行的列
        /// </summary>
        public bool HasPrimaryKey { get; set; }
    }
}
