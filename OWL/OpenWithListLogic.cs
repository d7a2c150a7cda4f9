/*
 * Builds the list of file extensions whose Open With entries can be shown and cleaned, reading the
 * registry on background workers. Start scans extensions from the classes root, the user's
 * FileExts key and SystemFileAssociations on the worker thread. At the same time a thread-pool
 * item walks HKLM SOFTWARE and its Wow6432Node view for Capabilities\FileAssociations values. The
 * two results are merged by extension name and Finished is raised. Clean gathers backup items from
 * every entry, hands them to the category set by SetWinOptaCategory, then cleans. Stop requests
 * cancellation of either worker.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;

namespace OWL
{
    public class OpenWithListLogic
    {
        /// <summary>
        /// Scan worker; each Start that finds no busy run replaces it with a new instance.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _backgroundWorker = null;
        /// <summary>
        /// Created once by Clean and reused for every later cleaning run.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _cleaningBackgroundWorker = null;
        /// <summary>
        /// Null until the first scan; written on the scan worker's thread in DoWork, so read it
        /// through Entries only after Finished has been raised.
        /// </summary>
        private List<FileExtensionEntry> _entries = null;
        public List<FileExtensionEntry> Entries
        {
            get { return _entries; }
        }
        /// <summary>
        /// Receives backup items; if never set, per-entry backups are dropped and the cleaning
        /// worker throws.
        /// </summary>
        private WinOpta.Classes.Categories.OpenWithList.WinOptaOpenWithList _winOptaCategory = null;

        public void SetWinOptaCategory(WinOpta.Classes.Categories.OpenWithList.WinOptaOpenWithList category)
        {
            _winOptaCategory = category;
        }
        public void Start()
        {
            // A run already in progress is left alone rather than started twice; the comparison
            // reads as "worker is not null".
            if (_backgroundWorker == null == false && _backgroundWorker.IsBusy)
            {
                return;
            }
            _backgroundWorker = new System.ComponentModel.BackgroundWorker();
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(_backgroundWorker_DoWork);
            _backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            _backgroundWorker.RunWorkerAsync();
        }

        void _backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Signals this thread once the thread-pool scan has stored its result, so the merge
            // below never reads a half-built dictionary.
            System.Threading.AutoResetEvent autoResetEvent = new System.Threading.AutoResetEvent(false);
            Dictionary<string, List<ApplicationEntry>> additionalApplications = new Dictionary<string, List<ApplicationEntry>>();
            // Runs the capabilities walk in parallel with the extension scan on this thread; the
            // two are independent until the merge.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                additionalApplications = GetCapabilitiesFileAssociationsEntries(_backgroundWorker);
                autoResetEvent.Set();
            });

            // Assigned before the cancellation check, so after a cancelled run Entries still holds
            // the extension list, only without merged applications.
            _entries = GetFileExtensionEntries();
            // Cancellation is not observed during this wait, though the capabilities walk itself
            // stops early once CancellationPending is set.
            autoResetEvent.WaitOne();
            if (_backgroundWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // Dictionary keys were lowercased when added and the default comparer is
            // case-sensitive, so an entry picks up applications only when its Name equals that
            // lowercase form, e.g. ".txt".
            if (_entries == null == false && _entries.Count > 0 && additionalApplications == null == false && additionalApplications.Count > 0)
            {
                foreach (FileExtensionEntry fee in _entries)
                {
                    if (additionalApplications.ContainsKey(fee.Name))
                    {
                        foreach (ApplicationEntry ae in additionalApplications[fee.Name])
                        {
                            fee.AddAdditionalApplication(ae);
                        }
                    }
                }
            }
        }

        public event EventHandler Finished;
        /// <summary>
        /// Raised for success, cancellation and errors alike, since e.Cancelled and e.Error are not
        /// inspected.
        /// </summary>
        void _backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (Finished != null)
            {
                Finished(this, new EventArgs());
            }
        }

        /// <summary>
        /// Collects extension names from three registry sources in order; the first adds every
        /// qualifying name, the later two only names not already present, compared
        /// case-insensitively. Each entry gets entry_Backup wired so its backups reach the
        /// category.
        /// </summary>
        private List<FileExtensionEntry> GetFileExtensionEntries()
        {
            List<FileExtensionEntry> entries = new List<FileExtensionEntry>();

            //Classes root setups
            List<string> classesRootSubKeys = new List<string>(Registry.ClassesRoot.GetSubKeyNames());
            // Keeps names such as ".txt" and drops "." and program IDs like "txtfile" that share
            // the same root.
            classesRootSubKeys = classesRootSubKeys.FindAll(delegate(string p) { return p.StartsWith(".") && p.Length > 1; });
            if (classesRootSubKeys.Count > 0)
            {
                foreach (string skey in classesRootSubKeys)
                {
                    // Executable and batch extensions and .sfcache are never listed.
                    if (skey.Equals(".exe", StringComparison.InvariantCultureIgnoreCase)==false &&
                        skey.Equals(".bat", StringComparison.InvariantCultureIgnoreCase)==false &&
                        skey.Equals(".com", StringComparison.InvariantCultureIgnoreCase)==false &&
                        skey.Equals(".sfcache", StringComparison.InvariantCultureIgnoreCase)==false)
                    {
                        FileExtensionEntry entry = new FileExtensionEntry(skey);
                        entry.Backup += new Backup(entry_Backup);
                        entries.Add(entry);
                    }
                }
            }

            //Current user setups
            RegistryKey currentUserKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts");
            // The per-user FileExts key may be absent, in which case this source is skipped.
            if (currentUserKey == null == false)
            {
                List<string> currentUserSubKeys = new List<string>(currentUserKey.GetSubKeyNames());
                currentUserSubKeys = currentUserSubKeys.FindAll(delegate(string p) { return p.StartsWith(".") && p.Length > 1; });

                if (currentUserSubKeys.Count > 0)
                {
                    foreach (string key in currentUserSubKeys)
                    {
                        // Besides the excluded extensions, skips any name already added from the
                        // classes root in any letter case.
                        if (key.Equals(".exe", StringComparison.InvariantCultureIgnoreCase)==false &&
                            key.Equals(".bat", StringComparison.InvariantCultureIgnoreCase)==false &&
                            key.Equals(".com", StringComparison.InvariantCultureIgnoreCase)==false &&
                            key.Equals(".sfcache", StringComparison.InvariantCultureIgnoreCase)==false &&
                            entries.Find(delegate(FileExtensionEntry p) { return p.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase); }) == null)
                        {
                            FileExtensionEntry entry = new FileExtensionEntry(key);
                            entry.Backup += new Backup(entry_Backup);
                            entries.Add(entry);
                        }
                    }
                }
            }

            // Extensions registered only under HKCR\SystemFileAssociations are added last, again
            // skipping ones already present.
            RegistryKey systemFileAssociations = Registry.ClassesRoot.OpenSubKey(@"SystemFileAssociations");
            if (systemFileAssociations == null == false)
            {
                List<string> sfaSubKeys = new List<string>(systemFileAssociations.GetSubKeyNames());
                sfaSubKeys = sfaSubKeys.FindAll(delegate(string p) { return p.StartsWith(".") && p.Length > 1; });

                if (sfaSubKeys.Count > 0)
                {
                    foreach (string key in sfaSubKeys)
                    {
                        if (key.Equals(".exe", StringComparison.InvariantCultureIgnoreCase)==false &&
                            key.Equals(".bat", StringComparison.InvariantCultureIgnoreCase)==false &&
                            key.Equals(".com", StringComparison.InvariantCultureIgnoreCase)==false &&
                            key.Equals(".sfcache", StringComparison.InvariantCultureIgnoreCase)==false &&
                            entries.Find(delegate(FileExtensionEntry p) { return p.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase); }) == null)
                        {
                            FileExtensionEntry entry = new FileExtensionEntry(key);
                            entry.Backup += new Backup(entry_Backup);
                            entries.Add(entry);
                        }
                    }
                }
            }


            // Ordered by FileExtensionEntry's own comparison.
            entries.Sort();
            return entries;
        }

        /// <summary>
        /// Forwards a single backup item raised by an entry to the category; with no category set
        /// the item is discarded.
        /// </summary>
        void entry_Backup(WinOpta.Classes.Categories.OpenWithList.OpenWithListBackupItem backupItem)
        {
            if (_winOptaCategory == null == false)
            {
                _winOptaCategory.Backup(backupItem);
            }
        }

        /// <summary>
        /// Scans the native SOFTWARE tree, then the Wow6432Node view, into one dictionary keyed by
        /// lowercase extension, tagging entries with the matching EntryType so the two views stay
        /// apart.
        /// </summary>
        private Dictionary<string, List<ApplicationEntry>> GetCapabilitiesFileAssociationsEntries(System.ComponentModel.BackgroundWorker backWorker)
        {
            Dictionary<string, List<ApplicationEntry>> entries = new Dictionary<string, List<ApplicationEntry>>();

            ReadCapabilities(backWorker, @"SOFTWARE", ref entries, EntryType.ApplicationFileAssociation);
            ReadCapabilities(backWorker, @"SOFTWARE\Wow6432Node", ref entries, EntryType.ApplicationFileAssociation32);
            return entries;
        }

        /// <summary>
        /// Treats each direct child of HKLM\{rootPath} as a key to search; returns without change
        /// if rootPath is empty or the key cannot be opened.
        /// </summary>
        private void ReadCapabilities(System.ComponentModel.BackgroundWorker backWorker, string rootPath, ref Dictionary<string, List<ApplicationEntry>> entries, EntryType entryType)
        {
            if (string.IsNullOrEmpty(rootPath))
            {
                return;
            }

            RegistryKey rkey = Registry.LocalMachine.OpenSubKey(rootPath);
            if (rkey != null)
            {
                string[] subKeys = rkey.GetSubKeyNames();
                if (subKeys.Length > 0)
                {
                    foreach (string subKey in subKeys)
                    {
                        // Cancellation stops the loop between children; entries already added are
                        // kept.
                        if (backWorker != null && backWorker.CancellationPending)
                        {
                            break;
                        }

                        // Wow6432Node is skipped because the second call reads it with its own
                        // entry type; without this its entries would be counted twice under the
                        // native type. The Classes subtree is not walked either.
                        if (subKey.Equals("Classes", StringComparison.InvariantCultureIgnoreCase)==false &&
                            subKey.Equals("Wow6432Node", StringComparison.InvariantCultureIgnoreCase)==false)
                        {
                            // An exception from one child, such as a key that cannot be opened, is
                            // swallowed so the scan moves on to the next child.
                            try
                            {
                                ReadCapabilitiesRecursive(backWorker, rkey.OpenSubKey(subKey), ref entries, entryType);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search: if rkey has a Capabilities\FileAssociations key, its values are read
        /// and the children of rkey are not visited; otherwise each child is searched the same way.
        /// A null rkey, as OpenSubKey returns for a missing key, ends that branch.
        /// </summary>
        private void ReadCapabilitiesRecursive(System.ComponentModel.BackgroundWorker backWorker, RegistryKey rkey, ref Dictionary<string, List<ApplicationEntry>> entries, EntryType entryType)
        {
            if (rkey == null == false)
            {
                RegistryKey rkey2 = rkey.OpenSubKey(@"Capabilities\FileAssociations");
                if (rkey2 == null == false)
                {
                    // Value names are extensions and their data are program IDs, e.g. ".txt" =
                    // "MyApp.Document".
                    string[] subValues = rkey2.GetValueNames();
                    if (subValues.Length > 0)
                    {
                        foreach (string subValue in subValues)
                        {
                            // Only dotted names longer than one character count as extensions.
                            if (subValue.StartsWith(".") && subValue.Length > 1)
                            {
                                object rkey2ValueData = rkey2.GetValue(subValue);
                                if (rkey2ValueData == null == false && string.IsNullOrEmpty(rkey2ValueData.ToString()) == false)
                                {
                                    string progID = rkey2ValueData.ToString();
                                    string name = "";
                                    string path = "";
                                    bool pathVerified = true;
                                    // When the program ID resolves to no existing file, the entry
                                    // is still added, with an empty path and pathVerified false.
                                    string prognPath = DeterminePathFromProgId(progID);
                                    if (string.IsNullOrEmpty(prognPath))
                                    {
                                        pathVerified = false;
                                        path = "";
                                    }
                                    else
                                    {
                                        name = Path.GetFileName(prognPath);
                                    }

                                    string tpath, arguments;
                                    // The resolved path is split again; a bare path such as
                                    // C:\App\app.exe comes back whole, and an empty input leaves
                                    // tpath empty so path and name keep the values set above.
                                    PathHelper.GetPathAndArguments(prognPath, out tpath, out arguments);
                                    if (string.IsNullOrEmpty(tpath) == false)
                                    {
                                        path = tpath;
                                        // Prefers the MuiCache display name for the path, falling
                                        // back to the file name, e.g. "app.exe".
                                        string appName = DetermineAppName(path);
                                        if (string.IsNullOrEmpty(appName) == false)
                                        {
                                            name = appName;
                                        }
                                        else
                                        {
                                            string appName2 = Path.GetFileName(path);
                                            if (string.IsNullOrEmpty(appName2) == false)
                                            {
                                                name = appName2;
                                            }
                                        }
                                    }

                                    // Extensions are grouped case-insensitively by lowercasing;
                                    // the original-case value name is still passed on, together
                                    // with the full name of the key it came from.
                                    if (entries.ContainsKey(subValue.ToLower()) == false)
                                    {
                                        entries.Add(subValue.ToLower(), new List<ApplicationEntry>());
                                    }
                                    entries[subValue.ToLower()].Add(new ApplicationEntry(name, path, entryType, rkey2.ToString(), subValue, pathVerified));
                                }
                            }
                        }
                        rkey2.Close();
                    }
                }
                else
                {
                    // No Capabilities key at this level, so every child is searched.
                    string[] subKeys = rkey.GetSubKeyNames();
                    if (subKeys.Length > 0)
                    {
                        foreach (string subkey in subKeys)
                        {
                            // Every recursion level checks cancellation, so a pending cancel
                            // unwinds the whole walk after the current key.
                            if (backWorker != null && backWorker.CancellationPending)
                            {
                                break;
                            }

                            try
                            {
                                ReadCapabilitiesRecursive(backWorker, rkey.OpenSubKey(subkey), ref entries, entryType);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads HKCR\Applications\{exeName}\shell\open\command, or, if open is absent, the first
        /// verb under shell that has a command key, and returns the executable part of its default
        /// value. Returns "" when nothing is found or the file does not exist.
        /// </summary>
        public static string DeterminePathFromApplication(string exeName)
        {
            if (string.IsNullOrEmpty(exeName))
            {
                return "";
            }

            string path = "";
            RegistryKey rkey = Registry.ClassesRoot.OpenSubKey(string.Format(@"Applications\{0}\shell\open",exeName));
            if (rkey == null == false)
            {
                RegistryKey rkeyCommand = rkey.OpenSubKey("command");
                if (rkeyCommand == null == false)
                {
                    object rkeyCommandValueData = rkeyCommand.GetValue("");
                    if (rkeyCommandValueData == null == false)
                    {
                        string dataString = rkeyCommandValueData.ToString();
                        string tpath, arg;
                        PathHelper.GetPathAndArguments(dataString, out tpath, out arg);
                        if (string.IsNullOrEmpty(tpath) == false &&
                            File.Exists(tpath))
                        {
                            path = tpath;
                        }
                    }
                    rkeyCommand.Close();
                }
                rkey.Close();
            }
            else
            {
                RegistryKey rkey1 = Registry.ClassesRoot.OpenSubKey(string.Format(@"Applications\{0}\shell",exeName));
                if (rkey1 == null == false)
                {
                    string[] subKeys = rkey1.GetSubKeyNames();
                    foreach (string subKey in subKeys)
                    {
                        RegistryKey rkeyCommand = rkey1.OpenSubKey(string.Format(@"{0}\command", subKey));
                        if (rkeyCommand == null == false)
                        {
                            object rkeyCommandValueData = rkeyCommand.GetValue("");
                            if (rkeyCommandValueData == null == false)
                            {
                                string dataString = rkeyCommandValueData.ToString();
                                string tpath, arg;
                                PathHelper.GetPathAndArguments(dataString, out tpath, out arg);
                                if (string.IsNullOrEmpty(tpath) == false &&
                                    File.Exists(tpath))
                                {
                                    path = tpath;
                                }
                            }
                            rkeyCommand.Close();
                            // Only the first verb with a command key is tried, even when its path
                            // fails the existence check.
                            break;
                        }
                    }
                    rkey1.Close();
                }
            }
            return path;
        }

        /// <summary>
        /// Tries four places in turn: HKCR\{progId}\shell\open, the first verb under
        /// HKCR\{progId}\shell with a command, then the same two under HKCU Software\Classes. A
        /// later place is used only when the earlier key is missing, not when its command gives no
        /// existing file. Returns "" when nothing resolves.
        /// </summary>
        public static string DeterminePathFromProgId(string progId)
        {
            if (string.IsNullOrEmpty(progId))
            {
                return "";
            }

            string path = "";
            RegistryKey rkey = Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\shell\open",progId));
            if (rkey == null == false)
            {
                RegistryKey rkeyCommand = rkey.OpenSubKey("command");
                if (rkeyCommand == null == false)
                {
                    object rkeyCommandValueData = rkeyCommand.GetValue("");
                    if (rkeyCommandValueData == null == false)
                    {
                        string dataString = rkeyCommandValueData.ToString();
                        string tpath, arg;
                        PathHelper.GetPathAndArguments(dataString, out tpath, out arg);
                        if (string.IsNullOrEmpty(tpath) == false &&
                            File.Exists(tpath))
                        {
                            path = tpath;
                        }
                        else if (string.IsNullOrEmpty(tpath) == false &&
                                 tpath.Contains("\\") == false &&
                                 tpath.Contains(":") == false)
                        {
                            // A command naming a bare file such as app.exe, with no folder or
                            // drive, is matched against MuiCache value names ending in "\app.exe";
                            // the first such name is used only if that file exists.
                            RegistryKey rkeyLocalSettingsMuiCache = Registry.ClassesRoot.OpenSubKey(@"Local Settings\Software\Microsoft\Windows\Shell\MuiCache");
                            if (rkeyLocalSettingsMuiCache == null == false)
                            {
                                List<string> muiCacheValueNames = new List<string>(rkeyLocalSettingsMuiCache.GetValueNames());
                                if (muiCacheValueNames.Count > 0)
                                {
                                    string muiPath = muiCacheValueNames.Find(delegate(string p) { return p.EndsWith("\\" + tpath); });
                                    if (string.IsNullOrEmpty(muiPath) == false &&
                                        File.Exists(muiPath))
                                    {
                                        path = muiPath;
                                    }
                                }
                            }
                        }
                    }
                    rkeyCommand.Close();
                }
                rkey.Close();

            }
            else
            {
                RegistryKey rkey1 = Registry.ClassesRoot.OpenSubKey(string.Format(@"{0}\shell",progId));
                if (rkey1 == null == false)
                {
                    string[] subKeys = rkey1.GetSubKeyNames();
                    foreach (string subKey in subKeys)
                    {
                        RegistryKey rkeyCommand = rkey1.OpenSubKey(string.Format(@"{0}\command", subKey));
                        if (rkeyCommand == null == false)
                        {
                            object rkeyCommandValueData = rkeyCommand.GetValue("");
                            if (rkeyCommandValueData == null == false)
                            {
                                string dataString = rkeyCommandValueData.ToString();
                                string tPath, arg;
                                PathHelper.GetPathAndArguments(dataString, out tPath, out arg);
                                if (string.IsNullOrEmpty(tPath) == false &&
                                    File.Exists(tPath))
                                {
                                    path = tPath;
                                }
                            }
                            rkeyCommand.Close();
                            // As above, only the first verb that has a command key is tried.
                            break;
                        }
                    }
                    rkey1.Close();
                }
                else
                {
                    // Reached only when HKCR has no shell key for this progId at all.
                    RegistryKey rkey2 = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Classes\{0}\shell\open", progId));
                    if (rkey2 == null == false)
                    {
                        RegistryKey rkeyCommand = rkey2.OpenSubKey("command");
                        if (rkeyCommand == null == false)
                        {
                            object rkeyCommandValueData = rkeyCommand.GetValue("");
                            if (rkeyCommandValueData == null == false)
                            {
                                string dataString = rkeyCommandValueData.ToString();
                                string tpath, arg;
                                PathHelper.GetPathAndArguments(dataString, out tpath, out arg);
                                if (string.IsNullOrEmpty(tpath) == false &&
                                    File.Exists(tpath))
                                {
                                    path = tpath;
                                }
                            }
                            rkeyCommand.Close();
                        }
                        rkey2.Close();
                    }
                    else
                    {
                        RegistryKey rkey3 = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Classes\{0}\shell", progId));
                        if (rkey3 == null == false)
                        {
                            string[] subKeys = rkey3.GetSubKeyNames();
                            foreach (string subKey in subKeys)
                            {
                                RegistryKey rkeyCommand = rkey3.OpenSubKey(string.Format(@"{0}\command", subKey));
                                if (rkeyCommand == null == false)
                                {
                                    object rkeyCommandValueData = rkeyCommand.GetValue("");
                                    if (rkeyCommandValueData == null == false)
                                    {
                                        string dataString = rkeyCommandValueData.ToString();
                                        string tPath, arg;
                                        PathHelper.GetPathAndArguments(dataString, out tPath, out arg);
                                        if (string.IsNullOrEmpty(tPath) == false &&
                                            File.Exists(tPath))
                                        {
                                            path = tPath;
                                        }
                                    }
                                    rkeyCommand.Close();
                                    break;
                                }
                            }
                            rkey3.Close();
                        }
                    }
                }
            }

            return path;
        }

        /// <summary>
        /// Reads the Path value from a per-application key under HKCU\Software named by exeName and
        /// returns it as stored, without checking that the file exists; "" when the key or value is
        /// missing.
        /// </summary>
        public static string DeterminePath(string exeName)
        {
            if (string.IsNullOrEmpty(exeName))
            {
                return "";
            }

            string path = "";

            RegistryKey rkey = Registry.CurrentUser.OpenSubKey(string.Format(@"Software\Microsoft\IntelliPoint\AppSpecific\{0}",exeName));
            if (rkey == null == false)
            {
                object rkeyValueData = rkey.GetValue("Path");
                if (rkeyValueData == null == false)
                {
                    path = rkeyValueData.ToString();
                }
                rkey.Close();
            }

            return path;
        }

        /// <summary>
        /// Uses the full executable path as a MuiCache value name and returns its data as the
        /// display name. Checks the HKCR view first, and the HKCU Software\Classes copy only when
        /// the first gives nothing; returns "" if neither has it.
        /// </summary>
        public static string DetermineAppName(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return "";
            }

            string appName = "";

            RegistryKey rkeyMuiCache = Registry.ClassesRoot.OpenSubKey(@"Local Settings\Software\Microsoft\Windows\Shell\MuiCache");
            if (rkeyMuiCache == null == false)
            {
                object rkeyMuiCacheValueData = rkeyMuiCache.GetValue(path);
                if (rkeyMuiCacheValueData == null == false)
                {
                    appName = rkeyMuiCacheValueData.ToString();
                }
                rkeyMuiCache.Close();
            }

            if (string.IsNullOrEmpty(appName))
            {
                rkeyMuiCache = Registry.CurrentUser.OpenSubKey(@"Software\Classes\Local Settings\Software\Microsoft\Windows\Shell\MuiCache");
                if (rkeyMuiCache == null == false)
                {
                    object rkeyMuiCacheValueData = rkeyMuiCache.GetValue(path);
                    if (rkeyMuiCacheValueData == null == false)
                    {
                        appName = rkeyMuiCacheValueData.ToString();
                    }
                    rkeyMuiCache.Close();
                }
            }

            return appName;
        }

        /// <summary>
        /// With a SupportedTypes key present, the result is true only when one of its value names
        /// equals fileExtension exactly. The List comparison is case-sensitive, so ".TXT" does not
        /// match ".txt"; empty arguments give false.
        /// </summary>
        public static bool FileExtensionSupportedByApplication(string exeName, string fileExtension)
        {
            if (string.IsNullOrEmpty(exeName))
            {
                return false;
            }
            if (string.IsNullOrEmpty(fileExtension))
            {
                return false;
            }

            RegistryKey rkey = Registry.ClassesRoot.OpenSubKey(string.Format(@"Applications\{0}\SupportedTypes",exeName));
            if (rkey == null == false)
            {
                List<string> rkeyValueNames = new List<string>(rkey.GetValueNames());
                if (rkeyValueNames.Contains(fileExtension))
                {
                    return true;
                }
                rkey.Close();
            }
            else
            {
                //The entry is NOT defined -> it supports everything
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// A call while the cleaning worker is busy does nothing; the outcome is reported through
        /// FinishedCleaning.
        /// </summary>
        public void Clean()
        {
            if (_cleaningBackgroundWorker == null)
            {
                _cleaningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
                _cleaningBackgroundWorker.WorkerSupportsCancellation = true;
                _cleaningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(_cleaningBackgroundWorker_DoWork);
                _cleaningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_cleaningBackgroundWorker_RunWorkerCompleted);
            }

            if (_cleaningBackgroundWorker.IsBusy == false)
            {
                _cleaningBackgroundWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Two passes over Entries: CleanInvisible(true) only yields backup items, the batch is
        /// handed to the category, then CleanInvisible(false) changes the entries, so every change
        /// is backed up before it happens.
        /// </summary>
        void _cleaningBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<WinOpta.Classes.Base.WinOptaCategoryItem> items = new List<WinOpta.Classes.Base.WinOptaCategoryItem>();
            if (Entries != null && Entries.Count > 0)
            {
                //First we have to retrieve all possible Backupentries in order to perform an undo
                foreach (FileExtensionEntry entry in Entries)
                {
                    if (_cleaningBackgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // A null item means the entry has nothing to back up.
                    WinOpta.Classes.Categories.OpenWithList.OpenWithListBackupItem item = entry.CleanInvisible(true);
                    if (item != null)
                    {
                        items.Add(item);
                    }
                }

                //Perform backup
                if (_winOptaCategory == null == false)
                {
                    _winOptaCategory.Backup(items);
                    items.Clear();
                }
                else
                {
                    // Thrown before any entry is changed; BackgroundWorker passes it to
                    // RunWorkerCompleted as e.Error, and FinishedCleaning is still raised.
                    throw new Exception("WinOptaCategory does not exist. Backup not possible!");
                }

                //Then clean the entries
                foreach (FileExtensionEntry entry in Entries)
                {
                    // A cancel here leaves earlier entries cleaned and the rest untouched, with
                    // the full backup already stored.
                    if (_cleaningBackgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    entry.CleanInvisible(false);
                }
            }
        }

        public event EventHandler FinishedCleaning;
        /// <summary>
        /// Like Finished, raised whatever the outcome.
        /// </summary>
        void _cleaningBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (FinishedCleaning != null)
            {
                FinishedCleaning(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only requests cancellation; each worker stops at its next CancellationPending check, and
        /// the completed events still fire.
        /// </summary>
        public void Stop()
        {
            if (_backgroundWorker == null == false && 
                _backgroundWorker.IsBusy)
            {
                _backgroundWorker.CancelAsync();
            }
            if (_cleaningBackgroundWorker == null == false &&
                _cleaningBackgroundWorker.IsBusy)
            {
                _cleaningBackgroundWorker.CancelAsync();
            }
        }

    }
}
