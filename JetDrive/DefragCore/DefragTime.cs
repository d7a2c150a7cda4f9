/*
 * Pairs a display name with a TimeSpan, and reads and writes the maximum defragmentation time in
 * hours under one settings key, passing 24 as the default value to the settings reader.
 */
using AbSettingsKeeper;
using System;

namespace JetDrive.DefragCore
{
    public class DefragTime
    {
        private string _name;
        private TimeSpan _timeSpan;

        public TimeSpan TimeSpan { get { return _timeSpan; } }

        public DefragTime(string name, TimeSpan span)
        {
            _name = name;
            _timeSpan = span;
        }

        /// <summary>
        /// Yields only the name, so any list or text display that calls ToString shows it.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        public static int GetMaxDefragTime(SettingsKeeper settingsKeeper)
        {
            return settingsKeeper.GetValue("JetDrive.MaxDefragmentation.Time", 24);
        }

        public static void SetMaxDefragTime(SettingsKeeper settingsKeeper, int hours)
        {
            settingsKeeper.SetEntry("JetDrive.MaxDefragmentation.Time", hours);
        }

        public static TimeSpan GetMaxDefragTimeSpan(SettingsKeeper settingsKeeper)
        {
            var hour = GetMaxDefragTime(settingsKeeper);
            // The stored number is used as hours, and hours above 23 roll into days: a stored 30
            // gives 1 day 6 hours.
            return new TimeSpan(0, hour, 0, 0);
        }
    }
}
