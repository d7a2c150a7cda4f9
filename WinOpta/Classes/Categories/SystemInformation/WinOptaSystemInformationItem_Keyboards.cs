/*
 * Collection of keyboard items; its base is given the WMI class Win32_Keyboard.
 */
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_Keyboards : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_Keyboard>
    {
        public const string GroupName = @"Keyboards";

        public WinOptaSystemInformationItem_Keyboards() : base(@"Win32_Keyboard"){}
    }
}
