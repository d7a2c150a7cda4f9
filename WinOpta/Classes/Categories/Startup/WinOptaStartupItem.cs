/*
 * Manages one Windows autostart entry, which lives in one of three kinds of place chosen by its
 * AutorunType. Ordinary types are a named string value under a Run-style registry key. The four
 * Special types are one token in the space-separated "load" or "run" list under the Windows NT
 * Windows key. UserAutorun and AllUsersAutorun are a .lnk file in a startup folder whose location
 * is read from User Shell Folders. A disabled entry moves to an "AutorunsDisabled" subkey or a
 * hidden subfolder of the same place. The public operations take a SerializedClone snapshot, pick
 * the Shell, Special or Normal helper by type, turn exceptions into a false result
 * (ThreadAbortException is passed on) and mostly report the snapshot and the changed item through
 * OnItemChanged. m_Autostart records where the entry currently sits, and every helper derives its
 * paths from it.
 */
#region Imports

using System;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;
using WinOpta.Classes.Base;
using WinOpta.Classes.Helper;
using System.Collections.Generic;

#endregion

namespace WinOpta.Classes.Categories.Startup
{
    #region WinOptaStartupItem

    [Serializable]
    public class WinOptaStartupItem : WinOptaCategoryItem
    {
        #region Member Variables

        /// <summary>
        /// Folder-based entries are the two *Autorun members, list-based entries are the four
        /// *Special* members, and every other member is stored as a plain registry value; the
        /// dispatch in the public methods follows this split.
        /// </summary>
        public enum AutorunType
        {
            UserRun,
            UserRunOnce,
            LocalRun,
            LocalRunOnce,
            LocalRunOnceEx,
            LocalRunWow6432,
            LocalRunOnceWow6432,
            LocalServices,
            LocalServicesOnce,
            UserSpecialRun,
            UserSpecialLoad,
            LocalSpecialRun,
            LocalSpecialLoad,
            UserPolicies,
            LocalPolicies,
            UserAutorun,
            AllUsersAutorun
        }

        /// <summary>
        /// Shared name for both the disabled registry subkey and the hidden disabled startup
        /// subfolder.
        /// </summary>
        const string m_AutorunsDisabled = "AutorunsDisabled";
        AutorunType m_Type;
        string m_Name;
        string m_FullPath;
        string m_CmdLine;
        string m_RegistryKey;
        /// <summary>
        /// True when the entry currently sits in its enabled location; the helpers read the current
        /// location from it, so setting it without moving the entry makes later operations look in
        /// the wrong place.
        /// </summary>
        bool m_Autostart;
        /// <summary>
        /// Raw bytes of the shortcut, captured when it was loaded, which RestoreShell writes back
        /// byte for byte; null when the shortcut could not be parsed.
        /// </summary>
        byte[] m_LnkContents;
        #endregion

        #region Properties

