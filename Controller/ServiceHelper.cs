using System.ServiceProcess;
using Microsoft.Win32;

namespace Controller
{
    /// <summary>
    /// Sets a service's start mode where Windows keeps it: the Start value of
    /// HKLM\SYSTEM\CurrentControlSet\Services\&lt;name&gt; (2 automatic, 3 manual, 4 disabled).
    /// </summary>
    public static class ServiceHelper
    {
        public static void ChangeStartMode(ServiceController service, ServiceStartMode mode)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + service.ServiceName))
            {
                key.SetValue("Start", (int)mode, RegistryValueKind.DWord);
            }
        }
    }
}
