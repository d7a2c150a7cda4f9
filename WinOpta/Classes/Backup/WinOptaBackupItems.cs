using WinOpta.Classes.Base;

namespace WinOpta.Classes.Backup
{
    /// <summary>
    /// The saved backups. Restoring one of them raises ItemRestore (see WinOptaCategoryItemsBase).
    /// </summary>
    public class WinOptaBackupItems : WinOptaCategoryItems<WinOptaBackupItem>
    {
    }
}
