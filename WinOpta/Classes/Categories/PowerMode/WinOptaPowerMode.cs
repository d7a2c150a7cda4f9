using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.PowerMode
{
    /// <summary>
    /// PowerNow! power mode: a performance state that is on (Running) while it was started by hand
    /// (StartPowerMode) or, while activated (Activate), while one of the listed programs runs. The
    /// callers only show these states, so the states and their events are all it keeps: it makes
    /// no change to the machine. The program list is saved to and loaded from an XML file.
    /// </summary>
    public class WinOptaPowerMode
    {
        private WinOptaCategoryItems<WinOptaPowerModeItem> m_Items = new WinOptaCategoryItems<WinOptaPowerModeItem>();
        private ProcessMonitor m_Monitor = new ProcessMonitor();
        /// <summary>
        /// Process ids of the listed programs seen running while activated.
        /// </summary>
        private List<string> m_RunningPrograms = new List<string>();
        private bool m_Activated = false;
        private bool m_StartedManually = false;

        public event EventHandler ActivatedChanged;
        public event EventHandler StartChanged;

        public WinOptaPowerMode()
        {
            m_Monitor.ProcessStarted += new ProcessEventHandler(Monitor_ProcessStarted);
            m_Monitor.ProcessStopped += new ProcessEventHandler(Monitor_ProcessStopped);
        }

        public WinOptaCategoryItems<WinOptaPowerModeItem> Items
        {
            get { return m_Items; }
        }

        /// <summary>
        /// True while it watches for the listed programs.
        /// </summary>
        public bool Activated
        {
            get { return m_Activated; }
        }

        public bool StartedManually
        {
            get { return m_StartedManually; }
        }

        public bool Running
        {
            get
            {
                lock (m_RunningPrograms)
                {
                    return m_StartedManually || m_RunningPrograms.Count > 0;
                }
            }
        }

        public void Activate()
        {
            if (m_Activated)
                return;

            m_Activated = true;
            m_Monitor.Start();
            OnEvent(ActivatedChanged);
        }

        public void Deactivate()
        {
            if (!m_Activated)
                return;

            m_Monitor.Stop();
            m_Activated = false;
            int running;
            lock (m_RunningPrograms)
            {
                running = m_RunningPrograms.Count;
                m_RunningPrograms.Clear();
            }
            OnEvent(ActivatedChanged);
            if (running > 0)
                OnEvent(StartChanged);
        }

        public void StartPowerMode()
        {
            if (m_StartedManually)
                return;

            m_StartedManually = true;
            OnEvent(StartChanged);
        }

        public void StopPowerMode()
        {
            if (!m_StartedManually)
                return;

            m_StartedManually = false;
            OnEvent(StartChanged);
        }

        /// <summary>
        /// Writes the program list as XML. False when it cannot be written.
        /// </summary>
        public bool Save(string file)
        {
            return WinOptaXml.Serialize(new List<WinOptaPowerModeItem>(m_Items), file);
        }

        /// <summary>
        /// Replaces the program list with the one in the file; a missing or unreadable file leaves
        /// it empty.
        /// </summary>
        public void Load(string file)
        {
            m_Items.Clear();
            List<WinOptaPowerModeItem> items = WinOptaXml.Deserialize(typeof(List<WinOptaPowerModeItem>), file) as List<WinOptaPowerModeItem>;
            if (items == null)
                return;

            foreach (WinOptaPowerModeItem item in items)
            {
                m_Items.Add(item);
            }
        }

        private void OnEvent(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void Monitor_ProcessStarted(ManagementBaseObject win32Process)
        {
            string name = Convert.ToString(win32Process["Name"]);
            bool listed = false;
            foreach (WinOptaPowerModeItem item in m_Items)
            {
                listed |= string.Equals(Path.GetFileName(item.FileName), name, StringComparison.OrdinalIgnoreCase);
            }
            if (!listed || !m_Activated)
                return;

            bool first;
            lock (m_RunningPrograms)
            {
                m_RunningPrograms.Add(Convert.ToString(win32Process["ProcessId"]));
                first = (m_RunningPrograms.Count == 1);
            }
            if (first)
                OnEvent(StartChanged);
        }

        private void Monitor_ProcessStopped(ManagementBaseObject win32Process)
        {
            bool last;
            lock (m_RunningPrograms)
            {
                last = m_RunningPrograms.Remove(Convert.ToString(win32Process["ProcessId"])) && m_RunningPrograms.Count == 0;
            }
            if (last)
                OnEvent(StartChanged);
        }
    }
}
