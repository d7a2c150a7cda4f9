/*
 * Enables the shutdown privilege in the current process's token, then asks Windows to end the
 * session with the given flags. The token is opened with adjust and query rights. The privilege's
 * locally unique id is looked up straight into the structure that AdjustTokenPrivileges then
 * receives. Only ExitWindowsEx's result is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace WinOpta
{
    /// <summary>
    /// Logs off, shuts down or restarts Windows through ExitWindowsEx, after enabling the shutdown
    /// privilege of the process.
    /// </summary>
    public static class ShutdownClass
    {
        /// <summary>
        /// These flags are passed to ExitWindowsEx unchanged, always with reason 0.
        /// </summary>
        public const int EWX_LOGOFF = 0;
        public const int EWX_SHUTDOWN = 1;
        public const int EWX_REBOOT = 2;

        private const int TOKEN_QUERY = 0x8;
        private const int TOKEN_ADJUST_PRIVILEGES = 0x20;
        private const int SE_PRIVILEGE_ENABLED = 2;

        /// <summary>
        /// Pack = 1 lays out Count, the 8-byte Luid and Attributes back to back, 16 bytes in all,
        /// holding a single privilege.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TokenPrivileges
        {
            public int Count;
            public long Luid;
            public int Attributes;
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr process, int access, ref IntPtr token);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string host, string name, ref long luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr token, bool disableAll, ref TokenPrivileges newState, int length, IntPtr previous, IntPtr returnLength);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(int flags, int reason);

        public static bool ExitWindows(int flags)
        {
            IntPtr token = IntPtr.Zero;
            TokenPrivileges privileges = new TokenPrivileges { Count = 1, Attributes = SE_PRIVILEGE_ENABLED };
            OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref token);
            LookupPrivilegeValue(null, "SeShutdownPrivilege", ref privileges.Luid);
            // A length of 0 and null pointers ask for no copy of the previous state.
            AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero);
            return ExitWindowsEx(flags, 0);
        }
    }
}
