/*
 * Detects whether JetDrive is installed by looking for its uninstall entry under HKLM, in both the
 * native and the Wow6432Node uninstall paths, and starts JetDrive.exe from the install location
 * recorded there. StartJetDrive repeats the detection, then reads InstallLocation from whichever
 * of the two keys opened, preferring the native one.
 */
using Microsoft.Win32;
using System.Diagnostics;

namespace WinOpta.Classes.Categories.Defragment
{
    public class StartExternPrograms
    {
        #region Fields
        public static string REG_UNINSTALL = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        public static string REG_UNINSTALL2 = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
        #endregion
        #region PublicMethods

        public static bool IsJetDriveInstalled()
        {
            bool jetDriveExists = false;
            RegistryKey nativeUninstallKey = Registry.LocalMachine.OpenSubKey(REG_UNINSTALL + "\\JetDrive_is1");
            RegistryKey wow64UninstallKey = Registry.LocalMachine.OpenSubKey(REG_UNINSTALL2 + "\\JetDrive_is1");
            // The native entry wins; the Wow6432Node entry counts only when the native one is
            // absent.
            if (nativeUninstallKey != null)
            {
                nativeUninstallKey.Close();
                jetDriveExists = true;
            }
            else if(wow64UninstallKey != null) 
            {
                wow64UninstallKey.Close();
                jetDriveExists = true;
            }
            return jetDriveExists;
        }

        public static void StartJetDrive()
        {
            if (IsJetDriveInstalled())
            {
                RegistryKey nativeUninstallKey = Registry.LocalMachine.OpenSubKey(REG_UNINSTALL + "\\JetDrive_is1");
                RegistryKey wow64UninstallKey = Registry.LocalMachine.OpenSubKey(REG_UNINSTALL2 + "\\JetDrive_is1");
                string jetDriveDir = null;
                if (nativeUninstallKey != null)
                {
                    jetDriveDir = (string)nativeUninstallKey.GetValue("InstallLocation");
                    nativeUninstallKey.Close();
                }
                else if (wow64UninstallKey != null)
                {
                    jetDriveDir = (string)wow64UninstallKey.GetValue("InstallLocation");
                    wow64UninstallKey.Close();
                }
                // No recorded location means nothing is started.
                if (jetDriveDir == null)
                    return;
                Process proc = new Process();
                // With UseShellExecute off the file is started directly as an executable.
                proc.StartInfo.UseShellExecute = false;
                // The location is joined without a separator, so it must already end in one for
                // JetDrive.exe to be found.
                proc.StartInfo.FileName = jetDriveDir + "JetDrive.exe";
                try
                {
                    // A start failure such as a missing executable is swallowed, so the caller
                    // gets no signal.
                    proc.Start();
                }
                catch (System.ComponentModel.Win32Exception) { }
            }
        }
        #endregion
    }// class
}
