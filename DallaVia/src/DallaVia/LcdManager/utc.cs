/*
 * Converts between DateTime and second counts from the Unix epoch. It takes the epoch in local
 * clock time, so local DateTimes map directly to those counts.
 */
using System;

namespace DallaVia.LcdManager
{
    public class UTC
    {
        /// <summary>
        /// 将datetime转换为时间截。(返回带有小数位数)
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static double ConvertDateTimeInt(System.DateTime time)
        {
            double intResult = 0;
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            intResult = (time - startTime).TotalSeconds;
            // Fractional seconds are kept here, whereas ConvertDateTimeToInt truncates the same
            // value to an int.
            return intResult;
        }
        //将datetime转换为时间截。
        public static int ConvertDateTimeToInt(System.DateTime time)
        {
            double intResult = 0;
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            intResult = (time - startTime).TotalSeconds;
            // The cast drops the fraction toward zero, so 90.7 gives 90, and counts beyond the int
            // range cannot be represented.
            return (int)intResult;
        }
 
        /// <summary>
        /// 时间戳转为C#格式时间
        /// </summary>
        /// <param name="utc"></param>
        /// <returns></returns>
        public static DateTime ConvertIntDatetime(double utc)
        {
            DateTime result = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0));
            // This reverses the conversions above: 90 adds 90 seconds to the local-clock epoch,
            // and the long overload below does the same for whole seconds.
            result = result.AddSeconds(utc);
            return result;
        }

        /// <summary>
        /// 时间戳转为C#格式时间
        /// </summary>
        /// <param name="utc"></param>
        /// <returns></returns>
        public static DateTime ConvertIntToDatetime(long utc)
        {
            DateTime result = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0));
            result = result.AddSeconds(utc);
            return result;
        }
    }
}
