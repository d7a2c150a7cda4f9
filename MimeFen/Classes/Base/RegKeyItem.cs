/*
 * Binds one registry value, named by hive, subkey path and value name, to an optimized value and a
 * non-optimized value, and reads, compares, writes or removes it. The constructor checks every
 * part up front and throws on bad input. A constructed item therefore holds a known hive, a subkey
 * that existed when it was built, a value name and a REG_SZ or REG_DWORD kind. All reads and
 * writes go through RegistryEdit with the stored key, path and name. Optimized and UnOptimized
 * compare the live value with the two stored values, optimize writes the optimized one, and change
 * either writes a given value or undoes the item according to its operation.
 */
using Microsoft.Win32;
using System;


namespace MimeFen.Classes.Base
{
    /// <summary>
    /// Describes a single registry value together with its optimized and non-optimized value.
    /// </summary>
    public class RegKeyItem
    {
        #region----Fields----
        /// <summary>
        /// Hive root resolved from the name given to the constructor; getRegKey(RegistryKey) maps
        /// it back to that name for backups.
        /// </summary>
        RegistryKey key;
        string path;
        string valueName;
        /// <summary>
        /// Only String or DWord once constructed; it decides whether reads and comparisons below
        /// work on int or on string.
        /// </summary>
        RegistryValueKind type;
        /// <summary>
        /// Decides what change(null) does to undo this item: create deletes the value, change
        /// rewrites the non-optimized value, delete does nothing.
        /// </summary>
        Operation operation;
        /// <summary>
        /// May be null only for delete items; the text "/" means an empty registry value in
        /// Optimized.
        /// </summary>
        object optimizedValue;
        /// <summary>
        /// Not checked for null; UnOptimized throws ApplicationException while it is null and a
        /// value exists.
        /// </summary>
        object nonOptimizedValue;
        #endregion

        #region----Constructor----
        public RegKeyItem(string rkey, string regpath, string valuename, string typeValue, string op, object optimizedvalue, object nonOptimizedvalue)
        {
            // Operation is resolved first because the optimized-value check at the end depends on
            // it.
            if (!string.IsNullOrEmpty(op))
            {
                operation = getOperation(op);
            }
            else
                operation = Operation.create;

            // Only "REG_SZ" and "REG_DWORD" are accepted; for example "REG_BINARY" maps to Unknown
            // and throws.
            if (!string.IsNullOrEmpty(typeValue))
            {
                type = getType(typeValue);
                if (type == RegistryValueKind.Unknown)
                    throw new System.ArgumentException("RegistryType don´t exist!");
            }
            else
                throw new System.ArgumentNullException("typeValue");

            // The hive name must match one of the seven names in getRegKey exactly, case included.
            if (!string.IsNullOrEmpty(rkey))
            {
                RegistryKey rkeyRef;
                rkeyRef = getRegKey(rkey);
                if (rkeyRef == null)
                    throw new System.ArgumentException("rkey don´t exist");
                else
                    key = rkeyRef;
            }
            else
                throw new System.ArgumentNullException("rkey");

            if (!String.IsNullOrEmpty(regpath))
            {
                RegistryKey control;

                // OpenSubKey returns null for a missing subkey, so a path that does not exist at
                // construction is rejected.
                control = key.OpenSubKey(regpath);

                if (control != null)
                    path = regpath;
                else
                    throw new System.ArgumentException("regpath don´t exist");
            }
            else
                throw new System.ArgumentNullException("regpath");

            if (!String.IsNullOrEmpty(valuename))
                valueName = valuename;
            else
                throw new System.ArgumentNullException("valuename");

            // A null optimized value is allowed only when the operation is delete.
            if (optimizedvalue != null)
            {
                optimizedValue = optimizedvalue;
            }
            else if (operation == Operation.delete)
            {
                optimizedValue = optimizedvalue;
            }
            else
                throw new System.ArgumentNullException("optimizedvalue");

            nonOptimizedValue = nonOptimizedvalue;
        }

