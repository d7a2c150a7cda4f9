/*
 * Saves the current time as a settings timestamp under a key built from the drive's letter,
 * filesystem, size and strategy name. Saving for UNDEFINED also stamps the deep, fast and
 * defrag-only strategies.
 */
using AbSettingsKeeper;
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.DataObjectClasses;

namespace JetDriveMini.DefragCore
{
    internal static class DefragStrategyHelper
    {
        public static void SaveDefragTime(VolumeInfoForIdentification drive, DefragStrategies strategy, SettingsKeeper settingsKeeper)
        {
            var keyForDrive = GetKeyForDrive(drive, strategy);
            DateTimeHelper.SaveCurrentDate(keyForDrive, settingsKeeper);

            // The recursion stops after one level, because none of the three strategies is
            // UNDEFINED.
            if (strategy == DefragStrategies.UNDEFINED)
            {
                SaveDefragTime(drive, DefragStrategies.DEEP_OPTIMIZE, settingsKeeper);
                SaveDefragTime(drive, DefragStrategies.FAST_OPTIMIZE, settingsKeeper);
                SaveDefragTime(drive, DefragStrategies.ONLY_DEFRAG, settingsKeeper);
            }
        }
      
        private static string GetKeyForDrive(VolumeInfoForIdentification drive, DefragStrategies strategy)
        {
            // The parts are joined without separators: "C:", "NTFS", 500107862016 and
            // FAST_OPTIMIZE give "DefragTimestamp:C:NTFS500107862016FAST_OPTIMIZE".
            return "DefragTimestamp:" + drive.driveLetter + drive.filesystem + drive.totalSize + strategy;
        }

    }
}
