/*
 * Routes category items to the categories that apply them and keeps a shared ignore list in step
 * with item flags. Add hands each category the same WinOptaIgnoreList, forwards its BackupItem
 * event through this notifier and listens for ignore changes on its items. Apply sends each item
 * to every registered category whose BackupItemType equals the item's exact runtime type, collects
 * the backup items they return and raises BackupItem once for the batch. SetRecommendations clears
 * and then resets recommendations on all categories while their items carry the
 * SettingRecommendations state flag.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using WinOpta.Classes.Backup;
using WinOpta.Classes.Categories.Performance;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Categories.Startup;
using WinOpta.Classes.Categories.IgnoreLogic ;


namespace WinOpta.Classes.Base
{
    public class WinOptaNotifier
    {
        #region members
        /// <summary>
        /// Registered categories in Add order; Add keeps the list free of duplicates, and Apply and
        /// SetRecommendations walk it in this order.
        /// </summary>
        private List<IWinOptaCategory> m_Categories = new List<IWinOptaCategory>();
        /// <summary>
        /// Result of the last Apply(items, backup) call: reset to false at its start and set to
        /// true only when the loop finishes with every category Apply succeeding.
        /// </summary>
        bool OperationSucceeded = false;
        /// <summary>
        /// Loaded once from the file given to the constructor and shared by every added category.
        /// </summary>
        WinOptaIgnoreList ignoreList;
        #endregion

        #region events
        public event WinOptaBackupEventHandler BackupItem;
        #endregion

        #region constructor
        public WinOptaNotifier(string ignoreFileName) 
        {
            ignoreList = new WinOptaIgnoreList(ignoreFileName);
        }
        #endregion Constructor

        #region methods
        /// <summary>
        /// Adding the same category twice does nothing, so its handlers are subscribed only once.
        /// </summary>
        public void Add(IWinOptaCategory winOptaCategory)
        {
            if (m_Categories.Contains(winOptaCategory))
                return;

            m_Categories.Add(winOptaCategory);
            // Set the IgnoreList of every category: Performance, Services and Startup
            winOptaCategory.IgnoreList = ignoreList;
        
            winOptaCategory.BackupItem += new WinOptaBackupEventHandler(WinOptaCategory_BackupItem);
            // For a WinOptaPerformance the handler is attached through that type's Items rather
            // than the interface's Items.
            if (winOptaCategory is WinOptaPerformance)
            {
                WinOptaPerformance win = winOptaCategory as WinOptaPerformance;
                win.Items.IgnoreChanged += new WinOptaCategoryIgnoreEvent(Items_IgnoreChanged);
            }
            else 
	        {
                winOptaCategory.Items.IgnoreChanged += new WinOptaCategoryIgnoreEvent(Items_IgnoreChanged);
	        }
        }

        /// <summary>
        /// Mirrors an item's Ignored flag into the ignore list, keyed by a name and a type: Name
        /// for performance items, ServiceName for services and Name for startup items. Items of any
        /// other type leave name null and change nothing.
        /// </summary>
        private void Items_IgnoreChanged(WinOptaCategoryItem item)
        {
            if (ignoreList != null && item != null)
            {
                Type objType= null ;
                String name = null;
                // The key type is the base PerformanceItem, not the runtime subtype, so every
                // performance item subtype with the same name shares one ignore entry.
                if (item is PerformanceItem)
                {
                    PerformanceItem per = (PerformanceItem)item;
                    objType = typeof(PerformanceItem);
                    name = per.Name;
                
                }
                else if (item is WinOptaServiceItem)
                {
                    WinOptaServiceItem ser = (WinOptaServiceItem)item;
                    objType = typeof(WinOptaServiceItem);
                    name = ser.ServiceName;
                }
                else if(item is WinOptaStartupItem)
                {
                    WinOptaStartupItem sta = (WinOptaStartupItem)item;
                    objType = typeof(WinOptaStartupItem);
                    name = sta.Name;
                }

                // An empty name also skips the update. Ignored true adds the entry and false
                // removes it; WinOptaIgnoreList rewrites its file after each real change and
                // ignores duplicate adds.
                if (!String.IsNullOrEmpty(name))
                {
                    if (item.Ignored)
                    {
                        ignoreList.Add(name, objType);
                    }
                    else
                    {
                        ignoreList.Remove(name, objType);
                    }
                 
                }
            }
        }
        /// <summary>
        /// Removes the category from later Apply and SetRecommendations calls and stops forwarding
        /// its BackupItem event.
        /// </summary>
        public void Remove(IWinOptaCategory winOptaCategory)
        {
            m_Categories.Remove(winOptaCategory);
            winOptaCategory.BackupItem -= new WinOptaBackupEventHandler(WinOptaCategory_BackupItem);
        }

        /// <summary>
        /// Counts as success when every item produced a backup, or when every category Apply of
        /// this call succeeded.
        /// </summary>
        public bool Apply(WinOptaCategoryItemCollection items)
        {
            WinOptaCategoryItemCollection backupItems = Apply(items, Config.Item.BackupAtResore);
            if ((backupItems != null && backupItems.Count == items.Count) || OperationSucceeded)
                return true;

            return false;
        }

        /// <summary>
        /// Returns null for a null or empty collection or when no category is registered; otherwise
        /// it returns a collection of the backups produced, possibly empty, even if an exception
        /// ended the loop.
        /// </summary>
        public WinOptaCategoryItemCollection Apply(WinOptaCategoryItemCollection items, bool backup)
        {
            OperationSucceeded = false;
            if (items == null || items.Count <= 0 || m_Categories.Count <= 0)
                return null;

            List<WinOptaCategoryItem> backupItems = new List<WinOptaCategoryItem>();
            WinOptaCategoryItemCollection ret;

            try
            {
                List<WinOptaCategoryItem> winOptaCategoryItems = new List<WinOptaCategoryItem>(items);
                bool allSucceeded = true;
                // Items are applied last to first. Example: items A, B, C run as C, B, A and yield
                // backups bC, bB, bA, which the finally block reverses to bA, bB, bC.
                winOptaCategoryItems.Reverse();

                foreach (WinOptaCategoryItem winOptaCategoryItem in winOptaCategoryItems)
                {
                    // Get the type of the item.
                    Type itemType = winOptaCategoryItem.GetType();

                    // Search the category, matching the one of the item.
                    foreach (IWinOptaCategory categoryItem in m_Categories)
                    {
                        // Exact type match: an item whose runtime type is a subclass of a
                        // category's BackupItemType is not applied by that category. Every
                        // matching category is tried, not just the first.
                        if (categoryItem.BackupItemType == itemType)
                        {
                            WinOptaCategoryItem wo;
                            try
                            {
                                // A null return means this item produced no backup; by itself it
                                // does not count as a failure.
                                wo = categoryItem.Apply(winOptaCategoryItem);
                            }
                            catch (Exception)
                            {
                                // An item that throws fails the operation; the other items are
                                // still applied.
                                allSucceeded = false;
                                continue;
                            }
                            if (wo != null)
                                backupItems.Add(wo);
                            // Any failing category Apply makes the whole operation fail.
                            if (!categoryItem.OperationSucceeded)
                                allSucceeded = false;
                        }
                    }
                }
                // Only reached when the loop finishes; if an exception escapes to the outer catch,
                // OperationSucceeded stays false.
                OperationSucceeded = allSucceeded;
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even after an exception, so the backups of items already applied are still
                // reported and returned.
                if (backupItems.Count > 0)
                {
                    backupItems.Reverse();
                    // With backup false the collected items are only returned and no event is
                    // raised; with no subscriber nothing is raised either.
                    if (backup)
                    {
                        if (this.BackupItem != null)
                            BackupItem(this, new WinOptaBackupEventArgs(backupItems));
                    }
                }
                ret = new WinOptaCategoryItemCollection(backupItems);
                WinOptaLogic.OptimizeMemory();
             }

            return ret;
        }

        /// <summary>
        /// Replaces the recommendations of every registered category with those given by items. A
        /// null or empty collection clears all recommendations and sets none.
        /// </summary>
        public void SetRecommendations(WinOptaCategoryItemCollection items)
        {
            // The flag is set with OR and removed with AND NOT, so other ItemsState bits are kept;
            // the finally block removes it even on the early return or an exception.
            foreach (IWinOptaCategory category in m_Categories)
                category.Items.ItemsState |= WinOptaCategoryItemsBase.ItemsStateEnum.SettingRecommendations;

            try
            {
                foreach (IWinOptaCategory category in m_Categories)
                    category.ClearRecommendations();

                // Find returns the first registered WinOptaPerformance, or null when none is
                // registered, in which case performance items are dropped.
                IWinOptaCategory performanceCategory = m_Categories.Find(p => p is WinOptaPerformance);

                if (items == null || items.Count <= 0 || m_Categories.Count <= 0)
                    return;

                List<WinOptaCategoryItem> winOptaCategoryItems = new List<WinOptaCategoryItem>(items);

                foreach (WinOptaCategoryItem winOptaCategoryItem in winOptaCategoryItems)
                {
                    // Items of these three performance types all go to the performance category
                    // whatever its BackupItemType; other items need an exact type match, as in
                    // Apply.
                    if (winOptaCategoryItem is SimplePerformanceItem ||
                        winOptaCategoryItem is KomplexPerformanceItem ||
                        winOptaCategoryItem is MaskPerformanceItem)
                    {
                        if (performanceCategory != null)
                            performanceCategory.SetRecommendation(winOptaCategoryItem);
                    }
                    else
                    {
                        Type itemType = winOptaCategoryItem.GetType();

                        foreach (IWinOptaCategory categoryItem in m_Categories)
                        {
                            if (categoryItem.BackupItemType == itemType)
                                categoryItem.SetRecommendation(winOptaCategoryItem);
                        }
                    }
                }
            }
            finally
            {
                foreach (IWinOptaCategory category in m_Categories)
                    category.Items.ItemsState &= ~WinOptaCategoryItemsBase.ItemsStateEnum.SettingRecommendations;

                WinOptaLogic.OptimizeMemory();
            }

        }

        /// <summary>
        /// Returns false when nothing has subscribed; otherwise returns the value of the delegate
        /// call, which with several subscribers is the last handler's result.
        /// </summary>
        private bool OnBackupItem(object sender, WinOptaBackupEventArgs e)
        {
            if (BackupItem == null)
                return false;

            return BackupItem(this, e);
        }

        /// <summary>
        /// Forwards a category's backup request with this notifier as sender, so subscribers see
        /// one source for all categories.
        /// </summary>
        private bool WinOptaCategory_BackupItem(object sender, WinOptaBackupEventArgs e)
        {
            return OnBackupItem(sender, e);
        }
        #endregion
    }
}
