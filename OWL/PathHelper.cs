/*
 * Splits a registry command line into program path and arguments, reporting the DLL instead for
 * rundll32 commands.
 */
using System;

namespace OWL
{
    public class PathHelper
    {
        /// <summary>
        /// Cuts after the first ".exe" in any case: C:\Windows\notepad.exe %1 gives
        /// C:\Windows\notepad.exe and %1. With no ".exe", or one ending the string, the whole
        /// trimmed input becomes newPath; empty input gives two empty strings.
        /// </summary>
        public static void GetPathAndArguments(string path, out string newPath, out string arguments)
        {
            newPath = "";
            arguments = "";
            if (string.IsNullOrEmpty(path) == false)
            {
                string tpath = path.Trim(new char[] { '"' });
                tpath = tpath.Trim(new char[] { ' ' });
                int exeIndex = tpath.IndexOf(".exe", StringComparison.InvariantCultureIgnoreCase);
                if (exeIndex > -1 &&
                    exeIndex + 4 != tpath.Length)
                {
                    newPath = tpath.Substring(0, exeIndex + 4);
                    arguments = tpath.Substring(exeIndex + 4);
                    arguments = arguments.Trim(new char[] { '"' });
                    arguments = arguments.Trim(new char[] { ' ' });
                    // C:\x\viewer.dll,Show %1 after rundll32 gives C:\x\viewer.dll and ",Show %1";
                    // without an inner ".dll", the arguments also become newPath.
                    if (newPath.EndsWith("rundll32.exe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        string argumentPath = arguments.Trim(new char[] { '"' });
                        argumentPath = argumentPath.Trim(new char[] { ' ' });
                        int dllIndex = argumentPath.IndexOf(".dll", StringComparison.InvariantCultureIgnoreCase);
                        if (dllIndex > -1 && dllIndex + 4 != argumentPath.Length)
                        {
                            newPath = argumentPath.Substring(0, dllIndex + 4);
                            arguments = argumentPath.Substring(dllIndex + 4);
                            arguments = arguments.Trim(new char[] { '"' });
                            arguments = arguments.Trim(new char[] { ' ' });
                        }
                        else
                        {
                            newPath = argumentPath;
                        }

                    }
                }
                else
                {
                    newPath = tpath;
                }
            }
        }
    }
}
