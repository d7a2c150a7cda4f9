/*
 * Shows a collection of service items as a DevExpress layout, with one WinOptaServiceItemControl
 * per item, and filters them to all, running, not running or recommended. Link builds controls for
 * the items already present and subscribes to the collection's add and remove events; handlers use
 * Invoke to run that work on the UI thread. Layout items are tracked in m_Items and spread over
 * m_Groups: the root group first, then one further group per 150 layout items. A filter change
 * starts a thread that holds the collection's SyncRoot while a full pass hides every item and
 * restores the matching ones. When the handle is destroyed, Unlink detaches the handlers and
 * disposes the item controls.
 */
using System;
using System.Windows.Forms;
using WinOpta.Classes.Base;

namespace WinOpta.GUI.Categories.Services
{
	/// <summary>
	/// Raised when ShowItems has finished laying out the filtered list.
	/// </summary>
	public delegate void ShowItemChanged();

	public partial class WinOptaServicesControl : DevExpress.XtraEditors.XtraUserControl
	{
		#region Attributes

		/// <summary>
		/// Collection passed to Link; its Items list supplies the initial entries, the add and
		/// remove events, and the SyncRoot taken during a filter pass.
		/// </summary>
		private WinOpta.Classes.Categories.Services.WinOptaServices m_Services;
		/// <summary>
		/// Every layout item created by ItemAdd, in the order added. Code touching it locks on the
		/// list itself, and each entry's Control is a WinOptaServiceItemControl.
		/// </summary>
		private System.Collections.Generic.List<DevExpress.XtraLayout.LayoutControlItem> m_Items = new System.Collections.Generic.List<DevExpress.XtraLayout.LayoutControlItem>();
		/// <summary>
		/// Index 0 is the root group, added by Link; createGroup appends any later groups. Each
		/// layout pass clears all of these groups before restoring items.
		/// </summary>
		private System.Collections.Generic.List<DevExpress.XtraLayout.LayoutControlGroup> m_Groups = new System.Collections.Generic.List<DevExpress.XtraLayout.LayoutControlGroup>();

		#endregion Attributes

		#region Constructors

		public WinOptaServicesControl()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Public Methods

		public void Link(WinOpta.Classes.Categories.Services.WinOptaServices services)
		{
			// The root group must become m_Groups[0] before the first ItemAdd, which indexes this
			// list by group number.
			m_Groups.Add(layoutControlGroup1);
			m_Services = services;
			foreach (WinOpta.Classes.Categories.Services.WinOptaServiceItem service in m_Services.Items)
			{
				MethodInvoker methodInvokerDelegate = null;

        // The control is built on the calling thread, and only its insertion into the layout is
        // marshalled.
        var itemControl = new WinOptaServiceItemControl(service);

        if (this.InvokeRequired)
				{
					if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { this.ItemAdd(itemControl); }; }
					this.Invoke(methodInvokerDelegate);
				}
				else
				{
          ItemAdd(itemControl);
				}

			}
			// Subscribed only after the loop, so items already present are not added a second time
			// through ItemAdded.
			m_Services.Items.ItemAdded += new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
			m_Services.Items.ItemRemoved += new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
		}

		private void Unlink()
		{
			lock (m_Items)
			{
				m_Items.Clear();
			}
			// A delegate built with new over the same target and method compares equal to the
			// subscribed one, so these lines detach it; removing an absent handler does nothing.
			m_Services.Items.ItemAdded -= new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
			m_Services.Items.ItemRemoved -= new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);

			// Root.Items is copied first because Root.Clear empties the collection that the
			// disposal loop needs.
			System.Collections.Generic.List<DevExpress.XtraLayout.BaseLayoutItem> items = new System.Collections.Generic.List<DevExpress.XtraLayout.BaseLayoutItem>();
			foreach (DevExpress.XtraLayout.BaseLayoutItem item in this.layoutControl1.Root.Items)
			{
				items.Add(item);
			}
			layoutControl1.Root.Clear();

