/*
 * Groups several registry values into one customize option, which counts as on only when every
 * value is in its "on" state. The first value added stands for the option when its value is read.
 * change backs up the prior state of all values, then applies one request to each value in order.
 * OnItemChanged fires and m_OperationSucceeded becomes true only when every write succeeds.
 */
using System;
using System.Collections.Generic;
using WinOpta.Classes.Categories.Customize;

namespace WinOpta.Classes.Categories.Customize
{
    public class SimpleCustomizeItem:CustomizeItem
    {
        string name;
        List<RegKeyItemCustomize> items;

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

        /// <summary>
        /// The list is created on the first add, so items is either null or holds at least one
        /// entry.
        /// </summary>
        public void addRegKeyItem(RegKeyItemCustomize item)
        {
            if (items == null)
            {
                items = new List<RegKeyItemCustomize>();
            }
            items.Add(item);
        }


        /// <summary>
        /// Must run before any write, so each key records the value it had before the change.
        /// Callers check that items is not null.
        /// </summary>
        WinOptaCustomizeBackupItem createBackupItem()
        {
            WinOptaCustomizeBackupItem item = new WinOptaCustomizeBackupItem(name);
            item.DoneOperation = Classes.Base.OperationDone.CHANGED;

            foreach (RegKeyItemCustomize reg in items)
            {
                WinOptaCustomizeBackupKey key = reg.getBackupItem();
                item.addKey(key);
            }
            return item;
        }

        public override object getValue()
        {
            if (items != null && items.Count > 0)
            {
                return items[0].getValue();
            }
            return null;
        }

        public override bool valueIsNull()
        {
            if (items == null || items.Count <= 0)
            {
                return true;
            }
            return items[0].isNull();
        }

        public override bool activated()
        {
            try
            {
                if (items != null)
                {
                    bool allActivated = true;
                    // Checks every value without stopping early; a single value that is off makes
                    // the whole option off.
                    foreach (RegKeyItemCustomize reg in items)
                    {
                        if (!reg.Activated())
                        {
                            allActivated = false;
                        }
                    }
                    return allActivated;
                }
                return false;
            }

            catch (Exception)
            {
                return false;
            }
        }

        public override WinOptaCustomizeBackupItem change(object value)
        {
            m_OperationSucceeded = false;
            if (items != null && items.Count > 0)
            {
                WinOptaCustomizeBackupItem backup = createBackupItem();
                foreach (RegKeyItemCustomize reg in items)
                {
                    // Stops at the first failed write and returns null, leaving
                    // m_OperationSucceeded false and raising no event.
                    if (!reg.change(value))
                    {
                        return null;
                    }
                }
                OnItemChanged(this, null);
                m_OperationSucceeded = true;
                return backup;
            }

            return null;
        }
    }
}
