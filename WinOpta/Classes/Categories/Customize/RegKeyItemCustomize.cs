/*
 * Wraps one registry value, named by hive, subkey path, value name and one of three value kinds,
 * together with the data that counts as "on" and as "off". The constructor turns the hive and kind
 * strings into a RegistryKey and a RegistryValueKind and throws on anything it cannot map, so
 * later methods can rely on both. Reads and writes go through Classes.Base.RegistryEdit. Activated
 * compares the stored data with the "on" data, change writes a given value or toggles between the
 * two states, and getBackupItem records the current state before a change. The reading and
 * changing methods catch exceptions and report null, false, or, in isNull, an absent value.
 */
using System;
using Microsoft.Win32;

namespace WinOpta.Classes.Categories.Customize
{
    public class RegKeyItemCustomize
    {
        /// <summary>
        /// Set from one of the Registry static fields, which lets getRegKey(RegistryKey) map it
        /// back to a name by reference.
        /// </summary>
        RegistryKey key;
        string path;
        string valueName;
        RegistryValueKind type;
        /// <summary>
        /// A null activated means "on" is an absent value. A null in either field makes
        /// change(null) delete the value.
        /// </summary>
        object activated;
        object deactivated;

        /// <summary>
        /// Checks arguments in the order type, root, path, value name, so the first bad one decides
        /// the exception. valuename may be empty; only null is rejected. activated and deactivated
        /// are stored unchecked.
        /// </summary>
        public RegKeyItemCustomize(string rkey, string regpath, string valuename, string typeValue, object activated, object deactivated)
        {
            if (!string.IsNullOrEmpty(typeValue))
            {
                type = getType(typeValue);
                if (type == RegistryValueKind.Unknown)
                {
                    throw new ArgumentException("RegistryType don´t exist!");
                }
            }
            else
            {
                throw new ArgumentNullException("typeValue");
            }
            if (!string.IsNullOrEmpty(rkey))
            {
                RegistryKey tmpKey = getRegKey(rkey);
                if (tmpKey == null)
                {
                    throw new ArgumentException("rkey don´t exist");
                }
                else
                {
                    key = tmpKey;
                }
            }
            else
            {
                throw new ArgumentNullException("rkey");
            }
            if (!string.IsNullOrEmpty(regpath))
            {
                key.OpenSubKey(regpath);
                path = regpath;
            }
            else
            {
                throw new ArgumentNullException("regpath");
            }
            if (valuename != null)
            {
                valueName = valuename;
            }
            else
            {
                throw new ArgumentNullException("valuename");
            }
            this.activated = activated;
            this.deactivated = deactivated;
        }

        /// <summary>
        /// Maps a hive name spelled exactly as here, for example "CurrentUser", to the matching
        /// Registry field. Any other spelling, such as "HKEY_CURRENT_USER", gives null, which the
        /// constructor turns into an ArgumentException.
        /// </summary>
        private RegistryKey getRegKey(string regkeyString)
        {
            switch (regkeyString) 
	            { 
                    case "LocalMachine":
                        return Registry.LocalMachine;
                    case "Users":
                        return Registry.Users;
                    case "CurrentUser":
                        return Registry.CurrentUser;
                    case "CurrentConfig":
                        return Registry.CurrentConfig;
                    case "PerformanceData":
                        return Registry.PerformanceData;
                    case "DynData":
                        return Registry.DynData;
                    case "ClassesRoot":
                        return Registry.ClassesRoot;
                    default:
                        return null;
	            }
        }

        /// <summary>
        /// Only REG_SZ, REG_DWORD and REG_BINARY are supported. Any other name, such as
        /// REG_EXPAND_SZ, maps to Unknown and the constructor rejects it, so type is always String,
        /// DWord or Binary after construction.
        /// </summary>
        private RegistryValueKind getType(string valueKind)
        {
            switch (valueKind) 
	            { 

                    case "REG_SZ":
                        return RegistryValueKind.String;
                    case "REG_DWORD":
                        return RegistryValueKind.DWord;
                    case "REG_BINARY":
                        return RegistryValueKind.Binary;
                
	            }
            return RegistryValueKind.Unknown;
        }

