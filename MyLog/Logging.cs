/*
 * Appends lines to a log file under the local application data folder, deleting any existing file
 * on the first call in the process so each run starts fresh; every exception is swallowed.
 */
using System;
using System.IO;

namespace MyLog
{
    public class Logging
    {
        private static bool firstStart  = true;
        private static string logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
            "\\Obrotia\\PCFresh\\MyLog.txt";

        public static void LogE(string logEntry)
        {
            try
            {
                if (firstStart == true)
                {
                    // Cleared before deleting, so a failing delete is not retried on later calls.
                    firstStart = false;
                    if (File.Exists(logFilePath))
                        File.Delete(logFilePath);
                }
                logEntry += Environment.NewLine;
                File.AppendAllText(logFilePath, logEntry);
            }
            catch (Exception ex)
            {
                // dann geht logging nicht dann mach halt nix.
            }
        }
    }
}
