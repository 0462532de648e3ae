/*
 * Declares logging entry points where a log type picks the output and the content is either plain
 * text or a format string with arguments.
 */
namespace Log
{
    public interface IWriteLog
    {
        /// <summary>
        /// 功能：日志快捷定义
        /// </summary>
        void Log(LogConstant.LogType type, string module, string content);

        /// <summary>
        /// 功能：日志快捷定义
        /// </summary>
        void Log(LogConstant.LogType type, string module, string formatContent, params object[] argContent);
    }
}
