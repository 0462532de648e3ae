/*
 * The program's licence period and its clock keeping. The period (BegTime..EndTime) is the one
 * the licence dongle holds; with no dongle there is no licensed period, so the window is empty
 * (it ends before it begins) and every date falls outside it. Callers skip the check only for
 * the sentinels DateTime.MinValue / DateTime.MaxValue, which these values never are, and nothing
 * can set them.
 */
using System;
using System.Runtime.InteropServices;

namespace Tcc_UserLibriary.CommFun
{
    public static class SyncLocalTime
    {
        private static readonly DateTime begTime = DateTime.MaxValue.AddTicks(-1);
        private static readonly DateTime endTime = DateTime.MinValue.AddTicks(1);

        /// <summary>First moment of the licensed period.</summary>
        public static DateTime BegTime
        {
            get { return begTime; }
        }

        /// <summary>Last moment of the licensed period.</summary>
        public static DateTime EndTime
        {
            get { return endTime; }
        }

        /// <summary>
        /// Resynchronises the local time with the dongle's clock (every few minutes while
        /// monitoring). There is no dongle to read, so the local clock is left as it is.
        /// </summary>
        public static void SyscCurTime()
        {
        }

        /// <summary>
        /// Sets this computer's clock to the database server's UTC time. Only Windows lets the
        /// program do that; elsewhere the clock is left to the system.
        /// </summary>
        public static void SynchroTime(DateTime serverUtcTime)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            SYSTEMTIME st = new SYSTEMTIME
            {
                wYear = (ushort)serverUtcTime.Year,
                wMonth = (ushort)serverUtcTime.Month,
                wDayOfWeek = (ushort)serverUtcTime.DayOfWeek,
                wDay = (ushort)serverUtcTime.Day,
                wHour = (ushort)serverUtcTime.Hour,
                wMinute = (ushort)serverUtcTime.Minute,
                wSecond = (ushort)serverUtcTime.Second,
                wMilliseconds = (ushort)serverUtcTime.Millisecond
            };
            SetSystemTime(ref st);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME st);
    }
}
