/*
 * Base for every item a category shows: it holds a user rating, a recommendation and an ignored
 * flag. Each change to these raises ItemChanged with the item before the change and the item
 * after. The before-state comes from SerializedClone, an XML round trip that carries only
 * serialized members, so values marked XmlIgnore are copied by hand. Subclasses supply the work
 * through Apply, ApplyRecommendation and UpdateRecommendationValue, which OnItemChanged runs
 * before raising the event.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using WinOpta.Classes.Categories.IgnoreLogic;
using WinOpta.Classes.Backup;
using System.Threading;
using System.Runtime.CompilerServices;

namespace WinOpta.Classes.Base
{
    /// <summary>
    /// Parent class for all category items.
    /// </summary>
    public abstract class WinOptaCategoryItem
    {
        /// <summary>
        /// NotLoaded is the default, matching DefaultValue.
        /// </summary>
        private int m_UserRating = (int)WinOptaUserRatingValue.NotLoaded;

        /// <summary>
        /// Not written by XmlSerializer, so a clone starts at NotLoaded.
        /// </summary>
        [XmlIgnore]
        [DefaultValue((int)WinOptaUserRatingValue.NotLoaded)]
        public int UserRating
        {
            get { return m_UserRating; }
            set
            {
                // Setting the same value raises nothing; a change passes the item itself as both
                // old and new, with no snapshot.
                if (m_UserRating == value)
                    return;

                m_UserRating = value;

                OnItemChanged(this, this);
            }
        }

        protected WinOptaCategoryItem m_Recommendation = null;

        [XmlIgnore]
        public WinOptaCategoryItem Recommendation
        {
            get { return m_Recommendation; }
            set
            {
                if (m_Recommendation == value)
                    return;

                // Read first because the clone cannot carry it: Ignored is XmlIgnore, so the
                // clone's field is set directly.
                Boolean ignored = Ignored;

                // Snapshot taken before the new recommendation is stored; SerializedClone copies
                // the current Recommendation into it.
                WinOptaCategoryItem oldItem = SerializedClone();

                if (oldItem != null)
                {
                    oldItem.ignored = ignored;
                }

                m_Recommendation = value;


                OnItemChanged(oldItem, this);
            }
        }

        protected bool ignored = false;
        [XmlIgnore]
        public virtual bool Ignored
        {
            get { return ignored; }
            set
            {
                // Unlike Recommendation, this setter has no equality check, so setting the same
                // value still raises IgnoreChanged and ItemChanged.
                bool wasIgnored = Ignored;

                WinOptaCategoryItem oldItem = SerializedClone();

                if (oldItem != null)
                {
                    oldItem.ignored = wasIgnored;
                }

                ignored = value;

                // IgnoreChanged fires before ItemChanged, with the new value already stored.
                if (IgnoreChanged != null)
                    IgnoreChanged(this);

                OnItemChanged(oldItem, this);
            }


        }

        protected bool m_ApplyRecommendationValue = false;
        [XmlIgnore]
        public bool ApplyRecommendationValue
        {
            get { return m_ApplyRecommendationValue; }
            // Only this class and its subclasses can set it; SerializedClone uses this to copy it
            // onto the clone.
            protected set
            {
                m_ApplyRecommendationValue = value;
            }
        }

        protected bool m_OperationSucceeded = true;
        [XmlIgnore]
        public bool OperationSucceeded
        {
            get { return m_OperationSucceeded; }
        }

        private WinOptaCategoryItemChangedEventHandler m_ItemChanged;
        private readonly object m_ItemChangedLock = new object();

        public event WinOptaCategoryIgnoreEvent IgnoreChanged;


        public event WinOptaCategoryItemChangedEventHandler ItemChanged
        {
            // Handlers are added and removed before this returns, under a lock of their own, so a
            // subscriber never waits for a change that is being raised under the item lock.
            add
            {
                ItemChangedAdd(value);
            }
            remove
            {
                ItemChangedRemove(value);
            }
        }
        /// <summary>
        /// Takes object and casts, so anything but a WinOptaCategoryItemChangedEventHandler throws
        /// InvalidCastException here; null passes the cast and leaves the handlers unchanged.
        /// </summary>
        public void ItemChangedAdd(object o)
        {
            WinOptaCategoryItemChangedEventHandler eventHandler = (WinOptaCategoryItemChangedEventHandler)o;
            lock (m_ItemChangedLock)
            {
                m_ItemChanged += eventHandler;
            }
        }
        public void ItemChangedRemove(object o)
        {
            WinOptaCategoryItemChangedEventHandler eventHandler = (WinOptaCategoryItemChangedEventHandler)o;
            lock (m_ItemChangedLock)
            {
                m_ItemChanged -= eventHandler;
            }
        }


        public WinOptaCategoryItem()
        {
        }

        protected virtual void OnItemChanged(WinOptaCategoryItem oldItem, WinOptaCategoryItem newItem)
        {
            try
            {
                // Runs before the handlers, so they see the recomputed ApplyRecommendationValue.
                UpdateRecommendationValue();

                // Handlers run while the item is locked on itself; an ObjectDisposedException from
                // any of them is swallowed and ends the call.
                lock (this)
                {
                    if (m_ItemChanged == null)
                        return;

                    WinOptaCategoryItemChangedEventHandler winOptaItemChanged = m_ItemChanged;

                    winOptaItemChanged(this, new WinOptaCategoryItemChangedEventArgs(oldItem, newItem));
                }
            }
            catch (ObjectDisposedException)
            {}
        }




        protected virtual void UpdateRecommendationValue()
        {
        }

        public event WinOptaBackupEventHandler BackupItem;
        public virtual void Backup(WinOptaCategoryItem item)
        {
            if (BackupItem == null)
                return;

            BackupItem(this, new WinOptaBackupEventArgs(item));
        }

        public virtual WinOptaCategoryItem Apply(WinOptaCategoryItem item)
        {
            return null;
        }

        /// <summary>
        /// Null, the default, is what WinOptaCategory.ApplyRecommendations reads as nothing to back
        /// up for this item.
        /// </summary>
        public virtual WinOptaCategoryItem ApplyRecommendation()
        {
            return null;
        }


        public virtual WinOptaCategoryItem SerializedClone()
        {
            // Uses the runtime type, so the clone is of the same subclass as this item.
            XmlSerializer xs = new XmlSerializer(this.GetType());

            MemoryStream ms = new MemoryStream();

            xs.Serialize(ms, this);

            ms.Seek(0, SeekOrigin.Begin);
            WinOptaCategoryItem clone = (WinOptaCategoryItem)xs.Deserialize(ms);

            // These two are XmlIgnore and would be lost in the round trip, so they are copied
            // across; Ignored and UserRating are not, and the clone keeps their defaults.
            clone.ApplyRecommendationValue = this.ApplyRecommendationValue;
            clone.Recommendation = this.Recommendation;

            return clone;

        }

        [XmlIgnore]
        public bool DependenceFromSSD
        {
            get;
            set;
        }

    }
}
