/*
 * Appends timestamped UTF-8 text to log files. The constructor taking a file name builds a dated
 * path in a logs folder under the startup directory and creates the file empty if absent. Every
 * write opens, appends and closes the file on its own. Only WriteLine(text) takes the static lock
 * and checks the showLog flag.
 */
using System;
using System.Text;
using System.IO;

namespace NetWork
{
    public class Log
    {
        private string logFile = "";

        public static string logLock = "lock";
        /// <summary>
        /// This leaves logFile empty, so it suits only the overloads that take a path.
        /// </summary>
        public Log() { }

        public Log(string logFile)
        {
            string AppRunPath = System.Windows.Forms.Application.StartupPath;
            string logFileDir = Path.Combine(AppRunPath, "logs");
            if (!Directory.Exists(logFileDir))
            {
                Directory.CreateDirectory(logFileDir);
            }

            string nowDate = DateTime.Now.ToString("yyyyMMdd");
            // For "net.log" the path is logs\yyyyMMdd_net.log with the day filled in; it is fixed
            // here, so the instance keeps writing to its creation day's file.
            string fullName = Path.Combine(logFileDir, nowDate + "_" + logFile);
            this.logFile = fullName;

            if (!File.Exists(fullName))
            {
                FileStream stream = File.Create(fullName);
                stream.Close();
            }
        }

        public void Write(string text)
        {
            using (StreamWriter sw = new StreamWriter(logFile, true, Encoding.UTF8))
            {
                // No line break is added, so entries run together unless the text ends one.
                sw.Write(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff] ") + text);
            }
        }

        public void Write(string logFile, string text)
        {
            using (StreamWriter sw = new StreamWriter(logFile, true, Encoding.UTF8))
            {
                sw.Write(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff] ") + text);
            }
        }

        public void WriteLine(string text)
        {
            lock (logLock)
            {
                // When showLog is false the call writes nothing.
                if (Db_Models.SysExceptInfo.showLog)
                {
                    text += "\r\n";
                    using (StreamWriter sw = new StreamWriter(logFile, true, Encoding.UTF8))
                    {
                        sw.Write(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff] ") + text);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike WriteLine(text), this skips both the lock and the showLog check.
        /// </summary>
        public void WriteLine(string logFile, string text)
        {
            text += "\r\n";
            using (StreamWriter sw = new StreamWriter(logFile, true, Encoding.UTF8))
            {
                sw.Write(DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff] ") + text);
            }
        }

    }
}
