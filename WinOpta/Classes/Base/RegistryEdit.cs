using System;
using Microsoft.Win32;

namespace WinOpta.Classes.Base
{
    /// <summary>
    /// Reads, writes and deletes one registry value given by root key, subkey path and value name.
    /// </summary>
    public static class RegistryEdit
    {
        /// <summary>
        /// Null when the subkey or the value is missing.
        /// </summary>
        public static object getActualValue(RegistryKey root, string path, string name)
        {
            using (RegistryKey key = root.OpenSubKey(path, false))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        /// <summary>
        /// Creates the subkey if needed and writes the value as the given kind, converting a number
        /// given for a string or a string given for a DWORD; false on failure. "/" stands for the
        /// value being absent and deletes it.
        /// </summary>
        public static bool changeValue(RegistryKey root, string path, string name, object value, RegistryValueKind kind)
        {
            try
            {
                if (value == null)
                    return false;
                if (value.ToString() == "/")
                    return deleteValue(root, path, name);
                if (kind == RegistryValueKind.String)
                    value = Convert.ToString(value);
                else if (kind == RegistryValueKind.DWord)
                    value = Convert.ToInt32(value);

                using (RegistryKey key = root.CreateSubKey(path))
                {
                    key.SetValue(name, value, kind);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A value or subkey that is already missing counts as deleted.
        /// </summary>
        public static bool deleteValue(RegistryKey root, string path, string name)
        {
            try
            {
                using (RegistryKey key = root.OpenSubKey(path, true))
                {
                    if (key != null)
                        key.DeleteValue(name, false);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
