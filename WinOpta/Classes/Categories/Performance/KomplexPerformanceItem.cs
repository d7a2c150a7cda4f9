using System;
using System.Collections.Generic;
using System.Linq;

using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Performance
{
    /// <summary>
    /// This structure describes a possible value that can be assigned to the einzelnen RegKeyItem within the list Items.
    /// </summary>
    public struct EntryValue
    {
        string name;
        object value;
        bool recommended;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public bool Recommended
        {
            get { return recommended; }
            set { recommended = value; }
        }  
    }

    /// <summary>
    /// This class describes a set of one or more values that would be to assigned to the values in the registry.
    /// </summary>
    public partial class KomplexPerformanceItem : PerformanceItem
    {
        #region------Felder------
        string name;
        string description;
        List<RegKeyItem> items;
        List<EntryValue> entries;
        #endregion-------
        #region-------Eigenschaften--------

        public bool Time { get; set; }

        public bool Milliseconds { get; set; }

        public override string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<RegKeyItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        public override string Description
        {
            get { return description; }
            set { description = value; }
        }

        public List<EntryValue> Entries
        {
            get { return entries; }
        }
        #endregion-------

        /// <summary>
        /// Return nothing
        /// </summary>
        /// <param name="item"></param>
        public override void SetRecommendation(PerformanceItem item)
        {
            try 
            {
                if (items == null)
                    return;

                // A null argument clears the recommendation of every registry value.
                if (item == null)
                {
                    foreach (RegKeyItem rgitem in items)
                    {
                        rgitem.Recommendation = null;
                    }
                }
                else
                {   
                    KomplexPerformanceItem kitem;
                    kitem = item as KomplexPerformanceItem;
                    if (kitem == null)
                        throw new Exception("KomplexPerformanceItem SetRecommendation wrong parameter type: " + item.GetType());

                    // Without registry values of its own, the item takes over the other item's
                    // list itself, and Entries are left unchanged.
                    if(items == null || items.Count <= 0)
                        items = kitem.Items; // if there is no item set, so create a new konstruct
                    else
                    {
                        foreach(RegKeyItem  keyItem in kitem.Items)
                        {
                            RegKeyItem temp;
                            // Registry values are matched by their ToString text, so that text
                            // must be unique within one item.
                            temp = items.Find(p => p.ToString().Equals(keyItem.ToString()));

                            if (temp != null)
                                temp.Recommendation = keyItem.Recommendation;
                        }
                        // A recommendation without entries (the setting wizard's) keeps the
                        // item's own choices.
                        if (kitem.Entries != null)
                            this.entries = kitem.Entries;
                    }                    
                }

                OnItemChanged(this, null);
            }
            catch(Exception ex) {
                    // Every failure, including the wrong argument type, is rethrown as
                    // ApplicationException with the item name appended.
                    throw new ApplicationException(ex + " " + name);                
                }
        }

        /// <summary>
        /// This function returns the current value assigned to this item. It reads it from the values of registry entry.
        /// There is a priority of the return values: 
        ///  First it looks at the ALL entries in the item´s values <code class="RegKeyItem">Items</code> are the same. If not 
        ///  then it returns NULL. If so, the value is compared with the possible values of the list <code class="EntryValue">Entries</code>.
        ///  If the same entry was found, then it returns this EntryValue. If not it creates a new EntryValue with the value, making clear that 
        ///  it isn´t assigned to a value in the entry list. 
        /// </summary>
        /// <returns></returns>
        public EntryValue? getActualValue()
        {
            // Returns null unless there is at least one registry value and one entry.
            if (items != null && items.Count > 0 && entries != null && entries.Count > 0)
            {
                try
                {
                    object value;
                    // The first registry value decides whether comparison is numeric or by string.
                    value = items[0].GetValue();
                    if (value == null)
                        return null;
                    // wenn die value vom typ int ist
                    if (value is int)
                    {
                        int iValue;
                        iValue = (int)value;
                        // foreach zur überprüfung, ob alle aktuell eigestellten keys die selben value aufweisen
                        if (items.Count > 1)
                        {
                            foreach (RegKeyItem item in items) 
                            {
                                int keyValue;
                                // Convert.ToInt32 throws on a non-numeric value; the catch below
                                // then turns this into a null result.
                                keyValue = Convert.ToInt32(item.GetValue());
                                if (iValue != keyValue)
                                    return null;
                            }
                        }                        
                        // wenn es keine Abweichung bisher gibt, so suche alle möglichen entries aufgrund ihrer values mit der aktuellen key value ab
                        foreach (EntryValue entry in entries)
                        {
                            if (iValue == Convert.ToInt32(entry.Value))
                                return entry;
                        }
                        // if the searched entry can´t find, so return a new one, with same value 
                        return new EntryValue() { Recommended = false, Value = value, Name = iValue.ToString() }; 
                    }

                    // if all other types are searched
                    string sValue;
                    // Non-int values are compared by their string form, so "1" and 1 are treated
                    // as equal.
                    sValue = Convert.ToString(value);
                    // foreach zur überprüfung, ob alle aktuell eigestellten keys die selben value aufweisen
                    if (items.Count > 1)
                    {
                        foreach (RegKeyItem item in items)
                        {
                            string keyValue;
                            keyValue = Convert.ToString(item.GetValue());
                            if (sValue != keyValue)
                                return null;
                        }
                    }
                    // wenn es keine Abweichung bisher gibt, so suche alle möglichen entries aufgrund ihrer values mit der aktuellen key value ab
                    foreach (EntryValue entry in entries)
                    {
                        if (sValue == Convert.ToString(entry.Value))
                            return entry;
                    }
                    // if the searched entry can´t find, so return a new one, with same value 
                    return new EntryValue() { Recommended = false, Value = value, Name = sValue.ToString() };

                }
                catch (Exception) // if no value was set in registry (KeyItem.value = wrong value)
                { }
            }
            else
                return null;

            return null;
        }

        /// <summary>
        /// Not supported by this item.
        /// </summary>
        /// <returns></returns>
        public override bool IsActivated()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This function returns the whether all optmized items are optimized. 
        /// </summary>
        /// <returns></returns>
        public override bool IsOptimized()
        {
            // Only true when every registry value is optimized; an empty list counts as optimized.
            if (items != null)
            {
                bool returnValue = true;
                foreach (RegKeyItem item in items)
                {
                    if (!item.IsOptimized)
                        returnValue = false;
                }

                return returnValue;
            }
            else
                throw new NullReferenceException();
        }

        #region-------Entries/Items addition------
        /// <summary>
        /// Creates a new RegKeyItem and add it to the existing list. 
        /// </summary>
        /// <param name="item"></param>
        public void addRegKeyItem(RegKeyItem item)
        {
            if (items == null)
                items = new List<RegKeyItem>();

            items.Add(item);
        }


        /// <summary>
        /// This function creates a new RegEntry and add it to the existing list.
        /// </summary>
        /// <param name="valueName"></param>
        /// <param name="value"></param>
        /// <param name="recommended"></param>
        public void addRegValues(string valueName, object value, bool recommended)
        {
            // Entries with an empty name or a null value are dropped without notice.
            if (!String.IsNullOrEmpty(valueName) && value != null)
            {
                EntryValue entry = new EntryValue();
                entry.Name = valueName;
                entry.Value = value;
                entry.Recommended = recommended;

                if (entries == null)
                    entries = new List<EntryValue>();

                entries.Add(entry);
            }
        }

        #endregion 

        #region PublicMethods
        /// <summary>
        /// Creates a backup item holding the current values of all registry keys of this item.
        /// </summary>
        WinOptaPerformanceBackupItem createBackupItem()
        {
            WinOptaPerformanceBackupItem backup;
            backup = new WinOptaPerformanceBackupItem(WinOptaLogic.Language.GetEntry(name));
            // The operation is marked CHANGED only when all registry values currently share a
            // value.
            if (getActualValue() != null)
            {
                backup.DoneOperation = OperationDone.CHANGED;
            }
            foreach (RegKeyItem rkeyItem in items)
            {
                WinOptaPerformanceBackupKey newItem = rkeyItem.GetBackupItem();
                backup.addKey(newItem);
            }

            return backup;
        }

        /// <summary>
        /// selectedIndex is an index into Entries; an index out of range changes nothing and raises
        /// no event.
        /// </summary>
        public override void Change(int selectedIndex)
        {
            string text = "";
            try
            {
                object newValue = null;
                if (entries != null)
                    text = "Entries count: " + entries.Count + ", SelectedIndex: " + selectedIndex;
                else
                    text = "Entries == null";
                if (entries != null && entries.Count > selectedIndex && selectedIndex >= 0)
                {
                    newValue = entries[selectedIndex].Value;
                }
                if (newValue != null)
                {
                    WinOptaPerformanceBackupItem b;
                    // The backup is taken before any write, so it holds the values from before the
                    // change.
                    b = createBackupItem();

                    this.Backup(b);

                    foreach (RegKeyItem rkey in items)
                    {
                        rkey.Change(newValue);
                    }

                    OnItemChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex + " " + text);
            }
        }

        /// <summary>
        /// Each entry in the item list that is not optimized is set to its optimized value. Before that, a backup item is created, which is 
        /// passed to <code>OnItemChanged</code> and returned.
        /// </summary>
        /// <returns>The backup item. Is null when there is no operation.</returns>
        public override Base.WinOptaCategoryItem ApplyRecommendation()
        {
            // Starts as false so an exception thrown below leaves the failure flag set.
            m_OperationSucceeded = false;
            // Ignored items and items already optimized are left alone and yield null.
            if (!IsOptimized() && !Ignored)
            {
                // foreach einträge in itmes
                if (items != null && items.Count > 0)
                {
                    // The backup is created before Optimize so it holds the previous values.
                    WinOptaPerformanceBackupItem backup = createBackupItem();

                    foreach (RegKeyItem key in items)
                    {
                        if (!key.IsOptimized)
                            key.Optimize();
                    }

                    OnItemChanged(this, backup);
                    m_OperationSucceeded = true;
                    return backup;
                }
                else
                {
                    m_OperationSucceeded = true;
                    return null;
                }
            }
            else
            {
                m_OperationSucceeded = true;
                return null;
            }
        }

        public override Base.WinOptaCategoryItem SerializedClone()
        {
            return null;
        }
        #endregion
    }// class
}
