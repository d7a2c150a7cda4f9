/*
 * Copies one printer's WMI property bag into three labelled values. The Name constant holds
 * "Caption", so that label is shown as "Caption" and is read from the Caption property.
 */
using System.Collections.Generic;
using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_Printer : WinOptaSystemInformationItem
    {
        public const string ItemName = "Printer";
        public const string Name = "Caption";
        public const string Driver = "Driver";
        public const string PortName = "Port name";
        
        public readonly static string[] Items = {
                                                    Name,
                                                    Driver,
                                                    PortName
                                                };

        public override void Update(Dictionary<string, object> printer)
        {
            // Driver reads DriverName and PortName reads PortName, while Name uses its constant as
            // the key.
            this[Name] = GetString(printer, Name);
            this[Driver] = GetString(printer, @"DriverName");
            this[PortName] = GetString(printer, @"PortName");
        }
    }
}
