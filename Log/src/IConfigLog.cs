namespace Log
{
    /// <summary>
    /// Kept apart from IWriteLog so configuration can run once while writers are used anywhere.
    /// </summary>
    public interface IConfigLog
    {
        /// <summary>
        /// 加载配置信息
        /// </summary>
        void LoadLogConfig();
    }
}
