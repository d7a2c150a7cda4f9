using System;
using System.Collections.Generic;
using System.IO;
using WinOpta.Classes.Categories.OpenWithList;
using Microsoft.Win32;

namespace OWL
{ 
		/// <summary>
	/// A item for a application like Microsoft Notepad .
	/// </summary>
	public class ApplicationEntry : IEquatable<ApplicationEntry> , IComparable<ApplicationEntry>
	{
		private string _name;
		private string _path;
		private EntryType _type;
		private string _registryKey;
		private string _registryValue;
        private bool _visible;
        private bool _selected;

		/// <summary>
		/// Get the name of the entry.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets the path of the registered application like "Microsoft Office".
		/// </summary>
		public string Path
		{
			get { return _path; }
		}

		/// <summary>
		/// Gets the type of the entry like "All User Progid.
		/// </summary>
		public EntryType Type
		{
			get { return _type; }
		}

		/// <summary>
		/// Gets the registy key of the registed application like "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\.htm\\OpenWithList".
		/// </summary>
		public string RegistryKey
		{
			get { return _registryKey; }
		}

		/// <summary>
		/// Gets the registy value if the registry of the registed application like "al".
		/// </summary>
		public string RegistryValue
		{
			get { return _registryValue; }
		}

        /// <summary>
        /// Gets the visible status. If it is true the application will be displayed in the open with dialog. 
        /// If it is false the standard open with dialog supporessed any application that is registered only in the RegistyKey RegistryValue 
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
        }

        /// <summary>
        /// Gets or sets the selected status
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// The registry key is stored as a full path that starts with the hive name, as
        /// RegistryKey.ToString produces it, because GetRegistryKeyFromString parses it back.
        /// </summary>
        public ApplicationEntry(string name, string path, EntryType type, string registryKey, string registryValue,bool visible)
        {
            _name = name;
            _type = type;
			_path = path;			
			_registryKey = registryKey;
			_registryValue = registryValue;
            _visible = visible;
		}

		#region IEquatable<ApplicationEntry> Members

		public bool Equals(ApplicationEntry other)
		{
			if (other == null) return false;
			// Two entries are equal by path, ignoring case. Only when both paths are empty are
			// they compared by name, so entries from different registry places that point to the
			// same program count as one.
			if (string.IsNullOrEmpty(Path) && string.IsNullOrEmpty(other.Path))
			{				
				if (string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(other.Name)) return true;
				else if (string.IsNullOrEmpty(Name)) return false;
				else if (string.IsNullOrEmpty(other.Name)) return false;
				else return Name.Equals(other.Name,StringComparison.InvariantCultureIgnoreCase);
			}
			else if (string.IsNullOrEmpty(Path)) return false;
			else if (string.IsNullOrEmpty(other.Path)) return false;
			else return Path.Equals(other.Path, StringComparison.InvariantCultureIgnoreCase);
		}

		#endregion

		#region IComparable<ApplicationEntry> Members

