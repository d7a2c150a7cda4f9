/*
 * Static entry point to the defragmentation engine. It builds a script for a drive, runs the
 * native defragmentation on a background thread while the caller waits, and raises started,
 * stopped, paused and statistics events around the run. Stop and pause are passed on only while a
 * run is marked active. It also records finished runs in settings and in the schedule file, turns
 * the age of a drive's last recorded run into a recommendation, and lists fixed drives that can be
 * read and written. Because StartDefragmentation holds a lock for the whole run, one run proceeds
 * at a time.
 */
using DefragCore.Scripts;
using JetDrive.DefragCore;
using JetDrive.Save;
using JetDriveMini.DefragCore.DataObjectClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace JetDriveMini.DefragCore
{
    public static class DefragCoreInterface
    {
        #region Fields & Const

        /// <summary>
        /// Log entries from this class appear under the DllWrapper type's logger name.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof (DllHandling.DllWrapper));
        private static readonly object SyncLock = new object();
        private static String _scriptFilePath = "";
        /// <summary>
        /// The thresholds are in days: under 12 means no need, 12 to 24 inclusive means
        /// recommended, and over 24 means highly recommended.
        /// </summary>
        private const double DefaultRedAfterXDays = 24.0;
        private const double DefaultYellowAfterXDays = 12.0;
        private static DefragStrategies _currentDefragStrategy = DefragStrategies.FAST_OPTIMIZE;

        /// <summary>
        /// Set before the worker starts and cleared when the native call returns; StopDefrag and
        /// PauseDefrag read it to decide whether a run is active.
        /// </summary>
        private static bool _threadIsRunning;
        private static readonly object SyncLock2 = new object();
        private static Thread _defragThread;
        /// <summary>
        /// Created in the static initializer, so the schedule file is loaded the first time this
        /// class is used.
        /// </summary>
        private static readonly LoadSaveSchedule LoadSaveSchedule = new LoadSaveSchedule();

        #endregion

        #region Events

        public static event DefragmentationStartedDelegate DefragmentationStarted;
        public static event DefragmentationStoppedDelegate DefragmentationStopped;
        public static event DefragStatisticsCreated StatisticsCreated;
        public static event DefragActionPerformedDelegate MovingCluster;
        public static event DefragmentationPausedDelegate DefragmentationPaused;

        #endregion

        #region Properties


        public static DefragStrategies DefaultDefragAlgorithm
        {
            get { return DefragStrategies.SORT_BY_NAME; }
        }

        #endregion

        #region EventInvoker

        private static void InvokeDefragmentationStopped(char dLetter)
        {
            var handler = DefragmentationStopped;
            if (handler != null)
                handler(dLetter);
        }

        private static void InvokeDefragmentationStarted(char dLetter, DateTime defragEndTime)
        {
            var handler = DefragmentationStarted;
            if (handler != null)
                handler(dLetter, defragEndTime);
        }

        private static void InvokeDefragmentationPaused(bool paused)
        {
            var handler = DefragmentationPaused;
            if (handler != null)
                handler(paused);
        }

        #endregion

        #region Public
        /// <summary>
        /// NO_DEFRAG, an empty script path or a missing script file all return without raising any
        /// event. A second caller blocks on the lock until the current run ends. Started is raised
        /// before the worker starts and Stopped after it ends, and the script is deleted last.
        /// </summary>
        public static void StartDefragmentation(char driveLetter, DefragStrategies defragmentationAlogrithm,
                                                int priority, DateTime defragEndTime)
        {
            if (defragmentationAlogrithm == DefragStrategies.NO_DEFRAG)
                return;


            lock (SyncLock)
            {
                String path = ScriptFileCreator.CreateDefragScript(driveLetter, defragmentationAlogrithm, priority,
                                                                   defragEndTime);

                if (String.IsNullOrEmpty(path))
                {
                    return;
                }

                if (!File.Exists(path))
                    return;


                InvokeDefragmentationStarted(driveLetter, defragEndTime);
                StartDefragThread(path, defragmentationAlogrithm);
                // Raised even when the worker failed, because StartDefragThread catches and logs
                // those errors and returns normally.
                InvokeDefragmentationStopped(driveLetter);

                ScriptFileCreator.DeleteDefragScript();
            }
        }

        /// <summary>
        /// Passes the script path and strategy to the worker through static fields, which are set
        /// before Start. It polls the running flag once a second, so it returns up to a second
        /// after the native call ends, and then resets the strategy to UNDEFINED.
        /// </summary>
        private static void StartDefragThread(string path, DefragStrategies defragmentationAlogrithm)
        {
            try
            {
                _threadIsRunning = true;
                _currentDefragStrategy = defragmentationAlogrithm;
                _scriptFilePath = path;

                Thread thread;
                lock (SyncLock2)
                {
                    thread = new Thread(TDefrag) {IsBackground = true};
                    _defragThread = thread;
                    ;
                }

                thread.Start();

                while (_threadIsRunning)
                {
                    Thread.Sleep(1000);
                }

                _currentDefragStrategy = DefragStrategies.UNDEFINED;
            }
            catch (ThreadAbortException)
            {
                // The runtime raises ThreadAbortException again after this block, so the finally
                // still runs, but the rest of StartDefragmentation is skipped.
                Console.WriteLine("Defrag Thread aborted");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                lock (SyncLock2)
                {
                    _defragThread = null;
                }
                _threadIsRunning = false;
            }
        }

        /// <summary>
        /// The finally clears the flag even when Defragment throws or the worker is aborted, so the
        /// wait loop in StartDefragThread always ends.
        /// </summary>
        private static void TDefrag()
        {
            try
            {
                // StatisticsCreated is raised on whatever thread calls this callback, not on the
                // thread that started the run.
                DllHandling.DllWrapper.Defragment(_scriptFilePath, InvokeStatisticsCreated, _currentDefragStrategy);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                _threadIsRunning = false;
            }
        }

        private static void InvokeStatisticsCreated(DllHandling.DefragStatistics statistics)
        {
            var handler = StatisticsCreated;
            if (handler != null)
                handler(statistics);
        }

        /// <summary>
        /// Stop the defrag process.
        /// </summary>
        public static void StopDefrag()
        {
            if (!_threadIsRunning)
                return;

            DllHandling.DllWrapper.Stop();
        }

        /// <summary>
        /// Pause the defrag process.
        /// </summary>
        public static void PauseDefrag()
        {
            if (!_threadIsRunning)
                return;

            // The callback raises DefragmentationPaused with the paused state it is given.
            DllHandling.DllWrapper.Pause(InvokeDefragmentationPaused);
        }


        /// <summary>
        /// This method should be called from Defrag DLL only!
        /// </summary>
        internal static void InvokeWorkingOnFileEvent()
        {
            DefragActionPerformedDelegate handler = MovingCluster;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Aborts the worker if one exists. The lock keeps the finally in StartDefragThread from
        /// clearing the reference while it is used here.
        /// </summary>
        public static void KillDefragThread()
        {
            lock (SyncLock2)
            {
                if (_defragThread == null)
                    return;
                _defragThread.Abort();
            }
        }

        #endregion

        /// <summary>
        /// Records the run in two places: per-strategy timestamps in settings, and a schedule
        /// record marked valid with an empty file list. GetDefragSuggestion reads only the schedule
        /// record.
        /// </summary>
        public static void SaveDefragmentationTime(VolumeInfoForIdentification drive, DefragStrategies strategy,
                                                   AbSettingsKeeper.SettingsKeeper settingsKeeper)
        {
            DefragStrategyHelper.SaveDefragTime(drive, strategy, settingsKeeper);

            var obj = new DriveSaveObject(DateTime.Now, drive, strategy, new List<string>(), true);
            LoadSaveSchedule.UpdateLastDefragOfDrive(obj);
        }

        public static DefragNeededStatus GetDefragSuggestion(VolumeInfoForIdentification drive)
        {
            if (drive == null)
                throw new ArgumentNullException("drive");

            // A drive with no record gets DateTime(0), year 1, so its age is huge and it is highly
            // recommended. Example: 15 days is at least 12 and at most 24, so it is recommended;
            // 24.5 days is highly recommended.
            DateTime lastTimeStamp = GetLastDefragOfDrive(drive);

            var cDate = DateTime.Now;
            TimeSpan duration = cDate - lastTimeStamp;

            if (duration.TotalDays < DefaultYellowAfterXDays)
                return DefragNeededStatus.noNeedForDefrag;
            else if (duration.TotalDays >= DefaultYellowAfterXDays &&
                     duration.TotalDays <= DefaultRedAfterXDays)
                return DefragNeededStatus.defragRecommended;
            return DefragNeededStatus.defragHighlyRecommended;
        }

        #region LastDefrag
        private static DateTime GetLastDefragOfDrive(VolumeInfoForIdentification identDrive)
        {
            var saveObj = LoadSaveSchedule.GetLastDefragOfDriveObject(identDrive);
            return saveObj != null ? saveObj.lastDefrag : new DateTime(0);
        }

        #endregion

       /// <summary>
       /// Keeps only fixed drives that pass the read check and the write test. Any exception while
       /// checking a drive skips that drive without stopping the loop.
       /// </summary>
       public static List<VolumeInfoForIdentification> GetDrives()
        {
            var tempResult = new List<VolumeInfoForIdentification>();
            var drives = Environment.GetLogicalDrives();
            foreach (var t in drives)
            {
                try
                {
                    var di = new DriveInfo(t);
                    if (di.DriveType == DriveType.Fixed && IsDriveOk(di))
                    {
                        // Drops the trailing backslash, so "C:\" becomes "C:"; a volume without a
                        // drive letter, such as "/", keeps its name.
                        var volume = di.Name.EndsWith(":\\") ? di.Name.Substring(0, di.Name.Length - 1) : di.Name;
                        var volInfo = new VolumeInfoForIdentification(volume, di.TotalSize, di.DriveFormat);

                        if (IsValidDrive(volInfo))
                            tempResult.Add(volInfo);
                    }
                }
                catch
                {

                }

            }
            return tempResult;
        }

        /// <summary>
        /// Reads the format and size and lists the root's folders and files. Any exception, such as
        /// one from a device that is not ready, returns false.
        /// </summary>
        private static bool IsDriveOk(DriveInfo di)
        {
            /*
             * Check if drive is ok.
             * Solves issue that optical drive without media breaks the program.
             */
            try
            {
                var dummy = di.DriveFormat;
                dummy = di.TotalSize.ToString();
                var root = di.RootDirectory;
                var dirs = root.GetDirectories();
                foreach (var dir in dirs)
                    dummy = dir.Name;
                var files = root.GetFiles();
                foreach (var file in files)
                    dummy = file.Name;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a test file in the volume's root and deletes it again; on "C:" the path is
        /// "C:\WinOptaTestFile". A file already there with that name is deleted first. The finally
        /// removes the test file even after a successful return, and errors there are ignored.
        /// </summary>
        private static bool IsValidDrive(VolumeInfoForIdentification identDrive)
        {
            // A volume without a drive letter ends with its separator already ("/").
            var tempPath = identDrive.driveLetter.TrimEnd('/') + "\\" + "WinOptaTestFile";
            try
            {
                if (File.Exists(tempPath))
                    File.Delete(tempPath);

                var writer = new StreamWriter(tempPath);
                writer.WriteLine("This is a test file of WinOpta!");
                writer.Close();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
            finally
            {
                try
                {
                    File.Delete(tempPath);
                }
                catch
                {

                }
            }

        }
    }
}