        /// <summary>
        /// Converts the raw data to the form the configured kind implies: int for DWord, byte[] for
        /// Binary, string otherwise. Convert turns a null lookup into 0 for DWord and into an empty
        /// string for String, so callers use isNull to tell absence apart. A failed conversion
        /// returns null.
        /// </summary>
        public object getValue()
        { 
            try
            {
                object val= Classes.Base.RegistryEdit.getActualValue(key, path, valueName);
                if (type == RegistryValueKind.DWord)
                {
                    return Convert.ToInt32(val);
                }
                if (type == RegistryValueKind.Binary)
                {
                    return (byte[])val;
                }
                return Convert.ToString(val);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A lookup that throws counts as an absent value here.
        /// </summary>
        public bool isNull()
        {
            try
            {
                object val = Classes.Base.RegistryEdit.getActualValue(key, path, valueName);
                if (val == null)
                {
                    return true;
                }
                return false;
            }
            catch 
            {
                return true;
            }
        }

      

        /// <summary>
        /// Inverse of the string overload, used for backups. It compares references, which matches
        /// because key was assigned from these same static fields.
        /// </summary>
        private string getRegKey(RegistryKey regkey)
        {
            if (regkey == Registry.LocalMachine)
            {
                return "LocalMachine";
            }
            if (regkey == Registry.Users)
            {
                return "Users";
            }
            if (regkey == Registry.CurrentUser)
            {
                return "CurrentUser";
            }
            if (regkey == Registry.CurrentConfig)
            {
                return "CurrentConfig";
            }
            if (regkey == Registry.PerformanceData)
            {
                return "PerformanceData";
            }
            if (regkey == Registry.DynData)
            {
                return "DynData";
            }
            if (regkey == Registry.ClassesRoot)
            {
                return "ClassesRoot";
            }
            return null;
        }

        /// <summary>
        /// Inverse of getType(string). After construction, type always has one of these three
        /// kinds, so getBackupItem never reaches the null return.
        /// </summary>
        private string getType(RegistryValueKind valueKind)
        {
            switch (valueKind)
            {

                case RegistryValueKind.String:
                    return "REG_SZ";
                case RegistryValueKind.DWord:
                    return "REG_DWORD";
                case RegistryValueKind.Binary:
                    return "REG_BINARY";
                
            }
            return null;
        }

        /// <summary>
        /// Tells whether the stored data equals the "on" data. Example with DWord and activated 0:
        /// an absent value gives true at once. A stored 0 is not null, so it falls through and the
        /// DWord branch compares 0 with 0 for true. A stored 1 gives false.
        /// </summary>
        public bool Activated()
        {
            try
            {
               
                // A null on-value means "on" is the value being absent. A "0" on-value is met by an
                // absent value as well as by a stored 0, which the comparison below finds (NoWinKeys:
                // the keys work either way).
                if (activated == null || activated.ToString().Equals("0"))
                {
                    if (isNull())
                    {
                        return true;
                    }
                    if (activated == null)
                    {
                        return false;
                    }
                }

                object val = Classes.Base.RegistryEdit.getActualValue(key, path, valueName);

                if (val == null)
                {
                    return false;
                }

                // activated is converted per kind. For DWord it may be an int or a numeric string
                // such as "1". For Binary it must be a byte[], or the cast throws and the catch
                // returns false.
                switch (type)
                {
                    case RegistryValueKind.DWord:
                        int actived = Convert.ToInt32(activated);
                        int value = Convert.ToInt32(val);

                        if (actived == value)
                        {
                            return true;
                        }
                        return false;

                    case RegistryValueKind.Binary:
                        byte[] valueBytes = (byte[])val;
                        byte[] activebytes = (byte[])activated;
                        // Compares byte by byte; arrays of different lengths never match.
                        if (valueBytes.Length == activebytes.Length)
                        {
                            for (int i = 0; i < valueBytes.Length; i++)
                            {
                                if (valueBytes[i] != activebytes[i])
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                        return false;

                    case RegistryValueKind.String:
                        string actstring = activated.ToString();
                        string actvalue = val.ToString();
                        // String data matches ignoring case under the current culture, so "True"
                        // and "true" count as equal.
                        if (actstring.Equals(actvalue, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return true;
                        }
                        return false;
                    
                    // Not reached for a constructed instance, since the constructor admits only
                    // the three kinds above.
                    default:
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Captures where the value lives and its data before a change. OldValue is null when the
        /// value is absent, rather than the 0 or empty string that getValue gives for a null
        /// lookup.
        /// </summary>
        public WinOptaCustomizeBackupKey getBackupItem()
        {
            WinOptaCustomizeBackupKey item = new WinOptaCustomizeBackupKey();
            item.Root = getRegKey(key);
            item.Path = path;
            item.Valuename = valueName;
            item.Type = getType(type);
            if (isNull())
            {
                item.OldValue = null;
            }
            else
            {
                item.OldValue = getValue();
            }
            return item;
        }

        /// <summary>
        /// A non-null value is written with the configured kind. A null value toggles: it writes
        /// deactivated if Activated is true, otherwise activated. Returns the RegistryEdit result,
        /// or false on an exception.
        /// </summary>
        public bool change(object value)
        {
            try
            {
                // When either state is null, a null request deletes the value instead of toggling,
                // whatever the current state.
                if (activated == null || deactivated == null)
                {
                    if (value == null)
                    {
                        return Classes.Base.RegistryEdit.deleteValue(key, path, valueName);
                    }
                }
                if (value == null)
                {
                    if (Activated())
                    {
                        return WinOpta.Classes.Base.RegistryEdit.changeValue(key, path, valueName, deactivated, type);
                    }
                    return WinOpta.Classes.Base.RegistryEdit.changeValue(key, path, valueName, activated, type);
                }
                return WinOpta.Classes.Base.RegistryEdit.changeValue(key, path, valueName, value, type);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