        public AutorunType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        /// <summary>
        /// The four Special types also count as registry here; only the two startup-folder types
        /// return false.
        /// </summary>
        [XmlIgnore]
        public bool IsRegistry
        {
            get
            {
                return !IsAutostartFolder(m_Type);
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        /**
         * Directory of the autorun's file, without cmdline arguments
         */
        [XmlIgnore]
        public string FullPath
        {
            get
            {
                return m_FullPath;
            }
            set
            {
                m_FullPath = value;
            }
        }
        /// <summary>
        /// Setting the command line also recomputes m_FullPath, so the two stay consistent only
        /// when the value goes through this setter rather than the field.
        /// </summary>
        public string CmdLine
        {
            get
            {
                return m_CmdLine;
            }
            set
            {
                m_CmdLine = value;
                //update full path
                try
                {
                    // For a quoted line the directory is taken from the text inside the quotes,
                    // e.g. "\"C:\Tools\app.exe\" -min" gives C:\Tools; without a closing quote,
                    // everything after the opening quote is used.
                    if (m_CmdLine.StartsWith("\""))
                    {
                        int EndIndex = m_CmdLine.IndexOf('"', 1);
                        if (-1 != EndIndex)
                        {
                            m_FullPath = Path.GetDirectoryName(m_CmdLine.Substring(1, EndIndex - 1));
                        }
                        else
                        {
                            m_FullPath = Path.GetDirectoryName(m_CmdLine.Substring(1));
                        }
                    }
                    else
                    {
                        // An unquoted line is passed whole, so "C:\Tools\app.exe -min" gives
                        // C:\Tools because the arguments sit in the last path segment.
                        m_FullPath = Path.GetDirectoryName(m_CmdLine);
                    }
                }
                catch (Exception)
                {
                    // A null command line or one that Path rejects leaves the full path equal to
                    // the raw command line instead of throwing.
                    m_FullPath = m_CmdLine;
                }
            }
        }

        [XmlIgnore]
        public string RegistryKey
        {
            get
            {
                return m_RegistryKey;
            }
            set
            {
                m_RegistryKey = value;
            }
        }
        public bool Autostart
        {
            get
            {
                return m_Autostart;
            }
            set
            {
                m_Autostart = value;
            }
        }
        /**
         * Contents of the LNK file, when the autorun is a file in an autostart folder
         */
        public byte[] LnkContents
        {
            get
            {
                return m_LnkContents;
            }
            set
            {
                m_LnkContents = value;
            }
        }


        /// <summary>
        /// Hides the base property with a typed view; the getter casts, so a recommendation of
        /// another item type would fail here.
        /// </summary>
        [XmlIgnore]
        public new WinOptaStartupItem Recommendation
        {
            get
            {
                return (WinOptaStartupItem)base.Recommendation;
            }
            set
            {
                base.Recommendation = value;
            }
        }
        [XmlIgnore]
        public static Dictionary<AutorunType, string> RegistryPath
        {
            get
            {
                return m_RegistryPath;
            }
        }
        #endregion

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer and used by the Load* factories; no
        /// recommendation is applied until one is set and compared.
        /// </summary>
        public WinOptaStartupItem()
        {
            m_ApplyRecommendationValue = false;
        }

        /// <summary>
        /// Creates a startup item of the given type.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="cmdLine"></param>
        /// <param name="autostart"></param>
        public WinOptaStartupItem(AutorunType type, string name, string cmdLine, bool autostart)
        {
            m_Type = type;
            m_Name = name;
            // Assigned through the property so that FullPath is derived at construction.
            CmdLine = cmdLine;
            m_Autostart = autostart;
            m_ApplyRecommendationValue = false;
        }

        public static string AutorunsDisabled
        {
            get
            {
                return m_AutorunsDisabled;
            }
        }
       
        /// <summary>
        /// Hive for each type: User* types use CurrentUser, Local* and AllUsersAutorun use
        /// LocalMachine. All seventeen enum members are listed here and in m_RegistryPath.
        /// </summary>
        private static Dictionary<AutorunType, RegistryKey> m_ParentKeys = new Dictionary<AutorunType, RegistryKey>()
        {
            { AutorunType.UserRun, Registry.CurrentUser },
            { AutorunType.UserRunOnce, Registry.CurrentUser },
            { AutorunType.LocalRun, Registry.LocalMachine },
            { AutorunType.LocalRunOnce, Registry.LocalMachine },
            { AutorunType.LocalRunOnceEx, Registry.LocalMachine },
            { AutorunType.LocalServices, Registry.LocalMachine },
            { AutorunType.LocalServicesOnce, Registry.LocalMachine },
            { AutorunType.LocalRunWow6432, Registry.LocalMachine },
            { AutorunType.LocalRunOnceWow6432, Registry.LocalMachine },
            { AutorunType.UserSpecialRun, Registry.CurrentUser },
            { AutorunType.UserSpecialLoad, Registry.CurrentUser },
            { AutorunType.LocalSpecialRun, Registry.LocalMachine },
            { AutorunType.LocalSpecialLoad, Registry.LocalMachine },
            { AutorunType.UserPolicies, Registry.CurrentUser },
            { AutorunType.LocalPolicies, Registry.LocalMachine },
            { AutorunType.UserAutorun, Registry.CurrentUser },
            { AutorunType.AllUsersAutorun, Registry.LocalMachine }
        };
        /// <summary>
        /// For Special types this is the key holding the load/run lists; for the two folder types
        /// it is only where the folder location is read, not where the entry itself is stored.
        /// </summary>
        private static Dictionary<AutorunType, string> m_RegistryPath = new Dictionary<AutorunType, string>()
        {
            { AutorunType.UserRun, @"Software\Microsoft\Windows\CurrentVersion\Run" },
            { AutorunType.UserRunOnce, @"Software\Microsoft\Windows\CurrentVersion\RunOnce" },
            { AutorunType.LocalRun, @"Software\Microsoft\Windows\CurrentVersion\Run" },
            { AutorunType.LocalRunOnce, @"Software\Microsoft\Windows\CurrentVersion\RunOnce" },
            { AutorunType.LocalRunOnceEx, @"Software\Microsoft\Windows\CurrentVersion\RunOnceEx" },
            { AutorunType.LocalServices, @"Software\Microsoft\Windows\CurrentVersion\RunServices" },
            { AutorunType.LocalServicesOnce, @"Software\Microsoft\Windows\CurrentVersion\RunServicesOnce" },
            { AutorunType.LocalRunWow6432, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run" },
            { AutorunType.LocalRunOnceWow6432, @"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnce" },
            { AutorunType.UserSpecialRun, @"Software\Microsoft\Windows NT\CurrentVersion\Windows" },
            { AutorunType.UserSpecialLoad, @"Software\Microsoft\Windows NT\CurrentVersion\Windows" },
            { AutorunType.LocalSpecialRun, @"Software\Microsoft\Windows NT\CurrentVersion\Windows" },
            { AutorunType.LocalSpecialLoad, @"Software\Microsoft\Windows NT\CurrentVersion\Windows" },
            { AutorunType.UserPolicies, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Run" },
            { AutorunType.LocalPolicies, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Run" },
            { AutorunType.UserAutorun, @"Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders" },
            { AutorunType.AllUsersAutorun, @"Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders" }
        };
        /// <summary>
        /// Value name inside the key: the list name for Special types or the folder value for the
        /// two folder types. Normal types have no entry and use their own name as the value name.
        /// </summary>
        private static Dictionary<AutorunType, string> m_RegistryValue = new Dictionary<AutorunType, string>()
        {
            { AutorunType.LocalSpecialLoad, "load" },
            { AutorunType.LocalSpecialRun, "run" },
            { AutorunType.UserSpecialLoad, "load" },
            { AutorunType.UserSpecialRun, "run" },
            { AutorunType.AllUsersAutorun, "Common Startup" },
            { AutorunType.UserAutorun, "Startup" }
        };

        /// <summary>
        /// Returns null for a type missing from the table.
        /// </summary>
        public static RegistryKey RootKeyOfItem(AutorunType type)
        {
            if (m_ParentKeys.ContainsKey(type))
            {
                return m_ParentKeys[type];
            }
            return null;
        }
        /// <summary>
        /// A disabled entry is one level below the enabled key, e.g. LocalRun disabled gives
        /// Software\Microsoft\Windows\CurrentVersion\Run\AutorunsDisabled.
        /// </summary>
        public static string RegistryPathOfItem(AutorunType type, bool enabled)
        {
            if (m_RegistryPath.ContainsKey(type))
            {
                return enabled ? m_RegistryPath[type] : m_RegistryPath[type] + @"\" + AutorunsDisabled;
            }
            return null;
        }
        public static string RegistryValueOfItem(AutorunType type)
        {
            if (m_RegistryValue.ContainsKey(type))
            {
                return m_RegistryValue[type];
            }
            return null;
        }
        /// <summary>
        /// Resolves the actual startup directory for a folder-based type and, when disabled, its
        /// AutorunsDisabled subfolder.
        /// </summary>
        public static string FolderPathOfItem(AutorunType type, bool enabled)
        {
            RegistryKey root = RootKeyOfItem(type);
            // Always the enabled path, because the folder location is read from User Shell Folders
            // itself; the disabled state exists only as a subfolder on disk.
            string registryPath = RegistryPathOfItem(type, true);
            string registryValue = RegistryValueOfItem(type);
            RegistryKey key = root.OpenSubKey(registryPath, RegistryKeyPermissionCheck.ReadSubTree);
            // GetValue expands environment variables in REG_EXPAND_SZ data by default, so the
            // returned path is usable directly.
            string enabledDir = (string)key.GetValue(registryValue);
            // E.g. UserAutorun disabled gives the user's Startup folder combined with
            // AutorunsDisabled.
            return (enabled ? enabledDir : Path.Combine(enabledDir, m_AutorunsDisabled));
        }

        /// <summary>
        /// Creates the AutorunsDisabled and hides it
        /// </summary>
        /// <param name="fullPath"></param>
        static void CreateAutorunsDisabledFolder(string fullPath)
        {
            // CreateDirectory also returns the existing directory, so the Hidden flag is added
            // with OR on each call without dropping other attributes.
            DirectoryInfo info = Directory.CreateDirectory(fullPath);
            info.Attributes |= FileAttributes.Hidden;
        }
        /// <summary>
        /// Checks if the autorun is located in an autostart folder
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsAutostartFolder(AutorunType type)
        {
            // The startup-folder types are exactly the shell types, so this is the same test as
            // IsShell.
            return WinOptaStartupItem.IsShell(type);
        }
        public static bool IsShell(AutorunType type)
        {
            return ((AutorunType.UserAutorun == type) || (AutorunType.AllUsersAutorun == type));
        }
        public static bool IsSpecial(AutorunType type)
        {
            return ((AutorunType.UserSpecialRun == type) || (AutorunType.UserSpecialLoad == type) ||
                (AutorunType.LocalSpecialRun == type) || (AutorunType.LocalSpecialLoad == type));
        }
        /// <summary>
        /// Backs up a snapshot before the change and moves the entry to its enabled location; a
        /// failure returns false but still raises OnItemChanged with the snapshot.
        /// </summary>
        public bool Enable()
        {
            bool result = true;
            WinOptaStartupItem toStore = (WinOptaStartupItem)SerializedClone();
            base.Backup(toStore);
            try
            {
                if (IsShell(m_Type))
                {
                    this.EnableDisableShell(true);
                }
                else if (IsSpecial(m_Type))
                {
                    this.EnableDisableSpecial(true);
                }
                else
                {
                    this.EnableDisableNormal(true);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
                result = false;
            }
            OnItemChanged(toStore, this);
            return result;
        }

        /// <summary>
        /// Mirror of Enable that moves the entry into its AutorunsDisabled location.
        /// </summary>
        public bool Disable()
        {
            bool result = true;
            WinOptaStartupItem toStore = (WinOptaStartupItem)SerializedClone();
            base.Backup(toStore);
            try
            {
                if (IsShell(m_Type))
                {
                    this.EnableDisableShell(false);
                }
                else if (IsSpecial(m_Type))
                {
                    this.EnableDisableSpecial(false);
                }
                else
                {
                    this.EnableDisableNormal(false);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
                result = false;
            }
            OnItemChanged(toStore, this);
            return result;
        }

        /// <summary>
        /// Removes the entry from whichever location m_Autostart points at; the object's fields
        /// stay as they were, so Restore can recreate it later, and no change event is raised here.
        /// </summary>
        public bool Delete()
        {
            bool result = true;
            WinOptaStartupItem toStore = (WinOptaStartupItem)SerializedClone();
            base.Backup(toStore);
            try
            {
                if (IsShell(m_Type))
                {
                    this.DeleteShell();
                }
                else if (IsSpecial(m_Type))
                {
                    this.DeleteSpecial();
                }
                else
                {
                    this.DeleteNormal();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Recreates the entry at the location given by the current Type and m_Autostart without a
        /// backup; OnItemChanged gets null as the previous state.
        /// </summary>
        public bool Restore()
        {
            WinOptaStartupItem toStore = (WinOptaStartupItem)SerializedClone();
            bool result = true;
            try
            {
                if (IsShell(m_Type))
                {
                    this.RestoreShell();
                }
                else if (IsSpecial(m_Type))
                {
                    this.RestoreSpecial();
                }
                else
                {
                    this.RestoreNormal();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
                result = false;
            }
            OnItemChanged(null, this);
            return result;
        }
        
        /// <summary>
        /// Variant of Enable/Disable used by Apply: the outcome goes into m_OperationSucceeded and
        /// the pre-change snapshot is returned so the caller can undo it.
        /// </summary>
        private WinOptaCategoryItem EnableDisable(bool enable)
        {
            WinOptaStartupItem toStore = (WinOptaStartupItem)this.SerializedClone();
            try
            {
                if (IsShell(m_Type))
                {
                    this.EnableDisableShell(enable);
                }
                else if (IsSpecial(m_Type))
                {
                    this.EnableDisableSpecial(enable);
                }
                else
                {
                    this.EnableDisableNormal(enable);
                }
                m_OperationSucceeded = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
                m_OperationSucceeded = false;
            }
            OnItemChanged(toStore, this);
            return toStore;
        }

        /// <summary>
        /// Moves the entry to a different autostart type by first writing it in the new place and
        /// then deleting the old one through the snapshot, which still carries the old type.
        /// </summary>
        public bool ChangeLocation(AutorunType type)
        {
            if (Type == type)
            {
                return true;
            }
            // Validation checks the target location for a name clash or, for Special targets, that
            // the command line has no spaces.
            if (!Validate(type, m_Name, m_CmdLine, null))
            {
                return false;
            }

            bool result;
            WinOptaStartupItem toStore = (WinOptaStartupItem)SerializedClone();
            base.Backup(toStore);
            /*
             * adjust the name if the new type is an Special; remove quotes
             */
            if (WinOptaStartupItem.IsSpecial(type) && !WinOptaStartupItem.IsSpecial(m_Type))
            {
                string name = m_CmdLine.Replace("\"","");
                try
                {
                    name = Path.GetFileName(m_CmdLine);
                }
                catch (ArgumentException)
                {
                    //no filename
                }
                m_Name = name;
            }

            m_Type = type;
            try
            {
                if (WinOptaStartupItem.IsShell(m_Type))
                {
                    // The new entry is created in the same enabled or disabled state the item
                    // already has.
                    this.RestoreShell();
                }
                else if (WinOptaStartupItem.IsSpecial(m_Type))
                {
                    this.RestoreSpecial();
                }
                else
                {
                    this.RestoreNormal();
                }
                result = true;
                //should not mess the restore if delete throws an exceptions
                if (WinOptaStartupItem.IsShell(toStore.Type))
                {
                    toStore.DeleteShell();
                }
                else if (WinOptaStartupItem.IsSpecial(toStore.Type))
                {
                    toStore.DeleteSpecial();
                }
                else
                {
                    toStore.DeleteNormal();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
                result = false;
            }
            // Any recommendation referred to the old location, so it is dropped.
            m_Recommendation = null;
            OnItemChanged(toStore, this);
            return result;
        }

        /// <summary>
        /// Null or empty name or path fails; the rest depends on the target kind and looks only at
        /// the enabled location.
        /// </summary>
        public static bool Validate(AutorunType type, string name, string path, string arguments)
        {
            //normal screening
            if (null == name || string.Empty == name || null == path || string.Empty == path)
            {
                return false;
            }

            //screening by type
            if (WinOptaStartupItem.IsShell(type))
            {
                return ValidateShell(type, name);
            }
            else if (WinOptaStartupItem.IsSpecial(type))
            {
                return ValidateSpecial(type, path);
            }
            //normal
            return ValidateNormal(type, name);
        }

        /// <summary>
        /// Only the Autostart flag of the other item matters. When it already matches, nothing
        /// changes and null is returned, meaning there is nothing to undo.
        /// </summary>
        public override WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            WinOptaStartupItem recItem = (WinOptaStartupItem)item;
            if (this.Autostart == recItem.Autostart)
            {
                m_OperationSucceeded = true;
                return null;
            }
            return this.EnableDisable(recItem.Autostart);
        }

        /// <summary>
        /// Missing recommendation, a cleared apply flag or an ignored item all count as success
        /// with no change.
        /// </summary>
        public override WinOptaCategoryItem ApplyRecommendation()
        {
            if (this.Recommendation == null || !this.ApplyRecommendationValue || this.Ignored)
            {
                m_OperationSucceeded = true;
                return null;
            }
            return this.Apply(this.Recommendation);
        }

        protected override void UpdateRecommendationValue()
        {
            if (Recommendation == null)
            {
                m_ApplyRecommendationValue = false;
                return;
            }
            // The recommendation is worth applying only when its enabled state differs from the
            // current one.
            m_ApplyRecommendationValue = !(this.Autostart == this.Recommendation.Autostart);
        }

        #region Code for Normal Types

        /// <summary>
        /// Builds an item from a registry value; a failure while building, such as a null name,
        /// yields null instead of an exception.
        /// </summary>
        public static WinOptaStartupItem LoadFromNormal(AutorunType type, string name, string value, bool autostart, string registryKey)
        {
            try
            {
                WinOptaStartupItem newItem = new WinOptaStartupItem();
                newItem.Type = type;
                newItem.Autostart = autostart;
                newItem.Name = name.Trim();
                newItem.CmdLine = value;
                newItem.RegistryKey = registryKey;
                return newItem;
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            return null;
        }
        void StoreAsNormal()
        {
        }
        /// <summary>
        /// Moves a plain registry value between the enabled key and its AutorunsDisabled subkey.
        /// </summary>
        private void EnableDisableNormal(bool enable)
        {
            RegistryKey root = RootKeyOfItem(m_Type);
            // The current path follows the stored state and the target path follows the requested
            // one; when they match, the value is only written and nothing is deleted.
            string currentKeyPath = RegistryPathOfItem(m_Type, m_Autostart);
            string newKeyPath = RegistryPathOfItem(m_Type, enable);
            //create new key
            CreateRegistryEntry(root, newKeyPath, m_Name, m_CmdLine);
            //delete old key, as soon as copy is complete
            if (currentKeyPath != newKeyPath)
                DeleteRegistryEntry(root, currentKeyPath, m_Name);
            //marking enabled state
            m_Autostart = enable;
        }
        /// <summary>
        /// DeleteValue is called with throwOnMissingValue false, so a value that is already gone is
        /// not an error.
        /// </summary>
        private void DeleteNormal()
        {
            RegistryKey root = RootKeyOfItem(m_Type);
            string keyPath = RegistryPathOfItem(m_Type, m_Autostart);
            DeleteRegistryEntry(root, keyPath, m_Name);
        }
        private void RestoreNormal()
        {
            RegistryKey root = RootKeyOfItem(m_Type);
            string keyPath = RegistryPathOfItem(m_Type, m_Autostart);
            CreateRegistryEntry(root, keyPath, m_Name, m_CmdLine);
        }
        /// <summary>
        /// True when no value with that name exists yet in the enabled key; CreateSubKey opens the
        /// key or creates it if absent.
        /// </summary>
        private static bool ValidateNormal(AutorunType type, string name)
        {
            RegistryKey root = RootKeyOfItem(type);
            string path = RegistryPathOfItem(type, true);
            RegistryKey key = root.CreateSubKey(path, RegistryKeyPermissionCheck.ReadSubTree);
            object val = key.GetValue(name);
            return null == val;
        }
        /// <summary>
        /// SetValue with a string writes REG_SZ data and overwrites a value of the same name.
        /// </summary>
        private static void CreateRegistryEntry(RegistryKey root, string keyPath, string valName, string valValue)
        {
            RegistryKey key = root.CreateSubKey(keyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
            key.SetValue(valName, valValue);
        }
        private static void DeleteRegistryEntry(RegistryKey root, string keyPath, string valName)
        {
            RegistryKey key = root.CreateSubKey(keyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
            key.DeleteValue(valName, false);
        }

        #endregion

        #region Code for AutostartFolders

        /// <summary>
        /// Builds an item from a .lnk file, e.g. target C:\A\b.exe with arguments -x gives the
        /// command line "\"C:\A\b.exe\" -x". If the shortcut cannot be read, a second attempt uses
        /// the .lnk path as the command line and stores no bytes.
        /// </summary>
        public static WinOptaStartupItem LoadFromLNKFile(AutorunType type, string lnkFile, bool autostart, string registryKey)
        {
            try
            {
                Shortcut shortcut = new Shortcut();
                shortcut.Load(lnkFile);
                return new WinOptaStartupItem()
                {
                    Type = type,
                    Autostart = autostart,
                    Name = Path.GetFileNameWithoutExtension(lnkFile),
                    CmdLine = string.Format("\"{0}\" {1}", shortcut.Path, shortcut.Arguments),
                    RegistryKey = registryKey,
                    LnkContents = File.ReadAllBytes(lnkFile)
                };
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            try
            {
                return new WinOptaStartupItem()
                {
                    Type = type,
                    Autostart = autostart,
                    Name = Path.GetFileNameWithoutExtension(lnkFile),
                    CmdLine = lnkFile,
                    RegistryKey = registryKey,
                    LnkContents = null
                };
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            return null;
        }
        void StoreAsLNKFile()
        {
        }

        /// <summary>
        /// Moves the .lnk between the startup folder and its hidden AutorunsDisabled subfolder,
        /// e.g. disabling "Tool" moves Startup\Tool.lnk to Startup\AutorunsDisabled\Tool.lnk.
        /// </summary>
        private void EnableDisableShell(bool enable)
        {
            // Unlike the registry kinds, requesting the current state is a no-op, because moving a
            // file onto itself is not wanted.
            if (enable == m_Autostart)
                return;
            string newDirPath = FolderPathOfItem(m_Type, enable);
            string oldDirPath = FolderPathOfItem(m_Type, m_Autostart);
            try
            {
                if (enable)
                {
                    Directory.CreateDirectory(newDirPath);
                }
                else
                {
                    CreateAutorunsDisabledFolder(newDirPath);
                }
                string fileName = m_Name + ".lnk";
                string newFilePath = Path.Combine(newDirPath, fileName);
                string oldFilePath = Path.Combine(oldDirPath, fileName);
                // File.Move throws when the destination already exists, so a stale copy there is
                // removed first.
                if (File.Exists(newFilePath))
                {
                    File.Delete(newFilePath);
                }
                File.Move(oldFilePath, newFilePath);
                // The state flips only after the move succeeded; all exceptions are passed on to
                // the public caller, which turns them into false.
                m_Autostart = enable;
            }
            catch (UnauthorizedAccessException)
            {
                throw;
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// File.Delete does not throw for a missing file, so deleting an entry that is already gone
        /// succeeds.
        /// </summary>
        private void DeleteShell()
        {
            string dirPath = FolderPathOfItem(m_Type, m_Autostart);
            string fileName = m_Name + ".lnk";
            string fullPath = Path.Combine(dirPath, fileName);
            try
            {
                File.Delete(fullPath);
            }
            catch (IOException)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the .lnk into the folder for the current state, preferring the stored bytes and
        /// otherwise rebuilding a shortcut from the command line.
        /// </summary>
        private void RestoreShell()
        {
            string dirPath = FolderPathOfItem(m_Type, m_Autostart);
            string fileName = m_Name + ".lnk";
            string fullPath = Path.Combine(dirPath, fileName);

            if (m_Autostart)
            {
                Directory.CreateDirectory(dirPath);
            }
            else
            {
                CreateAutorunsDisabledFolder(dirPath);
            }
            // Without stored bytes the shortcut is rebuilt from the command line; any failure
            // there is passed on to the caller.
            if (null == m_LnkContents || 0 == m_LnkContents.Length)
            {
                try
                {
                    //parse cmd line to create the lnk on restore
                    string arguments = null;
                    string file;
                    // Quoted form: "\"C:\Tools\app.exe\" -min" gives file C:\Tools\app.exe and
                    // arguments " -min", with the leading space kept.
                    if (m_CmdLine.StartsWith("\""))
                    {
                        int fileEndIndex = m_CmdLine.IndexOf('"', 1);
                        if (-1 != fileEndIndex)
                        {
                            arguments = m_CmdLine.Substring(fileEndIndex + 1);
                        }
                        else
                        {
                            // Without a closing quote the whole rest of the line is the file and
                            // there are no arguments.
                            fileEndIndex = m_CmdLine.Length;
                        }
                        file = m_CmdLine.Substring(1, fileEndIndex - 1);
                    }
                    else
                    {
                        // Unquoted form splits at the first space, so "C:\Tools\app.exe -min"
                        // gives file C:\Tools\app.exe and arguments "-min", and any path
                        // containing spaces is cut there.
                        int fileEndIndex = m_CmdLine.IndexOf(' ', 1);
                        if (-1 != fileEndIndex)
                        {
                            arguments = m_CmdLine.Substring(fileEndIndex + 1);
                            file = m_CmdLine.Substring(0, fileEndIndex);
                        }
                        else
                        {
                            file = m_CmdLine;
                        }
                    }
                    string name = Path.GetFileName(file);
                    if (null == name || string.Empty == name)
                    {
                        // A file part ending in a separator has no file name, so its directory
                        // part is used instead.
                        name = Path.GetDirectoryName(file);
                    }

                    
                    // The target is rebuilt from FullPath, which the CmdLine setter derived, plus
                    // the file name just parsed.
                    Shortcut scut = new Shortcut(Path.Combine(m_FullPath, name));
                    if (null != arguments)
                    {
                        scut.Arguments = arguments;
                    }
                    scut.Save(fullPath);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    throw;
                }
            }
            else
            {
                try
                {
                    File.WriteAllBytes(fullPath, m_LnkContents);
                }
                catch (IOException)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Checks for an existing shortcut of that name in the enabled folder only, e.g. "Tool" is
        /// checked as Tool.lnk.
        /// </summary>
        private static bool ValidateShell(AutorunType type, string name)
        {
            string dirPath = FolderPathOfItem(type, true);
            string fileName = Path.ChangeExtension(name, "lnk");
            string fullPath = Path.Combine(dirPath, fileName);

            bool result = !File.Exists(fullPath);

            return result;
        }

        #endregion

        #region Code for Special Types

        /// <summary>
        /// Builds an item from one token of a load/run list; the token serves as both name and
        /// command line, and a blank token gives null.
        /// </summary>
        public static WinOptaStartupItem LoadFromSpecial(AutorunType type, string name, bool autostart, string registryKey)
        {
            if (string.Empty == name.Trim())
            {
                return null;
            }
            try
            {
                WinOptaStartupItem newItem = new WinOptaStartupItem();
                newItem.Type = type;
                newItem.Autostart = autostart;
                newItem.Name = name.Trim();
                newItem.CmdLine = name.Trim();
                newItem.RegistryKey = registryKey;
                return newItem;
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            return null;
        }

        void StoreAsSpecial()
        {
        }
        /// <summary>
        /// Same create-then-delete order as the normal types; the list value name is the same in
        /// the enabled key and in the AutorunsDisabled subkey.
        /// </summary>
        private void EnableDisableSpecial(bool enable)
        {
            RegistryKey root = RootKeyOfItem(m_Type);
            string currentKeyPath = RegistryPathOfItem(m_Type, m_Autostart);
            string newKeyPath = RegistryPathOfItem(m_Type, enable);
            string newKeyValue = RegistryValueOfItem(m_Type);
            //create new key
            InsertToRegistryArray(root, newKeyPath, newKeyValue, m_Name);
            //delete old key, as soon as copy is complete
            if (currentKeyPath != newKeyPath)
                DeleteFromRegistryArray(root, currentKeyPath, newKeyValue, m_Name);
            //marking enabled state
            m_Autostart = enable;
        }
        private void DeleteSpecial()
        {
            RegistryKey root = RootKeyOfItem(m_Type);
            string keyPath = RegistryPathOfItem(m_Type, m_Autostart);
            string keyValue = RegistryValueOfItem(m_Type);
            DeleteFromRegistryArray(root, keyPath, keyValue, m_Name);
        }
        private void RestoreSpecial()
        {
            RegistryKey root = RootKeyOfItem(m_Type);
            string keyPath = RegistryPathOfItem(m_Type, m_Autostart);
            string keyValue = RegistryValueOfItem(m_Type);
            InsertToRegistryArray(root, keyPath, keyValue, m_Name);
        }
        /// <summary>
        /// Entries in the list are separated by single spaces, so a path with a space would be
        /// stored as several entries.
        /// </summary>
        private static bool ValidateSpecial(AutorunType type, string path)
        {
            return !path.Contains(" ");
        }
        /// <summary>
        /// Appends a token to a space-separated registry list unless it is already present, e.g.
        /// "a.exe b.exe" plus c.exe gives "a.exe b.exe c.exe".
        /// </summary>
        private static void InsertToRegistryArray(RegistryKey root, string keyName, string keyValue, string value)
        {
            RegistryKey key = root.CreateSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
            string val = (string)key.GetValue(keyValue, string.Empty);
            // A missing or empty value splits into one empty token, so the first insert writes "
            // c.exe" with a leading space.
            List<string> files = new List<string>(val.Split(' '));
            // Matching is exact and case-sensitive, and the value is written only when something
            // was added.
            if (!files.Contains(value))
            {
                files.Add(value);
                //build new string
                value = string.Join(" ", files.ToArray());
                key.SetValue(keyValue, value);
            }
        }
        /// <summary>
        /// Removes a token from the list and rewrites it only when the token was found, e.g. "a.exe
        /// b.exe c.exe" without b.exe gives "a.exe c.exe".
        /// </summary>
        private static void DeleteFromRegistryArray(RegistryKey root, string keyName, string keyValue, string value)
        {
            RegistryKey key = root.CreateSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
            string val = (string)key.GetValue(keyValue, string.Empty);
            List<string> files = new List<string>(val.Split(' '));
            if (files.Contains(value))
            {
                // Only the first occurrence is removed, so a token listed twice leaves one copy
                // behind.
                files.Remove(value);
                //build new string
                value = string.Join(" ", files.ToArray());
                key.SetValue(keyValue, value);
            }
        }
        #endregion
    }
    #endregion
}
