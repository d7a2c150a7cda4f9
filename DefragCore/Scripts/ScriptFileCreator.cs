using System;
using System.IO;
using System.Windows.Forms;
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.Scripts;

namespace DefragCore.Scripts
{
    static class ScriptFileCreator
    {
        /// <summary>
        /// getter for the work instructions file
        /// </summary>
        /// <returns></returns>
        private static string GetScriptFilename()
        {
            string insFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                @"Obrotia\JetDriveMini\WorkInstructions");
            if (!Directory.Exists(insFolder))
            {
                Directory.CreateDirectory(insFolder);
            }
            return Path.Combine(insFolder, "jd.ins");
        }

        /// <summary>
        /// Creates the defragmentation file
        /// </summary>
        /// <param name="drive"></param>
        /// <param name="defragAlgorithm"></param>
        /// <param name="priority"></param>
        /// <param name="defragEndTime"></param>
        /// <returns></returns>
        internal static string CreateDefragScript(char drive, DefragStrategies defragAlgorithm, int priority,
            DateTime defragEndTime)
        {
            try
            {
                string scriptFileName = GetScriptFilename();
                // If this silent delete fails, the writer below still overwrites the file because
                // append is false.
                DeleteDefragScript();
                string content = DefragScriptConstants.GetScript(drive, defragAlgorithm, priority);
                content = ReplacePlaceholders(content, defragEndTime);
                // save it into the files for other runs...
                using (StreamWriter sw = new StreamWriter(scriptFileName, false))
                {
                    sw.Write(content);
                    sw.Flush();
                    sw.Close();
                }
                return scriptFileName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Deletes the defragmentation script file.
        /// </summary>
        internal static void DeleteDefragScript()
        {
            string fileName = GetScriptFilename();
            if (File.Exists(fileName))
            {
                // ReSharper disable once EmptyGeneralCatchClause
                try
                {
                    File.Delete(fileName);
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch
                {
                }
            }
        }

        /// <summary>
        /// replace placeholders in scripts with real values
        /// </summary>
        /// <param name="script"></param>
        /// <param name="defragEndTime"></param>
        /// <returns></returns>
        private static string ReplacePlaceholders(string script, DateTime defragEndTime)
        {
            // The Windows folder is the system folder plus "..". The path is not normalized; for
            // example, C:\Windows\System32\.. stays in that form.
            string dirSystem = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string dirWindows = Path.Combine(dirSystem, "..");
            string dirProgramFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // Mono has no Program Files folder; Windows' own path stands in for it.
            if (dirProgramFiles.Length == 0) dirProgramFiles = @"c:\Program Files";
            string userRoaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string userLocalAppdata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string dirAppData = Path.Combine(userRoaming, @"..\Application Data");
            string dirLocalLow = Path.Combine(userRoaming, @"..\LocalLow");
            // These paths are fixed to drive C, whichever drive is passed in.
            string dirUsersRoot = @"c:\Users";
            string weirdSystemFolder = Path.Combine(dirSystem, "config");
            // check creation date of system32config folder, insert into placeholder
            script = InsertCreationDate(script, weirdSystemFolder, @"<SYSTEM32CONFIG>");
            weirdSystemFolder = Path.Combine(dirWindows, @"SysWOW64\config");
            script = InsertCreationDate(script, weirdSystemFolder, @"<SYSTEM64CONFIG>");
            weirdSystemFolder = Path.Combine(dirWindows, "logs");
            script = InsertCreationDate(script, weirdSystemFolder, @"<WINDOWSLOGS>");
            weirdSystemFolder = Path.Combine(dirWindows, "temp");
            script = InsertCreationDate(script, weirdSystemFolder, @"<WINDOWSTEMP>");
            weirdSystemFolder = Path.Combine("c:", @"bootmgr");
            script = InsertCreationDate(script, weirdSystemFolder, @"<BOOTMGR>");
            weirdSystemFolder = Path.Combine("c:", "Boot");
            script = InsertCreationDate(script, weirdSystemFolder, @"<BOOT>");
            // Every placeholder is replaced at each place it occurs. All date placeholders are
            // filled before MAXRUNTIME.
            script = InsertCreationDate(script, dirWindows, @"<WINDIR>");
            DirectoryInfo windir = new DirectoryInfo(dirWindows);
            // DirectoryInfo resolves the "..", so the name is that of the parent folder, for
            // example Windows.
            string windowsFolderName = windir.Name;
            script = script.Replace("<WINFOLDERNAME>", windowsFolderName);
            script = InsertCreationDate(script, dirProgramFiles, @"<PROGRAMFILES>");
            DirectoryInfo pfdir = new DirectoryInfo(dirProgramFiles);
            string pfDirFolderName = pfdir.Name;
            script = script.Replace("<PFFOLDERNAME>", pfDirFolderName);
            script = InsertCreationDate(script, @"c:\Program Data", @"<PROGRAMDATA>");
            script = InsertCreationDate(script, dirAppData, @"<APPLICATIONDATA>");
            script = InsertCreationDate(script, userLocalAppdata, @"<LOCALAPPDATA>");
            script = InsertCreationDate(script, dirLocalLow, @"<LOCALLOW>");
            script = InsertCreationDate(script, userRoaming, @"<ROAMING>");
            script = InsertCreationDate(script, dirUsersRoot, @"<USERS>");

            // until the end time is reached
            string maxruntime = GetRemainingDefragTime(DateTime.Now, defragEndTime);
            script = script.Replace("<MAXRUNTIME>", maxruntime);
            return script;
        }

        /// <summary>
        /// gets the max remaining time from now to defrag endtime
        /// </summary>
        /// <param name="now"></param>
        /// <param name="defragEndTime"></param>
        /// <returns></returns>
        private static string GetRemainingDefragTime(DateTime now, DateTime defragEndTime)
        {
            // Five minutes or less, including an end time in the past, gives "00:05:00". For
            // example, 2 h 30 min gives "02:30:00", and 99 hours or more gives "1 year".
            // Fractional hours are cut off by GetFixLetterNumber, and span.Minutes stays within
            // 0..59.
            string ret = "00:05:00";
            TimeSpan span = defragEndTime - now;
            if (span.TotalMinutes > 5)
            {
                var fHours =  span.TotalHours;
                double fMinutes = span.Minutes;
                if (fHours >= 99)
                {
                    ret = "1 year";
                }
                else
                {
                    ret = GetFixLetterNumber(fHours, 2, "0") + ":" + GetFixLetterNumber(fMinutes, 2, "0") + ":00";
                }
            }
            return ret;
        }

        /// <summary>
        /// pads the integer part of a number at the beginning with the prefix
        /// until it has at least the given count of letters.
        /// </summary>
        /// <param name="number">e.g. 6 or 3.56</param>
        /// <param name="lettersCount">min. count of letters after padding</param>
        /// <param name="prefix">were the missing chars will be put into (at the beginning)</param>
        /// <returns>the padded number</returns>
        private static string GetFixLetterNumber(double number, int lettersCount, string prefix)
        {
            // The value is truncated toward zero and only ever lengthened. For example, 6 gives
            // "06", 3.56 gives "03" and 123 gives "123". It throws outside the int range or when
            // the prefix is empty.
            if (number >= int.MinValue && number <= int.MaxValue && prefix.Length > 0)
            {
                var intValue = (int)number;
                var ret = intValue.ToString();
                while (ret.Length < lettersCount)
                {
                    ret = prefix + ret;
                }
                return ret;
            }
            throw new ArgumentOutOfRangeException("number, prefix : " + number + " : " + prefix);
        }

        /// <summary>
        /// inserts the folders creation date into a defragmentation script
        /// </summary>
        /// <param name="script">the script to insert the creation dates</param>
        /// <param name="dir">the folder to evaluate creation date</param>
        /// <param name="replacedString"></param>
        /// <returns></returns>
        private static string InsertCreationDate(string script, string dir, string replacedString)
        {
            // Substitutes a clause that matches only files created on the folder's creation day,
            // in local time. Month and day are not zero-padded. A missing folder removes the
            // placeholder.
            if (Directory.Exists(dir))
            {
                DirectoryInfo di = new DirectoryInfo(dir);
                int year = di.CreationTime.Date.Year;
                int month = di.CreationTime.Date.Month;
                int day = di.CreationTime.Date.Day;
                string dateExecStart = year + "-" + month + "-" + day;
                string datestring = " and CreationDate(" + dateExecStart + " 00:00:00, " + dateExecStart + " 23:59:59)";
                script = script.Replace(replacedString, datestring);
            }
            else
            {
                script = script.Replace(replacedString, "");
            }
            return script;
        }

        /// <summary>
        /// defragmentation log files
        /// </summary>
        public static void DeleteLoggingFiles()
        {
            string logFileName = Path.Combine(Application.StartupPath, "MyDefrag.debuglog");
            if (File.Exists(logFileName))
            {
                // ReSharper disable once EmptyGeneralCatchClause
                try
                {
                    File.Delete(logFileName);
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch (Exception)
                {
                }
            }
        }
    }
}
