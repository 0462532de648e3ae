/*
 * The program's text log. An exception caught anywhere is wrapped in a SysExceptInfo and written
 * with WriteExceptLogToTxt; plain messages go through the static WriteLogToTxt, either to the
 * common log or to a log of their own (a device IP, "TwoCameraLog", ...). Every line is appended,
 * with its time, to a .txt file beside the program. Logging is called from catch blocks, so it
 * never throws.
 */
using System;
using System.IO;
using System.Text;

namespace Db_Models
{
    /// <summary>
    /// 系统异常信息
    /// </summary>
    public class SysExceptInfo
    {
        /// <summary>
        /// 异常日志文件名
        /// </summary>
        public const string ExceptLogName = "ExceptLog";

        /// <summary>
        /// 系统日志文件名
        /// </summary>
        public const string SysLogName = "SysLog";

        /// <summary>
        /// 是否写调试日志（NetWork.Log.WriteLine 只在打开时写）
        /// </summary>
        public static bool showLog = false;

        private static readonly object logLock = new object();

        private Exception exception;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ex">异常</param>
        public SysExceptInfo(Exception ex)
        {
            this.exception = ex;
        }

        /// <summary>
        /// 异常
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
        }

        /// <summary>
        /// 写异常日志（含堆栈）
        /// </summary>
        public void WriteExceptLogToTxt()
        {
            WriteExceptLogToTxt(true);
        }

        /// <summary>
        /// 写异常日志
        /// </summary>
        /// <param name="saveErrorLog">true: message and stack trace; false: the message only</param>
        public void WriteExceptLogToTxt(bool saveErrorLog)
        {
            if (exception == null)
                return;

            string text = exception.GetType().FullName + ": " + exception.Message;
            if (saveErrorLog)
                text += Environment.NewLine + exception.ToString();
            WriteLogToTxt(ExceptLogName, text);
        }

        /// <summary>
        /// 写系统日志
        /// </summary>
        /// <param name="logText">日志内容</param>
        public static void WriteLogToTxt(string logText)
        {
            WriteLogToTxt(SysLogName, logText);
        }

        /// <summary>
        /// 写日志到指定的日志文件
        /// </summary>
        /// <param name="logName">日志名（如设备IP），文件为程序目录下的 logName.txt</param>
        /// <param name="logText">日志内容</param>
        public static void WriteLogToTxt(string logName, string logText)
        {
            try
            {
                lock (logLock)
                {
                    File.AppendAllText(GetLogFile(logName),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + logText + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
                // A log that cannot be written is dropped.
            }
        }

        /// <summary>
        /// 日志文件路径：程序目录下的 logName.txt
        /// </summary>
        public static string GetLogFile(string logName)
        {
            string name = string.IsNullOrEmpty(logName) ? SysLogName : logName;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".txt");
        }
    }
}
