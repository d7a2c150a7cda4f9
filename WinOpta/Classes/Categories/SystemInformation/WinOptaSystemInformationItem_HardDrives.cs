/*
 * Collection of physical disk items; its base is given the WMI class Win32_DiskDrive.
 */
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_HardDrives : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_HardDrive>
    {
        public const string GroupName = @"Hard drives";

        public WinOptaSystemInformationItem_HardDrives() : base(@"Win32_DiskDrive"){}
    }
}
