namespace Helpers
{
    using System;
    /// <summary>
    /// 数据库索引
    /// </summary>
    public sealed class DbIndex
    {
        /// <summary>
        /// index NAME
        /// </summary>
        public string IndexName { get; set; }

        /// <summary>
        /// index Type
        /// </summary>
        public string IndexType { get; set; }

        /// <summary>
        /// IsPrimaryKey
        /// </summary>
        public bool IsPrimaryKey { get; set; }

        /// <summary>
        /// IsUnique
        /// </summary>
        public bool IsUnique { get; set; }

        /// <summary>
        /// IsUniqueConstraint
        /// </summary>
        public bool IsUniqueConstraint { get; set; }

        /// <summary>
        /// IndexKeys
        /// </summary>
        public string IndexColumns { get; set; }

        /// <summary>
        /// IncludeColumns
        /// </summary>
        public string IncludeColumns { get; set; }

    }
}
