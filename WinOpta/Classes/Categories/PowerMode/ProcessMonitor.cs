using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;

namespace WinOpta.Classes.Categories.PowerMode
{
    /// <summary>
    /// Handler receives the raw WMI object for the Win32 process involved.
    /// </summary>
    public delegate void ProcessEventHandler(ManagementBaseObject win32Process);

    /// <summary>
    /// Watches processes start and end by asking WMI for the Win32_Process instances (Name,
    /// ProcessId) every two seconds, WMI process events not being used, and raises the handlers
    /// with the Win32_Process object. Processes already running at Start count as started.
    /// </summary>
    public class ProcessMonitor
    {
        private Dictionary<string, ManagementBaseObject> m_Processes = new Dictionary<string, ManagementBaseObject>();
        private Timer m_Timer;

        public event ProcessEventHandler ProcessStarted;
        public event ProcessEventHandler ProcessStopped;

        public void Start()
        {
            lock (this)
            {
                m_Processes.Clear();
            }
            m_Timer = new Timer(Poll, null, 0, 2000);
        }

        public void Stop()
        {
            if (m_Timer != null)
                m_Timer.Dispose();
            m_Timer = null;
        }

        /// <summary>
        /// Runs on a timer thread, so any failure (no WMI, a handler's error) is dropped until the
        /// next poll.
        /// </summary>
        private void Poll(object state)
        {
            lock (this)
            {
                try
                {
                    Dictionary<string, ManagementBaseObject> now = new Dictionary<string, ManagementBaseObject>();
                    foreach (ManagementBaseObject process in new ManagementObjectSearcher("SELECT Name, ProcessId FROM Win32_Process").Get())
                    {
                        now[Convert.ToString(process["ProcessId"])] = process;
                    }

                    foreach (KeyValuePair<string, ManagementBaseObject> process in now)
                    {
                        if (!m_Processes.ContainsKey(process.Key) && ProcessStarted != null)
                            ProcessStarted(process.Value);
                    }
                    foreach (KeyValuePair<string, ManagementBaseObject> process in m_Processes)
                    {
                        if (!now.ContainsKey(process.Key) && ProcessStopped != null)
                            ProcessStopped(process.Value);
                    }
                    m_Processes = now;
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
