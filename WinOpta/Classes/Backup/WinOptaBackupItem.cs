/*
 * A single saved backup: Backup collects the given items into Items, stamped with the time the
 * object was made, and Restore raises ItemRestore so a listener can put them back.
 */
using WinOpta.Classes.Base;
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace WinOpta.Classes.Backup
{
    public class WinOptaBackupItem : WinOptaCategoryItem
    {
        /// <summary>
        /// WinOptaBackup uses this time for the file name, for sorting and for the 30-day cutoff.
        /// </summary>
        private DateTime m_DateTime = DateTime.Now;

        public DateTime DateTime
        {
            get { return m_DateTime; }
            set { m_DateTime = value; }
        }


        private WinOptaCategoryItemCollection m_Items = new WinOptaCategoryItemCollection();

        public WinOptaCategoryItemCollection Items
        {
            get { return m_Items; }
            set { m_Items = value; }
        }

        private event EventHandler m_ItemRestore;

        public event EventHandler ItemRestore
        {
            // Synchronized locks on the instance, so handlers added and removed from several
            // threads are changed one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ItemRestore += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ItemRestore -= value; }
        }

        public WinOptaBackupItem()
        {

        }

        public override void Backup(WinOptaCategoryItem item)
        {
            // Adds the item to this backup's list before raising the base BackupItem event for it.
            m_Items.Add(item);

            base.Backup(item);
        }

        public void Restore()
        {
            if (m_ItemRestore == null)
                return;

            m_ItemRestore(this, EventArgs.Empty);
        }

    }
}
