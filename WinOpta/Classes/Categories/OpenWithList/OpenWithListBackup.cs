/*
 * Registry backup records for the open-with list are modelled here and written back to the
 * registry. RegistryBackupKey holds one record: a full registry path, a name, a value and an
 * entry-type name. OpenWithListBackupItem groups those records with the operation that produced
 * them. WinOptaOpenWithList.Apply walks the records, turns each path into an opened key through
 * GetRegistryKeyFromString, and then writes values, MRU order or subkeys depending on the
 * operation and entry type. Restore simply calls Apply, and any record that fails is passed over
 * without stopping the rest.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ServiceProcess;
using System.Security.Principal;
using Microsoft.Win32;
using WinOpta.Classes;
using ICSharpCode.SharpZipLib;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.OpenWithList
{
    /// <summary>
    /// This is abstraction class for registry keys to backup
    /// </summary>
    public class RegistryBackupKey
    {
        /// <summary>
        /// Full path whose first segment must be HKEY_CLASSES_ROOT, HKEY_LOCAL_MACHINE or
        /// HKEY_CURRENT_USER. Any other first segment makes Apply skip the record.
        /// </summary>
        public string Key {get;set;}

        /// <summary>
        /// Depending on entry type and operation, this is a value name, an MRU letter, or the name
        /// of a subkey to recreate.
        /// </summary>
        public string ValueKey {get;set;}

        public string Value { get; set; }

        /// <summary>
        /// Stored as text and parsed with Enum.Parse against the private EntryType enum in
        /// WinOptaOpenWithList, so it must be one of those names or their numbers.
        /// </summary>
        public string EntryType { get; set; }

        public RegistryBackupKey()
        {
        }

        public RegistryBackupKey(string key, string valueKey, string value, string entryType)
        {
            this.Key = key;
            this.Value = value;
            this.ValueKey = valueKey;
            this.EntryType = entryType;
        }
    }


    /// <summary>
    /// This is implementation for open with list backup items
    /// </summary>
    public class OpenWithListBackupItem : WinOptaCategoryItem
    {
        private string _name;
        private string _application;
        /// <summary>
        /// Selects the restore branch in Apply. Only DELETED and CLEANED cause any writes.
        /// </summary>
        private OperationDone _doneOperation;
        /// <summary>
        /// Starts as an empty list, so a new item never holds null unless the setter assigns it.
        /// </summary>
        private List<RegistryBackupKey> _backupKeys = new List<RegistryBackupKey>();
 
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Application
        {
            get { return _application; }
            set { _application = value; }
        }

        public OperationDone DoneOperation
        {
            get { return _doneOperation; }
            set { _doneOperation = value; }
        }

        public List<RegistryBackupKey> BackupKeys 
        { 
            get { return _backupKeys; } 
            set { _backupKeys = value; } 
        }

        public OpenWithListBackupItem()
        {

        }
        public OpenWithListBackupItem(string name, string application, OperationDone operation)
        {
            this._name = name;
            this._application = application;
            this._doneOperation = operation;
        }

        public OpenWithListBackupItem Restore()
        {
            return null;
        }

    }
    

    /// <summary>
    /// This is items for open with list category
    /// </summary>
    public class WinOptaOpenWithListItems : WinOptaCategoryItems<OpenWithListBackupItem>
    {
        public WinOptaOpenWithListItems()
            : base() 
        {

        }
    }


    /// <summary>
    /// This is most basic class for open with list category
    /// </summary>
    public class WinOptaOpenWithList : WinOptaCategory<WinOptaOpenWithListItems>
    {
        /// <summary>
        /// The names are what RegistryBackupKey.EntryType holds. Apply treats CurrentUser and
        /// AllUserRoot specially, and every other member goes to the plain value write.
        /// </summary>
        private enum EntryType : int
        {
            CurrentUser = 0,
            CurrentUserId = 1,
            AllUserRoot = 2,
            AllUserRootId = 3,
            ApplicationFileAssociation = 4,
            ApplicationFileAssociation32 = 5,
            PerceivedType = 6,
            StandardApplication = 7,
            StandardApplicationRoot = 8,
        }

        /// <summary>
        /// Writes backup records back to the registry. DELETED items rewrite values, MRU entries or
        /// subkeys; CLEANED items only recreate subkeys. A record that throws is skipped and the
        /// remaining records are still restored. This method always returns null.
        /// </summary>
        public override WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            try
            {
                // Items of any other type fall through and nothing is written.
                if (item != null && item is OpenWithListBackupItem)
                {
                    OpenWithListBackupItem oItem = item as OpenWithListBackupItem;
                    // Any other operation, or a null or empty record list, leaves the registry
                    // untouched.
                    if (oItem.DoneOperation == OperationDone.DELETED && oItem.BackupKeys != null && oItem.BackupKeys.Count > 0)
                    {
                        #region Restore Item
                        foreach (RegistryBackupKey key in oItem.BackupKeys)
                        {
                            try
                            {
                            // EntryType holds an enum name or its number as text. An unknown name
                            // throws, which skips that record.
                            EntryType type = (EntryType)Enum.Parse(typeof(EntryType), key.EntryType);
                            // Yields a writable subkey or a hive root. Null, for an unknown hive
                            // or a missing subkey, skips the record.
                            RegistryKey regKey = GetRegistryKeyFromString(key.Key);
                            if (regKey != null)
                            {
                                if (type == EntryType.CurrentUser)
                                {
                                    // Both the MRU letter and the stored value are required,
                                    // otherwise the record is ignored.
                                    if (!String.IsNullOrEmpty(key.ValueKey) && !String.IsNullOrEmpty(key.Value))
                                    {
                                        // MRUList keeps the entry letters in order. With list "ab"
                                        // and ValueKey "c" the list becomes "abc". Contains is a
                                        // substring test, so a letter already present is not added
                                        // twice. A missing or empty MRUList is not created; only
                                        // the value is written.
                                        string list = regKey.GetValue("MRUList") as string;
                                        if (!String.IsNullOrEmpty(list))
                                        {
                                            if (!list.Contains(key.ValueKey))
                                            {
                                                list += key.ValueKey;
                                                regKey.SetValue("MRUList", list);
                                            }
                                        }
                                        regKey.SetValue(key.ValueKey, key.Value);
                                    }
                                }
                                else if (type == EntryType.AllUserRoot)
                                {
                                    if (!String.IsNullOrEmpty(key.ValueKey))
                                    {
                                        // CreateSubKey opens the subkey if it already exists, so
                                        // restoring twice does no harm.
                                        regKey.CreateSubKey(key.ValueKey);
                                    }
                                }
                                else
                                {
                                    // A null Value is written as an empty string so the value name
                                    // exists again. A null or empty ValueKey targets the key's
                                    // default value.
                                    if (key.Value != null)
                                    {
                                        regKey.SetValue(key.ValueKey, key.Value);
                                    }
                                    else
                                    {
                                        regKey.SetValue(key.ValueKey, "");
                                    }
                                }
                                regKey.Close();
                            }
                            }
                            catch (Exception)
                            { }
                        }
                        #endregion
                    }
                    else if (oItem.DoneOperation == OperationDone.CLEANED && oItem.BackupKeys != null && oItem.BackupKeys.Count > 0)
                    {
                        #region Restore Item
                        foreach (RegistryBackupKey key in oItem.BackupKeys)
                        {
                            try
                            {
                            // CLEANED records ignore EntryType and Value and only recreate subkeys
                            // by name.
                            RegistryKey regKey = GetRegistryKeyFromString(key.Key);
                            if (regKey != null)
                            {
                                if (!String.IsNullOrEmpty(key.ValueKey))
                                {
                                    regKey.CreateSubKey(key.ValueKey);
                                }
                            }
                            }
                            catch (Exception)
                            { }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception)
            { }
            return null;
        }

        /// <summary>
        /// Splits the path at the first backslash and compares the hive name ignoring case. Only
        /// the three full hive names match; short forms such as HKCU return null. Example:
        /// "HKEY_CURRENT_USER\Software\X" gives indx 17, hive "HKEY_CURRENT_USER" and subpath
        /// "Software\X".
        /// </summary>
        private RegistryKey GetRegistryKeyFromString(string registrypath)
        {
            if (String.IsNullOrEmpty(registrypath))
            {
                return null;
            }
            string regkeyString = "";
            int indx = registrypath.IndexOf("\\");
            // A path that starts with a backslash gives indx 0, so the whole string is compared as
            // a hive name and fails.
            if (indx > 0)
            {
                regkeyString = registrypath.Substring(0, indx);
            }
            else
            {
                regkeyString = registrypath;
            }
            RegistryKey regKey = null;
            if (regkeyString.Equals("HKEY_CLASSES_ROOT", StringComparison.InvariantCultureIgnoreCase))
            {
                regKey = Microsoft.Win32.Registry.ClassesRoot;
            }
            else if (regkeyString.Equals("HKEY_LOCAL_MACHINE", StringComparison.InvariantCultureIgnoreCase))
            {
                regKey = Microsoft.Win32.Registry.LocalMachine;
            }
            else if (regkeyString.Equals("HKEY_CURRENT_USER", StringComparison.InvariantCultureIgnoreCase))
            {
                regKey = Microsoft.Win32.Registry.CurrentUser;
            }
            if (regKey != null)
            {
                if (indx > 0)
                {
                    string subpath = registrypath.Substring(indx + 1);
                    // A trailing backslash, as in "HKEY_LOCAL_MACHINE\", leaves an empty subpath
                    // and returns null rather than the root.
                    if (!String.IsNullOrEmpty(subpath))
                    {
                        // Opened writable so Apply can call SetValue and CreateSubKey. The result
                        // is null when the subkey does not exist.
                        return regKey.OpenSubKey(subpath,true);
                    }
                }
                else
                {
                    // A bare hive name returns the hive root itself.
                    return regKey;
                }
            }
            return null;
        }

        public override void SetRecommendation(WinOptaCategoryItem item)
        {
        }

        /// <summary>
        /// Restores a backup item the same way as Apply.
        /// </summary>
        public override void Restore(WinOptaCategoryItem item)
        {
            Apply(item);
        }

        public override Type BackupItemType
        {
            // Names OpenWithListBackupItem as the backup item type this category handles.
            get { return typeof(OpenWithListBackupItem); }
        }
    }
}
