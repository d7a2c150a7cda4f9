/*
 * Connects controllers to the static defragmentation core in both directions. Attaching subscribes
 * the controller's handlers to the core's paused, started, stopped and statistics events, and
 * subscribes this class to the controller's start, stop and pause requests; detaching undoes both.
 * One lock guards the attached list and every subscription change. Start requests go to the thread
 * pool, because the core's start call does not return until the whole run has finished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DefragCore;
using log4net.Repository.Hierarchy;

namespace JetDriveMini.DefragCore.Controller
{
    public static class ControllerAcceptor
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof (ControllerAcceptor));

        private static readonly List<IDefragmentationController> AttachedControllers =
            new List<IDefragmentationController>();

        private static readonly object Synclock = new object();


        /// <summary>
        /// There is no duplicate check: attaching the same controller twice stores it twice and
        /// subscribes each handler twice, and one detach then removes only one of each.
        /// </summary>
        public static void AcceptDefragmentationController(IDefragmentationController controller)
        {
            lock (Synclock)
            {
                AttachedControllers.Add(controller);
                DefragCoreInterface.DefragmentationPaused += controller.DefragmentationPaused;
                DefragCoreInterface.DefragmentationStarted += controller.DefragmentationStarted;
                DefragCoreInterface.DefragmentationStopped += controller.DefragmentationStopped;
                DefragCoreInterface.StatisticsCreated += controller.StatisticsCreated;

                controller.StartDefragmentationEvent += StartDefragmentation;
                controller.StopDefragmentationEvent += StopDefragmentation;
                controller.PauseOrRestartDefragmentation += PauseOrRestartDefragmentation;
            }
        }

        public static void DeattachDefragmentationController(IDefragmentationController controller)
        {
            lock (Synclock)
            {
                // A controller that is not attached is ignored, so a second detach of the same
                // controller does nothing.
                if (!AttachedControllers.Contains(controller))
                    return;

                DefragCoreInterface.DefragmentationPaused -= controller.DefragmentationPaused;
                DefragCoreInterface.DefragmentationStarted -= controller.DefragmentationStarted;
                DefragCoreInterface.DefragmentationStopped -= controller.DefragmentationStopped;
                DefragCoreInterface.StatisticsCreated -= controller.StatisticsCreated;

                controller.StartDefragmentationEvent -= StartDefragmentation;
                controller.StopDefragmentationEvent -= StopDefragmentation;
                controller.PauseOrRestartDefragmentation -= PauseOrRestartDefragmentation;

                AttachedControllers.Remove(controller);
            }
        }

        /// <summary>
        /// Returns a copy, so callers can iterate it without holding the lock while other threads
        /// attach or detach.
        /// </summary>
        public static List<IDefragmentationController> GetDefragmentationControllers()
        {
            lock (Synclock)
            {
                var tempCon = new List<IDefragmentationController>();
                tempCon.AddRange(AttachedControllers);
                return tempCon;
            }
        }

        private static void PauseOrRestartDefragmentation()
        {
            DefragCoreInterface.PauseDefrag();
        }

        /// <summary>
        /// The drive letter is not used; the stop applies to whatever run is active, and the core
        /// returns at once when none is.
        /// </summary>
        private static void StopDefragmentation(char driveletter)
        {
            DefragCoreInterface.StopDefrag();
        }

        private static void StartDefragmentation(char driveletter, DateTime defragEndTime)
        {
            // The core holds its lock and waits for the whole run, so starting it here would block
            // the controller that raised the request.
            ThreadPool.QueueUserWorkItem(delegate { TStartDefragmentation(driveletter, defragEndTime); });
        }

        /// <summary>
        /// Exceptions are logged rather than thrown, because an unhandled exception on a
        /// thread-pool thread ends the process.
        /// </summary>
        private static void TStartDefragmentation(char driveletterObj, object defragEndTime)
        {
            try
            {
                var tempDrive = driveletterObj;
                // Always uses the core's default algorithm, SORT_BY_NAME, with priority 100.
                DefragCoreInterface.StartDefragmentation(tempDrive, DefragCoreInterface.DefaultDefragAlgorithm, 100,
                                                         (DateTime) defragEndTime);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
