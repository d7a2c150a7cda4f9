/*
 * Gathers the programs Windows starts automatically into one collection of WinOptaStartupItem
 * objects. The sources are Run-style registry keys, policy keys, registry values holding
 * space-separated paths, and shortcuts in startup folders. Update resets the recommendation count,
 * clears the collection and runs the four loaders in a fixed order. Each loader tries both
 * registry path variants of every AutorunType and skips sources that are missing or throw access
 * errors. Every add, removal and replacement goes through the overridden hooks, which keep three
 * counters in step with the items. The StartupByName overloads search the loaded items under the
 * SyncRoot lock and return the first match.
 */
using System;
using Microsoft.Win32;
using System.IO;
using WinOpta.Classes.Base;
using Controller;

namespace WinOpta.Classes.Categories.Startup
{
    public class WinOptaStartupItems : WinOptaCategoryItems<WinOptaStartupItem>
    {
        #region Class members

        /// <summary>
        /// Count of items whose IsRegistry is true, activated or not. It goes up in OnItemAdded,
        /// down in OnItemRemoved, and is adjusted both ways in OnItemChanged.
        /// </summary>
        private int m_RegistryEntries = 0;
        /// <summary>
        /// Registry items whose Autostart is true; a subset of the items counted in
        /// m_RegistryEntries.
        /// </summary>
        private int m_RegistryEntriesActivated = 0;
        /// <summary>
        /// Items not from the registry whose Autostart is true; non-registry items with Autostart
        /// false are not counted anywhere.
        /// </summary>
        private int m_AutostartEntriesActivated = 0;

        #endregion

        #region Class Properties

        public int RegistryEntries
        {
            get { return m_RegistryEntries; }
        }

        public int RegistryEntriesActivated
        {
            get { return m_RegistryEntriesActivated; }
        }

        public int AutostartEntriesActivated
        {
            get { return m_AutostartEntriesActivated; }
        }

        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public WinOptaStartupItems()
            : base()
        {
        }

        /// <summary>
        /// Update all items of the category.
        /// </summary>
        /// <returns>True on success. False on error</returns>
        public override bool Update()
        {
            // Zeroed ahead of Clear so the count starts fresh for the reload.
            m_RecommendedChanges = 0;

            Clear();

            // The loading order fixes the order of items in the collection, and that order matters
            // to StartupByName. When two sources yield the same name, the item from the earlier
            // loader is the one returned. Each loader swallows its own access errors, so Update
            // reports true even when some sources could not be read.
            LoadFromAutorun();
            LoadFromPolicies();
            LoadFromSpecialList();
            LoadFromShellAutorun();

            return true;
        }

        /// <summary>
        /// Adds the item's share to the counters. A registry item raises m_RegistryEntries and, if
        /// Autostart is set, also m_RegistryEntriesActivated. A non-registry item raises only
        /// m_AutostartEntriesActivated, and only when Autostart is set. For example, adding an
        /// activated registry item and an inactive folder shortcut moves the counters from 0/0/0 to
        /// 1/1/0.
        /// </summary>
        protected override void OnItemAdded(WinOptaCategoryItem item)
        {
            WinOptaStartupItem startup = (WinOptaStartupItem)item;

            if (startup.IsRegistry)
            {
                m_RegistryEntries++;

                if (startup.Autostart)
                {
                    m_RegistryEntriesActivated++;
                }
            }
            else if (startup.Autostart)
            {
                m_AutostartEntriesActivated++;
            }

            base.OnItemAdded(item);
        }

