/*
 * Works out once which Windows version and bitness the process runs on and exposes the result
 * through two static fields. The static constructor maps the platform and the major and minor
 * numbers to a WindowsVersion value and a display name, then appends the bitness and the revision.
 * The bitness comes from whether kernel32 reports a WOW64 system directory.
 */
using System;
using System.Text;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.Win32;


namespace WinOpta.Classes.Base
{
    public static class WindowsVersionInfo
    {
        /// <summary>
        /// Display form such as "Windows 7, x64bit, Revision 0": the name, the Bitness() value,
        /// then the version's revision number.
        /// </summary>
        public static string VersionString;
        public static WindowsVersion Version;

        const int MaxPath = 260;

        /// <summary>
        /// Resolved once per process from Environment.OSVersion, so every reader sees the same
        /// values. On a Unix host the Windows NT version comes from the host registry's
        /// CurrentVersion value.
        /// </summary>
        static WindowsVersionInfo()
        {
            // Starting from unknown means any version not matched below, such as NT 6.2 or 10.0,
            // keeps unknownVersion and gets the "Unknown Windows-Version" text.
            VersionString = "";
            Version = WindowsVersion.unknownVersion;

            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Unix)
            {
                object current = RegistryEdit.getActualValue(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentVersion");
                if (current != null)
                    os = new OperatingSystem(PlatformID.Win32NT, new Version(current + ".0.0"));
            }


            if (os.Platform == PlatformID.Win32Windows)
            {
                // Win9x is told apart by the minor number only: 10 is 98 and 90 is Me; any other
                // minor stays unknown.
                if (os.Version.Minor == 10)
                {
                    VersionString = "Windows 98";
                    Version = WindowsVersion.Win98;
                }
                if (os.Version.Minor == 90)
                {
                    VersionString = "Windows Me";
                    Version = WindowsVersion.WinME;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                // Only major 4, 5.0 to 5.2, and 6.0 to 6.1 are recognised; major 4 matches
                // whatever its minor number.
                if (os.Version.Major == 4)
                {
                    VersionString = "Windows NT 4.0";
                    Version = WindowsVersion.WinNT;
                }
                if (os.Version.Major == 5)
                {
                    switch (os.Version.Minor)
                    {
                        case 0:
                            VersionString = "Windows 2000";
                            Version = WindowsVersion.Win2000;
                            break;
                        case 1:
                            VersionString = "Windows XP";
                            Version = WindowsVersion.WinXP;
                            break;
                        case 2:
                            VersionString = "Windows Server 2003";
                            Version = WindowsVersion.WinServer2003;
                            break;
                    }
                }
                if (os.Version.Major == 6)
                {
                    if (os.Version.Minor == 0)
                    {
                        VersionString = "Windows Vista";
                        Version = WindowsVersion.WinVista;
                    }
                    if (os.Version.Minor == 1)
                    {
                        VersionString = "Windows 7";
                        Version = WindowsVersion.Win7;
                    }
                }
            }

            if (VersionString == "")
            {
                VersionString = "Unknown Windows-Version";
            }
            
            VersionString += ", " + Bitness();
            VersionString += ", Revision " + os.Version.Revision;
        }

        #region Windows Version Helper-Fkt.
        [DllImport("kernel32.dll")]
        static extern uint GetSystemWow64Directory(StringBuilder lpBuffer, uint uSize);

        internal static WindowsVersionBitness Bitness()
        {
            StringBuilder sb = new StringBuilder(MaxPath);
            // GetSystemWow64Directory returns the length of the path it wrote, or 0 when there is
            // no WOW64 system directory as on 32-bit Windows, so a positive value means 64-bit.
            uint bytes = GetSystemWow64Directory(sb, MaxPath);
            if (bytes > 0)
                return WindowsVersionBitness.x64bit;
            return WindowsVersionBitness.x32bit;
        }
        /// <summary>
        /// Same test as Bitness, returned as a bool.
        /// </summary>
        internal static bool is64bit()
        {
            StringBuilder sb = new StringBuilder(MaxPath);
            uint bytes = GetSystemWow64Directory(sb, MaxPath);
            return (bytes > 0);
        }
        #endregion
    }
}
