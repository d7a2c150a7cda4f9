/*
 * Collection of CD-ROM drive items; its base is given the WMI class Win32_CDRomDrive.
 */
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_CdRomDrives : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_CdRomDrive>
    {
        public const string GroupName = @"Other drives";

        public WinOptaSystemInformationItem_CdRomDrives() : base(@"Win32_CDRomDrive"){}
    }
}