        protected override void OnItemRemoved(WinOptaCategoryItem item)
        {
            // A null item resets all three counters to zero instead of subtracting anything;
            // m_RecommendedChanges is left untouched on this path.
            if (null == item)
            {
                m_RegistryEntries = 0;
                m_RegistryEntriesActivated = 0;
                m_AutostartEntriesActivated = 0;
            }
            else
            {
                WinOptaStartupItem startup = (WinOptaStartupItem)item;

                if (startup.IsRegistry)
                {
                    m_RegistryEntries--;

                    if (startup.Autostart)
                    {
                        m_RegistryEntriesActivated--;
                    }
                }
                else if (startup.Autostart)
                {
                    m_AutostartEntriesActivated--;
                }

                // An item counted as a recommended change (ApplyRecommendationValue set and not
                // Ignored) takes one off m_RecommendedChanges when it leaves.
                if (startup.ApplyRecommendationValue && !startup.Ignored)
                {
                    m_RecommendedChanges--;
                }
            }


            base.OnItemRemoved(item);
        }

        /// <summary>
        /// Replacing an item first removes the old item's share of the counters and then adds the
        /// new one's. So a change from an activated registry item to an inactive one lowers
        /// m_RegistryEntriesActivated by one while m_RegistryEntries stays the same. e.newItem is
        /// dereferenced without a check, so a change event must carry a new item. e.oldItem may be
        /// null, which counts as a plain addition.
        /// </summary>
        protected override void OnItemChanged(WinOptaCategoryItem item, WinOptaCategoryItemChangedEventArgs e)
        {
            WinOptaStartupItem oldStartup = (WinOptaStartupItem)e.oldItem;
            WinOptaStartupItem newStartup = (WinOptaStartupItem)e.newItem;

            if (null != oldStartup)
            {
                if (oldStartup.IsRegistry)
                {
                    m_RegistryEntries--;

                    if (oldStartup.Autostart)
                    {
                        m_RegistryEntriesActivated--;
                    }
                }
                else if (oldStartup.Autostart)
                {
                    m_AutostartEntriesActivated--;
                }
            }

            if (newStartup.IsRegistry)
            {
                m_RegistryEntries++;

                if (newStartup.Autostart)
                {
                    m_RegistryEntriesActivated++;
                }
            }
            else if (newStartup.Autostart)
            {
                m_AutostartEntriesActivated++;
            }

            // The recommendation count moves only when an item crosses the line. Counted before
            // and not after gives minus one; not counted before (or no old item) and counted after
            // gives plus one. Example: an Ignored old item replaced by one with
            // ApplyRecommendationValue set and not Ignored takes the else branch and adds one. An
            // item counted both times changes nothing.
            if (oldStartup != null && oldStartup.ApplyRecommendationValue && !oldStartup.Ignored)
            {
                if (!newStartup.ApplyRecommendationValue || newStartup.Ignored)
                {
                    m_RecommendedChanges--;
                }
            }
            else if (newStartup.ApplyRecommendationValue && !newStartup.Ignored)
            {
                m_RecommendedChanges++;
            }

            base.OnItemChanged(item, e);
        }

        /// <summary>
        /// Load all autostart entries from the given registry constants.
        /// </summary>
        /// <param name="autoruns">Array with the constants of the autorun.</param>
        private void LoadFromRegistry(WinOptaStartupItem.AutorunType[] autoruns)
        {
            // Each AutorunType is read twice, first with use32BitKey true and then false, and
            // RegistryPathOfItem receives that flag to build the subkey path.
            foreach (WinOptaStartupItem.AutorunType autorun in autoruns)
            {
                foreach (bool use32BitKey in new bool[] { true, false })
                {
                    try
                    {
                        string key = WinOptaStartupItem.RegistryPathOfItem(autorun, use32BitKey);
                        RegistryKey baseKey = WinOptaStartupItem.RootKeyOfItem(autorun);
                        // Opened read-only; a null result means the key is absent for this
                        // variant, and the variant is skipped.
                        RegistryKey regKey = baseKey.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree);

                        if (null == regKey)
                        {
                            continue;
                        }

                        string[] values = regKey.GetValueNames();
                        foreach (string value in values)
                        {
                            // An error reading one value skips just that value. Errors opening the
                            // key reach the outer handlers and skip the whole variant.
                            try
                            {
                                object oKey = regKey.GetValue(value);

                                // Only values that come back as strings become items; DWORD,
                                // binary and multi-string values are skipped.
                                if (!(oKey is string))
                                {
                                    continue;
                                }

                                // The value name, its string data, the variant flag and the root
                                // key's name go to LoadFromNormal; a null result drops the value.
                                WinOptaStartupItem startup = WinOptaStartupItem.LoadFromNormal(autorun, value, (oKey as string), use32BitKey, baseKey.Name);

                                if (null != startup)
                                {
                                    Add(startup);
                                }
                            }
                            catch (ObjectDisposedException)
                            {
                                // We can skip this object
                            }
                            catch (IOException)
                            {
                                // Windows doesn't want us to have access to that object
                            }
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        // Try next
                    }
                    catch (IOException)
                    {
                        // Windows doesn't want us to have access to that object
                    }
                    catch (System.Security.SecurityException)
                    {
                        // Windows doesn't want us to have access to that object
                    }
                }
            }
        }