		public int CompareTo(ApplicationEntry other)
		{
			if (other == null) return 1;
            // Visible entries sort after hidden ones, then the default application after other
            // types, then ClassesRoot defaults, and finally by name.
            if (Visible && !other.Visible) return 1;
            else if (other.Visible && !Visible) return -1;
            else if (Type == EntryType.StandardApplication && other.Type != EntryType.StandardApplication) return 1;
            else  if (other.Type == EntryType.StandardApplication && Type != EntryType.StandardApplication) return -1;
            else if (Type ==  EntryType.StandardApplicationRoot && other.Type != EntryType.StandardApplicationRoot) return 1;
            else if (other.Type == EntryType.StandardApplicationRoot && Type != EntryType.StandardApplicationRoot) return -1;
			else if (string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(other.Name)) return 0;
			else if (string.IsNullOrEmpty(Name)) return -1;
			else if (string.IsNullOrEmpty(other.Name)) return 1;		
			else return String.Compare(other.Name, Name, true, System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion

		/// <summary>
		/// Gets the value as string
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

        /// <summary>
        /// Gets the value of the registry key
        /// </summary>
        public string Value
        {
            get
            {
                // This reads the registry each time it is called and returns "" when the key or
                // the value is missing.
                RegistryKey key = GetRegistryKeyFromString(RegistryKey);
                if (key != null)
                {
                    object val = key.GetValue(RegistryValue);
                    key.Close();
                    if (val != null) return val.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Deletes itself a registry key.
        /// </summary>
        /// <param name="simulation">If simulation is true the key will not be really deleted. Al backup entries will be returned.</param>
        public List<RegistryBackupKey> Delete(bool simulation)
        {
            // Backup records are returned in both modes, so a simulation can show exactly what a
            // real run would remove.
            List<RegistryBackupKey> backupKeys = new List<RegistryBackupKey>();
            try
            {
                // Read before the key is opened: Mono's registry empties every open handle of a
                // key when another handle of it (the one Value opens) is closed.
                string value = Value;
                RegistryKey key = GetRegistryKeyFromString(RegistryKey);
                if (key != null)
                {
                    // CurrentUser entries are single-letter values under OpenWithList, so only
                    // that value is removed and not a key.
                    if (Type == EntryType.CurrentUser)
                    {
                        // The backup record is built before any deletion because Value reads the
                        // live registry. Read afterwards, it would return an empty string.
                        RegistryBackupKey backup = new RegistryBackupKey(RegistryKey, RegistryValue, value, Type.ToString());
                        backupKeys.Add(backup);
                        if (!simulation)
                        {
                            // The MRUList value is only read and rewritten when the deletion is
                            // real. A simulation leaves both the list and the value untouched.
                            string mruList = key.GetValue("MRUList") as string;
                            if (!string.IsNullOrEmpty(mruList))
                            {
                                // Each value name in this key is a single letter, and MRUList
                                // lists those letters in menu order, so removing the letter here
                                // keeps the list from pointing at a value that is about to be
                                // deleted. For example, with MRUList "cab" and RegistryValue "a",
                                // the list becomes "cb".
                                string newMruList = mruList.Replace(RegistryValue, "");
                                key.SetValue("MRUList", newMruList);
                            }
                            key.DeleteValue(RegistryValue);
                        }
                        key.Close();
                    }
                    else if (Type == EntryType.AllUserRoot)
                    {
                        if (!string.IsNullOrEmpty(RegistryValue))
                        {
                            backupKeys.AddRange(this.DeleteRegistryKeyRecursive(simulation, key, RegistryValue));
                        }                        
                        key.Close();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(RegistryValue))
                        {
                            RegistryBackupKey backup = new RegistryBackupKey(RegistryKey, RegistryValue, value, Type.ToString());
                            backupKeys.Add(backup);
                            if (!simulation) key.DeleteValue(RegistryValue);
                            key.Close();
                        }
                        else
                        {
                            RegistryBackupKey backup = new RegistryBackupKey(RegistryKey, RegistryValue, value, Type.ToString());
                            backupKeys.Add(backup);
                            if (!simulation) key.DeleteValue("");
                            key.Close();
                        }                        
                    }
                }
            }
            catch (Exception) { }
            return backupKeys;
        }

        /// <summary>
        /// Delete registry keys from the target registry key recursively
        /// </summary>
        /// <param name="simulation">If true the keys will bot be really deleted</param>
        /// <param name="root">The parent registry</param>
        /// <param name="keyName">The name of the registry to delete</param>
        /// <returns>A list of backup registry keys</returns>
        private List<RegistryBackupKey> DeleteRegistryKeyRecursive(bool simulation, RegistryKey root, string keyName)
        {
            if (root == null || string.IsNullOrEmpty(keyName)) return null;
            List<RegistryBackupKey> backupKeys = new List<RegistryBackupKey>();
            // The subkey is opened writable because its own children are deleted through it.
            RegistryKey key = root.OpenSubKey(keyName,true);
            if (key != null)
            {
                string[] subKeys = key.GetSubKeyNames();
                if (subKeys.Length > 0)
                {
                    // Children are handled before the parent because DeleteSubKey only removes a
                    // key that has no subkeys left.
                    foreach (string subKey in subKeys)
                    {
                        List<RegistryBackupKey> subKeyList = DeleteRegistryKeyRecursive(simulation,key, subKey);
                        if (subKeyList != null && subKeyList.Count > 0)
                        {
                            backupKeys.AddRange(subKeyList);
                        }
                    }
                }
                // The record holds the parent path and the key name with no data, so a restore can
                // only recreate the empty key structure.
                RegistryBackupKey backup = new RegistryBackupKey(root.ToString(), keyName, "","");
                backupKeys.Add(backup);
                if (!simulation) root.DeleteSubKey(keyName);
            }
            return backupKeys;
        }

        /// <summary>
        /// Creates a RegistryKey object from a string containing the parent and the path
        /// </summary>
        /// <param name="registrypath">string like HKEY_CLASSES_ROOT\\.htm\\OpenWithList</param>
        private RegistryKey GetRegistryKeyFromString(string registrypath)
        {
            if (string.IsNullOrEmpty(registrypath)) return null;
            // The first path segment names the hive, as in HKEY_CLASSES_ROOT\.htm\OpenWithList
            // giving HKEY_CLASSES_ROOT. A path without a backslash makes IndexOf return -1 and
            // Substring throw.
            string parentKey = registrypath.Substring(0,registrypath.IndexOf("\\"));
            RegistryKey baseKey = null;            
            // Only the ClassesRoot, LocalMachine and CurrentUser hives are recognised. Any other
            // hive yields null.
            if (parentKey.Equals(Microsoft.Win32.Registry.ClassesRoot.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                baseKey = Microsoft.Win32.Registry.ClassesRoot;
            }
            else if (parentKey.Equals(Microsoft.Win32.Registry.LocalMachine.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                baseKey = Microsoft.Win32.Registry.LocalMachine;
            }
            else if (parentKey.Equals(Microsoft.Win32.Registry.CurrentUser.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                baseKey = Microsoft.Win32.Registry.CurrentUser;
            }
            if (baseKey != null)
            {
                string subKey = registrypath.Substring(registrypath.IndexOf("\\")+1);
                if (!string.IsNullOrEmpty(subKey))
                {
                    // The key is opened writable so that Delete can change it. The caller must
                    // close the returned key.
                    return baseKey.OpenSubKey(subKey, true);
                }
            }
            return null;                            
        }         
    }
}
