using System;
using System.Threading;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Startup
{
    /// <summary>
    /// The startup programs category over WinOptaStartupItems. A recommendation is a startup item
    /// holding the recommended autostart state; a backup is a startup item holding the state before
    /// a change. Ratings use the base category's rating thread; the list names entries by name.
    /// </summary>
    public class WinOptaStartup : WinOptaCategory<WinOptaStartupItems>
    {
        protected override bool Update()
        {
            return Items.Update();
        }

        protected override bool UpdateRating(string uri, ManualResetEvent exitEvent)
        {
            return LoadRatings(uri, exitEvent, item => ((WinOptaStartupItem)item).Name);
        }

        /// <summary>
        /// Writes a new enabled entry of the given type (a Run-style value, a file name in a
        /// load/run list, or a .lnk in a startup folder) and lists it. A load/run entry is named by
        /// its file name. False when the entry is not valid there (empty, already present, a space
        /// in a load/run name) or cannot be written.
        /// </summary>
        public bool AddNewEntry(WinOptaStartupItem.AutorunType type, string key, string cmdOrFile)
        {
            string name = WinOptaStartupItem.IsSpecial(type) ? cmdOrFile : key;
            if (!WinOptaStartupItem.Validate(type, name, cmdOrFile, null))
                return false;

            WinOptaStartupItem item = new WinOptaStartupItem(type, name, cmdOrFile, true);
            if (!item.Restore())
                return false;

            Items.Add(item);
            return true;
        }

        public override Type BackupItemType
        {
            get { return typeof(WinOptaStartupItem); }
        }

        /// <summary>
        /// A listed entry is enabled or disabled to match the backup; an entry no longer listed
        /// (deleted) is written again and listed.
        /// </summary>
        public override WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            WinOptaStartupItem backupItem = (WinOptaStartupItem)item;
            WinOptaStartupItem current = Items.StartupByName(backupItem.Name, backupItem.Type);
            if (current != null)
            {
                WinOptaCategoryItem result = current.Apply(backupItem);
                m_OperationSucceeded = current.OperationSucceeded;
                return result;
            }

            m_OperationSucceeded = backupItem.Restore();
            if (m_OperationSucceeded)
                Items.Add(backupItem);
            return null;
        }

        public override void Restore(WinOptaCategoryItem item)
        {
            Apply(item);
        }

        /// <summary>
        /// Recommendations for entries that are not listed are dropped. The item's ignore state is
        /// taken from the ignore list.
        /// </summary>
        public override void SetRecommendation(WinOptaCategoryItem item)
        {
            WinOptaStartupItem recommendation = item as WinOptaStartupItem;
            if (recommendation == null)
                return;

            WinOptaStartupItem current = Items.StartupByName(recommendation.Name, recommendation.Type);
            if (current == null)
                return;

            current.Recommendation = recommendation;
            if (IgnoreList != null)
            {
                bool ignored = IgnoreList.CheckIgnoreStatus(current.Name, typeof(WinOptaStartupItem));
                if (current.Ignored != ignored)
                    current.Ignored = ignored;
            }
        }
    }
}
