using System;
using System.ServiceProcess;
using System.Xml.Serialization;
using Microsoft.Win32;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Services
{
    /// <summary>
    /// One Windows service: names and run state from its service controller, description and start
    /// mode from HKLM\SYSTEM\CurrentControlSet\Services\&lt;name&gt; (Start 2 is automatic, delayed
    /// when DelayedAutostart is 1; 4 is disabled; any other value reads as manual). The state is
    /// kept in the item, so a serialized copy (a backup or a recommendation) holds the state it had.
    /// </summary>
    public class WinOptaServiceItem : WinOptaCategoryItem
    {
        /// <summary>
        /// The start mode strings, as the services menu passes them to SetStartMode.
        /// </summary>
        public static class StartMode
        {
            public const string Auto = "Auto", AutoDelayed = "AutoDelayed", Manual = "Manual", Disabled = "Disabled";
        }

        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";

        /// <summary>
        /// Null in serialized copies, which only hold a state.
        /// </summary>
        private ServiceController m_Controller;

        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public ServiceControllerStatus Status { get; set; }
        public string ServiceStartMode { get; set; }

        [XmlIgnore]
        public bool IsRunning
        {
            get { return Status == ServiceControllerStatus.Running; }
        }

        [XmlIgnore]
        public new WinOptaServiceItem Recommendation
        {
            get { return (WinOptaServiceItem)base.Recommendation; }
            set { base.Recommendation = value; }
        }

        public WinOptaServiceItem()
        {
        }

        public WinOptaServiceItem(ServiceController controller)
        {
            m_Controller = controller;
            ServiceName = controller.ServiceName;
            DisplayName = controller.DisplayName;
            Status = controller.Status;
            ServiceStartMode = StartMode.Manual;

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + ServiceName))
            {
                if (key == null)
                    return;

                Description = key.GetValue("Description") as string;
                int start = Convert.ToInt32(key.GetValue("Start", (int)System.ServiceProcess.ServiceStartMode.Manual));
                if (start == (int)System.ServiceProcess.ServiceStartMode.Automatic)
                    ServiceStartMode = Convert.ToInt32(key.GetValue("DelayedAutostart", 0)) == 1 ? StartMode.AutoDelayed : StartMode.Auto;
                else if (start == (int)System.ServiceProcess.ServiceStartMode.Disabled)
                    ServiceStartMode = StartMode.Disabled;
            }
        }

        /// <summary>
        /// Starts the service and waits for it to run, after backing up the state before. False
        /// when the controller refuses (a disabled service, one already running) or the wait times out.
        /// </summary>
        public bool Start()
        {
            WinOptaServiceItem old = CloneState();
            Backup(old);
            bool result = SetStatus(ServiceControllerStatus.Running);
            OnItemChanged(old, this);
            return result;
        }

        /// <summary>
        /// Stops the service like Start starts it.
        /// </summary>
        public bool Stop()
        {
            WinOptaServiceItem old = CloneState();
            Backup(old);
            bool result = SetStatus(ServiceControllerStatus.Stopped);
            OnItemChanged(old, this);
            return result;
        }

        /// <summary>
        /// Writes the start mode after backing up the state before. False for an unknown mode or
        /// when the service's key cannot be written.
        /// </summary>
        public bool SetStartMode(string mode)
        {
            WinOptaServiceItem old = CloneState();
            Backup(old);
            bool result = WriteStartMode(mode);
            OnItemChanged(old, this);
            return result;
        }

        /// <summary>
        /// Brings the service to the given start mode, then to the given run state (so a disabled
        /// service can be enabled and started). Returns the state before, for a backup, or null when
        /// nothing differed; OperationSucceeded tells whether every step worked.
        /// </summary>
        public WinOptaCategoryItem ApplyChange(ServiceControllerStatus status, string startMode)
        {
            bool run = (status == ServiceControllerStatus.Running);
            if (run == IsRunning && startMode == ServiceStartMode)
            {
                m_OperationSucceeded = true;
                return null;
            }

            WinOptaServiceItem old = CloneState();
            m_OperationSucceeded = true;
            if (startMode != ServiceStartMode)
                m_OperationSucceeded = WriteStartMode(startMode);
            if (run != IsRunning)
                m_OperationSucceeded &= SetStatus(run ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped);

            OnItemChanged(old, this);
            return old;
        }

        /// <summary>
        /// Brings the service to the run state and start mode of the given service item.
        /// </summary>
        public override WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            WinOptaServiceItem target = (WinOptaServiceItem)item;
            return ApplyChange(target.Status, target.ServiceStartMode);
        }

        public override WinOptaCategoryItem ApplyRecommendation()
        {
            if (Recommendation == null || !ApplyRecommendationValue || Ignored)
            {
                m_OperationSucceeded = true;
                return null;
            }
            return Apply(Recommendation);
        }

        /// <summary>
        /// A recommendation applies when its run state or start mode differs from the current one.
        /// </summary>
        protected override void UpdateRecommendationValue()
        {
            m_ApplyRecommendationValue = Recommendation != null &&
                (IsRunning != Recommendation.IsRunning || ServiceStartMode != Recommendation.ServiceStartMode);
        }

        private WinOptaServiceItem CloneState()
        {
            WinOptaServiceItem clone = (WinOptaServiceItem)SerializedClone();
            clone.ignored = ignored;
            return clone;
        }

        /// <summary>
        /// The status is read back from the controller whether or not the request worked.
        /// </summary>
        private bool SetStatus(ServiceControllerStatus status)
        {
            bool result = true;
            try
            {
                if (status == ServiceControllerStatus.Running)
                    m_Controller.Start();
                else
                    m_Controller.Stop();

                m_Controller.WaitForStatus(status, TimeSpan.FromSeconds(30));
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                Status = m_Controller.Status;
            }
            return result;
        }

        private bool WriteStartMode(string mode)
        {
            int start;
            if (mode == StartMode.Auto || mode == StartMode.AutoDelayed)
                start = (int)System.ServiceProcess.ServiceStartMode.Automatic;
            else if (mode == StartMode.Manual)
                start = (int)System.ServiceProcess.ServiceStartMode.Manual;
            else if (mode == StartMode.Disabled)
                start = (int)System.ServiceProcess.ServiceStartMode.Disabled;
            else
                return false;

            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + ServiceName, true))
                {
                    key.SetValue("Start", start, RegistryValueKind.DWord);
                    if (start == (int)System.ServiceProcess.ServiceStartMode.Automatic)
                        key.SetValue("DelayedAutostart", mode == StartMode.AutoDelayed ? 1 : 0, RegistryValueKind.DWord);
                }
            }
            catch (Exception)
            {
                return false;
            }

            ServiceStartMode = mode;
            return true;
        }
    }
}
