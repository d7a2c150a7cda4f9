/*
 * Represents one performance setting stored as a single bit, at Position, of a
 * UserPreferencesMask. The item reads the bit, toggles it, or sets it to an optional recommended
 * state, and reports changes through OnItemChanged. The mask is reloaded before each read, and
 * each change is followed by writePreferencesMask. Backups record the bit position and its value
 * before the change.
 */
using System;

using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Performance
{
    /// <summary>
    /// This class describes a performance setting stored as a single bit of the user preferences mask.
    /// </summary>
    public class MaskPerformanceItem : PerformanceItem
    {

        #region------Felder------
        private string name;
        private string description;
        private int position;
        private UserPreferencesMask mask;
        #endregion-------
        #region-------Eigenschaften--------

        /// <summary>
        /// Null means no recommendation: IsOptimized then reports true and ApplyRecommendation does
        /// nothing.
        /// </summary>
        public bool? EnabledRecommendation { get; set; }

        #endregion

        public MaskPerformanceItem()
        {
            // The mask is read at construction and again before each read and change, so the
            // item sees the bits other screens and restores wrote since.
            mask = new UserPreferencesMask();
            mask.readPreferencesMask();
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

        /// <summary>
        /// Bit index handed to the mask; nothing here checks its range.
        /// </summary>
        public int Position
        {
            get { return position; }
            set { position = value; }
        }
        /// <summary>
        /// Return <code>true</code> when, the value is activated.
        /// </summary>
        /// <returns></returns>
        public override bool IsActivated()
        {
            if (mask != null)
            {
                mask.readPreferencesMask();
                return mask.getValue(position);
            }
            else
                return false;
        }

        public override bool IsOptimized()
        {
            try
            {
                if (EnabledRecommendation == null)
                    return true;

                if (mask != null)
                {
                    bool maskValue;
                    mask.readPreferencesMask();
                    maskValue = mask.getValue(position);
                    
                    // Optimized when the bit equals the recommendation, for example bit set with
                    // recommendation true.
                    if (maskValue && EnabledRecommendation.Value || !maskValue && !EnabledRecommendation.Value)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (ArgumentException)
            {
                // An ArgumentException from reading the bit counts as not optimized.
                return false;
            }
        }

        /// <summary>
        /// Creates a backup item holding the current value of the mask bit.
        /// </summary>
        WinOptaPerformanceBackupItem createBackupItem()
        {
            WinOptaPerformanceBackupItem retVal;
            retVal = new WinOptaPerformanceBackupItem(WinOptaLogic.Language.GetEntry(name));
            // DoneOperation names the action about to happen, the opposite of the current state: a
            // set bit gives DEACTIVATED.
            if (IsActivated())
                retVal.DoneOperation = OperationDone.DEACTIVATED;
            else 
                retVal.DoneOperation = OperationDone.ACTIVATED;
            // IsActivated has just reread the mask, so this is the current value before the
            // change.
            bool oldValue = mask.getValue(position);

            WinOptaPerformanceBackupKey backupKey = new WinOptaPerformanceBackupKey();
            backupKey.PreferencesMaskPos = position;
            backupKey.OldValue = oldValue;
            retVal.addKey(backupKey);

            return retVal;
        }

        /// <summary>
        /// The argument is ignored; the bit is toggled from its stored state after the backup is
        /// passed to Backup.
        /// </summary>
        public override void Change(int value)
        {
            if (mask != null)
            {
                WinOptaPerformanceBackupItem newItem;
                newItem = createBackupItem();
                this.Backup(newItem);
                bool pressedValue;
                pressedValue = IsActivated();
                if (pressedValue)
                {
                    mask.setValue(position, false);
                    mask.writePreferencesMask();
                }
                else
                {
                    mask.setValue(position, true);
                    mask.writePreferencesMask();
                }
                // Rereads after writing so OnItemChanged fires only when the bit really changed.
                bool shallBeValue = IsActivated();
                if (pressedValue != shallBeValue)
                    OnItemChanged(this, null);
            }
        }

        public override WinOptaCategoryItem ApplyRecommendation()
        {
            m_OperationSucceeded = false;
            // Ignored items and items already at the recommended state are left alone and return
            // null, which still counts as success.
            if (!Ignored && !IsOptimized() && EnabledRecommendation.HasValue)
            {
                WinOptaPerformanceBackupItem item;
                // This backup is returned to the caller and is not passed to Backup here.
                item = createBackupItem();
                // IsOptimized has just reloaded the mask, so only this bit differs from the stored
                // mask when it is written back.
                mask.setValue(position, EnabledRecommendation.Value);
                mask.writePreferencesMask();
                OnItemChanged(this, null);
                m_OperationSucceeded = true;
                return item;
            }
            m_OperationSucceeded = true;
            return null;
        }

        /// <summary>
        /// Return nothing
        /// </summary>
        /// <param name="item"></param>
        public override void SetRecommendation(PerformanceItem item)
        {
            if (item == null)
                EnabledRecommendation = null;
            else
            {
                MaskPerformanceItem mitem;
                mitem = item as MaskPerformanceItem;
                // A recommendation of another item type is ignored, yet OnItemChanged still fires
                // below.
                if (mitem != null)
                    EnabledRecommendation = mitem.EnabledRecommendation;
            }
            OnItemChanged(this, null);
        }

        public override WinOptaCategoryItem SerializedClone()
        {
            return null;
        }
    }//class
}
