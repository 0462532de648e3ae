namespace Db_Services
{
    /// <summary>
    /// 消息优先级定义
    /// </summary>
    public enum DeviceCmdLevel
    {
        /// <summary>
        /// Level_Min and Level_Max bound the range, and the numbered levels lie between them.
        /// </summary>
        Level_Min,          // 置为最小值
        Level_1,            // 优先级 1
        Level_2,            // 优先级 2
        Level_3,            // 优先级 3
        Level_4,            // 优先级 4
        Level_Max           // 置为最大值
    }
}