			foreach (DevExpress.XtraLayout.BaseLayoutItem item in items)
			{
				DevExpress.XtraLayout.LayoutControlItem layoutControlItem = item as DevExpress.XtraLayout.LayoutControlItem;
				if (layoutControlItem != null)
				{
					WinOptaServiceItemControl itemControl = layoutControlItem.Control as WinOptaServiceItemControl;
					if (itemControl != null)
					{
						itemControl.ControlItemChanged -= new EventHandler(ItemControl_ControlItemChanged);
						itemControl.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Filter for ShowItems: Enabled keeps items whose Item.IsRunning is true, Disabled keeps
		/// those where it is false, and Recommended keeps those with ApplyRecommendationValue set.
		/// </summary>
		public enum ShowServiceItems
		{
			All,
			Enabled,
			Disabled,
			Recommended
		};

		/// <summary>
		/// Returns false and does nothing when the filter is unchanged. Otherwise it returns true
		/// at once, and the relayout finishes later on the UI thread, which then raises
		/// showItemChanged.
		/// </summary>
		public bool ShowItems(ShowServiceItems showItems)
		{
			if (m_ShowItems == showItems)
			{
				return false;
			}
			m_ShowItems = showItems;
			System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowItemsThread));
			thread.Start();
			return true;
		}

		private void ShowItemsThread()
		{
			MethodInvoker methodInvokerDelegate = null;
			// The lock is held while Invoke blocks until the UI thread has finished ShowItems.
			// This keeps the collection's other SyncRoot holders out for the whole pass.
			lock (m_Services.Items.SyncRoot)
			{
				if (this.InvokeRequired)
				{
					if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { this.ShowItems(); }; }
					this.Invoke(methodInvokerDelegate);
				}
				else
				{
					ShowItems();
				}
			}
		}
		/// <summary>
		/// Full relayout: every item is hidden to customization, each group is cleared, and then
		/// the items that pass m_ShowItems are restored in m_Items order. Layout updates stay
		/// suspended until the end.
		/// </summary>
		private void ShowItems()
		{
			layoutControl1.SuspendLayout();
			layoutControl1.BeginUpdate();
			layoutControl1.Root.BeginUpdate();

			lock (m_Items)
			{
				foreach (DevExpress.XtraLayout.LayoutControlItem item in m_Items)
				{
					MethodInvoker methodInvokerDelegate = null;
					if (this.InvokeRequired)
					{
						if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { item.HideToCustomization(); }; }
						this.Invoke(methodInvokerDelegate);
					}
					else
					{
						item.HideToCustomization();
					}
				}

				for (int i = 0; i < m_Groups.Count; i++)
				{
					m_Groups[i].Clear();
				}

				if (m_ShowItems == ShowServiceItems.All)
				{
					foreach (DevExpress.XtraLayout.LayoutControlItem item in m_Items)
					{
						MethodInvoker methodInvokerDelegate = null;
						if (this.InvokeRequired)
						{
							if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { item.RestoreFromCustomization(); }; }
							this.Invoke(methodInvokerDelegate);
						}
						else
						{
							item.RestoreFromCustomization();
						}

						// When the root group reaches 199 items, m_Groups[1] is attached to the
						// root and the last LayoutControlItem, scanning back from the end, moves
						// into it. This needs m_Groups[1], which createGroup supplies once ItemAdd
						// has counted 150 layout items.
						if (m_Groups[0].Items.ItemCount >= 199)
						{
							DevExpress.XtraLayout.LayoutControlItem layoutControlItem = null;
							layoutControl1.Root.AddGroup(m_Groups[1]);
							for (int i = m_Groups[0].Items.ItemCount - 1; i >= 0; i--)
							{
								if (m_Groups[0].Items[i] is DevExpress.XtraLayout.LayoutControlItem)
								{
									layoutControlItem = m_Groups[0].Items[i] as DevExpress.XtraLayout.LayoutControlItem;
									m_Groups[0].RemoveAt(i);
									break;
								}
							}
							m_Groups[1].AddItem(layoutControlItem);
						}
					}
				}
				else if (m_ShowItems == ShowServiceItems.Enabled)
				{
					foreach (DevExpress.XtraLayout.LayoutControlItem item in m_Items)
					{
						WinOptaServiceItemControl serviceItemControl = ((WinOptaServiceItemControl)item.Control);
						if (serviceItemControl.Item.IsRunning)
						{
							MethodInvoker methodInvokerDelegate = null;
							if (this.InvokeRequired)
							{
								if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { item.RestoreFromCustomization(); }; }
								this.Invoke(methodInvokerDelegate);
							}
							else
							{
								item.RestoreFromCustomization();
							}

							if (m_Groups[0].Items.ItemCount >= 199)
							{
								DevExpress.XtraLayout.LayoutControlItem layoutControlItem = null;
								layoutControl1.Root.AddGroup(m_Groups[1]);
								for (int i = m_Groups[0].Items.ItemCount - 1; i >= 0; i--)
								{
									if (m_Groups[0].Items[i] is DevExpress.XtraLayout.LayoutControlItem)
									{
										layoutControlItem = m_Groups[0].Items[i] as DevExpress.XtraLayout.LayoutControlItem;
										m_Groups[0].RemoveAt(i);
										break;
									}
								}
								m_Groups[1].AddItem(layoutControlItem);
							}
						}
					}
				}
				else if (m_ShowItems == ShowServiceItems.Disabled)
				{
					foreach (DevExpress.XtraLayout.LayoutControlItem item in m_Items)
					{
						WinOptaServiceItemControl serviceItemControl = ((WinOptaServiceItemControl)item.Control);
						if (!serviceItemControl.Item.IsRunning)
						{
							MethodInvoker methodInvokerDelegate = null;
							if (this.InvokeRequired)
							{
								if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { item.RestoreFromCustomization(); }; }
								this.Invoke(methodInvokerDelegate);
							}
							else
							{
								item.RestoreFromCustomization();
							}

							if (m_Groups[0].Items.ItemCount >= 199)
							{
								DevExpress.XtraLayout.LayoutControlItem layoutControlItem = null;
								layoutControl1.Root.AddGroup(m_Groups[1]);
								for (int i = m_Groups[0].Items.ItemCount - 1; i >= 0; i--)
								{
									if (m_Groups[0].Items[i] is DevExpress.XtraLayout.LayoutControlItem)
									{
										layoutControlItem = m_Groups[0].Items[i] as DevExpress.XtraLayout.LayoutControlItem;
										m_Groups[0].RemoveAt(i);
										break;
									}
								}
								m_Groups[1].AddItem(layoutControlItem);
							}
						}
					}
				}
				else if (m_ShowItems == ShowServiceItems.Recommended)
				{
					foreach (DevExpress.XtraLayout.LayoutControlItem item in m_Items)
					{
						WinOptaServiceItemControl serviceItemControl = ((WinOptaServiceItemControl)item.Control);
						if (serviceItemControl.Item.ApplyRecommendationValue)
						{
							MethodInvoker methodInvokerDelegate = null;
							if (this.InvokeRequired)
							{
								if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { item.RestoreFromCustomization(); }; }
								this.Invoke(methodInvokerDelegate);
							}
							else
							{
								item.RestoreFromCustomization();
							}

							if (m_Groups[0].Items.ItemCount >= 199)
							{
								DevExpress.XtraLayout.LayoutControlItem layoutControlItem = null;
								layoutControl1.Root.AddGroup(m_Groups[1]);
								for (int i = m_Groups[0].Items.ItemCount - 1; i >= 0; i--)
								{
									if (m_Groups[0].Items[i] is DevExpress.XtraLayout.LayoutControlItem)
									{
										layoutControlItem = m_Groups[0].Items[i] as DevExpress.XtraLayout.LayoutControlItem;
										m_Groups[0].RemoveAt(i);
										break;
									}
								}
								m_Groups[1].AddItem(layoutControlItem);
							}
						}
					}
				}
			}

			layoutControl1.Root.EndUpdate();
			layoutControl1.EndUpdate();
			layoutControl1.ResumeLayout(true);
			// Raised after every pass of this method, including passes started by
			// UpdateControlVisibility, not only after filter changes.
			if (showItemChanged != null)
        showItemChanged();
		}


		#endregion Public Methods

		#region Private Attributes

		/// <summary>
		/// Handlers run on whichever thread ran the pass: the UI thread when ShowItemsThread starts
		/// it.
		/// </summary>
		public event ShowItemChanged showItemChanged;
		/// <summary>
		/// The default is All, so ShowItems(All) on a new control returns false.
		/// </summary>
		private ShowServiceItems m_ShowItems = ShowServiceItems.All;

		#endregion Private Attributes

		#region Private Methods

		private void ItemAdd(WinOptaServiceItemControl itemControl)
		{
			// Records whether an EndUpdate is still owed, so that the catch and finally blocks
			// call it at most once between them.
			bool updating = false;
			try
			{
				layoutControl1.BeginUpdate();
				updating = true;

				// Counts all layout items, groups included. For example, counts 0 to 149 give
				// group 0, and 150 gives group 1. At most one group is created per call.
				int itemCount = layoutControl1.Items.ItemCount;
				int groupId = itemCount / 150;

				if (m_Groups.Count < groupId+1)
				{
					createGroup();
				}

				DevExpress.XtraLayout.LayoutControlItem item = m_Groups[groupId].AddItem();
        itemControl.Location = item.Location;
        item.TextVisible = false;
        item.Control = itemControl;
        // AllowHide must be set, or ShowItems and UpdateControlVisibility could not call
        // HideToCustomization on the item.
        item.AllowHide = true;
        // The back reference is used by UpdateControlVisibility(WinOptaServiceItemControl) to find
        // the layout item.
        itemControl.Tag = item;
        itemControl.ControlItemChanged += new EventHandler(ItemControl_ControlItemChanged);
				// The update is ended before UpdateControlVisibility, which may start its own full
				// ShowItems pass.
				layoutControl1.EndUpdate();
				updating = false;
				lock (m_Items)
				{
					m_Items.Add(item);
				}
				UpdateControlVisibility(item);
			}
			catch (DevExpress.XtraLayout.LayoutControlInternalException)
			{
				if (updating) { updating = false; layoutControl1.EndUpdate(); }
        // The call retries itself after appending "1" to the control's Name, so "x" becomes "x1",
        // then "x11", for as long as the exception repeats.
        itemControl.Name = itemControl.Name + "1";
        ItemAdd(itemControl);
			}
			finally
			{
				if (updating) layoutControl1.EndUpdate();
			}
		}

		private void createGroup()
		{
			DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			m_Groups.Add(layoutControlGroup);
			layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			layoutControlGroup.GroupBordersVisible = false;
      // The group was added to m_Groups above, so Count-1 is its own index; the second group is
      // named "Root1".
      layoutControlGroup.Name = "Root" + (m_Groups.Count-1);
			// These settings match the designer settings of the root group.
			layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 0, 4, 4);
      layoutControlGroup.Size = new System.Drawing.Size(690, 400);
			layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlGroup.Text = "Root" + (m_Groups.Count-1);
			layoutControlGroup.TextVisible = false;
			layoutControl1.AddGroup(layoutControlGroup);
		}

		private void ItemAdd(WinOpta.Classes.Categories.Services.WinOptaServiceItem item)
		{
      WinOptaServiceItemControl itemControl = new WinOptaServiceItemControl(item);
      ItemAdd(itemControl);
		}

		private void ItemRemove(WinOpta.Classes.Categories.Services.WinOptaServiceItem item)
		{
			try
			{
				// Only a null item is acted on: the whole display is torn down through Unlink. Any
				// exception is discarded.
				if (item == null)
				{
					Unlink();
				}
			}
			catch (Exception)
			{
			}
		}

		private void UpdateControlVisibility(WinOptaServiceItemControl itemControl)
		{
			// Casts the Tag set in ItemAdd, so it only works for controls added there.
			DevExpress.XtraLayout.LayoutControlItem layoutControlItem = (DevExpress.XtraLayout.LayoutControlItem)itemControl.Tag;
			UpdateControlVisibility(layoutControlItem);
		}

		/// <summary>
		/// In every mode, a hidden item that passes the filter triggers a full ShowItems pass
		/// rather than a single restore, so group placement is worked out again. An item that fails
		/// the filter is hidden on its own. A visible item that passes is left unchanged.
		/// </summary>
		private void UpdateControlVisibility(DevExpress.XtraLayout.LayoutControlItem layoutControlItem)
		{
			if (m_ShowItems == ShowServiceItems.All)
			{
				if (layoutControlItem.IsHidden)
				{
					ShowItems();
				}
				return;
			}

			WinOptaServiceItemControl itemControl = (WinOptaServiceItemControl)layoutControlItem.Control;

			if (m_ShowItems == ShowServiceItems.Enabled)
			{
				if (itemControl.Item.IsRunning)
				{
					if (layoutControlItem.IsHidden)
					{
						ShowItems();
						return;
					}
				}
				else
				{
					layoutControlItem.HideToCustomization();
					return;
				}
			}
			else if (m_ShowItems == ShowServiceItems.Disabled)
			{
				if (!itemControl.Item.IsRunning)
				{
					if (layoutControlItem.IsHidden)
					{
						ShowItems();
						return;
					}
				}
				else
				{
					layoutControlItem.HideToCustomization();
					return;
				}
			}
			else if (m_ShowItems == ShowServiceItems.Recommended)
			{
				if (itemControl.Item.ApplyRecommendationValue)
				{
					if (layoutControlItem.IsHidden)
					{
						ShowItems();
						return;
					}
				}
				else
				{
					layoutControlItem.HideToCustomization();
				}
			}
		}

		/// <summary>
		/// Both destroy paths call Unlink, so it can run twice. Any exception from Unlink or the
		/// base call is discarded.
		/// </summary>
		protected override void DestroyHandle()
		{
			try
			{
				Unlink();
				base.DestroyHandle();
			}
			catch (Exception)
			{
			}
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			try
			{
				Unlink();
				base.OnHandleDestroyed(e);
			}
			catch (Exception)
			{
			}
		}

		#endregion Private Methods

		#region Event Handlers

		private void Items_ItemRemoved(object sender, WinOpta.Classes.Base.WinOptaCategoryItemsEventArgs e)
		{
			MethodInvoker methodInvokerDelegate = null;
			if (this.InvokeRequired)
			{
				if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { this.ItemRemove((WinOpta.Classes.Categories.Services.WinOptaServiceItem)e.item); }; }
				this.Invoke(methodInvokerDelegate);
			}
			else
			{
				ItemRemove((WinOpta.Classes.Categories.Services.WinOptaServiceItem)e.item);
			}
		}

		private void Items_ItemAdded(object sender, WinOpta.Classes.Base.WinOptaCategoryItemsEventArgs e)
		{
			MethodInvoker methodInvokerDelegate = null;
			// Events flagged AllItems are ignored; only single additions reach ItemAdd.
			if (e.AllItems)
			{
				return;
			}
			else if (this.InvokeRequired)
			{
				if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { this.ItemAdd((WinOpta.Classes.Categories.Services.WinOptaServiceItem)e.item); }; }
				this.Invoke(methodInvokerDelegate);
			}
			else
			{
				ItemAdd((WinOpta.Classes.Categories.Services.WinOptaServiceItem)e.item);
			}
		}

		/// <summary>
		/// Raised by an item control when its state changes, and used to apply the current filter
		/// again to that item alone.
		/// </summary>
		private void ItemControl_ControlItemChanged(object sender, EventArgs e)
		{
			MethodInvoker methodInvokerDelegate = null;
			try
			{
				if (this.InvokeRequired)
				{
					if (methodInvokerDelegate == null) { methodInvokerDelegate = delegate { this.UpdateControlVisibility(sender as WinOptaServiceItemControl); }; }
					this.Invoke(methodInvokerDelegate);
				}
				else
				{
					UpdateControlVisibility(sender as WinOptaServiceItemControl);
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		#endregion Event Handlers
	}
}
