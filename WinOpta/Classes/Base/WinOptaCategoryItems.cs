using System;
using System.Collections;
using System.Collections.Generic;
using WinOpta.Classes.Backup;
using WinOpta.Classes.Categories.IgnoreLogic;

namespace WinOpta.Classes.Base
{
    /// <summary>
    /// Observable, lockable list of category items. It re-raises the events of every item it holds
    /// (changed, backup, ignore, restore) with itself as sender, keeps the items state flags and
    /// the number of recommended changes that subclasses count. It is enumerable by pattern
    /// (GetEnumerator) rather than through IEnumerable, so that the XML serializer asks no Add of it.
    /// </summary>
    public abstract class WinOptaCategoryItemsBase
    {
        /// <summary>
        /// Flags, so states combine, e.g. Updating plus UpdatingRating.
        /// </summary>
        [Flags]
        public enum ItemsStateEnum { Normal = 0, Updating = 1, UpdatingRating = 2, SettingRecommendations = 4 }

        private object m_SyncRoot = new object();
        private ItemsStateEnum m_ItemsState = ItemsStateEnum.Normal;
        protected int m_RecommendedChanges = 0;

        public event WinOptaItemsStateEventHandler ItemsStateChanged;
        public event WinOptaCategoryItemsEventHandler ItemAdded;
        public event WinOptaCategoryItemsEventHandler ItemRemoved;
        public event WinOptaCategoryItemsEventHandler ItemRestore;
        public event WinOptaCategoryItemChangedEventHandler ItemChanged;
        public event WinOptaBackupEventHandler BackupItem;
        public event WinOptaCategoryIgnoreEvent IgnoreChanged;

        public object SyncRoot
        {
            get { return m_SyncRoot; }
        }

        public int RecommendedChanges
        {
            get { return m_RecommendedChanges; }
        }

        /// <summary>
        /// Every set raises ItemsStateChanged with the old and new flags as ints.
        /// </summary>
        public ItemsStateEnum ItemsState
        {
            get { return m_ItemsState; }
            set
            {
                ItemsStateEnum old = m_ItemsState;
                m_ItemsState = value;

                if (ItemsStateChanged != null)
                    ItemsStateChanged(this, new WinOptaItemsStateEventArgs((int)old, (int)value));
            }
        }

        public abstract int Count
        {
            get;
        }

        /// <summary>
        /// Rebuilds the items; the base has nothing to read.
        /// </summary>
        public virtual bool Update()
        {
            return true;
        }

        protected abstract IEnumerator GetItemsEnumerator();

        public IEnumerator GetEnumerator()
        {
            return GetItemsEnumerator();
        }

        /// <summary>
        /// Attaches to the item's events and raises ItemAdded. A null item means all items.
        /// </summary>
        protected virtual void OnItemAdded(WinOptaCategoryItem item)
        {
            if (item != null)
            {
                item.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
                item.BackupItem += new WinOptaBackupEventHandler(Item_BackupItem);
                item.IgnoreChanged += new WinOptaCategoryIgnoreEvent(Item_IgnoreChanged);
                if (item is WinOptaBackupItem)
                    ((WinOptaBackupItem)item).ItemRestore += new EventHandler(Item_ItemRestore);
            }

            if (ItemAdded != null)
                ItemAdded(this, new WinOptaCategoryItemsEventArgs(item));
        }

        /// <summary>
        /// Detaches from the item's events and raises ItemRemoved. A null item means all items.
        /// </summary>
        protected virtual void OnItemRemoved(WinOptaCategoryItem item)
        {
            if (item != null)
                Unhook(item);

            if (ItemRemoved != null)
                ItemRemoved(this, new WinOptaCategoryItemsEventArgs(item));
        }

        protected virtual void OnItemChanged(WinOptaCategoryItem item, WinOptaCategoryItemChangedEventArgs e)
        {
            if (ItemChanged != null)
                ItemChanged(this, e);
        }

        protected void Unhook(WinOptaCategoryItem item)
        {
            item.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Item_ItemChanged);
            item.BackupItem -= new WinOptaBackupEventHandler(Item_BackupItem);
            item.IgnoreChanged -= new WinOptaCategoryIgnoreEvent(Item_IgnoreChanged);
            if (item is WinOptaBackupItem)
                ((WinOptaBackupItem)item).ItemRestore -= new EventHandler(Item_ItemRestore);
        }

        private void Item_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e)
        {
            OnItemChanged(sender as WinOptaCategoryItem, e);
        }

        private bool Item_BackupItem(object sender, WinOptaBackupEventArgs e)
        {
            if (BackupItem == null)
                return false;

            return BackupItem(this, e);
        }

        private void Item_IgnoreChanged(WinOptaCategoryItem item)
        {
            if (IgnoreChanged != null)
                IgnoreChanged(item);
        }

        private void Item_ItemRestore(object sender, EventArgs e)
        {
            if (ItemRestore != null)
                ItemRestore(this, new WinOptaCategoryItemsEventArgs((WinOptaCategoryItem)sender));
        }
    }

    /// <summary>
    /// Item list of one item type. Enumeration runs over a copy. The list guards itself with a lock
    /// of its own, so that a caller holding SyncRoot while items raise events (which a screen handles
    /// on its UI thread by enumerating the list) does not wait on itself.
    /// </summary>
    public class WinOptaCategoryItems<T> : WinOptaCategoryItemsBase, IEnumerable<T> where T : WinOptaCategoryItem
    {
        private List<T> m_List = new List<T>();
        private readonly object m_ListLock = new object();

        public WinOptaCategoryItems()
        {
        }

        public WinOptaCategoryItems(List<WinOptaCategoryItem> items)
        {
            foreach (WinOptaCategoryItem item in items)
            {
                Add((T)item);
            }
        }

        public override int Count
        {
            get { return m_List.Count; }
        }

        public void Add(T item)
        {
            lock (m_ListLock)
            {
                m_List.Add(item);
            }
            OnItemAdded(item);
        }

        public bool Remove(T item)
        {
            bool removed;
            lock (m_ListLock)
            {
                removed = m_List.Remove(item);
            }
            if (removed)
                OnItemRemoved(item);

            return removed;
        }

        /// <summary>
        /// Reports one removal with a null item for all of them.
        /// </summary>
        public void Clear()
        {
            lock (m_ListLock)
            {
                foreach (T item in m_List)
                    Unhook(item);

                m_List.Clear();
            }
            OnItemRemoved(null);
        }

        public new IEnumerator<T> GetEnumerator()
        {
            lock (m_ListLock)
            {
                return new List<T>(m_List).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        protected override IEnumerator GetItemsEnumerator()
        {
            return GetEnumerator();
        }
    }
}
