/*
 * Wraps performance tweaks as PerformanceItem entries in two forms. ServicePerformanceItem passes
 * its state, its ignore flag and its recommendation to a WinOptaServiceItem; its Change either
 * applies the recommendation or flips the service between running and stopped.
 * SimplePerformanceItem groups RegKeyItem entries and treats them as one switch: it counts as
 * activated or optimized only when every entry is. Service changes get their backup item back from
 * the service item and then hand it to Backup. SimplePerformanceItem builds its backup from the
 * registry before it writes anything, and it raises OnItemChanged after writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Performance
{
    public class ServicePerformanceItem : PerformanceItem
    {
        private string name;
        private string description;
        private WinOptaServiceItem serviceItem;
        private string serviceName;

        /// <summary>
        /// Reads the flag from the wrapped service item when one is set. The setter writes both the
        /// local field and the service item, so the two stay in step.
        /// </summary>
        public override bool Ignored
        {
            get
            {
                if (serviceItem != null)
                {
                    return serviceItem.Ignored;
                }
                return base.Ignored;
            }
            set
            {
                ignored = value;
                if (serviceItem != null)
                {
                    serviceItem.Ignored = value;
                }
            }
        }

        public override string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override string Description
        {
            get { return description; }
            set { description = value; }
        }

        public WinOptaServiceItem ServiceItem
        {
            get { return serviceItem; }
            set
            {
                serviceItem = value;
            }
        }

        public string ServiceName
        {
            get { return serviceName; }
            set { serviceName = value; }
        }

        public override bool IsActivated()
        {
            // Activated means the wrapped service is currently running; without a service item it
            // is false.
            if (serviceItem != null && serviceItem.Status == ServiceControllerStatus.Running)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Optimized means the service item has no recommendation left to apply; without a service
        /// item it counts as not optimized.
        /// </summary>
        public override bool IsOptimized()
        {
            if (serviceItem != null)
            {
                return !serviceItem.ApplyRecommendationValue;
            }
            return false;
        }

        /// <summary>
        /// The int argument is not used. While the service is not optimized, a call applies the
        /// recommendation and stops. After that, each call flips the running state and switches the
        /// start mode, so a running service with "Auto" becomes Stopped with "Manual".
        /// </summary>
        public override void Change(int value)
        {
            if (serviceItem != null)
            {
                WinOptaCategoryItem backupItem;
                if (!IsOptimized())
                {
                    backupItem = serviceItem.ApplyRecommendation();
                    this.Backup(backupItem);
                    return;
                }

                ServiceControllerStatus newStatus;
                if (serviceItem.IsRunning)
                {
                    newStatus = ServiceControllerStatus.Stopped;
                }
                else
                {
                    newStatus = ServiceControllerStatus.Running;
                }

                string startMode;
                // An exact string comparison: any start mode other than "Auto" becomes "Auto".
                if (serviceItem.ServiceStartMode == "Auto")
                {
                    startMode = "Manual";
                }
                else
                {
                    startMode = "Auto";
                }
                backupItem = serviceItem.ApplyChange(newStatus, startMode);
                this.Backup(backupItem);
            }
        }

        public override void SetRecommendation(PerformanceItem item)
        {
            throw new NotSupportedException();
        }

        public override WinOptaCategoryItem ApplyRecommendation()
        {
            // Requires ServiceItem to be set, since the call goes straight to it.
            return serviceItem.ApplyRecommendation();
        }

        public override WinOpta.Classes.Base.WinOptaCategoryItem SerializedClone()
        {
            return null;
        }
    }
    
    public class SimplePerformanceItem : PerformanceItem
    {
        private string name;
        private string description;
        private List<RegKeyItem> items;

        public List<RegKeyItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        public override string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public override string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// A null item clears every entry's recommendation, which makes each entry count as
        /// optimized. Another SimplePerformanceItem either supplies the whole entry list, when this
        /// one has none, or copies recommendations onto entries with the same ToString key. Entries
        /// without a match keep their own recommendation.
        /// </summary>
        public override void SetRecommendation(PerformanceItem item)
        {
            if (item == null)
            {
                foreach (RegKeyItem i in items)
                {
                    i.Recommendation = null;
                }
            }
            else
            {
                SimplePerformanceItem perfItem = (item as SimplePerformanceItem);
                if (perfItem == null)
                {
                    throw new Exception("SimplePerformanceItem SetRecommendation wrong parameter type: " + item.GetType());
                }
                else
                {
                    if (this.items == null || this.items.Count <= 0)
                    {
                        this.items = perfItem.Items;
                    }
                    else
                    {
                        foreach (RegKeyItem keyItem in perfItem.Items)
                        {
                            // Matching relies on RegKeyItem.ToString, the hive name, path, ':' and
                            // value name joined together.
                            RegKeyItem actualItem = this.items.Find(p => p.ToString().Equals(keyItem.ToString()));
                            if (actualItem != null)
                            {
                                actualItem.Recommendation = keyItem.Recommendation;
                            }
                        }
                    }
                }
            }

            OnItemChanged(this, null);
        }

        /// <summary>
        /// True only when every entry is enabled. An empty list returns true and a null list
        /// returns false. IsEnabled throws for entries built from a value list.
        /// </summary>
        public override bool IsActivated()
        {
            if (this.items != null)
            {
                bool onOff = true;
                foreach (RegKeyItem item in this.items)
                {
                    if (!item.IsEnabled)
                    {
                        onOff = false;
                    }
                }
                return onOff;
            }
            return false;
        }

        /// <summary>
        /// Every entry must be optimized. An empty list counts as optimized, but a null list throws
        /// instead of returning false.
        /// </summary>
        public override bool IsOptimized()
        {
            if (this.items != null)
            {
                bool optimized = true;
                foreach (RegKeyItem item in this.items)
                {
                    if (!item.IsOptimized)
                    {
                        optimized = false;
                    }
                }
                return optimized;
            }
            else
            {
                throw new ApplicationException("No registry items in SimplePerformanceItem: " + this.name);
            }
        }

        private WinOptaPerformanceBackupItem createBackupItem()
        {
            WinOptaPerformanceBackupItem backupItem = new WinOptaPerformanceBackupItem(WinOptaLogic.Language.GetEntry(this.name));
            // Records the operation a toggle would perform from the current state, so an activated
            // group is recorded as DEACTIVATED.
            if (this.IsActivated())
            {
                backupItem.DoneOperation = OperationDone.DEACTIVATED;
            }
            else
            {
                backupItem.DoneOperation = OperationDone.ACTIVATED;
            }

            foreach (RegKeyItem item in this.items)
            {
                // Each key captures its value before any write, because createBackupItem is always
                // called before the entries change.
                WinOptaPerformanceBackupKey bKey = item.GetBackupItem();
                backupItem.addKey(bKey);
            }

            return backupItem;
        }


        public override WinOptaCategoryItem ApplyRecommendation()
        {
            // The flag is reset first and set to true on each path that returns. An ignored or
            // already optimized group returns null and writes nothing.
            m_OperationSucceeded = false;
            if (!this.IsOptimized() && !this.Ignored)
            {
                if (this.items != null && this.items.Count > 0)
                {
                    // The backup is built before any write, so it holds the values from before the
                    // change.
                    WinOptaPerformanceBackupItem backupItem = createBackupItem();
                    foreach (RegKeyItem item in this.items)
                    {
                        if (!item.IsOptimized)
                        {
                            item.Optimize();
                        }
                    }
                    OnItemChanged(this, null);
                    m_OperationSucceeded = true;
                    return backupItem;
                }
                m_OperationSucceeded = true;
                return null;
            }
            m_OperationSucceeded = true;
            return null;
        }

        /// <summary>
        /// Creates the list on first use, so entries can be added one at a time.
        /// </summary>
        public void addRegKeyItem(RegKeyItem item)
        {
            if (items == null)
            {
                items = new List<RegKeyItem>();
            }
            items.Add(item);
        }

        /// <summary>
        /// The level argument is not used, and the backup is recorded before any entry is written.
        /// </summary>
        public override void Change(int level)
        {
            // Build Backup item
            WinOptaPerformanceBackupItem backupItem = createBackupItem();
            this.Backup(backupItem);

            // The group state sets the direction. When all entries are enabled, each one is
            // toggled off; otherwise only the disabled entries are toggled on. For example, with A
            // on and B off the state is false, so only B is toggled, and both end up on.
            bool state = this.IsActivated();
            foreach(RegKeyItem item in this.items) 
            {
                if (state && item.IsEnabled)
                {
                    item.Change(null);
                }
                else if (!state && !item.IsEnabled)
                {
                    item.Change(null);
                }
            }
            bool state2 = this.IsActivated();
            // OnItemChanged fires only when the group's activated state actually changed, for
            // example from false before to true after.
            if (state != state2)
            {
                OnItemChanged(this, null);
            }
        }

        public override WinOptaCategoryItem SerializedClone()
        {
            return null;
        }
    }


}
