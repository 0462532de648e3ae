/*
 * Writes module-tagged log entries through log4net. Each public Log overload maps the log type to
 * a level, System to INFO and Exception to ERROR, and hands off to a private writer. That writer
 * fetches the logger named by SystemLogName, builds the entry text with GetFormatContent and
 * writes it only if the level is enabled. Both types therefore land in the same logger and differ
 * only by level. Every step catches and discards exceptions, so a logging call never throws to its
 * caller and a failure leaves no trace.
 */
using System;
using System.Linq;
using System.Text;
using log4net;

namespace Log
{
    /// <summary>
    /// Holds no state and fetches the logger by name from log4net on every call, so one instance
    /// can be shared or a new one made per call.
    /// </summary>
    public class WriteLog : IWriteLog
    {
        /// <summary>
        /// 按类型写入日志
        /// </summary>
        public void Log(LogConstant.LogType type, string module, string content)
        {
            try
            {
                switch (type)
                {
                    case LogConstant.LogType.System:
                        SystemLog(LogConstant.LogLevel.INFO, module, content);
                        break;
                    case LogConstant.LogType.Exception:
                        ExceptionLog(LogConstant.LogLevel.ERROR, module, content);
                        break;
                    // A LogType value other than System and Exception, such as an integer cast to
                    // the enum, writes nothing.
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// 按类型写入格式化日志
        /// </summary>
        public void Log(LogConstant.LogType type, string module, string formatContent, params object[] argContent)
        {
            try
            {
                switch (type)
                {
                    case LogConstant.LogType.System:
                        // argContent is passed on as the same array; calling Log with no format
                        // arguments gives an empty array, not null, so the format step still runs.
                        SystemLog(LogConstant.LogLevel.INFO, module, formatContent, argContent);
                        break;
                    case LogConstant.LogType.Exception:
                        ExceptionLog(LogConstant.LogLevel.ERROR, module, formatContent, argContent);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 写入System日志
        /// </summary>
        private void SystemLog(LogConstant.LogLevel level, string module, string content)
        {
            try
            {
                ILog logSystem = LogManager.GetLogger(LogConstant.SystemLogName);
                string logCont = GetFormatContent(module, content);
                // Only INFO is written and any other level falls to default and is dropped; the
                // public Log never passes another level here.
                switch (level)
                {
                    case LogConstant.LogLevel.INFO:
                        // The level check lets log4net configuration silence INFO entries, though
                        // the entry text has already been built by this point.
                        if (logSystem.IsInfoEnabled)
                        {
                            logSystem.Info(logCont);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// 写入System日志
        /// </summary>
        private void SystemLog(LogConstant.LogLevel level, string module, string formatContent, params object[] argContent)
        {
            try
            {
                ILog logSystem = LogManager.GetLogger(LogConstant.SystemLogName);
                string logCont = GetFormatContent(module, formatContent, argContent);

                switch (level)
                {
                    case LogConstant.LogLevel.INFO:
                        if (logSystem.IsInfoEnabled)
                        {
                            logSystem.Info(logCont);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 写入异常日志
        /// </summary>
        private void ExceptionLog(LogConstant.LogLevel level, string module, string content)
        {
            try
            {
                ILog logSystem = LogManager.GetLogger(LogConstant.SystemLogName);
                string logCont = GetFormatContent(module, content);
                switch (level)
                {
                    case LogConstant.LogLevel.ERROR:
                        // Writes only when ERROR is enabled for this logger in the log4net
                        // configuration.
                        if (logSystem.IsErrorEnabled)
                        {
                            logSystem.Error(logCont);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 写入异常日志
        /// </summary>
        private void ExceptionLog(LogConstant.LogLevel level, string module, string formatContent, params object[] argContent)
        {
            try
            {
                ILog logSystem = LogManager.GetLogger(LogConstant.SystemLogName);
                string logCont = GetFormatContent(module, formatContent, argContent);

                switch (level)
                {
                    case LogConstant.LogLevel.ERROR:
                        if (logSystem.IsErrorEnabled)
                        {
                            logSystem.Error(logCont);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 获取编写好的日志，
        /// </summary>
        private string GetFormatContent(string module, string content)
        {
            // Builds "[Module:m] [Content:c] [DateTime:d] " with the time in the current culture's
            // default format. For example, module "Db" and content "saved" give "[Module:Db]
            // [Content:saved] [DateTime:<now>] ", and a null module leaves "[Module:] ".
            StringBuilder sbl = new StringBuilder();
            try
            {
                sbl.Append("[").Append("Module:").Append(module).Append("] ");
                sbl.Append("[").Append("Content:").Append(content).Append("] ");
                sbl.Append("[").Append("DateTime:").Append(DateTime.Now).Append("] ");
            }
            catch (Exception)
            {
            }
            // If an append fails, the partial text built so far is returned instead of an
            // exception.
            return sbl.ToString();
        }

        /// <summary>
        /// 获取编写好的日志，
        /// </summary>
        private string GetFormatContent(string module, string formatContent, params object[] argContent)
        {
            StringBuilder sbl = new StringBuilder();
            try
            {
                // Unlike the plain overload, the formatted content gets no "[Content:]" brackets
                // and no trailing space. So module "Db", format "id={0}" and argument 5 give
                // "[Module:Db] id=5[DateTime:<now>] ".
                string content = string.Empty;
                sbl.Append("[").Append("Module:").Append(module).Append("] ");
                // A null format or a null argument array leaves the content empty, so the entry
                // carries only the module and the time.
                if (!(null == argContent || null == formatContent))
                {
                    // A format error, such as "{1}" with only one argument, throws here, and the
                    // catch then returns just "[Module:m] ".
                    content = string.Format(formatContent, argContent);
                }
                sbl.Append(content);
                sbl.Append("[").Append("DateTime:").Append(DateTime.Now).Append("] ");
            }
            catch (Exception)
            {
            }
            return sbl.ToString();
        }
    }
}
