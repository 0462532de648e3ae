/*
 * Counts minute boundaries crossed between two times: each time is cut to whole minutes since year
 * one before subtracting, so 10:00:59 to 10:01:01 gives 1, and a later start gives a negative
 * result.
 */
using System;

namespace Db_Modelso
{
     public class DateTimeFormat
    {
         public static int GetParkingTime(DateTime StartTime, DateTime EndTime)
         {
             TimeSpan ts1 = new TimeSpan(StartTime.Ticks);
             TimeSpan ts2 = new TimeSpan(EndTime.Ticks);
             int zz = (int)(ts2.TotalMinutes) - (int)(ts1.TotalMinutes);
             return zz;
         }
    }
}
