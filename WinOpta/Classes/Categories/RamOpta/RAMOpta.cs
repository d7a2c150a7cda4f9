using WinOpta.Classes.Backup;
using WinOpta.Classes.Base;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WinOpta.Classes.Categories.RamOpta
{
    /// <summary>
    /// Carries no value; listeners read the enabled state themselves.
    /// </summary>
    public delegate void RAMOptaEnabledChanged();

    /// <summary>
    /// RAM optimizer: frees physical memory by emptying the working sets of the processes it may
    /// open (psapi EmptyWorkingSet), on OptimizeRam and, while enabled, once a minute.
    /// </summary>
    public class RAMOpta
    {
        private const uint PROCESS_SET_QUOTA = 0x0100, PROCESS_QUERY_INFORMATION = 0x0400;

        [DllImport("kernel32.dll")]
        private static extern IntPtr OpenProcess(uint desiredAccess, bool inheritHandle, int processId);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        [DllImport("psapi.dll")]
        private static extern bool EmptyWorkingSet(IntPtr process);

        private System.Threading.Timer m_Timer;

        public event RAMOptaEnabledChanged enabledChanged;

        public bool Enabled
        {
            get { return m_Timer != null; }
        }

        public void startRamOptimizer()
        {
            if (m_Timer != null)
                return;

            m_Timer = new System.Threading.Timer(Timer_Tick, null, 0, 60000);
            OnEnabledChanged();
        }

        public void stopRamOptimizer()
        {
            if (m_Timer == null)
                return;

            m_Timer.Dispose();
            m_Timer = null;
            OnEnabledChanged();
        }

        /// <summary>
        /// Processes that cannot be opened (gone, or not ours to change) are skipped.
        /// </summary>
        public void OptimizeRam()
        {
            foreach (Process process in Process.GetProcesses())
            {
                IntPtr handle = OpenProcess(PROCESS_QUERY_INFORMATION | PROCESS_SET_QUOTA, false, process.Id);
                if (handle == IntPtr.Zero)
                    continue;

                EmptyWorkingSet(handle);
                CloseHandle(handle);
            }
        }

        private void OnEnabledChanged()
        {
            if (enabledChanged != null)
                enabledChanged();
        }

        /// <summary>
        /// Runs on a timer thread, so a failure waits for the next tick.
        /// </summary>
        private void Timer_Tick(object state)
        {
            try
            {
                OptimizeRam();
            }
            catch (Exception)
            {
            }
        }
    }
}
