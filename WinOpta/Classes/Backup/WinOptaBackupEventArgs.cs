using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;

using WinOpta.Classes.Base;

namespace WinOpta.Classes.Backup
{
    /// <summary>
    /// Description: Created to make communication between the frontend and the backend easier
    /// </summary>
    [Serializable, ComVisible(true)]
    public class WinOptaBackupEventArgs
    {
        public WinOptaCategoryItem item;
        public List<WinOptaCategoryItem> items;

        /// <summary>
        /// Sets only item; items stays null, so receivers must check which field is filled.
        /// </summary>
        public WinOptaBackupEventArgs(WinOptaCategoryItem item)
        {
            this.item = item;
        }

        /// <summary>
        /// Stores the caller's list reference, not a copy.
        /// </summary>
        public WinOptaBackupEventArgs(List<WinOptaCategoryItem> items)
        {
            this.items = items;
        }
    }
}
