/*
 * Keeps the list of saved backups: Load reads the *.setting and *.bin files in a folder, deletes
 * those older than 30 days and lists the rest oldest first. After that, each backup request the
 * notifier raises becomes a new WinOptaBackupItem, written to the same folder and appended to the
 * list. Restoring runs the other way: the collection's ItemRestore hands the saved items back to
 * the notifier, and the restored event reports the result. Load should run first, since it sets
 * the folder Save writes to; both paths lock the collection's SyncRoot.
 */
using System;
using System.Collections.Generic;
using WinOpta.Classes.Base;
using System.IO;
using System.Reflection;
using WinOpta.Classes.Categories;
using WinOpta.Classes.Categories.IgnoreLogic;

namespace WinOpta.Classes.Backup
{
    /// <summary>
    /// Category of saved backups.
    /// </summary>
    public class WinOptaBackup : WinOptaCategory<WinOptaBackupItems>
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static WinOptaBackup()
        {
            // Runs once, before the first instance is made, and passes WinOptaBackupItem with the
            // member name Items to WinOptaXml.
            WinOptaXml.LinkCategoryItemCollectionTypeContainer(typeof(WinOptaBackupItem), "Items");

        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public WinOptaBackup(WinOptaNotifier notifier)
        {
            // GetCallingAssembly gives the assembly of the method that called this constructor,
            // not of this class, so the assembly linked here depends on who creates the category.
            Assembly winoptaassembly = Assembly.GetCallingAssembly();

            WinOptaXml.Link(winoptaassembly);

            m_Items.ItemRestore += new WinOptaCategoryItemsEventHandler(Items_ItemRestore);

            m_Notifier = notifier;

            // With a null notifier the category can still load and list backups, but it records no
            // new ones.
            if (m_Notifier != null)
                m_Notifier.BackupItem += new WinOptaBackupEventHandler(Notifier_BackupItem);
        }

        private int CompareWinOptaBackupItem(WinOptaBackupItem x, WinOptaBackupItem y)
        {
            return x.DateTime.CompareTo(y.DateTime);
        }


        /// <summary>
        /// Time goes down to tenths of a second, so 9.37 seconds becomes 09.3 in the ss.f part; two
        /// backups in the same tenth share a base name, and Save then adds a number.
        /// </summary>
        private static String MakeBackupFileName(DateTime dateTime)
        {
            String date = dateTime.ToString("yyyy.MM.dd_HH.mm.ss.f");

            return date + ".xml";
        }


        private WinOptaNotifier m_Notifier;
        /// <summary>
        /// Folder from the last Load call; Notifier_BackupItem saves new backups there.
        /// </summary>
        String m_Path;

        public Boolean Load(String path)
        {
            m_Path = path;

            m_Items.Clear();

            lock (m_Items.SyncRoot)
            {
                // First load all files to list.
                List<WinOptaBackupItem> loaded = new List<WinOptaBackupItem>();
                // Creates the folder if it is missing and otherwise returns it, so a first run
                // sees an empty folder instead of an exception.
                DirectoryInfo dirInfo = Directory.CreateDirectory(m_Path);
                FileInfo[] settingsFileInfos = dirInfo.GetFiles("*.setting", SearchOption.TopDirectoryOnly);
                FileInfo[] settingsBinaryFileInfos = dirInfo.GetFiles("*.bin", SearchOption.TopDirectoryOnly);
                // Load all binary settings
                List<FileInfo> fileInfos = new List<FileInfo>();
                foreach (FileInfo fileInfo in settingsFileInfos)
                {
                    fileInfos.Add(fileInfo);
                }
                foreach (FileInfo fileInfo in settingsBinaryFileInfos)
                {
                    fileInfos.Add(fileInfo);
                }

                DateTime currentDataTime = DateTime.Now;
                // Cutoff for keeping a backup: one made 31 days ago is older than the cutoff and
                // is deleted, while one made 29 days ago is loaded.
                currentDataTime = currentDataTime.Subtract(TimeSpan.FromDays(30));

                foreach (FileInfo fileInfo in fileInfos)
                {
                    // Files of both patterns go through the same binary reader. Anything that is
                    // not exactly a WinOptaBackupItem (null, another type or a subclass) stays on
                    // disk and is not listed.
                    Object obj = WinOptaXml.DeserializeBin(typeof(WinOptaBackupItem), fileInfo.FullName);
                    if (obj != null && obj.GetType() == typeof(WinOptaBackupItem))
                    {
                        WinOptaBackupItem backupItem = (WinOptaBackupItem)obj;
                        if (((currentDataTime).CompareTo(backupItem.DateTime)) > 0)
                        {
                            try
                            {
                                // A file that cannot be deleted stays on disk but is still left
                                // out of the list, and the next Load tries again.
                                File.Delete(fileInfo.FullName);
                            }
                            catch (IOException )
                            {}
                            catch (UnauthorizedAccessException )
                            {}
                        }
                        else
                        {
                            loaded.Add(backupItem);
                        }
                    }
                }

                // Sort
                loaded.Sort(CompareWinOptaBackupItem);

                // Add loaded files
                foreach (WinOptaBackupItem item in loaded)
                {
                    this.Items.Add(item);
                }
            }

            // Reaching here always gives true; errors from the folder and file calls above, other
            // than failed deletes, are not caught.
            return true;
        }

        /// <summary>
        /// A backup with no items writes nothing and still counts as success; otherwise the result
        /// is what SerializeBin returns.
        /// </summary>
        private bool Save(WinOptaBackupItem item, String path)
        {
			if (item.Items.Count <= 0)
				return true;
			
			String baseName = MakeBackupFileName(item.DateTime);
			String xmlFileName = Path.Combine(path, baseName);
            String binFileName = WinOptaXml.PathToBinFile(xmlFileName);
            // A backup made in the same tenth of a second as an existing one gets a numbered name.
            for (int n = 1; File.Exists(binFileName); n++)
            {
                // Counts up from 1, so X.xml gives X_1.xml, then X_2.xml, until no binary file
                // exists for the name.
                xmlFileName = Path.Combine(path, Path.GetFileNameWithoutExtension(baseName) + "_" + n + ".xml");
                binFileName = WinOptaXml.PathToBinFile(xmlFileName);
            }
            return WinOptaXml.SerializeBin(item, binFileName);
        }

   

        /// <summary>
        /// A request may carry one item, a list or both, and each becomes its own backup, so both
        /// give two files and two entries. Each is saved before it is listed.
        /// </summary>
        bool Notifier_BackupItem(object sender, WinOptaBackupEventArgs e)
        {
            if (e.item != null)
            {
                lock (this.m_Items.SyncRoot)
                {
                    WinOptaBackupItem backupItem = new WinOptaBackupItem();
                    backupItem.Backup(e.item);
                    this.Save(backupItem, m_Path);
                    this.Items.Add(backupItem);
                }
            }

            // All items of the list go into one backup, so they are restored together.
            if (e.items != null && e.items.Count > 0)
            {
                lock (this.m_Items.SyncRoot)
                {
                    WinOptaBackupItem backupItem = new WinOptaBackupItem();

                    foreach (WinOptaCategoryItem item in e.items)
                    {
                        backupItem.Backup(item);
                    }

                    this.Save(backupItem, m_Path);
                    this.Items.Add(backupItem);
                }
            }
            return true;
        }

		public event Restored restored;

        void Items_ItemRestore(object sender, WinOptaCategoryItemsEventArgs e)
        {
            // The cast assumes only backups are restored through this collection; ok is what the
            // notifier's Apply returns for the saved items.
            WinOptaBackupItem wobi = (WinOptaBackupItem)e.item;

            bool ok = m_Notifier.Apply(wobi.Items);

            if (restored != null)
            {
                restored(ok);
            }
        }


        #region WinOptaCategory<WinOptaBackupItems> Members


        /// <summary>
        /// The single-item category members are not supported here; backups go through Load, the
        /// notifier and ItemRestore.
        /// </summary>
        public override Type BackupItemType
        {
            get { throw new NotSupportedException(); }
        }

        public override void Restore(WinOptaCategoryItem item)
        {
            throw new NotSupportedException();
        }

        public override WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            throw new NotSupportedException();
        }

        public override void SetRecommendation(WinOptaCategoryItem item)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
