/*
 * Fills one operating system record from the first Win32_OperatingSystem and Win32_ComputerSystem
 * objects and the first Win32_TimeZone object, if any. Several display-key constants double as WMI
 * property names when passed to GetString.
 */
using System;

using System.Management;
using System.Globalization;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_OperatingSystem : WinOptaSystemInformationItem
    {
        #region Class constants

        public const String ItemName = "Operating system";

        public const String Name = "Name";

        public const String CSDVersion = "CSDVersion";

        public const String Version = "Version";

        public const String Manufacturer = "Manufacturer";

        public const string WindowsDirectory = "Windows directory";

        public const string SystemDirectory = "System directory";

        public const string RegionSchema = "Region schema";

        public const string UserName = "User name";

        public const string TimeZone = "Time zone";

        public const string InstallDate = "Install date";

        public const string NumberOfUsers = "Number of users";

        public static readonly string[] Items = new string[]
                                                                        {
                                                                            Name,
                                                                            CSDVersion,
                                                                            Version,
                                                                            Manufacturer,
                                                                            WindowsDirectory,
                                                                            SystemDirectory,
                                                                            RegionSchema,
                                                                            UserName,
                                                                            TimeZone,
                                                                            InstallDate,
                                                                            NumberOfUsers
                                                                        };


        #endregion

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public WinOptaSystemInformationItem_OperatingSystem() : base() { }

        #region Methods

        /// <summary>
        /// Update all items of the category.
        /// </summary>
        public override void Update()
        {
            WMIObject operatingSystem = RequestSingleton(Win32_OperatingSystem);
            WMIObject computerSystem = RequestSingleton(Win32_ComputerSystem);
            WMIObjects timeZones = RequestObjects(Win32_TimeZone);
            WMIObject timeZone = null;

            // With no time zone object, timeZone stays null, GetString on it falls into its catch,
            // and the time zone entry shows NotAvailable.
            if (null != timeZones && timeZones.Count > 0)
            {
                timeZone = timeZones[0];
            }
            
            this[Name] = GetString(operatingSystem, "Caption");
            // The entry stored under CSDVersion is the WMI Version value with the build number
            // appended, as "<Version> Build <BuildNumber>". The entry under Version holds the WMI
            // CSDVersion property.
            this[CSDVersion] = String.Format("{0} Build {1}", GetString(operatingSystem, WinOptaSystemInformationItem_OperatingSystem.Version), GetString(operatingSystem, "BuildNumber"));
            this[Version] = GetString(operatingSystem, WinOptaSystemInformationItem_OperatingSystem.CSDVersion);
            this[Manufacturer] = GetString(operatingSystem, WinOptaSystemInformationItem_OperatingSystem.Manufacturer);
            this[WindowsDirectory] = GetString(operatingSystem, "WindowsDirectory");
            this[SystemDirectory] = GetString(operatingSystem, "SystemDirectory");
            // GetNumber gives the user count as text, or NotAvailable for a missing or non-integer
            // value.
            this[NumberOfUsers] = GetNumber(operatingSystem, "NumberOfUsers");
            this[UserName] = GetString(computerSystem, "UserName");
            this[TimeZone] = GetString(timeZone, "DaylightName");
            // Locale is read as a hexadecimal locale identifier, so "0409" parses to 1033, and the
            // CultureInfo is built with useUserOverride false. A missing or non-hex Locale leaves
            // GetString's NotAvailable text, which Convert.ToInt32 can't parse. The exception then
            // leaves Update before RegionSchema and InstallDate are set.
            CultureInfo ci = new CultureInfo(Convert.ToInt32(GetString(operatingSystem, "Locale"),16),false);
            this[RegionSchema] = ci.DisplayName;
            // GetDateTime returns the install time with its GMT offset, or an empty string if the
            // property is missing or malformed.
            this[WinOptaSystemInformationItem_OperatingSystem.InstallDate] = GetDateTime(operatingSystem, "InstallDate");
        }

        #endregion
    }
}
