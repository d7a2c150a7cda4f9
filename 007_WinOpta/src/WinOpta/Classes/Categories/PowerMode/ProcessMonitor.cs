using System.Management;

namespace WinOpta.Classes.Categories.PowerMode
{
    /// <summary>
    /// Handler receives the raw WMI object for the Win32 process involved.
    /// </summary>
    public delegate void ProcessEventHandler(ManagementBaseObject win32Process);
}
