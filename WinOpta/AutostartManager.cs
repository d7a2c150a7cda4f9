using System;





using Microsoft.Win32;

using System.Windows.Forms;

using WinOpta.Classes;



namespace WinOpta

{
    /// <summary>
    /// Keeps launch at logon in step with a flag: a value in the machine's run key on Windows XP, a
    /// scheduled logon task on every other version.
    /// </summary>
    class AutostartManager

    {

        public static bool AutostartEnabled

        {

            get

            {

                // The XP check is a substring match on the OS description, so any description
                // containing "Windows XP" takes the registry path.
                return OSInfoHelper.getOSInfo().Contains("Windows XP") ? AutoStartEnabledXP(Config.Item.ApplicationName) : AbScheduler.ScheduleTask.StaticJobIsScheduled(WinOpta.Classes.Config.Item.ApplicationName);

            }

        }

        public static void SyncAutostart(bool autostart)

        {

            // Only SecurityException is swallowed; on that the autostart state is left as it was
            // and the caller is not told.
            try //Catch SecurityExceptions due not enough privileges

            {

                if (OSInfoHelper.getOSInfo().Contains("Windows XP"))

                {

                    SetStartupXP(Config.Item.ApplicationName, autostart);

                }

                else

                {

                    // Checked once before acting, so enabling never creates a second task with the
                    // same name and disabling skips removal when nothing exists.
                    bool taskExists = AbScheduler.ScheduleTask.StaticJobIsScheduled(WinOpta.Classes.Config.Item.ApplicationName);

                    if (!autostart) //should no longer be autostarted

                    {

                        if (taskExists) //if a scheduled task exists

                        {

                            AbScheduler.ScheduleTask.RemoveJobFromScheduler(WinOpta.Classes.Config.Item.ApplicationName);

                        }

                    }

                    if (autostart && !taskExists) //should be autostarted, but no task is existing yet

                    {

                        // The task points at the entry assembly's location, so it launches
                        // whatever executable started this process.
                        string AppPath = System.Reflection.Assembly.GetEntryAssembly().Location;

                        // The logon task passes "-m", the same argument the XP run key value
                        // appends to the executable path.
                        AbScheduler.ScheduleTask job = new AbScheduler.ScheduleTask(AppPath, Config.Item.ApplicationName, "-m");

                        job.CreateLogonTask();

                    }



                }

            }

            catch (System.Security.SecurityException)

            {

                //do nothing

            }

        }

        /// <summary>
        /// Same steps as the overload above, but for a caller-supplied task or run value name
        /// instead of the configured application name.
        /// </summary>
        public static void SyncAutostart(bool autostart, string appName)
        {

            try //Catch SecurityExceptions due not enough privileges

            {

                if (OSInfoHelper.getOSInfo().Contains("Windows XP"))

                {

                    SetStartupXP(appName, autostart);

                }

                else

                {

                    bool taskExists = AbScheduler.ScheduleTask.StaticJobIsScheduled(appName);

                    if (!autostart) //should no longer be autostarted

                    {

                        if (taskExists) //if a scheduled task exists

                        {

                            AbScheduler.ScheduleTask.RemoveJobFromScheduler(appName);

                        }

                    }

                    if (autostart && !taskExists) //should be autostarted, but no task is existing yet

                    {

                        string AppPath = System.Reflection.Assembly.GetEntryAssembly().Location;

                        AbScheduler.ScheduleTask job = new AbScheduler.ScheduleTask(AppPath, appName, "-m");

                        job.CreateLogonTask();

                    }



                }

            }

            catch (System.Security.SecurityException)

            {

                //do nothing

            }

        }





        /// <summary>

        /// Sets the application to auto start.

        /// </summary>

        /// <param name="AppName">Name of the app.</param>

        /// <param name="enable">if set to <c>true</c> [enable].</param>

        private static void SetStartupXP(string AppName, bool enable)

        {

            string runKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

            RegistryKey reg = Registry.LocalMachine.OpenSubKey(runKey);

            if (enable)

            {

                // An existing value is left untouched, even if it holds a different path.
                if (reg.GetValue(AppName) == null)

                {

                    // Key doesn't exist; create it.

                    reg.Close();

                    // The first handle is read-only, so writing needs a second handle opened with
                    // write access.
                    reg = Registry.LocalMachine.OpenSubKey(runKey, true);

                    reg.SetValue(AppName, System.Windows.Forms.Application.ExecutablePath.ToString() + " -m");

                    reg.Close();

                }

            }

            else

            {

                // remove startup

                reg = Registry.LocalMachine.OpenSubKey(runKey, true);

                // Passing false makes deleting a value that does not exist a no-op instead of an
                // exception.
                reg.DeleteValue(AppName, false);

                reg.Close();

            }

        }



        /// <summary>

        /// Determines whether the application is auto starting.

        /// </summary>

        /// <param name="AppName">Name of the app.</param>

        /// <returns>

        /// 	<c>true</c> if [is in startup] [the specified app name]; otherwise, <c>false</c>.

        /// </returns>

        private static bool AutoStartEnabledXP(string AppName)

        {

            string runKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

            RegistryKey reg = Registry.LocalMachine.OpenSubKey(runKey);



            // A missing run key counts as autostart being off.
            if (reg != null && reg.GetValue(AppName) != null)

                return true;



            return false;

        }

    }

}
