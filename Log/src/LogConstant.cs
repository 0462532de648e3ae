using System;

namespace Log
{
    /// <summary>
    /// SystemLogName must match a logger name in the log4net configuration for entries to reach its
    /// appenders.
    /// </summary>
    public static class LogConstant
    {
        /// <summary>
        /// 日志级别
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// INFO
            /// </summary>
            INFO,
            /// <summary>
            /// ERROR
            /// </summary>
            ERROR
        }
        /// <summary>
        /// Log类型
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// System
            /// </summary>
            System,
            /// <summary>
            /// Exception
            /// </summary>
            Exception
        }

        /// <summary>
        /// SystemLog
        /// </summary>
        public const string SystemLogName = "SystemLog";
    }
}
