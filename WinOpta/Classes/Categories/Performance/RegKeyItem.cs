/*
 * Describes one registry value by its hive, subkey path and value name, and reads and writes it
 * through RegistryEdit. The constructor used decides the mode. With an on value and an off value
 * the item is a toggle, and OnOff is true. With a value list, OnOff is false. IsEnabled compares
 * the live value with the on value, and IsOptimized compares it with the recommendation. Optimize
 * and Change write through RegistryEdit.changeValue. In on and in recommendation, the string "/"
 * means the value should be absent. GetBackupItem records the current value for a later restore,
 * so it has to run before any write.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Performance
{
    public class RegKeyItem
    {

        /// <summary>
        /// The hive root. getRegKey can name it in a backup only when it is one of the static
        /// Registry root keys.
        /// </summary>
        private RegistryKey key;
        /// <summary>
        /// A subkey path relative to key. With a MODIFY operation it is kept even when the subkey
        /// does not exist yet.
        /// </summary>
        private string path;
        private string valueName;
        private RegistryValueKind type;
        private Operation operation;

        /// <summary>
        /// Filled only by the value-list constructor.
        /// </summary>
        private List<Object> values;

        /// <summary>
        /// True only for items built with on and off values. Change(null) toggles only when this is
        /// set; otherwise it writes the value it is given.
        /// </summary>
        private bool onOff;
        /// <summary>
        /// A value of "/" here makes IsEnabled test for an absent value instead of an equal one.
        /// </summary>
        private Object on;
        private Object off;
        /// <summary>
        /// A null recommendation makes IsOptimized return true, so Optimize writes nothing. "/"
        /// means the value should be absent.
        /// </summary>
        private Object recommendation;

        public bool OnOff
        {
            get { return onOff; }
        }

        /// <summary>
        /// return a ToString value for comparing to other recommendations e.g. in Performance/Cleanup Category
        /// </summary>
        public override string ToString()
        {
            // Returns null if any part is missing, although both constructors reject a null key,
            // an empty path and an empty value name. The key's ToString gives the hive name, so a
            // value Val under HKEY_CURRENT_USER and Software\X yields
            // "HKEY_CURRENT_USERSoftware\X:Val". SimplePerformanceItem.SetRecommendation matches
            // items by this string.
            if (key != null && !string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(valueName))
            {
                return key + path + ":" + valueName;
            }
            return null;
        }

        public Object Recommendation
        {
            get { return recommendation; }
            set { recommendation = value; }
        }

        public RegKeyItem(RegistryKey regKey, string regPath, string valueName, RegistryValueKind regType, Operation op, Object on, Object off, Object recommendation)
        {
            // These checks run before any registry access and throw ArgumentException.
            if (regKey == null)
                throw new ArgumentException("RegistryKey is null");
            if (string.IsNullOrEmpty(regPath))
                throw new ArgumentException("RegistryPath is null");
            if (string.IsNullOrEmpty(valueName))
                throw new ArgumentException("ValueName is null");

            this.key = regKey;
            this.valueName = valueName;
            
            // Opens the subkey read-only only to test that it exists. A missing subkey is accepted
            // only for Operation.MODIFY; any other operation throws.
            RegistryKey reg = key.OpenSubKey(regPath, false);
            if (reg != null)
            {
                this.path = regPath;
            }
            else
            {
                if (op == Operation.MODIFY)
                {
                    this.path = regPath;
                }
                else
                {
                    throw new ArgumentException("RegistryPath not exist");
                }
            }

            this.operation = op;
            this.type = regType;
            // Toggle mode: Change(null) switches between on and off depending on IsEnabled.
            this.onOff = true;
            this.recommendation = recommendation;
            this.on = on;
            this.off = off;
        }

        public RegKeyItem(RegistryKey regKey, string regPath, string valueName, RegistryValueKind regType, Operation op, List<Object> valueList, Object recommendation)
        {
            if (regKey == null)
                throw new ArgumentException("RegistryKey is null");
            if (string.IsNullOrEmpty(regPath))
                throw new ArgumentException("RegistryPath is null");
            if (string.IsNullOrEmpty(valueName))
                throw new ArgumentException("ValueName is null");

            this.key = regKey;
            this.valueName = valueName;
            RegistryKey reg = key.OpenSubKey(regPath, false);
            if (reg != null)
            {
                this.path = regPath;
            }
            else
            {
                if (op == Operation.MODIFY)
                {
                    this.path = regPath;
                }
                else
                {
                    throw new ArgumentException("RegistryPath not exist");
                }
            }

            this.operation = op;
            this.type = regType;
            // List mode: on and off stay null, so IsEnabled throws, and Change(null) writes null
            // instead of toggling.
            this.onOff = false;
            this.recommendation = recommendation;
            this.values = valueList;
        }

        /// <summary>
        /// Checks if the item should be activated in the UI
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                // IsEnabled needs an on value, so reading it on an item built from a value list
                // throws.
                if (on == null)
                {
                    throw new ApplicationException("RegKeyItem not contains enabled value");
                }

                Object actualValue = null;
                try
                {
                    // A failed read is swallowed and then handled the same way as a missing value.
                    actualValue = RegistryEdit.getActualValue(key, this.path, this.valueName);
                }
                catch (Exception) { }

                // With "/", the item counts as enabled unless the value is present and equals off.
                // For a DWORD with off 1, a missing value or 0 gives true and 1 gives false. An
                // unparsable number gives false, and a present value of any kind other than DWORD
                // or String also gives false.
                if (on.ToString() == "/")  
                {   
                    // This is for when it's looking for the absence of a value
                    // Logic Used: If the value is not present, return true (enabled)
                    if (actualValue == null)
                    {
                        return true;
                    }
                    // The value is present, if it does not match the off value, return true (enabled)
                    if (type == RegistryValueKind.DWord)
                    {
                        try
                        {
                            int actual = Convert.ToInt32(actualValue);
                            int dist = Convert.ToInt32(off);
                            if (actual != dist) { return true; }
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else if (type == RegistryValueKind.String)
                    {
                        string dist = off.ToString();
                        string actual = actualValue.ToString();
                        if (!dist.Equals(actual))
                        {
                            return true;
                        }
                    }
                    // the value matches the off value, return false (disabled)
                    return false;
                }

                if (actualValue == null)
                {
                    // When no value is set, the regkey item is not enabled
                    return false;
                }

                switch (type)
                {
                    case RegistryValueKind.DWord:
                        try
                        {
                            // An empty value counts as not enabled before any integer conversion
                            // is tried.
                            if (String.IsNullOrEmpty(actualValue.ToString()))
                            {
                                return false;
                            }
                            int enabled = Convert.ToInt32(on);
                            int actual = Convert.ToInt32(actualValue);

                            if (enabled == actual)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch (Exception e)
                        {
                            // A conversion failure in this branch is rethrown with the hive, path,
                            // on value and actual value in the message, whereas the "/" branch
                            // returns false instead.
                            throw new Exception(e.ToString() + " Error: " + key + "\\" + path + " on=" + on + " actualValue=" + actualValue);
                        }
                    case RegistryValueKind.String:
                        string enabledstr = on.ToString();
                        string actualstr = actualValue.ToString();
                        // An exact, case-sensitive comparison of the two strings.
                        if (enabledstr == actualstr)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    default:
                        // Only the DWORD and String kinds are handled; any other kind throws, but
                        // only once a value is present.
                        throw new ApplicationException("No handle of RegistryValueKind " + type.ToString());
                }
            }
        }

        /// <summary>
        /// Checks if the item needs to be optimized
        /// </summary>
        public bool IsOptimized
        {
            get
            {
                // There is nothing to do
                if (recommendation == null)
                {
                    return true;
                }

                Object actualValue = null;
                try
                {
                    actualValue = RegistryEdit.getActualValue(key, this.path, this.valueName);
                }
                catch (Exception) { }

                // Unlike IsEnabled, an empty string also counts as absent here, so an empty value
                // satisfies a "/" recommendation.
                if (recommendation.ToString() == "/")
                {
                    // This is for when it's looking for the absence of a value
                    // Logic Used: If the value is not present, return true (optimized). 
                    if (actualValue == null || String.IsNullOrEmpty(actualValue.ToString()))
                    {
                        return true;
                    }

                    return false;
                }

                if (actualValue == null)
                {
                    // When no value is set, the item still needs optimization
                    return false;
                }

                switch (type)
                {
                    case RegistryValueKind.DWord:
                        // The recommendation is converted outside the try, so a non-numeric
                        // recommendation throws, while a non-numeric actual value only reads as
                        // not optimized. For example, recommendation 0 with a stored 0 gives true,
                        // and with a stored 1 gives false.
                        int recommended = Convert.ToInt32(recommendation);
                        try
                        {
                            int actual = Convert.ToInt32(actualValue);
                            if (recommended == actual)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    case RegistryValueKind.String:
                        // Plain string equality, so the recommendation and the stored text must
                        // match exactly.
                        string recommendedstr = recommendation.ToString();
                        string actualstr = actualValue.ToString();
                        if (recommendedstr == actualstr)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    default:
                        throw new ApplicationException("No handle of RegistryValueKind " + type.ToString());
                }
            }
        }

        /// <summary>
        /// Returns null when the read or the conversion fails, and the backup then records null as
        /// the old value. Convert.ToInt32 turns a missing value into 0, so a missing DWORD reads
        /// as 0; the backup records it as "/".
        /// </summary>
        public object GetValue()
        {
            try
            {
                // A DWORD stored as 5 comes back as the int 5; any other kind comes back as
                // Convert.ToString of the raw value.
                object value = RegistryEdit.getActualValue(key, this.path, this.valueName);
                if (type == RegistryValueKind.DWord)
                {
                    return Convert.ToInt32(value);
                }
                else
                {
                    return Convert.ToString(value);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public WinOptaPerformanceBackupKey GetBackupItem()
        {
            WinOptaPerformanceBackupKey item = new WinOptaPerformanceBackupKey();
            // Root is null for a hive that is not one of the static Registry roots, and Type is
            // null for kinds other than String and DWORD.
            item.Root = getRegKey(this.key);
            item.Path = this.path;
            item.Valuename = valueName;
            item.Type = getType(this.type);
            // This is read before any write, so it captures the value the item had before the
            // change. Callers must build the backup first. A missing value is recorded as "/", so
            // that a restore deletes it again.
            item.OldValue = this.GetValue();
            // A second raw read tells a missing value apart from a stored 0 or an empty string,
            // which GetValue alone cannot do. When GetValue already failed, OldValue stays null.
            if (item.OldValue != null && RegistryEdit.getActualValue(key, this.path, this.valueName) == null)
                item.OldValue = "/";
            return item;
        }

        private string getRegKey(RegistryKey regkey)
        {
            // Compares references with the static Registry root fields, so any other RegistryKey
            // instance maps to null.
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
        /// Gives the registry type names stored in a backup key. Only REG_SZ and REG_DWORD are
        /// produced.
        /// </summary>
        private string getType(RegistryValueKind valueKind)
        {
            switch (valueKind)
            {
                case RegistryValueKind.String:
                    return "REG_SZ";
                case RegistryValueKind.DWord:
                    return "REG_DWORD";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Optimizes the RegKeyItem
        /// </summary>
        public bool Optimize()
        {
            // Returns true without writing when the stored value already matches. Otherwise it
            // returns the result of RegistryEdit.changeValue for writing the recommendation with
            // the item's value kind.
            if (IsOptimized)
            {
                return true;
            }
            
            if (recommendation == null)
            {
                // nothing to do
                return true;
            }

            return RegistryEdit.changeValue(this.key, this.path, this.valueName, recommendation, this.type);
        }

        /// <summary>
        /// Normally toggles between true and false
        /// </summary>
        public bool Change(Object value)
        {
            // The toggle runs only for a null value on an on/off item. In every other case the
            // given value, even null, is written as is with the item's value kind.
            if (value == null && onOff)
            {
                // The current state picks which value to write. A "/" value is the value being
                // absent, which RegistryEdit.changeValue deletes.
                if (IsEnabled)
                {
                    return RegistryEdit.changeValue(this.key, this.path, this.valueName, off, this.type);
                }
                else
                {
                    return RegistryEdit.changeValue(this.key, this.path, this.valueName, on, this.type);
                }
            }
            else
            {
                return RegistryEdit.changeValue(this.key, this.path, this.valueName, value, this.type);
            }
        }
    }
}
