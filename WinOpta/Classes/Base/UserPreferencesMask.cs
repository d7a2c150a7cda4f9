using System;
using Microsoft.Win32;

namespace WinOpta.Classes.Base
{
    /// <summary>
    /// The bits of the REG_BINARY value HKCU\Control Panel\Desktop\UserPreferencesMask. Bit n is
    /// bit n % 8 of byte n / 8. Changes stay in memory until writePreferencesMask.
    /// </summary>
    public class UserPreferencesMask
    {
        private const string DesktopPath = @"Control Panel\Desktop";
        private const string ValueName = "UserPreferencesMask";

        private byte[] m_Mask = new byte[0];

        /// <summary>
        /// A missing value reads as all bits clear.
        /// </summary>
        public void readPreferencesMask()
        {
            byte[] mask = RegistryEdit.getActualValue(Registry.CurrentUser, DesktopPath, ValueName) as byte[];
            m_Mask = mask ?? new byte[0];
        }

        public bool getValue(int bit)
        {
            if (bit / 8 >= m_Mask.Length)
                return false;

            return (m_Mask[bit / 8] & (1 << (bit % 8))) != 0;
        }

        /// <summary>
        /// Lengthens the mask when the bit lies past its end.
        /// </summary>
        public void setValue(int bit, bool value)
        {
            if (bit / 8 >= m_Mask.Length)
                Array.Resize(ref m_Mask, bit / 8 + 1);

            if (value)
                m_Mask[bit / 8] |= (byte)(1 << (bit % 8));
            else
                m_Mask[bit / 8] &= (byte)~(1 << (bit % 8));
        }

        public bool writePreferencesMask()
        {
            return RegistryEdit.changeValue(Registry.CurrentUser, DesktopPath, ValueName, m_Mask, RegistryValueKind.Binary);
        }

        /// <summary>
        /// Reads the mask, writes one bit of it back to the given value and gives the value the bit
        /// had before, so a restore can be undone.
        /// </summary>
        public bool restoreValue(int bit, bool value, out bool replaced)
        {
            readPreferencesMask();
            replaced = getValue(bit);
            setValue(bit, value);
            return writePreferencesMask();
        }
    }
}