        private Microsoft.Win32.RegistryKey getRegKey(string regkeyString)
        {
            // Exact, case-sensitive match; any other text, for example "HKLM", yields null and the
            // constructor throws.
            switch (regkeyString)
            {
                case("LocalMachine"):
                    return Microsoft.Win32.Registry.LocalMachine;
                case("Users"):
                    return Microsoft.Win32.Registry.Users;
                case("CurrentUser"):
                    return Microsoft.Win32.Registry.CurrentUser;
                case("CurrentConfig"):
                    return Microsoft.Win32.Registry.CurrentConfig;
                case("PerformanceData"):
                    return Microsoft.Win32.Registry.PerformanceData;
                case("DynData"):
                    return Microsoft.Win32.Registry.DynData;
                case("ClassesRoot"):
                    return Microsoft.Win32.Registry.ClassesRoot;
            }
            return null;
        }
        private RegistryValueKind getType(string valueKind)
        {
            // Inverse of getType(RegistryValueKind) below; the two must list the same pairs for
            // backup kinds to map back.
            switch (valueKind)
            {
                case("REG_SZ"):
                    return RegistryValueKind.String;
                case("REG_DWORD"):
                    return RegistryValueKind.DWord;
            }
            return RegistryValueKind.Unknown;
        }

        /// <summary>
        /// Every text except "change" and "delete" maps to create.
        /// </summary>
        public Operation getOperation(string op)
        {
            switch (op)
            {
                case ("create"):
                    return Operation.create;
                case ("change"):
                    return Operation.change;
                case ("delete"):
                    return Operation.delete;
            }
            return Operation.create;
        }

        public object getValue()
        {
           try
           {
               object value;
               value = RegistryEdit.getActualValue(key, path, valueName);

               // DWord values come back as int and others as string; Convert turns a null read
               // into 0 or an empty string rather than null.
               if (type == RegistryValueKind.DWord)
               {
                   return Convert.ToInt32(value);
               }
               else
                   return Convert.ToString(value);
           }
           catch (Exception)
           {

               // Any failure, such as text that cannot convert to int, is reported as null.
               return null;
           }
        }
        #endregion

        public Performance.MimeFenPerformanceBackupKey getBackupItem()
        {
            // Captures hive name, path, value name, kind text and the value as it stands now, so
            // it must be built before the registry is changed.
            return new Performance.MimeFenPerformanceBackupKey()
            {
                Root = getRegKey(key),
                Path = path,
                Valuename = valueName,
                Type = getType(type),
                OldValue = getValue()
            };
        }

        private string getRegKey(RegistryKey regkey)
        {
            // Compares references with the static Registry roots; this works because the
            // constructor stored one of those same objects.
            if (regkey == Registry.LocalMachine)
                return "LocalMachine";
            else if (regkey == Registry.Users)
                return "Users";
            else if (regkey == Registry.CurrentUser)
                return "CurrentUser";
            else if (regkey == Registry.CurrentConfig)
                return "CurrentConfig";
            else if (regkey == Registry.PerformanceData)
                return "PerformanceData";
            else if (regkey == Registry.DynData)
                return "DynData";
            else if (regkey == Registry.ClassesRoot)
                return "ClassesRoot";
            else
                return null;
        }

        private string getType(RegistryValueKind valueKind)
        {
            switch (valueKind)
            {
                case (RegistryValueKind.String):
                    return "REG_SZ";
                case (RegistryValueKind.DWord):
                    return "REG_DWORD";
            }
            return null;
        }

