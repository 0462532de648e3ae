namespace Db_Services
{
    /// <summary>
    /// 操作定义
    /// </summary>
    public enum DataOptType
    {
        /// <summary>
        /// Browse is 0, and the values after it count up from there.
        /// </summary>
        Browse = 0,         //浏览
        Insert,             //新增
        Update,             //修改
        Delete              //删除
    }
}
