/*
 * Collection of pointing device items; its base is given the WMI class Win32_PointingDevice.
 */
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_PointingDevices : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_PointingDevice>
    {
        public const string GroupName = @"Pointing devices";

        public WinOptaSystemInformationItem_PointingDevices() : base(@"Win32_PointingDevice"){}
    }
}
