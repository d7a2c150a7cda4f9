/*
 * Fills one system overview record from the first operating system, computer system and BIOS
 * objects returned by WMI. Manufacturer and Model double as WMI property names for the computer
 * system and BIOS lookups.
 */
using System;

using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_SystemOverview : WinOptaSystemInformationItem
    {
        #region Class constants

        public const String ItemName = "System overview";

        public const String Name = "Name";

        public const String Manufacturer = "Manufacturer";

        public const String Model = "Model";

        public const String Type = "Type";

        public const String BiosVersion = "BIOS version";

        public const String SMBiosVersion = "SMBios version";

        public const String StartDevice = "Start device";

        public static readonly string[] Items = new string[]
                                                        {
                                                            Name,
                                                            Manufacturer,
                                                            Model,
                                                            Type,
                                                            BiosVersion,
                                                            SMBiosVersion,
                                                            StartDevice
                                                        };
        #endregion

        /// <summary>
        /// Standard constructor
        /// </summary>
        public WinOptaSystemInformationItem_SystemOverview() : base() { }

        #region Methods

        /// <summary>
        /// Update all items of the category.
        /// </summary>
        public override void Update()
        {
            // RequestSingleton indexes the first result, so a class with no objects throws out of
            // Update before any entry is set.
            WMIObject operationSystem = WinOptaSystemInformationItem.RequestSingleton(Win32_OperatingSystem);
            WMIObject computerSystem = WinOptaSystemInformationItem.RequestSingleton(Win32_ComputerSystem);
            WMIObject BIOS = WinOptaSystemInformationItem.RequestSingleton(Win32_BIOS);

            this[Name] = GetString(computerSystem, "Caption");
            this[Manufacturer] = GetString(computerSystem, WinOptaSystemInformationItem_SystemOverview.Manufacturer);
            this[Model] = GetString(computerSystem, WinOptaSystemInformationItem_SystemOverview.Model);
            this[Type] = GetString(computerSystem, "SystemType");
            this[SMBiosVersion] = GetString(BIOS, "SMBIOSBIOSVersion");
            this[StartDevice] = GetString(operationSystem, "SystemDevice");
            // BiosVersion combines the BIOS manufacturer, the SMBIOS version and the release date
            // in the current culture's short date format, as "<manufacturer> <version>, <date>".
            // GetDate returns an empty string for a missing or malformed date, so the text then
            // ends in a comma and space.
            this[BiosVersion] = String.Format("{0} {1}, {2}", GetString(BIOS,WinOptaSystemInformationItem_SystemOverview.Manufacturer), GetString(BIOS, "SMBIOSBIOSVersion"), GetDate(BIOS, "ReleaseDate"));
        }

        #endregion
    }
}