        /// <summary>
        /// Load all normal auto run entries.
        /// </summary>
        private void LoadFromAutorun()
        {
            LoadFromRegistry(m_AutoRun);
        }

        /// <summary>
        /// Load all policy autorun entries.
        /// </summary>
        private void LoadFromPolicies()
        {
            LoadFromRegistry(m_Policies);
        }

        /// <summary>
        /// Load all autorun entries from the special registry entries.
        /// </summary>
        private void LoadFromSpecialList()
        {
            // Unlike the Run keys, each special entry is one named value whose text can list
            // several programs.
            foreach (WinOptaStartupItem.AutorunType autorun in m_SpecialList)
            {
                foreach (bool use32BitKey in new bool[] { true, false })
                {
                    try
                    {
                        string key = WinOptaStartupItem.RegistryPathOfItem(autorun, use32BitKey);
                        RegistryKey baseKey = WinOptaStartupItem.RootKeyOfItem(autorun);
                        RegistryKey regKey = baseKey.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree);

                        if (null == regKey)
                        {
                            continue;
                        }

                        // RegistryValueOfItem names the single value to read. A missing,
                        // non-string or empty value skips this variant.
                        string paths = (regKey.GetValue(WinOptaStartupItem.RegistryValueOfItem(autorun)) as string);

                        if (null == paths || string.Empty == paths)
                        {
                            continue;
                        }

                        // The text is split on single spaces and each token is passed to
                        // LoadFromSpecial, so "a.exe b.exe" yields two calls. Two spaces in a row
                        // yield an empty token that is passed on as well.
                        string[] splittedPath = paths.Split(' ');

                        if (0 < splittedPath.Length)
                        {
                            // There is no per-token try, so an exception from one token ends this
                            // variant; items already added stay in the collection.
                            foreach (string path in splittedPath)
                            {
                                WinOptaStartupItem startup = WinOptaStartupItem.LoadFromSpecial(autorun, path, use32BitKey, baseKey.Name);

                                if (null != startup)
                                {
                                    Add(startup);
                                }
                            }
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        // Try next
                    }
                    catch (IOException)
                    {
                        // Windows doesn't want us to have access to that object
                    }
                    catch (System.Security.SecurityException)
                    {
                        // Windows doesn't want us to have access to that object
                    }
                }
            }
        }

