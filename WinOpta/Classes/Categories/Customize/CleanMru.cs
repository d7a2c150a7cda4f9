/*
 * Clears the current user's recently used document history: the values below Explorer's RecentDocs
 * registry key and the contents of the Recent folder. CleanMruNeeded checks whether any value
 * remains in that key tree and CleanWindowsMruList removes them. Both run under one static lock,
 * so a check never overlaps a clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Customize
{
    /// <summary>
    /// Provides for cleaning up recently accessed files:
    /// the Windows RecentDocs entries under the registry
    /// and the files in the Windows Recent folder.
    /// </summary>
    public class CleanMru : WinOptaCategoryItem
    {
        private static readonly object SyncLock = new object();

        public static bool CleanMruNeeded()
        {
            lock (SyncLock)
            {
                try
                {
                    RegistryKey recentdocs = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\RecentDocs", false);
                    // No RecentDocs key means there is nothing to clean.
                    if (recentdocs == null)
                        return false;

                    return ExistsValueInTree(recentdocs, new List<RegistryKey>());

                }
                catch (Exception)
                {
                    // Any failure while reading counts as needing a clean.
                    return true;
                }
            }
        }

        public static void CleanWindowsMruList()
        {
            lock (SyncLock)
            {
                RegistryKey recentdocs = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\RecentDocs", true);
                // Only values are deleted; the RecentDocs key and its subkeys remain. A null key,
                // when RecentDocs is absent, is skipped.
                DeleteSubkeyEntries(recentdocs);
                string recentdir = Environment.GetFolderPath(Environment.SpecialFolder.Recent);

                if (Directory.Exists(recentdir))
                {
                    try
                    {
                        // The helper removes subfolders and files and then tries to remove the
                        // Recent folder itself, swallowing errors for single entries.
                        StaticDataManager.RecursivelyDeleteFilesOrDirectories(recentdir, new List<string>());
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Depth first: the values of every subkey go before the key's own values; a value that
        /// cannot be deleted is left and the rest continue.
        /// </summary>
        private static void DeleteSubkeyEntries(RegistryKey key)
        {
            if (key == null)
                return;

            string[] subkeys = key.GetSubKeyNames();
            foreach (string subkey in subkeys)
            {
                RegistryKey newkey = key.OpenSubKey(subkey, true);
                DeleteSubkeyEntries(newkey);
            }
            string[] valuenames = key.GetValueNames();
            foreach (string valuename in valuenames)
            {
                try
                {
                    key.DeleteValue(valuename);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Returns true as soon as any key in the tree holds a value; subkeys that fail to open or
        /// read are skipped, and visitedKeys stops a key object from being searched twice.
        /// </summary>
        private static bool ExistsValueInTree(RegistryKey key, ICollection<RegistryKey> visitedKeys)
        {
            if (visitedKeys.Contains(key))
                return false;
            visitedKeys.Add(key);
            foreach (string subkeyname in key.GetSubKeyNames())
            {
                try
                {
                    RegistryKey subkey = key.OpenSubKey(subkeyname);
                    if (ExistsValueInTree(subkey, visitedKeys))
                        return true;
                }
                catch (Exception)
                {

                }
            }
            return key.GetValueNames().Length > 0;
        }
    }
}
