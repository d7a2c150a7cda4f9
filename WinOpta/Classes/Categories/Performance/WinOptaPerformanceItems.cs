/*
 * Sorts performance items into seven category lists and keeps, per category and in the base
 * m_RecommendedChanges, a count of items that are neither optimized nor ignored. Adding, removing
 * or changing an item triggers a full recount, but only after setSettingWizard has stored a
 * non-null wizard. setRecommendation takes a services collection and subscribes to its item
 * changes, so a service change leads to a recount. It also starts a worker thread that attaches
 * each service-backed item to its service entry and recounts when finished. The static
 * deaktivateRecommendationCalculation flag and the wizard field decide whether a change
 * notification recounts.
 */
using System;
using System.Collections.Generic;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Categories.SettingWizard;
using System.Threading;

namespace WinOpta.Classes.Categories.Performance
{
    /// <summary>
    /// Holds performance items in seven category lists and keeps per-category counts of recommended
    /// changes. Counting runs only after setSettingWizard has supplied a non-null wizard.
    /// </summary>
    public class WinOptaPerformanceItems : WinOptaCategoryItems<PerformanceItem>
    {
        /// <summary>
        /// Raised only from Items_ItemChanged, so it fires for changes in the linked services list,
        /// not for changes to the performance items themselves.
        /// </summary>
        public event Changed changed;

        /// <summary>
        /// Each category list stays null until its first add or until a setter assigns it, and
        /// every reader here treats null as an empty category.
        /// </summary>
        private List<PerformanceItem> bootItems;
        private List<PerformanceItem> networkItems;
        private List<PerformanceItem> ntfsItems;
        private List<PerformanceItem> ramItems;
        private List<PerformanceItem> systemItems;
        private List<PerformanceItem> visualItems;
        private List<PerformanceItem> problemItems;
        /// <summary>
        /// Written only by calculateRecommendation, which zeroes all of them first, so they hold
        /// whatever the last full pass produced. If an item throws partway through, the empty catch
        /// leaves these holding counts only for the items visited before it.
        /// </summary>
        private int recommendationsBoot;
        private int recommendationsNetwork;
        private int recommendationsNtfs;
        private int recommendationsRam;
        private int recommendationsSystem;
        private int recommendationsVisual;
        private int recommendationsProblem;
        /// <summary>
        /// Only checked against null. A non-null value is what allows recounting on add, remove and
        /// change.
        /// </summary>
        private WinOptaSettingWizard wizard;
        /// <summary>
        /// Assigned by setRecommendation, read by the linking thread and by the finalizer when it
        /// detaches the handler.
        /// </summary>
        private WinOptaServices services;

        /// <summary>
        /// Static, so it affects every instance. It only stops the recount in OnItemChanged; adding
        /// and removing items still recount.
        /// </summary>
        public static bool deaktivateRecommendationCalculation = false;

        /// <summary>
        /// Assigning a list through any of these setters raises no event and does not recount, so
        /// the Recommendations values stay stale until the next add, remove or change.
        /// </summary>
        public List<PerformanceItem> BootItems
        {
            get { return bootItems; }
            set { bootItems = value; }
        }

        public List<PerformanceItem> NetworkItems
        {
            get { return networkItems; }
            set { networkItems = value; }
        }

        public List<PerformanceItem> NtfsItems
        {
            get { return ntfsItems; }
            set { ntfsItems = value; }
        }

        public List<PerformanceItem> RamItems
        {
            get { return ramItems; }
            set { ramItems = value; }
        }

        public List<PerformanceItem> SystemItems
        {
            get { return systemItems; }
            set { systemItems = value; }
        }
        public List<PerformanceItem> VisualItems
        {
            get { return visualItems; }
            set { visualItems = value; }
        }
        public List<PerformanceItem> ProblemItems
        {
            get { return problemItems; }
            set { problemItems = value; }
        }

        /// <summary>
        /// The Recommendations getters return the value from the last pass, or 0 if no pass has run
        /// yet.
        /// </summary>
        public int RecommendationsSystem
        {
            get { return recommendationsSystem; }
        }

        public int RecommendationsRam
        {
            get { return recommendationsRam; }
        }

        public int RecommendationsNtfs
        {
            get { return recommendationsNtfs; }
        }

        public int RecommendationsNetwork
        {
            get { return recommendationsNetwork; }
        }

        public int RecommendationsBoot
        {
            get { return recommendationsBoot; }
        }
        public int RecommendationsVisual
        {
            get { return recommendationsVisual; }
        }
        public int RecommendationsProblem
        {
            get { return recommendationsProblem; }
        }