        /// <summary>
        /// Checks if actual registry value for this key item equals to the non optimized equalValue .
        /// </summary>
        /// <returns></returns>
        public bool UnOptimized()
        {
            try
            {
                object value;
                value = RegistryEdit.getActualValue(key, path, valueName);
                // A value that reads as null never counts as un-optimized.
                if (value == null)
                    return false;
                int intNotEqualValue, intValue;
                string stringNotEqualValue, stringValue;

                // the value "/" stands for an empty registry value
                if (nonOptimizedValue != null)
                {
                    try
                    {
                        // With "/" the item is un-optimized only when the live value's text is
                        // empty, for example an empty REG_SZ, and the type switch is skipped.
                        if (nonOptimizedValue.ToString() == "/")
                        {
                            if (value.ToString().Length == 0)
                                return true;
                            else
                                return false;
                        }
                    }
                    catch { }

                    switch (type)
                    {
                        case (RegistryValueKind.String):
                            stringNotEqualValue = nonOptimizedValue.ToString();
                            stringValue = value.ToString();
                            if (stringNotEqualValue == stringValue) // return un-optimized-equality
                                return true;
                            else
                                return false;
                        case (RegistryValueKind.DWord):
                            // Compared as int, so "1" stored as text equals a live DWORD of 1;
                            // text that cannot convert throws and surfaces as
                            // ApplicationException.
                            intNotEqualValue = Convert.ToInt32(nonOptimizedValue);
                            intValue = Convert.ToInt32(value);
                            if (intNotEqualValue == intValue) // return un-optimized-equality
                                return true;
                            else
                                return false;                    
                    }
                }
                // Reached when nonOptimizedValue is null; callers get an exception rather than
                // false.
                throw new ApplicationException();
            }
            catch (Exception)
            {
                // Every failure inside, the one above included, is rethrown as a bare
                // ApplicationException.
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// Checks if the actual registry value for this key item equals to the optimized equalValue.
        /// </summary>
        /// <returns></returns>
        public bool Optimized()
        {
            try
            {
                object value;
                value = RegistryEdit.getActualValue(key, path, valueName);
                // Mirrors UnOptimized with optimizedValue; a delete item with a null optimized
                // value throws here whenever the value exists.
                if (value == null)
                    return false;
                int intEqualValue, intValue;
                string stringEqualValue, stringValue;

                // the value "/" stands for an empty registry value
                if (optimizedValue != null)
                {
                    try
                    {
                        if (optimizedValue.ToString() == "/")
                        {
                            if (value.ToString().Length == 0)
                                return true;
                            else
                                return false;
                        }
                    }
                    catch { }

                    switch (type)
                    {
                        case (RegistryValueKind.String):
                            stringEqualValue = optimizedValue.ToString();
                            stringValue = value.ToString();
                            if (stringEqualValue == stringValue) // return optimized-equality
                                return true;
                            else
                                return false;
                        case (RegistryValueKind.DWord):
                            intEqualValue = Convert.ToInt32(optimizedValue);
                            intValue = Convert.ToInt32(value);
                            if (intEqualValue == intValue) // return optimized-equality
                                return true;
                            else
                                return false;
                    }
                }
                throw new ApplicationException();
            }
            catch (Exception)
            {
                throw new ApplicationException();
            }
        }
        /// <summary>
        /// Optimized the registry value for this key. The optimized value is the optimized equal value.
        /// </summary>
        /// <returns></returns>
        public bool optimize()
        {
            // Writes optimizedValue with the stored kind and returns what RegistryEdit.changeValue
            // reports.
            return RegistryEdit.changeValue(key, path, valueName, optimizedValue, type);
        }
        /// <summary>
        /// Change the actual value to the specific value and the RegistryValueKind type
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool change(object value)
        {
            // A null argument means undo, and the item's operation picks the inverse action.
            if (value == null)
            {
                if (operation == Operation.change)
                    return RegistryEdit.changeValue(key, path, valueName, nonOptimizedValue, type);
                else if (operation == Operation.create)
                    return RegistryEdit.deleteValue(key, path, valueName);
                else
                return false;
            }
            else
            {

                // Any non-null value is written with the item's kind, whatever the operation.
                return RegistryEdit.changeValue(key, path, valueName, value, type);
            }
        }
    }// class
}
