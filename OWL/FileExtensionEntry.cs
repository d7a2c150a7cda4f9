/*
 * Builds, for one file extension, the list of Open With applications registered in the Windows
 * registry, and deletes them while producing backup records. Every read of ApplicationEntries or
 * UniqueApplicationEntries calls LoadEntries, which clears the list and re-reads the default
 * handlers (UserChoice and the extension's default ProgID) and five more sources: the per-user
 * OpenWithList and OpenWithProgIDs, the ClassesRoot OpenWithList and OpenWithProgIDs, and the
 * PerceivedType associations. Each found application becomes an ApplicationEntry whose RegistryKey
 * and RegistryValue point back at the registry location it came from, which is what its Delete
 * later removes. Only entries added through AddAdditionalApplication survive a reload. Deletion
 * first runs ApplicationEntry.Delete in simulation to gather RegistryBackupKey records, then runs
 * it for real.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using WinOpta.Classes.Categories.OpenWithList;
using WinOpta.Classes.Base;

namespace OWL
{
    public class FileExtensionEntry : IComparable<FileExtensionEntry>
    {
        private string _name;        
        /// <summary>
        /// Holds the registry-loaded entries plus a copy of _additionalEntries. It is cleared and
        /// refilled by every LoadEntries call, so entries added with AddApplication last only until
        /// the next reload.
        /// </summary>
        private List<ApplicationEntry> _entries = new List<ApplicationEntry>();
        /// <summary>
        /// Entries supplied by callers through AddAdditionalApplication. They are appended to
        /// _entries after each reload and removed here when one of them is deleted.
        /// </summary>
        private List<ApplicationEntry> _additionalEntries = new List<ApplicationEntry>();
        /// <summary>
        /// Default handlers from GetStandardApps: at most one UserChoice entry first, then at most
        /// one entry from the extension key's default value. Replaced on each reload and kept apart
        /// from _entries.
        /// </summary>
        private List<ApplicationEntry> _standardApplications;

        /// <summary>
        /// Raised by DeleteApplication with the backup item before anything is removed; with no
        /// subscriber DeleteApplication removes nothing.
        /// </summary>
        public event Backup Backup;

        /// <summary>
        /// Gets the standard application of the file extension
        /// </summary>
        public ApplicationEntry StandardApplication
        {
            get 
            {
                // Reads the list as of the last reload and does not call LoadEntries itself.
                // GetStandardApps adds at most one StandardApplication entry, so foundItems holds
                // zero or one item; with zero, the first item is returned, which is then the
                // ClassesRoot default. Example: only the root default ProgID resolved, so
                // foundItems is empty and _standardApplications[0] is returned.
                if (_standardApplications != null && _standardApplications.Count > 0)
                {
                    List<ApplicationEntry> foundItems = _standardApplications.FindAll(delegate(ApplicationEntry p) { return p.Type == EntryType.StandardApplication;   });
                    if (foundItems.Count == 1)
                    {
                        return foundItems[0];
                    }
                    else
                    {
                        return _standardApplications[0];
                    }
                }
                return null;

            }
        }

        public FileExtensionEntry(string name)
        {
            _name = name;
            // The registry is read during construction, using the name just assigned.
            this.LoadEntries();
        }

        public string Name
        {
            get { return _name; }
            // Setting Name does not reload; the new name is first used by the next
            // ApplicationEntries or UniqueApplicationEntries read.
            set { _name = value; }
        }

        /// <summary>
        /// Gets a list of application sorted with the specialied rule
        /// </summary>
        public List<ApplicationEntry> ApplicationEntries
        {
            get 
            {
                // Each read re-queries the registry, so a list returned earlier is a snapshot that
                // later deletions do not update.
                LoadEntries();
                List<ApplicationEntry> joint = new List<ApplicationEntry>();
                if (_standardApplications != null && _standardApplications.Count>0)
                {
                    joint.AddRange(_standardApplications);
                }
                if (_entries != null && _entries.Count > 0)
                {
                    joint.AddRange(_entries);
                }
                // Sort uses ApplicationEntry.CompareTo: invisible entries come before visible
                // ones; within each group StandardApplication entries are last and
                // StandardApplicationRoot entries next to last; the rest are ordered by name in
                // reverse alphabetical order, case-insensitively, e.g. "WordPad" before "Notepad".
                joint.Sort();
                return joint;
            }            
        }

        /// <summary>
        /// Gets a list of unique application sorted with the specialied rule
        /// </summary>
        public List<ApplicationEntry> UniqueApplicationEntries
        {
            get
            {
                LoadEntries();
                List<ApplicationEntry> unique = new List<ApplicationEntry>();

                // The chosen default handler goes in first, so it wins the Contains checks below
                // over any equal entry.
                ApplicationEntry stdApp = StandardApplication;
                if (stdApp != null)
                {
                    unique.Add(stdApp);
                }
                // Split so that visible copies are added before invisible ones. Contains uses
                // ApplicationEntry.Equals (same Path, or same Name when both paths are empty,
                // case-insensitively), so when an application appears both visible and hidden, the
                // visible entry is the one kept.
                List<ApplicationEntry> visibleEntries = _entries.FindAll(delegate(ApplicationEntry p) { return p.Visible; });
                List<ApplicationEntry> invisibleEntries = _entries.FindAll(delegate(ApplicationEntry p) { return !p.Visible; });
                if (_standardApplications != null && _standardApplications.Count > 0)
                {
                    foreach (ApplicationEntry app in _standardApplications)
                    {
                        if (!unique.Contains(app))
                        {
                            // Hidden default handlers are queued with the invisible entries, so a
                            // visible registration of the same application takes precedence.
                            if (app.Visible) unique.Add(app);
                            else invisibleEntries.Add(app);
                        }
                    }
                }
                if (_entries != null && _entries.Count > 0)
                {                    
                    foreach (ApplicationEntry app in visibleEntries)
                    {
                        if (!unique.Contains(app)) unique.Add(app);
                    }
                }
                if (invisibleEntries.Count > 0)
                {
                    foreach (ApplicationEntry app in invisibleEntries)
                    {
                        if (!unique.Contains(app)) unique.Add(app);
                    }
                }
                // Same ordering as ApplicationEntries; the adding order above only decides which
                // of several equal entries survives.
                unique.Sort();
                return unique;
            }

        }
        /// <summary>
        /// Loads the entries from registry
        /// </summary>
        private void LoadEntries()
        {
            if (_entries == null)
                _entries = new List<ApplicationEntry>();
            // Clearing discards everything added with AddApplication since the last load; the Load
            // methods below add the registry entries back through AddApplication.
            _entries.Clear();
            // Default handlers are loaded first and stored separately; the five sources below
            // append to _entries in this order, which is also the order in which duplicates are
            // met in UniqueApplicationEntries.
            _standardApplications = GetStandardApps();
            LoadCurrentUserOpenWithList();
            LoadCurrentUserProgIds();
            LoadAllOpenWithList();
            LoadAllProgIds();
            LoadPerceivedType();
            // Additional entries are appended after the registry entries on every reload.
            _entries.AddRange(_additionalEntries);
        }

        public List<ApplicationEntry> AdditionalEntries 
        { 
            get 
            {
                // Created lazily, so callers always receive a list, which they can modify
                // directly.
                if (_additionalEntries == null ) _additionalEntries = new List<ApplicationEntry>();
                return _additionalEntries; 
            } 
        }

        /// <summary>
        /// Gets the number of the registerd applications for a file extensions.
        /// </summary>
        public int NumberOfApps
        {
            get 
            {
                int numberOfApps = 0;
                // Each access to ApplicationEntries reloads the registry and builds a new combined
                // list. The count therefore includes the default handlers as well as duplicates.
                if (ApplicationEntries != null && ApplicationEntries.Count > 0)
                {
                    numberOfApps += ApplicationEntries.Count;
                }
                return numberOfApps;
            }
        }

        /// <summary>
        /// Adds an extension entry to the type
        /// </summary>
        /// <param name="entry"></param>
        public void AddApplication(ApplicationEntry entry)
        {
            // Null entries are ignored. Entries added here go into _entries and are dropped by the
            // next LoadEntries; AddAdditionalApplication keeps an entry across reloads.
            if (entry == null) return;
			if (_entries == null) _entries = new List<ApplicationEntry>();
            _entries.Add(entry);     
        }

        public void AddAdditionalApplication(ApplicationEntry entry)
        {
            if (entry == null) return;            
            if (_additionalEntries == null) _additionalEntries = new List<ApplicationEntry>();
            _additionalEntries.Add(entry);
        }

        #region IComparable<FileExtensionEntry> Members

        /// <summary>
        /// Orders extensions by Name, case-insensitively with the invariant culture, e.g. ".doc"
        /// before ".TXT"; a null other, or an empty name on either side, gives -1.
        /// </summary>
        public int CompareTo(FileExtensionEntry other)
        {
            if (other == null) return -1;
            if (string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(other.Name)) return 0;
            else if (string.IsNullOrEmpty(Name)) return -1;
            else if (string.IsNullOrEmpty(other.Name)) return -1;
            else return String.Compare(Name,other.Name,StringComparison.InvariantCultureIgnoreCase);
        }

        #endregion

        public override string ToString()
        {
            // Falls back to the type name when Name is empty.
            if (string.IsNullOrEmpty(Name)) return base.ToString();
            return Name;
        }

        /// <summary>
        /// Loads all application found in the CurrentUser\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\Name\OpenWithList key.
        /// </summary>
        private void LoadCurrentUserOpenWithList()
        {
            // Opened read-only. Each entry records rootKey.ToString(), the full key path beginning
            // with HKEY_CURRENT_USER, which ApplicationEntry parses again to reopen the key
            // writable on delete.
            RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\OpenWithList", Name));
            if (rootKey != null)
            {
                string[] keys = rootKey.GetValueNames();
                if (keys.Length > 0)
                {
                    string mruList = Convert.ToString(rootKey.GetValue("MRUList"));
                    foreach (string key in keys)
                    {
                        // Only one-character value names are taken as list entries, which skips
                        // MRUList and the unnamed default value.
                        if (key.Length == 1)
                        {
                            // An entry starts visible only if its letter appears in MRUList; e.g.
                            // with MRUList "ca", values a and c are visible and b is not.
                            bool visible = (!string.IsNullOrEmpty(mruList) && mruList.Contains(key));
                            string name = rootKey.GetValue(key).ToString();
                            string path = OpenWithListLogic.DeterminePathFromApplication(name);
                            // When DeterminePathFromApplication finds no path, the entry is
                            // hidden, and DeterminePath is tried only to obtain a path and name.
                            if (string.IsNullOrEmpty(path))
                            {
                                visible = false;
                                path = OpenWithListLogic.DeterminePath(name);
                            }
                            // Also hidden when FileExtensionSupportedByApplication rejects this
                            // extension for the application.
                            if (!OpenWithListLogic.FileExtensionSupportedByApplication(name, Name)) visible = false;
                            if (!string.IsNullOrEmpty(path))
                            {
                                string appName = OpenWithListLogic.DetermineAppName(path);
                                if (!string.IsNullOrEmpty(appName))
                                {
                                    name = appName;
                                }                 
                            }
                            // RegistryValue is the letter, so deleting this CurrentUser entry
                            // removes that letter from MRUList and deletes the value itself.
                            this.AddApplication(new ApplicationEntry(name, path, EntryType.CurrentUser, rootKey.ToString(), key, visible));
                        }
                    }
                }
                rootKey.Close();
            }
        }

        /// <summary>
        /// Loads all application found in the CurrentUser\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\Name\OpenWithProgIDs key.
        /// </summary>
        private void LoadCurrentUserProgIds()
        {
            RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\OpenWithProgIDs", Name));
            if (rootKey != null)
            {
                string[] keys = rootKey.GetValueNames();
                if (keys.Length > 0)
                {
                    foreach (string key in keys)
                    {
                        // Skips the unnamed default value; every other value name is treated as a
                        // ProgID.
                        if (!string.IsNullOrEmpty(key))
                        {
                            string name = key;
                            bool visible = true;
                            // A ProgID whose path cannot be resolved is still listed, but hidden.
                            string path = OpenWithListLogic.DeterminePathFromProgId(key);
                            if (string.IsNullOrEmpty(path))
                            {
                                visible = false;
                            }
                            string file = null;
                            string arguments = null;
                            // Splits the command into executable and arguments; only the
                            // executable becomes the entry's Path, which Equals and
                            // DeleteApplication compare.
                            PathHelper.GetPathAndArguments(path, out file, out arguments);
                            if (!string.IsNullOrEmpty(file))
                            {
                                // The display name falls back from the application name, to the
                                // executable's file name, to the ProgID itself.
                                string appName = OpenWithListLogic.DetermineAppName(file);
                                if (!string.IsNullOrEmpty(appName))
                                {
                                    name = appName;
                                }
                                else
                                {
                                    string fileName = System.IO.Path.GetFileName(file);
                                    if (!string.IsNullOrEmpty(fileName)) name = fileName;
                                }
                            }
                            // A CurrentUserId entry is deleted by removing this ProgID value from
                            // the OpenWithProgIDs key.
                            this.AddApplication(new ApplicationEntry(name, file, EntryType.CurrentUserId, rootKey.ToString(), key, visible));
                        }
                    }
                }
                rootKey.Close();
            }
        }

        /// <summary>
        /// Loads all application found in the ClassesRoot\Name\OpenWithList key.
        /// </summary>
        private void LoadAllOpenWithList()
        {
            // Here the applications are subkey names, not values.
            RegistryKey rootKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\OpenWithList", Name));
            if (rootKey != null)
            {
                string[] keys = rootKey.GetSubKeyNames();
                if (keys.Length > 0)
                {
                    foreach (string keyEntry in keys)
                    {
                        // Same visibility rules as the per-user list, but without MRUList: hidden
                        // when no application path is found or when the extension is not
                        // supported.
                        bool visible = true;
                        string name = keyEntry;
                        string path = OpenWithListLogic.DeterminePathFromApplication(name);
                        if (string.IsNullOrEmpty(path))
                        {
                            visible = false;
                            path = OpenWithListLogic.DeterminePath(name);
                        }
                        if (!OpenWithListLogic.FileExtensionSupportedByApplication(name, Name)) visible = false;
                        if (!string.IsNullOrEmpty(path))
                        {
                            string appName = OpenWithListLogic.DetermineAppName(path);
                            if (!string.IsNullOrEmpty(appName))
                            {
                                name = appName;
                            }
                        }
                        // AllUserRoot entries keep the subkey name as RegistryValue;
                        // ApplicationEntry.Delete removes that subkey and all its child keys.
                        this.AddApplication(new ApplicationEntry(name,path , EntryType.AllUserRoot,rootKey.ToString(),keyEntry,visible));                        
                    }
                }
                rootKey.Close();
            }
        }

        /// <summary>
        /// Loads all application found in the ClassesRoot\Name\OpenWithProgIDs key.
        /// </summary>
        private void LoadAllProgIds()
        {
            RegistryKey rootKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\OpenWithProgIDs", Name));
            if (rootKey != null)
            {
                // Value names are ProgIDs, resolved and named the same way as in
                // LoadCurrentUserProgIds.
                string[] keys = rootKey.GetValueNames();
                if (keys.Length > 0)
                {
                    foreach (string key in keys)
                    {
                        string name = key;
                        bool visible = true;
                        string path = OpenWithListLogic.DeterminePathFromProgId(key);
                        if (string.IsNullOrEmpty(path))
                        {
                            visible = false;                            
                        }
                        string file = null;
                        string arguments = null;
                        PathHelper.GetPathAndArguments(path, out file, out arguments);
                        if (!string.IsNullOrEmpty(file))
                        {
                            string appName = OpenWithListLogic.DetermineAppName(file);
                            if (!string.IsNullOrEmpty(appName))
                            {
                                name = appName;
                            }
                            else
                            {
                                string fileName = System.IO.Path.GetFileName(file);
                                if (!string.IsNullOrEmpty(fileName)) name = fileName;
                            }
                        }
                        // An AllUserRootId entry is deleted by removing the named value from this
                        // key.
                        this.AddApplication(new ApplicationEntry(name,file, EntryType.AllUserRootId, rootKey.ToString(), key, visible));
                    }
                }
                rootKey.Close();
            }
        }

        /// <summary>
        /// Loads all application found in the ClassesRoot\Name\PerceivedType key.
        /// </summary>
        private void LoadPerceivedType()
        {
            // Looks for a PerceivedType value on the extension key and, if it is set, lists the
            // applications under SystemFileAssociations\<type>\OpenWithList.
            RegistryKey rootKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Name);
            if (rootKey != null)
            {
                object perceivedType = rootKey.GetValue("PerceivedType");
                if (perceivedType != null && !string.IsNullOrEmpty(perceivedType.ToString()))
                {
                    string perceivedTypeValue = perceivedType.ToString();
                    RegistryKey ptKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(string.Format(@"SystemFileAssociations\{0}\OpenWithList", perceivedTypeValue));
                    if (ptKey != null)
                    {
                        string[] keys = ptKey.GetSubKeyNames();
                        if (keys.Length > 0)
                        {                            
                            foreach (string keyEntry in keys)
                            {								
                                string name = keyEntry;
                                bool visible = true;
                                string path = "";
                                // A listed application without an Applications\ key keeps its
                                // subkey name and an empty path, and stays visible.
                                RegistryKey appKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(string.Format(@"Applications\{0}", keyEntry));

                                if (appKey != null)
                                {
                                    string appPath = OpenWithListLogic.DeterminePathFromApplication(keyEntry);
                                    // No command path: hidden, with DeterminePath used only to
                                    // obtain a path and name.
                                    if (string.IsNullOrEmpty(appPath))
                                    {
                                        visible = false;
                                        path = OpenWithListLogic.DeterminePath(name);
                                    }
                                    else
                                    {
                                        string arguments = null;
                                        // Arguments are dropped, so Path holds only the
                                        // executable.
                                        PathHelper.GetPathAndArguments(appPath, out path, out arguments);
										RegistryKey supportedTypesKey = appKey.OpenSubKey("SupportedTypes");
                                        if (supportedTypesKey != null)
                                        {
											// SupportedTypes value names list extensions;
											// List.Contains compares exactly and case-sensitively,
											// so ".JPG" does not match ".jpg".
											List<string> supported = new List<string>(supportedTypesKey.GetValueNames());
											if (!supported.Contains(this.Name)) visible = false;
											supportedTypesKey.Close();
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(path))
                                    {
                                        string appName = OpenWithListLogic.DetermineAppName(path);
                                        if (!string.IsNullOrEmpty(appName))
                                        {
                                            name = appName;
                                        }
                                    }
                                    appKey.Close();
                                }                                
                                // Every application found here records the extension key and the
                                // value name PerceivedType. Deleting any of them therefore deletes
                                // the PerceivedType value from the extension key rather than the
                                // application's own registration.
                                this.AddApplication(new ApplicationEntry(name, path, EntryType.PerceivedType, rootKey.ToString(), "PerceivedType", visible));
                            }
                        }
                        else
                        {
                            // An empty OpenWithList yields one hidden placeholder entry named
                            // after the perceived type, with an empty path.
                            this.AddApplication(new ApplicationEntry(perceivedType.ToString(), "", EntryType.PerceivedType, rootKey.ToString(), "PerceivedType", false));
                        }
                        ptKey.Close();
                    }
                    else
                    {
                        // Same placeholder when the SystemFileAssociations key is missing.
                        this.AddApplication(new ApplicationEntry(perceivedType.ToString(), "", EntryType.PerceivedType, rootKey.ToString(), "PerceivedType", false));
                    }
                }
                rootKey.Close();
            }
        }

        /// <summary>
        /// Gets all applications that are registered as default application for the file extension.
        /// </summary>
        private List<ApplicationEntry> GetStandardApps()
        {
            // The result holds at most two entries: the per-user UserChoice handler first, then
            // the extension's default ProgID from ClassesRoot.
            List<ApplicationEntry> apps = new List<ApplicationEntry>();

			RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\UserChoice", Name));
            if (rootKey != null)
            {
                object progid = rootKey.GetValue("Progid");
                if (progid != null)
                {
                    string progidValue = progid.ToString();
                    if (!string.IsNullOrEmpty(progidValue))
                    {
                        string path = null;

                        // A UserChoice Progid of the form Applications\<exe> names an application
                        // key rather than a ProgID; Substring(13) removes the 13-character prefix,
                        // e.g. "Applications\notepad.exe" gives "notepad.exe".
                        if (progidValue.StartsWith(@"Applications\", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string applicationName = progidValue.Substring(13);
                            path = OpenWithListLogic.DeterminePathFromApplication(applicationName);
                        }
                        else
                        {
                            path = OpenWithListLogic.DeterminePathFromProgId(progidValue);
                        }
                        if (!string.IsNullOrEmpty(path))
                        {                            
                            // The name defaults to the file name without extension and is replaced
                            // by DetermineAppName when that returns text.
                            string name = System.IO.Path.GetFileNameWithoutExtension(path);
                            string appName = OpenWithListLogic.DetermineAppName(path);
                            if (!string.IsNullOrEmpty(appName)) name = appName;
                            // Always visible; its RegistryValue "Progid" is the value Delete
                            // removes from the UserChoice key.
                            ApplicationEntry entry = new ApplicationEntry(name, path, EntryType.StandardApplication, rootKey.ToString(), "Progid",true);
                            apps.Add(entry);
                        }
                    }
                }               
            }
			
            RegistryKey rootKeyRoot = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Name);
            if (rootKeyRoot != null)
            {
                // The unnamed default value of the extension key holds its ProgID.
                object val = rootKeyRoot.GetValue("");
                if (val != null && !string.IsNullOrEmpty(val.ToString()))
                {
                    string progidValue = val.ToString();
                    string path = OpenWithListLogic.DeterminePathFromProgId(progidValue);
                    if (!string.IsNullOrEmpty(path))
                    {
                        string name = System.IO.Path.GetFileNameWithoutExtension(path);
                        string appName = OpenWithListLogic.DetermineAppName(path);
                        if (!string.IsNullOrEmpty(appName)) name = appName;
                        // Visible only when apps is still empty, that is, when no UserChoice entry
                        // resolved to a path. Its RegistryValue is empty, so Delete removes the
                        // extension key's default value.
                        ApplicationEntry entry = new ApplicationEntry(name, path, EntryType.StandardApplicationRoot, rootKeyRoot.ToString(), "",apps.Count == 0);
                        apps.Add(entry);
                    }
                }
            }
            
            return apps;
        }

        /// <summary>
        /// Deletes every registration of the application, not only the given entry. When app has a
        /// path, all loaded entries and default handlers with the same path (compared
        /// case-insensitively) are collected; without a path, only app itself.
        /// </summary>
        public void DeleteApplication(ApplicationEntry app)
        {
            // Nothing is deleted unless a Backup handler is attached, so every deletion made here
            // is preceded by the backup event.
            if (Backup != null)
            {                
                List<ApplicationEntry> applicationEntries = new List<ApplicationEntry>();                                
                if (string.IsNullOrEmpty(app.Path))
                {
                    applicationEntries.Add(app);
                }
                else
                {
                    if (_entries != null && _entries.Count > 0)
                    {
                        // Matches against the entries from the last load; entries with a null path
                        // are skipped.
                        List<ApplicationEntry> foundItems = _entries.FindAll(delegate(ApplicationEntry p) { return p.Path != null && p.Path.ToLower() == app.Path.ToLower(); });
                        applicationEntries.AddRange(foundItems);
                    }
                    if (_standardApplications != null && _standardApplications.Count > 0)
                    {
                        List<ApplicationEntry> foundItemsStandardApps = _standardApplications.FindAll(delegate(ApplicationEntry p) { return p.Path.ToLower() == app.Path.ToLower(); });
                        applicationEntries.AddRange(foundItemsStandardApps);
                    }
                }
                if (applicationEntries.Count > 0)
                {
                    // The backup item is labelled with the extension and the name of the entry
                    // passed in, even when several entries are removed.
                    OpenWithListBackupItem backupItem = new OpenWithListBackupItem(_name,app.Name,WinOpta.Classes.Base.OperationDone.DELETED);
                    List<RegistryBackupKey> backupKeys = new List<RegistryBackupKey>();
                    foreach (ApplicationEntry appl in applicationEntries)
                    {
                        // The first pass runs in simulation and only gathers backup keys, so the
                        // record covers every entry before any of them is removed. Delete catches
                        // its own exceptions, so an entry that fails contributes no keys.
                        backupKeys.AddRange(appl.Delete(true));
                    }
                    backupItem.BackupKeys = backupKeys;                    
                    // The handler runs before the real deletion, so it receives the backup before
                    // the registry changes.
                    Backup(backupItem);

                    foreach (ApplicationEntry appl in applicationEntries)
                    {
                        // _entries and _standardApplications are left unchanged; the next reload
                        // reflects the deletions. Only _additionalEntries is pruned, because
                        // LoadEntries would otherwise add those entries back.
                        appl.Delete(false);
                        if (_additionalEntries != null && _additionalEntries.Contains(appl))
                        {
                            _additionalEntries.Remove(appl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every hidden entry from the last load, including hidden additional entries but
        /// not hidden default handlers. Instead of raising Backup, it returns the backup item to
        /// the caller.
        /// </summary>
        public OpenWithListBackupItem CleanInvisible(bool simulation)
        {
            List<ApplicationEntry> applicationEntries = new List<ApplicationEntry>();            
            if (_entries != null && _entries.Count > 0)
            {
                List<ApplicationEntry> foundItems = _entries.FindAll(delegate(ApplicationEntry p) { return !p.Visible; });
                applicationEntries.AddRange(foundItems);
            }            
            if (applicationEntries.Count > 0)
            {
                OpenWithListBackupItem backupItem = new OpenWithListBackupItem(_name, "", WinOpta.Classes.Base.OperationDone.DELETED);
                List<RegistryBackupKey> backupKeys = new List<RegistryBackupKey>();
                foreach (ApplicationEntry appl in applicationEntries)
                {
                    backupKeys.AddRange(appl.Delete(true));
                }
                backupItem.BackupKeys = backupKeys;                                
                // With simulation set to true, the caller gets only the backup item listing what
                // would be removed.
                if (!simulation)
                {
                    foreach (ApplicationEntry appl in applicationEntries)
                    {
                        appl.Delete(false);
                        if (_additionalEntries != null && _additionalEntries.Contains(appl))
                        {
                            _additionalEntries.Remove(appl);
                        }
                    }
                }
                return backupItem;
            }
            // Returns null when there is no hidden entry.
            return null;
        }
    }

}