        /// <summary>
        /// All lists and the wizard start null, so nothing is counted until setSettingWizard is
        /// called and an item is then added or changed.
        /// </summary>
        public WinOptaPerformanceItems()
        {
        }

        /// <summary>
        /// Detaches the handler that setRecommendation attached to the services list.
        /// </summary>
        ~WinOptaPerformanceItems()
        {
            // Removing a new delegate built from the same method and target matches the one added
            // in setRecommendation, because delegate equality compares target and method.
            if (services != null)
            {
                services.Items.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
            }
        }

        /// <summary>
        /// Searches the categories in a fixed order: boot, network, ntfs, ram, system, visual,
        /// problem. The first item whose name matches exactly, case-sensitive, wins, so a name used
        /// in two categories resolves to the earlier one. A null or empty name returns null.
        /// </summary>
        public PerformanceItem GetItemByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (bootItems != null)
            {
                foreach (PerformanceItem item in bootItems)
                {
                    // Every item in these lists needs a non-null Name, because Equals is called on
                    // it. Only the argument is guarded above.
                    if (item.Name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            if (networkItems != null)
            {
                foreach (PerformanceItem item in networkItems)
                {
                    if (item.Name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            if (ntfsItems != null)
            {
                foreach (PerformanceItem item in ntfsItems)
                {
                    if (item.Name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            if (ramItems != null)
            {
                foreach (PerformanceItem item in ramItems)
                {
                    if (item.Name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            if (systemItems != null)
            {
                foreach (PerformanceItem item in systemItems)
                {
                    if (item.Name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            if (visualItems != null)
            {
                foreach (PerformanceItem item in visualItems)
                {
                    if (item.Name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            if (problemItems != null)
            {
                foreach (PerformanceItem item in problemItems)
                {
                    if (item.Name.Equals(name))
                    {
                        return item;
                    }
                }
            }
            // Also reached when every list is null.
            return null;
        }

        /// <summary>
        /// Drops all lists without raising events. The recommendation counts keep their last values
        /// until the next recount.
        /// </summary>
        public void clear()
        {
            bootItems = null;
            networkItems = null;
            ntfsItems = null;
            ramItems = null;
            systemItems = null;
            visualItems = null;
            problemItems = null;
        }

        /// <summary>
        /// The list is created on first add. OnItemAdded then recounts if a wizard is set.
        /// </summary>
        public void addBootItem(PerformanceItem item)
        {
            if (bootItems == null)
            {
                bootItems = new List<PerformanceItem>();
            }
            bootItems.Add(item);
            // Called after the Add so that the recount inside OnItemAdded already includes the new
            // item. The other add methods follow the same order.
            OnItemAdded(item);
        }

        public void addNetworkItem(PerformanceItem item)
        {
            if (networkItems == null)
            {
                networkItems = new List<PerformanceItem>();
            }
            networkItems.Add(item);
            OnItemAdded(item);
        }

        public void addNtfsItem(PerformanceItem item)
        {
            if (ntfsItems == null)
            {
                ntfsItems = new List<PerformanceItem>();
            }
            ntfsItems.Add(item);
            OnItemAdded(item);
        }

        public void addRamItem(PerformanceItem item)
        {
            if (ramItems == null)
            {
                ramItems = new List<PerformanceItem>();
            }
            ramItems.Add(item);
            OnItemAdded(item);
        }

        public void addSystemItem(PerformanceItem item)
        {
            if (systemItems == null)
            {
                systemItems = new List<PerformanceItem>();
            }
            systemItems.Add(item);
            OnItemAdded(item);
        }
        public void addVisualItem(PerformanceItem item)
        {
            if (visualItems == null)
            {
                visualItems = new List<PerformanceItem>();
            }
            visualItems.Add(item);
            OnItemAdded(item);
        }
        public void addProblemItem(PerformanceItem item)
        {
            if (problemItems == null)
            {
                problemItems = new List<PerformanceItem>();
            }
            problemItems.Add(item);
            OnItemAdded(item);
        }

        /// <summary>
        /// Only stores the wizard and does not recount, so counts stay at their previous values
        /// until the next add, remove or change. Passing null turns counting off again.
        /// </summary>
        public void setSettingWizard(WinOptaSettingWizard wiz)
        {
            this.wizard = wiz;
        }

        /// <summary>
        /// Does nothing until a wizard is set. An item counts when it is neither optimized nor
        /// ignored, and it is added both to its category count and to m_RecommendedChanges.
        /// Example: 3 boot items, one optimized and one ignored, give recommendationsBoot 1.
        /// </summary>
        private void calculateRecommendation()
        {
            if (wizard == null)
            {
                return;
            }
            // All counters are reset first, so each pass is a full recount rather than an
            // increment.
            m_RecommendedChanges = 0;
            recommendationsBoot = 0;
            recommendationsNetwork = 0;
            recommendationsNtfs = 0;
            recommendationsRam = 0;
            recommendationsSystem = 0;
            recommendationsVisual = 0;
            recommendationsProblem = 0;

            try
            {
                // The ?? replaces a null category with an empty list, so a category that was never
                // filled adds nothing instead of throwing.
                foreach (PerformanceItem item in bootItems ?? new List<PerformanceItem>())
                {
                    // IsOptimized is evaluated first for every item, ignored ones included,
                    // because of the order of the && operands.
                    if (!item.IsOptimized() && !item.Ignored)
                    {
                        m_RecommendedChanges++;
                        recommendationsBoot++;
                    }
                }
                foreach (PerformanceItem item in networkItems ?? new List<PerformanceItem>())
                {
                    if (!item.IsOptimized() && !item.Ignored)
                    {
                        m_RecommendedChanges++;
                        recommendationsNetwork++;
                    }
                }
                foreach (PerformanceItem item in ntfsItems ?? new List<PerformanceItem>())
                {
                    if (!item.IsOptimized() && !item.Ignored)
                    {
                        m_RecommendedChanges++;
                        recommendationsNtfs++;
                    }
                }
                foreach (PerformanceItem item in ramItems ?? new List<PerformanceItem>())
                {
                    if (!item.IsOptimized() && !item.Ignored)
                    {
                        m_RecommendedChanges++;
                        recommendationsRam++;
                    }
                }
                foreach (PerformanceItem item in systemItems ?? new List<PerformanceItem>())
                {
                    if (!item.IsOptimized() && !item.Ignored)
                    {
                        m_RecommendedChanges++;
                        recommendationsSystem++;
                    }
                }
                foreach (PerformanceItem item in visualItems ?? new List<PerformanceItem>())
                {
                    if (!item.IsOptimized() && !item.Ignored)
                    {
                        m_RecommendedChanges++;
                        recommendationsVisual++;
                    }
                }
                foreach (PerformanceItem item in problemItems ?? new List<PerformanceItem>())
                {
                    if (!item.IsOptimized() && !item.Ignored)
                    {
                        m_RecommendedChanges++;
                        recommendationsProblem++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Links each ServicePerformanceItem, in every category, to the entry in services with the
        /// same ServiceName. The link is whatever ServiceByName returns for that name.
        /// </summary>
        private void setServicePerformanceItemThread()
        {
            // Reads services without a null check. It is reached only from setRecommendation after
            // services has been set to a non-null value.
            try
            {
                foreach (PerformanceItem item in bootItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serItem = (ServicePerformanceItem)item;
                        WinOptaServiceItem realItem = services.Items.ServiceByName(serItem.ServiceName);
                        serItem.ServiceItem = realItem;
                    }
                }
                foreach (PerformanceItem item in networkItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serItem = (ServicePerformanceItem)item;
                        WinOptaServiceItem realItem = services.Items.ServiceByName(serItem.ServiceName);
                        serItem.ServiceItem = realItem;
                    }
                }
                foreach (PerformanceItem item in ntfsItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serItem = (ServicePerformanceItem)item;
                        WinOptaServiceItem realItem = services.Items.ServiceByName(serItem.ServiceName);
                        serItem.ServiceItem = realItem;
                    }
                }
                foreach (PerformanceItem item in ramItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serItem = (ServicePerformanceItem)item;
                        WinOptaServiceItem realItem = services.Items.ServiceByName(serItem.ServiceName);
                        serItem.ServiceItem = realItem;
                    }
                }
                foreach (PerformanceItem item in systemItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serItem = (ServicePerformanceItem)item;
                        WinOptaServiceItem realItem = services.Items.ServiceByName(serItem.ServiceName);
                        serItem.ServiceItem = realItem;
                    }
                }
                foreach (PerformanceItem item in visualItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serItem = (ServicePerformanceItem)item;
                        WinOptaServiceItem realItem = services.Items.ServiceByName(serItem.ServiceName);
                        serItem.ServiceItem = realItem;
                    }
                }
                foreach (PerformanceItem item in problemItems ?? new List<PerformanceItem>())
                {
                    if (item is ServicePerformanceItem)
                    {
                        ServicePerformanceItem serItem = (ServicePerformanceItem)item;
                        WinOptaServiceItem realItem = services.Items.ServiceByName(serItem.ServiceName);
                        serItem.ServiceItem = realItem;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Runs after the try, even when a link failed partway, so a recount and the base
            // notification follow the linking on this worker thread. Handlers of the base event
            // therefore run on that thread as well.
            OnItemChanged(null, null);
        }

        /// <summary>
        /// Runs the linking on a new thread. setRecommendation does not wait for it, so the recount
        /// that follows can happen before the links are set; the thread recounts once they are.
        /// </summary>
        private void setServicePerformanceItem()
        {
            // A new Thread is a foreground thread by default, so the process keeps running until
            // the linking finishes.
            Thread thread = new Thread(new ThreadStart(setServicePerformanceItemThread));
            thread.Start();
        }

        /// <summary>
        /// A change to any service raises changed and then goes through OnItemChanged, which
        /// recounts the performance items.
        /// </summary>
        private void Items_ItemChanged(object sender, WinOptaCategoryItemChangedEventArgs e)
        {
            // changed is invoked before OnItemChanged recounts, so its subscribers still read the
            // counts from before this service change.
            if (changed != null)
            {
                changed.Invoke();
            }
            OnItemChanged(null, null);
        }

        /// <summary>
        /// A null argument is ignored. A repeated call replaces the handler subscription, so
        /// Items_ItemChanged runs once per change.
        /// </summary>
        public void setRecommendation(WinOptaServices ser)
        {
            if (ser != null)
            {
                services = ser;
                services.Items.ItemChanged -= new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
                services.Items.ItemChanged += new WinOptaCategoryItemChangedEventHandler(Items_ItemChanged);
                // The worker is started before the recount on the next line, so that recount may
                // see items that are not linked yet.
                setServicePerformanceItem();
                // Called directly so a count happens even while
                // deaktivateRecommendationCalculation is true, because in that case OnItemChanged
                // on the next line skips its own recount. With the flag false and a wizard set,
                // the items are counted twice in a row.
                calculateRecommendation();
                OnItemChanged(null, null);
            }
        }

        /// <summary>
        /// Forwards the restored item with null event args. Whether a recount happens depends on
        /// the static flag and the wizard, as in OnItemChanged.
        /// </summary>
        public void itemRestored(WinOptaCategoryItem item)
        {
            OnItemChanged(item, null);
        }

        /// <summary>
        /// Recounts only when the static flag is off and a wizard is set. The base notification is
        /// always raised.
        /// </summary>
        protected override void OnItemChanged(WinOptaCategoryItem item, WinOptaCategoryItemChangedEventArgs e)
        {
            if (deaktivateRecommendationCalculation == false && wizard != null)
            {
                calculateRecommendation();
            }
            base.OnItemChanged(item, e);
        }

        protected override void OnItemAdded(WinOptaCategoryItem item)
        {
            // Unlike OnItemChanged, this ignores deaktivateRecommendationCalculation. The recount
            // runs before the base notification, so listeners already see the updated counts.
            if (wizard != null)
            {
                calculateRecommendation();
            }
            base.OnItemAdded(item);
        }

        protected override void OnItemRemoved(WinOptaCategoryItem item)
        {
            // Same order as OnItemAdded: the counts are refreshed before the base class notifies
            // listeners.
            if (wizard != null)
            {
                calculateRecommendation();
            }
            base.OnItemRemoved(item);
        }

        /// <summary>
        /// Null lists add 0. Problem items count only while not optimized, while other categories
        /// count every item. Example: 5 boot items plus 2 problem items, one of them optimized,
        /// give 6.
        /// </summary>
        public override int Count
        {
            get
            {
                int count = 0;
                if (bootItems != null)
                {
                    count += bootItems.Count;
                }
                if (networkItems != null)
                {
                    count += networkItems.Count;
                }
                if (ntfsItems != null)
                {
                    count += ntfsItems.Count;
                }
                if (ramItems != null)
                {
                    count += ramItems.Count;
                }
                if (systemItems != null)
                {
                    count += systemItems.Count;
                }
                if (visualItems != null)
                {
                    count += visualItems.Count;
                }
                if (problemItems != null)
                {
                    // Ignored plays no part here, unlike in calculateRecommendation. IsOptimized
                    // is called on each problem item every time Count is read.
                    foreach (PerformanceItem problemItem in problemItems)
                    {
                        if (!problemItem.IsOptimized())
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }
    }
}
