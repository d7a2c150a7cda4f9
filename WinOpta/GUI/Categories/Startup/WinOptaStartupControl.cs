/*
 * Shows each entry of a linked WinOptaStartup collection as a WinOptaStartupItemControl inside one
 * layout group and keeps that layout in step with the collection. Link adds controls for entries
 * already present, then subscribes to the collection's ItemAdded and ItemRemoved events, whose
 * handlers marshal onto the UI thread with Invoke when needed. m_Items maps each entry to its
 * layout item so removal can find and dispose the right control. When the handle is destroyed,
 * Unlink detaches the events and disposes the hosted item controls.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using WinOpta.Classes.Categories.Startup;
using WinOpta.Classes.Base;
using System.Threading;
using WinOpta.Classes;

namespace WinOpta.GUI.Categories.Startup
{
    public partial class WinOptaStartupControl : XtraUserControl
    {
        #region Fields

        private WinOptaStartup m_Startup = null;
        /// <summary>
        /// Keys are startup entries and values the layout items hosting their controls; ItemAdd
        /// uses Dictionary.Add, so adding the same entry twice throws ArgumentException.
        /// </summary>
        private Dictionary<WinOptaStartupItem, LayoutControlItem> m_Items = new Dictionary<WinOptaStartupItem, LayoutControlItem>();

        #endregion

        #region Constructor

        public WinOptaStartupControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Entries present now are added first, and the collection events are attached only after
        /// that loop finishes.
        /// </summary>
        public void Link(WinOptaStartup startup)
        {
            m_Startup = startup;

            MethodInvoker action = null;

            #region Working through already existing items

            foreach (WinOptaStartupItem item in m_Startup.Items)
            {
                action = null;

                {
                    // The item control is constructed on the calling thread; only its insertion
                    // into the layout is marshalled.
                    WinOptaStartupItemControl itemControl = new WinOptaStartupItemControl(item);

                    if (this.InvokeRequired)
                    {
                        if (action == null)
                        {
                            action = delegate { this.ItemAdd(itemControl); };
                        }

                        // Invoke blocks until the UI thread has added the control, so entries
                        // appear in collection order.
                        this.Invoke(action);
                    }
                    else this.ItemAdd(itemControl);
                }

                // Pauses 10 ms per existing entry, so 50 entries delay Link by about half a
                // second.
                Thread.Sleep(10);
            }

            #endregion

            #region Assigning events

            m_Startup.Items.ItemAdded += new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
            m_Startup.Items.ItemRemoved += new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);

            #endregion
        }
        #endregion

        #region Private Methods

        private void Unlink()
        {
            #region Assigning events

            if (m_Startup != null)
            {
                // Unsubscribing with a new delegate instance works because delegate equality
                // compares target and method.
                m_Startup.Items.ItemAdded -= new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
                m_Startup.Items.ItemRemoved -= new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
            }

            #endregion

            // The root items are copied first because Root.Clear empties the collection that would
            // otherwise be iterated.
            List<BaseLayoutItem> itemList = new List<BaseLayoutItem>();

            foreach (BaseLayoutItem item in this.layoutControl1.Root.Items)
            {
                itemList.Add(item);
            }

            this.layoutControl1.Root.Clear();

            foreach (BaseLayoutItem item in itemList)
            {
                var lItem = item as LayoutControlItem;

                // Layout items that host no control are skipped.
                if (lItem == null)
                {
                    continue;
                }

                var itemControl = lItem.Control as WinOptaStartupItemControl;

                if (itemControl != null)
                {
                    itemControl.Dispose();
                }
            }
        }

        private void ItemAdd(WinOptaStartupItemControl itemControl)
        {
            // BeginUpdate and EndUpdate batch the new item so the layout is recalculated once.
            this.layoutControl1.BeginUpdate();

            var layoutControlItem = this.layoutControl1.Root.AddItem();

            itemControl.Location = layoutControlItem.Location;
            layoutControlItem.TextVisible = false;
            layoutControlItem.Control = itemControl;

            this.layoutControl1.EndUpdate();

            // The delete handler is hooked and the entry recorded only after the control is placed
            // in the layout.
            itemControl.DeleteEntry += new EventHandler(ItemControl_DeleteEntry);
            m_Items.Add(itemControl.Item, layoutControlItem);
        }

        private void ItemAdd(WinOptaStartupItem item)
        {
            WinOptaStartupItemControl itemControl = new WinOptaStartupItemControl(item);

            this.ItemAdd(itemControl);
        }

        private void ItemRemove(WinOptaStartupItem item)
        {
            // A null entry is treated as clearing everything: the layout is emptied and each
            // tracked control's DeleteEntry handler is detached.
            if (item == null)
            {
                this.layoutControl1.Root.Clear();

                lock (m_Items)
                {
                    foreach (var i in m_Items)
                    {
                        WinOptaStartupItemControl itemControl = (WinOptaStartupItemControl)(i.Value.Control);
                        itemControl.DeleteEntry -= new EventHandler(ItemControl_DeleteEntry);
                    }
                }
            }
            else
            {
                LayoutControlItem layoutControlItem;

                lock (m_Items)
                {
                    // Unknown entries are ignored; a known one is taken out of the layout and the
                    // map, then its control and layout item are disposed.
                    if (m_Items.TryGetValue(item, out layoutControlItem))
                    {
                        this.layoutControl1.Root.Remove(layoutControlItem);
                        m_Items.Remove(item);
                        if (layoutControlItem.Control != null)
                        {
                            layoutControlItem.Control.Dispose();
                        }
                        layoutControlItem.Dispose();
                    }
                }
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Detaches from the collection and disposes the hosted item controls before the base
        /// handling runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.Unlink();

            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Eventhandler

        void Items_ItemRemoved(object sender, WinOptaCategoryItemsEventArgs e)
        {
            MethodInvoker action = null;

            if (this.InvokeRequired)
            {
                if (action == null)
                {
                    action = delegate { this.ItemRemove((WinOptaStartupItem)(object)e.item); };
                }

                this.Invoke(action);
            }
            else this.ItemRemove((WinOptaStartupItem)(object)e.item);
        }

        void Items_ItemAdded(object sender, WinOptaCategoryItemsEventArgs e)
        {
            MethodInvoker action = null;

            // Additions flagged with AllItems are not shown individually here.
            if (e.AllItems)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                if (action == null)
                {
                    action = delegate { this.ItemAdd((WinOptaStartupItem)(object)e.item); };
                }

                this.Invoke(action);
            }
            else this.ItemAdd((WinOptaStartupItem)(object)e.item);
        }

        void ItemControl_DeleteEntry(object sender, EventArgs e)
        {
            // The sender is assumed to be an item control; any other sender makes this cast throw
            // InvalidCastException.
            WinOptaStartupItemControl itemControl = (WinOptaStartupItemControl)sender;
            if (itemControl.Item == null)
            {
                // A control without an entry fails before any prompt is shown.
                throw new NullReferenceException();
            }

            // Cancel leaves the entry untouched; OK goes on to delete it.
            if (MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.StartUp.Delete"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // The entry is removed from the collection only when Delete returns true, under the
            // collection's SyncRoot lock; this handler does not change the layout itself.
            if (itemControl.Item.Delete())
            {
                lock (m_Startup.Items.SyncRoot)
                {
                    m_Startup.Items.Remove(itemControl.Item);
                }
            }
        }
        #endregion

    }
}
