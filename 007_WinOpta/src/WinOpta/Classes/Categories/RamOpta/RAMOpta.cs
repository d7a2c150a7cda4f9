using WinOpta.Classes.Backup;
using WinOpta.Classes.Base;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using WinOpta.Classes.Extra;

namespace WinOpta.Classes.Categories.RamOpta
{
    /// <summary>
    /// Carries no value; listeners read the enabled state themselves.
    /// </summary>
    public delegate void RAMOptaEnabledChanged();
}
