/*
 * Builds a defragmentation script's text for one drive: the strategy selects a template file,
 * which is read whole and has its priority and drive letter placeholders filled.
 * ScriptFileCreator.CreateDefragScript then fills the remaining folder and run-time placeholders
 * and writes the result to the instructions file. Strategies without a template produce an empty
 * string.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace JetDriveMini.DefragCore.Scripts
{
    internal static class DefragScriptConstants
    {
        internal static string GetScript(char driveLetter, DefragStrategies defragmentationAlgorithm, int priority)
        {
            var defragPriority = "100";
            // A priority outside 1 to 100, including zero or a negative value, falls back to
            // "100"; for example 150 becomes "100", while 40 stays "40".
            if (priority > 0 && priority <= 100) defragPriority = priority.ToString();
            switch (defragmentationAlgorithm)
            {
                case DefragStrategies.SORT_BY_NAME:
                {
                    // Each case loads its own template and replaces every occurrence of both
                    // placeholders; the cases differ only in the file name.
                    string returnValue = LoadScriptFile(@"ins\dins1.ins");
                    returnValue = returnValue.Replace("<PRIORITY>", defragPriority);
                    // The drive letter is inserted as given, with no colon added and no change of
                    // case.
                    return returnValue.Replace("<DRIVELETTER>", driveLetter.ToString());
                }
                case DefragStrategies.FAST_OPTIMIZE:
                {
                    string returnValue = LoadScriptFile(@"ins\dins2.ins");
                    returnValue = returnValue.Replace("<PRIORITY>", defragPriority);
                    return returnValue.Replace("<DRIVELETTER>", driveLetter.ToString());
                }

                case DefragStrategies.COMPACT_ENTIRE_DISK:
                {
                    string returnValue = LoadScriptFile(@"ins\dins3.ins");
                    returnValue = returnValue.Replace("<PRIORITY>", defragPriority);
                    return returnValue.Replace("<DRIVELETTER>", driveLetter.ToString());
                }


                case DefragStrategies.DEEP_OPTIMIZE:
                {
                    string returnValue = LoadScriptFile(@"ins\dins4.ins");
                    returnValue = returnValue.Replace("<PRIORITY>", defragPriority);
                    return returnValue.Replace("<DRIVELETTER>", driveLetter.ToString());
                }


                case DefragStrategies.SORT_BY_LAST_ACCESS:
                {
                    string returnValue = LoadScriptFile(@"ins\dins5.ins");
                    returnValue = returnValue.Replace("<PRIORITY>", defragPriority);
                    return returnValue.Replace("<DRIVELETTER>", driveLetter.ToString());
                }

                case DefragStrategies.SORT_BY_LAST_CHANGE:
                {
                    string returnValue = LoadScriptFile(@"ins\dins6.ins");
                    returnValue = returnValue.Replace("<PRIORITY>", defragPriority);
                    return returnValue.Replace("<DRIVELETTER>", driveLetter.ToString());
                }

                case DefragStrategies.ONLY_DEFRAG:
                {
                    string returnValue = LoadScriptFile(@"ins\dins7.ins");
                    returnValue = returnValue.Replace("<PRIORITY>", defragPriority);
                    return returnValue.Replace("<DRIVELETTER>", driveLetter.ToString());
                }
                // AUTOMATIC also reaches the default branch, so it yields an empty script too,
                // which CreateDefragScript still writes to the file.
                case DefragStrategies.UNDEFINED:
                case DefragStrategies.NO_DEFRAG:
                default:
                    return "";
            }
        }

        private static string LoadScriptFile(string fileName)
        {
            string retValue;
            // The path is relative to the application's startup folder, not the current directory;
            // StreamReader throws if the file is missing and nothing here catches it, so
            // CreateDefragScript returns an empty file name.
            string defragScriptFile = Path.Combine(Application.StartupPath, fileName);
            using (StreamReader sr = new StreamReader(defragScriptFile))
            {
                retValue = sr.ReadToEnd();
                sr.Close();
            }
            return retValue;
        }
    }
}
