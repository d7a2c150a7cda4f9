/*
 * Callback type by which an entry hands one backup item to its listener.
 */
using WinOpta.Classes.Categories.OpenWithList;

namespace OWL
{
    public delegate void Backup(OpenWithListBackupItem backupItem);
}
