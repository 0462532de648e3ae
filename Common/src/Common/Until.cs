/*
 * Helpers that turn a comma-separated list into a quoted SQL-style list or into a string array.
 * Errors are logged and swallowed, so callers receive an empty string or null instead of an
 * exception.
 */
using System;

namespace Common
{
    public class Until
    {
        /// <summary>
        /// Tag written with every log entry from this class.
        /// </summary>
        static string module = "CommunicationService.cs";
        static Log.IWriteLog logWrite = new Log.WriteLog();

        /// <summary>
        /// 以逗号分离的字符串中，前后加上单引号，例如： A,B --返回 'A','B'
        /// </summary>
        /// <param name="strSSO"></param>
        /// <returns></returns>
        public static string GetSSOString(string strSSO)
        {
            string ssoString = string.Empty;
            try
            {
                // Every comma starts a new element and nothing is trimmed. So "A, B" yields "'A','
                // B'", and an empty string yields "''".
                string[] users = strSSO.Split(',');
                for (int i = 0; i < users.Length; i++)
                {
                    // A comma goes after every element but the last. For "A,B", "'A'," is appended
                    // first, then "'B'".
                    if (i < users.Length - 1)
                    {
                        ssoString = ssoString + "'" + users[i] + "',";
                    }
                    else
                    {
                        ssoString = ssoString + "'" + users[i] + "'";
                    }
                }
            }
            catch (Exception exp)
            {
                // A null input ends up here, and the empty string is returned.
                logWrite.Log(Log.LogConstant.LogType.Exception, module, "Error occurs on GetSSOString modules: {0}.", exp.Message);
            }
            return ssoString;
        }

        /// <summary>
        /// 以逗号分离的字符数转换成字符串数组
        /// </summary>
        /// <param name="strSSO"></param>
        /// <returns></returns>
        public static string[] GetSSOArray(string strSSO)
        {
            string[] users=null;
            try
            {
                // Elements come back exactly as split, with spaces kept and empty entries
                // included.
                users = strSSO.Split(',');
            }
            catch (Exception exp)
            {
                // For a null input the log records the error and null is returned, so callers must
                // check for null.
                logWrite.Log(Log.LogConstant.LogType.Exception, module, "Error occurs on GetSSOArray modules: {0}.", exp.Message);
            }
            return users;
        }
    }
}
