/*
 * Declares the backup contract: a backup item type, Backup and Restore for one category item, and
 * a BackupItem event whose handlers return a bool.
 */
using System;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Backup
{
    [Serializable, System.Runtime.InteropServices.ComVisible(true)]
    public delegate bool WinOptaBackupEventHandler(object sender, WinOptaBackupEventArgs e);
    public delegate void Restored(bool success);

    public interface IWinOptaBackup
    {
        Type BackupItemType
        {
            get;
        }

        void Backup(WinOptaCategoryItem item);
        void Restore(WinOptaCategoryItem item);
        event WinOptaBackupEventHandler BackupItem;
    }
}
