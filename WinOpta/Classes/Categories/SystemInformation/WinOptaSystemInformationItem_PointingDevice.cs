/*
 * Copies one pointing device's WMI property bag into three labelled values. The "Number of keys"
 * label is filled from NumberOfButtons as a number.
 */
using System.Collections.Generic;
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_PointingDevice : WinOptaSystemInformationItem
    {
        public const string ItemName = "Pointing device"; 
        public const string HardwareType = "Hardware type";
        public const string NumberOfKeys = "Number of keys";
        public const string Status       = "Status";
     
        /// <summary>
        /// Label keys that Update fills, in this order.
        /// </summary>
        public readonly static string[] Items = {
                                                    HardwareType,
                                                    NumberOfKeys,
                                                    Status
                                                };

        //See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_pointingDevice.asp
        public override void Update(Dictionary<string, object> mouse)
        {
            this[HardwareType] = GetString(mouse, @"HardwareType");
            this[NumberOfKeys] = GetNumber(mouse, @"NumberOfButtons");
            // Status is both the label and the WMI property name.
            this[Status]       = GetString(mouse, Status);
        }
    }
}
