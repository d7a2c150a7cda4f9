/*
 * Stores a point in time in the settings as five entries, keyString plus .Year, .Month, .Day,
 * .Hour and .Minute, and reads them back. Saving records the current local time to the minute,
 * without seconds. The readers rebuild a DateTime from those entries. One returns the time elapsed
 * since it, one returns the stamp itself, and one reports whether all five entries exist and form
 * a valid date.
 */
using AbSettingsKeeper;
using System;

namespace JetDriveMini.DefragCore
{
    public class DateTimeHelper
    {
        public static void SaveCurrentDate(String keyString, SettingsKeeper sk)
        {
            var year = new SettingEntry(keyString + ".Year", DateTime.Now.Year.ToString());
            var month = new SettingEntry(keyString + ".Month", DateTime.Now.Month.ToString());
            var day = new SettingEntry(keyString + ".Day", DateTime.Now.Day.ToString());
            var hour = new SettingEntry(keyString + ".Hour", DateTime.Now.Hour.ToString());
            var minute = new SettingEntry(keyString + ".Minute", DateTime.Now.Minute.ToString());

            sk.SetEntry(year);
            sk.SetEntry(month);
            sk.SetEntry(day);
            sk.SetEntry(hour);
            sk.SetEntry(minute);
        }

        /// <summary>
        /// If any of the five entries is missing, this returns a zero TimeSpan, the same as a stamp
        /// saved just now. Example: saved at 10:15 and read at 12:45:30 on the same day, it gives
        /// 2:30:30.
        /// </summary>
        public static TimeSpan GetTimeSpan(String keyString, SettingsKeeper sk)
        {
            var span = new TimeSpan(0);
            var yearObj = sk.GetEntry(keyString + ".Year");
            if (yearObj == null)
                return span;

            var monthObj = sk.GetEntry(keyString + ".Month");
            if (monthObj == null)
                return span;

            var dayObj = sk.GetEntry(keyString + ".Day");
            if (dayObj == null)
                return span;

            var hourObj = sk.GetEntry(keyString + ".Hour");
            if (hourObj == null)
                return span;

            var minObj = sk.GetEntry(keyString + ".Minute");
            if (minObj == null)
                return span;


            // Non-numeric values and dates that cannot exist make the conversions or the DateTime
            // constructor throw, and nothing here catches that.
            int year = Convert.ToInt16(yearObj.Value);
            int month = Convert.ToInt16(monthObj.Value);
            int day = Convert.ToInt16(dayObj.Value);
            int hour = Convert.ToInt16(hourObj.Value);
            int minute = Convert.ToInt16(minObj.Value);

            var tStamp = new DateTime(year, month, day, hour, minute, 0);
            span = DateTime.Now - tStamp;

            return span;
        }

        /// <summary>
        /// Nothing is checked here: a missing entry throws NullReferenceException, so
        /// TimeStampExists is the guard to call first.
        /// </summary>
        public static DateTime GetTimeStamp(String keyString, SettingsKeeper sk)
        {
            var tsObj = sk.GetEntry(keyString + ".Year");
            var monthObj = sk.GetEntry(keyString + ".Month");
            var dayObj = sk.GetEntry(keyString + ".Day");
            var hourObj = sk.GetEntry(keyString + ".Hour");
            var minObj = sk.GetEntry(keyString + ".Minute");

            int year = Convert.ToInt16(tsObj.Value);
            int month = Convert.ToInt16(monthObj.Value);
            int day = Convert.ToInt16(dayObj.Value);
            int hour = Convert.ToInt16(hourObj.Value);
            int minute = Convert.ToInt16(minObj.Value);

            return new DateTime(year, month, day, hour, minute, 0);
        }

        /// <summary>
        /// Runs the same conversions as GetTimeStamp and builds the date only to see whether it
        /// throws. Missing entries, non-numeric values or impossible dates all return false.
        /// </summary>
        public static bool TimeStampExists(String keyString, SettingsKeeper sk)
        {
            try
            {
                var tsObj = sk.GetEntry(keyString + ".Year");
                var monthObj = sk.GetEntry(keyString + ".Month");
                var dayObj = sk.GetEntry(keyString + ".Day");
                var hourObj = sk.GetEntry(keyString + ".Hour");
                var minObj = sk.GetEntry(keyString + ".Minute");

                int year = Convert.ToInt16(tsObj.Value);
                int month = Convert.ToInt16(monthObj.Value);
                int day = Convert.ToInt16(dayObj.Value);
                int hour = Convert.ToInt16(hourObj.Value);
                int minute = Convert.ToInt16(minObj.Value);

                var dt = new DateTime(year, month, day, hour, minute, 0);

                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

    }
}