        /// <summary>
        /// Reads shortcut files from the startup folders listed in m_ShellAutoRun, again for both
        /// variants. A folder path that is null, empty or nonexistent is skipped. An I/O or
        /// security error abandons only the current folder variant. The result is true on every
        /// path.
        /// </summary>
        private bool LoadFromShellAutorun()
        {
            
            foreach (WinOptaStartupItem.AutorunType autorun in m_ShellAutoRun)
            {
                foreach (bool use32BitKey in new bool[] { true, false })
                {
                    try
                    {
                        RegistryKey rootKey = WinOptaStartupItem.RootKeyOfItem(autorun);
                        string Path = WinOptaStartupItem.FolderPathOfItem(autorun, use32BitKey);

                        if(null == Path || string.Empty == Path || !Directory.Exists(Path))
                        {
                            continue;
                        }

                        // Only *.lnk files are read. Each one is handed to LoadFromLNKFile along
                        // with the root key name of its AutorunType and added when the result is
                        // non-null.
                        string[] fileNames = Directory.GetFiles(Path, "*.lnk");

                        foreach (string filename in fileNames)
                        {
                            if(System.IO.Path.GetFileName(filename).ToUpper() == "DESKTOP.INI")
                            {
                                continue;
                            }

                            WinOptaStartupItem startup = WinOptaStartupItem.LoadFromLNKFile(autorun, filename, use32BitKey, rootKey.Name);

                            if(null != startup)
                            {
                                Add(startup);
                            }
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    catch (IOException)
                    {
                    }
                    catch (System.Security.SecurityException)
                    {
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Exact, case-sensitive match on both Name and Type, made while holding SyncRoot. Returns
        /// the first match in collection order, or null.
        /// </summary>
        public WinOptaStartupItem StartupByName(string name, WinOptaStartupItem.AutorunType type)
        {
            lock (this.SyncRoot)
            {
                foreach (WinOptaStartupItem tmp in this)
                {
                    if (tmp.Name == name && tmp.Type == type)
                    {
                        return tmp;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Case-insensitive match that ignores the type and tolerates a missing or extra ".exe".
        /// For "Tool" the alternative is "Tool.exe", for "tool.EXE" it is "tool", and an item named
        /// either way matches. The first hit in collection order wins, or null if none.
        /// </summary>
        public WinOptaStartupItem StartupByName(string name)
        {
            string otherName;

            if (name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                otherName = name.Substring(0, name.Length - 4);
            }
            else
            {
                otherName = name + ".exe";
            }

           lock (this.SyncRoot)
            {
                foreach (WinOptaStartupItem tmp in this)
                {
                    if (tmp.Name.Equals(name, StringComparison.OrdinalIgnoreCase) || tmp.Name.Equals(otherName, StringComparison.OrdinalIgnoreCase))
                    {
                        return tmp;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Array of constants for autorun scanning.
        /// </summary>
        private static readonly WinOptaStartupItem.AutorunType[] m_AutoRun = new WinOptaStartupItem.AutorunType[] 
                {   WinOptaStartupItem.AutorunType.LocalRun, WinOptaStartupItem.AutorunType.LocalRunOnce, 
                        WinOptaStartupItem.AutorunType.LocalRunOnceEx, WinOptaStartupItem.AutorunType.LocalServices,
                        WinOptaStartupItem.AutorunType.LocalServicesOnce, WinOptaStartupItem.AutorunType.LocalRunWow6432, 
                        WinOptaStartupItem.AutorunType.LocalRunOnceWow6432, WinOptaStartupItem.AutorunType.UserRun,
                        WinOptaStartupItem.AutorunType.UserRunOnce };

        /// <summary>
        /// Array of constants for policy scanning.
        /// </summary>
        private static readonly WinOptaStartupItem.AutorunType[] m_Policies = new WinOptaStartupItem.AutorunType[] 
                { WinOptaStartupItem.AutorunType.LocalPolicies, WinOptaStartupItem.AutorunType.UserPolicies };

        /// <summary>
        /// Array of constants for special entries scanning.
        /// </summary>
        private static readonly WinOptaStartupItem.AutorunType[] m_SpecialList = new WinOptaStartupItem.AutorunType[] 
                { WinOptaStartupItem.AutorunType.LocalSpecialLoad, WinOptaStartupItem.AutorunType.LocalSpecialRun, 
                        WinOptaStartupItem.AutorunType.UserSpecialLoad, WinOptaStartupItem.AutorunType.UserSpecialRun };

        /// <summary>
        /// Startup folder types scanned by LoadFromShellAutorun; their paths come from
        /// FolderPathOfItem rather than from a registry key.
        /// </summary>
        private static readonly WinOptaStartupItem.AutorunType[] m_ShellAutoRun = new WinOptaStartupItem.AutorunType[] 
                { WinOptaStartupItem.AutorunType.AllUsersAutorun, WinOptaStartupItem.AutorunType.UserAutorun  };
    }
}
