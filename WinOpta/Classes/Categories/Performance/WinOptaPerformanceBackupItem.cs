/*
 * Stores a backed-up performance setting as an ordered list of keys and writes those old values
 * back to restore it. Each key points either at one bit of the UserPreferencesMask (it has no
 * Root) or at a registry value, which it finds from its Root and Type strings. restore takes the
 * keys in order and writes each one back. It records in a cloned key the value that was
 * overwritten, so the returned UNDO item can reverse the restore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Performance
{
    public class WinOptaPerformanceBackupItem : WinOptaCategoryItem
    {
        private string name;        
        /// <summary>
        /// restore sets this to UNDO on the item it returns.
        /// </summary>
        private OperationDone doneOperation;
        /// <summary>
        /// Stays null until addKey or the Keys setter supplies a list, and restore needs one set
        /// before it is called.
        /// </summary>
        private List<WinOptaPerformanceBackupKey> keys;

        public WinOptaPerformanceBackupItem(string name)
        {
            this.name = name;
        }

        public WinOptaPerformanceBackupItem()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public OperationDone DoneOperation
        {
            get { return doneOperation; }
            set { doneOperation = value; }
        }

        public List<WinOptaPerformanceBackupKey> Keys
        {
            get { return keys; }
            set { keys = value; }
        }

        /// <summary>
        /// Creates the list on first use and keeps insertion order, which is the order restore
        /// writes keys; duplicates are kept.
        /// </summary>
        public void addKey(WinOptaPerformanceBackupKey key)
        {
            if (keys == null)
            {
                keys = new List<WinOptaPerformanceBackupKey>();
            }
            keys.Add(key);
        }

        public WinOptaPerformanceBackupItem restore()
        {
            WinOptaPerformanceBackupItem newUndo = new WinOptaPerformanceBackupItem(name);
            newUndo.DoneOperation = OperationDone.UNDO;
            foreach (WinOptaPerformanceBackupKey key in keys)
            {
                // Each key is cloned so the returned item shares no key objects with this one, and
                // only its OldValue is changed afterwards.
                WinOptaPerformanceBackupKey newUndoKey = (WinOptaPerformanceBackupKey)key.Clone();
                bool res;
                // A key without a root is a bit of the UserPreferencesMask (MaskPerformanceItem);
                // every other key is restored through its registry path.
                if (key.Root == null)
                {
                    bool replaced;
                    // Convert.ToBoolean accepts a stored bool or a string such as "True"; replaced
                    // receives the bit's previous state.
                    res = new UserPreferencesMask().restoreValue(key.PreferencesMaskPos, Convert.ToBoolean(key.OldValue), out replaced);
                    newUndoKey.OldValue = replaced;
                }
                else
                {
                    // The stored old value is passed as the value to write. GetBackupItem is read
                    // before Optimize so that it captures the current value before it is
                    // overwritten.
                    RegKeyItem item = new RegKeyItem(key.RegKey, key.Path, key.Valuename, key.RegType, Operation.create, key.OldValue, null, key.OldValue);
                    newUndoKey.OldValue = item.GetBackupItem().OldValue;
                    res = item.Optimize();
                }
                // Stops at the first failure; keys already written stay written and no undo item
                // is returned.
                if (!res)
                {
                    m_OperationSucceeded = false;
                    return null;
                }
                newUndo.addKey(newUndoKey);
            }
            m_OperationSucceeded = true;
            return newUndo;
        }
    }

    public class WinOptaPerformanceBackupKey : ICloneable
    { 
        private string root;
        private string path;
        private string valuename;
        private string type;
        private object oldValue;
        /// <summary>
        /// Only the PreferencesMaskPos setter sets this flag.
        /// </summary>
        private bool preferencesMask;
        private int preferencesMaskPos;

        public string Root
        {
            get { return root; }
            set { root = value; }
        }
        /// <summary>
        /// Resolved on every read; an unrecognised or null Root gives null.
        /// </summary>
        public RegistryKey RegKey
        {
            get { return getRegKey(root); }
        }
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        public string Valuename
        {
            get { return valuename; }
            set { valuename = value; }
        }
        public string Type
        {   
            get { return type; }
            set { type = value; }
        }
        public RegistryValueKind RegType
        {
            get { return getType(type); }
        }
        public object OldValue
        {
            get { return oldValue; }
            set { oldValue = value; }
        }
        public int PreferencesMaskPos
        {
            get { return preferencesMaskPos; }
            // Any assignment, even 0, flags the key as a mask key.
            set { preferencesMaskPos = value; preferencesMask = true; }
        }
        public bool PreferencesMask
        {
            get { return preferencesMask; }
        }

        /// <summary>
        /// The initializer runs in order: setting PreferencesMaskPos forces the flag to true, and
        /// the last assignment then puts back the source's flag. Without it, cloning a registry key
        /// would mark the clone as a mask key.
        /// </summary>
        public object Clone()
        {
            return new WinOptaPerformanceBackupKey
            {
                Root = this.root,
                Path = this.path,
                Valuename = this.valuename,
                Type = this.type,
                OldValue = this.oldValue,
                PreferencesMaskPos = this.preferencesMaskPos,
                preferencesMask = this.preferencesMask
            };
        }

        /// <summary>
        /// Matches names exactly, so "CurrentUser" gives Registry.CurrentUser, while "currentuser"
        /// or "HKEY_CURRENT_USER" gives null.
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
        /// Only "REG_SZ" and "REG_DWORD" are mapped; a string like "REG_BINARY" gives
        /// RegistryValueKind.Unknown.
        /// </summary>
        private RegistryValueKind getType(string valueKind)
        {
            switch (valueKind)
            {
                case "REG_SZ":
                    return RegistryValueKind.String;
                case "REG_DWORD":
                    return RegistryValueKind.DWord;
                default:
                    return RegistryValueKind.Unknown;
            }
        }
    }
}
