using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;

using MimeFen.Classes.Base;

namespace MimeFen.Classes.Backup
{
    /// <summary>
    /// Description: Created to make communication between the frontend and the backend easier
    /// </summary>
    [Serializable, ComVisible(true)]
    public class MimeFenBackupEventArgs
    {
        public MimeFenCategoryItem item;
        public List<MimeFenCategoryItem> items;

        /// <summary>
        /// Sets only item; items stays null, so receivers must check which field is filled.
        /// </summary>
        public MimeFenBackupEventArgs(MimeFenCategoryItem item)
        {
            this.item = item;
        }

        /// <summary>
        /// Stores the caller's list reference, not a copy.
        /// </summary>
        public MimeFenBackupEventArgs(List<MimeFenCategoryItem> items)
        {
            this.items = items;
        }
    }
}
