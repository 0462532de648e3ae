using System;
using System.Globalization;

namespace Tcc_UserLibriary.CommFun
{
    /// <summary>
    /// Day and month bounds for queries, and the date texts the program writes.
    /// GetDayBeginDate/GetDayEndDate also serve as extension methods on DateTime.
    /// </summary>
    public static class DateFormat
    {
        /// <summary>00:00:00 of the day.</summary>
        public static DateTime GetDayBeginDate(this DateTime date)
        {
            return date.Date;
        }

        /// <summary>23:59:59 of the day.</summary>
        public static DateTime GetDayEndDate(this DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1);
        }

        /// <summary>23:59:59 of the day a date text names.</summary>
        public static DateTime GetDayEndDate(string date)
        {
            return GetDayEndDate(DateTime.Parse(date));
        }

        /// <summary>00:00:00 of the first day of the month.</summary>
        public static DateTime getMonthFirstDate(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>23:59:59 of the last day of the month.</summary>
        public static DateTime getMonthEndDate(DateTime date)
        {
            return getMonthFirstDate(date).AddMonths(1).AddSeconds(-1);
        }

        /// <summary>The date as yyyy-MM-dd (the form SQL Server's style 23 gives).</summary>
        public static string getFormtDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>A date text such as "yyyy-MM-dd HH:mm:ss" as a date.</summary>
        public static DateTime GetFormatDate(string date)
        {
            return DateTime.Parse(date, CultureInfo.InvariantCulture);
        }

        /// <summary>The current time as yyyyMMddHHmmss, usable in file names.</summary>
        public static string getNowFormatTime()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }
    }
}
