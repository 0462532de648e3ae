/*
 * Builds 20-digit order numbers: a 14-digit local timestamp followed by six random digits.
 */
using System;

namespace DallaVia.CmdData
{
    public class CommonHelper
    {
        private static readonly Random r = new Random();

        public static string getOrderNo() 
        {
            string sDate=DateTime.Now.ToString("yyyyMMddHHmmss");
            int sNum;
            // Random is not thread-safe; the lock serializes callers sharing the one instance.
            lock (r)
            {
                sNum=r.Next(100000,999999);
            }
            return sDate+sNum;
        }
    }
}
