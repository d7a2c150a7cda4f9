/*
 * Shows one child control per power-mode item inside a single layout group and keeps the view in
 * step with the item collection. Link builds controls for the items that already exist, running
 * the layout work on the UI thread when called from another thread. It then subscribes to the
 * collection's add and remove events, and Unlink detaches them. m_Items maps each item to its
 * layout cell so removals can find it. Deleting or editing an entry starts a background thread
 * that changes the collection and saves it to the configured power-mode file.
 */
using System;
using System.Windows.Forms;
using WinOpta.Classes;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.PowerMode;
using System.Collections.Generic;
using DevExpress.XtraLayout;

namespace WinOpta.GUI.Categories.PowerMode
{
	public partial class WinOptaPowerModeControl : DevExpress.XtraEditors.XtraUserControl
	{
		private WinOptaPowerMode m_PowerMode = null;
		/// <summary>
		/// Keyed by item so ItemRemove can find the cell; Dictionary.Add throws if the same item is
		/// added twice.
		/// </summary>
		private Dictionary<WinOptaPowerModeItem, LayoutControlItem> m_Items = new Dictionary<WinOptaPowerModeItem, LayoutControlItem>();

		public WinOptaPowerModeControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Existing items are added before the event handlers are attached, so an item added in
		/// between gets no control from this method.
		/// </summary>
		public void Link(WinOptaPowerMode PowerMode)
		{
			m_PowerMode = PowerMode;

			foreach (WinOptaPowerModeItem item in m_PowerMode.Items)
			{
				MethodInvoker m = null;								
				WinOptaPowerModeItemControl itemControl = new WinOptaPowerModeItemControl(item);
				if (InvokeRequired)
				{
					// The delegate captures itemControl, which is built on the calling thread;
					// Invoke blocks until the UI thread has placed it in the layout.
					if (m == null) m = new MethodInvoker(delegate() { ItemAdd(itemControl); });
					Invoke(m);
				}
				else
				{
					ItemAdd(itemControl);
				}
				System.Threading.Thread.Sleep(10);
			}

			m_PowerMode.Items.ItemAdded += new WinOptaCategoryItemsEventHandler(Items_ItemAdded);
			m_PowerMode.Items.ItemRemoved += new WinOptaCategoryItemsEventHandler(Items_ItemRemoved);
		}

		/// <summary>
		/// Exceptions from unsubscribing are swallowed, including the NullReferenceException thrown
		/// when Link was never called.
		/// </summary>
		public void Unlink()
		{
			try
			{
				m_PowerMode.Items.ItemAdded -= Items_ItemAdded;
				m_PowerMode.Items.ItemRemoved -= Items_ItemRemoved;
			}
			catch (Exception)
			{	// ObjekDisposed etc.
			}
		}

		private void ItemAdd(WinOptaPowerModeItemControl itemControl)
		{
			// BeginUpdate and EndUpdate batch the layout changes so the new cell is laid out once.
			layoutControl1.BeginUpdate();
			
			LayoutControlItem x = layoutControl1.Root.AddItem();
			
			itemControl.Location = x.Location;
			x.TextVisible = false;

			x.Control = itemControl;
			x.Control.Dock = DockStyle.Fill;

			layoutControl1.EndUpdate();

			itemControl.DeleteEntry += new EventHandler(ItemControl_DeleteEntry);
			itemControl.ChangeEntry += new EventHandler(ItemControl_ChangeEntry);
			// Runs after the control is already in the layout, so a duplicate item throws here and
			// leaves a cell that has no map entry.
			m_Items.Add(itemControl.Item, x);
		}

		private void ItemAdd(WinOptaPowerModeItem item)
		{
			WinOptaPowerModeItemControl itemControl = new WinOptaPowerModeItemControl(item);
			ItemAdd(itemControl);					
		}

		private void ItemRemove(WinOptaPowerModeItem item)
		{
			// A null item means the whole collection was removed: the root group is cleared, each
			// control's handlers are detached and the map is emptied.
			if (item == null)
			{	//all Items removed
				layoutControl1.Root.Clear();

				lock (m_Items)
				{					
					foreach (KeyValuePair<WinOptaPowerModeItem, LayoutControlItem> x in m_Items)
					{
						WinOptaPowerModeItemControl itemControl = (WinOptaPowerModeItemControl)x.Value.Control;
						itemControl.DeleteEntry -= ItemControl_DeleteEntry;
						itemControl.ChangeEntry -= ItemControl_ChangeEntry;
					}
					m_Items.Clear();
				}
			}
			else
			{
				LayoutControlItem x;
				lock (m_Items)
				{
					// Items without a cell are ignored; the cell leaves the group before its
					// control and the cell itself are disposed.
					if (m_Items.TryGetValue(item, out x))
					{
						layoutControl1.Root.Remove(x);
						m_Items.Remove(item);
						if (x.Control != null) x.Control.Dispose();
						x.Dispose();
					}
				}
			}
		}

		#region Items Collection Events

		private void Items_ItemRemoved(object sender, WinOptaCategoryItemsEventArgs e)
		{
			MethodInvoker m = null;
			try
			{
				// InvalidOperationException, which Invoke throws when the control has no window
				// handle, is caught below so the code raising the event carries on.
				if (InvokeRequired)
				{
					if (m == null) m = new MethodInvoker(delegate() { ItemRemove((WinOptaPowerModeItem)(object)e.item); });
					Invoke(m);
				}
				else
				{
					ItemRemove((WinOptaPowerModeItem)(object)e.item);
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		private void Items_ItemAdded(object sender, WinOptaCategoryItemsEventArgs e)
		{
			MethodInvoker m = null;
			try
			{
				// Notifications flagged AllItems add no controls.
				if (e.AllItems)
				{
					return;
				}
				else
				{
					if (InvokeRequired)
					{
						if (m == null) m = new MethodInvoker(delegate() { ItemAdd((WinOptaPowerModeItem)(object)e.item); });
						Invoke(m);
					}
					else
					{
						ItemAdd((WinOptaPowerModeItem)(object)e.item);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
		}

		#endregion

		private void ItemControl_DeleteEntry(object sender, EventArgs e)
		{			
			WinOptaPowerModeItemControl itemControl = (WinOptaPowerModeItemControl)sender;
			// A control without an item throws; otherwise removal starts only if the user confirms
			// with OK.
			if (itemControl.Item == null)
			{
				throw new NullReferenceException();
			}
			else
			{
				if (MessageBox.Show(WinOptaTray.Language.GetEntry("WinOpta.PowerMode.DeletePermanently"), WinOptaTray.Language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}
				// Removal and saving run off the UI thread; if the collection raises ItemRemoved
				// there, Items_ItemRemoved marshals the layout change back with Invoke.
				System.Threading.Thread m = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(removeThread));
				m.Start(itemControl.Item);
			}
		}

		private void removeThread(object o)
		{
			WinOptaPowerModeItem item = (WinOptaPowerModeItem)o;
			m_PowerMode.Items.Remove(item);
			// Saving after the removal means the written file no longer contains the item.
			m_PowerMode.Save(Config.PowerModeFileName);
		}

		private void ItemControl_ChangeEntry(object sender, EventArgs e)
		{
			// Each change starts its own save thread, and nothing here orders or merges saves that
			// overlap.
			System.Threading.Thread m = new System.Threading.Thread(new System.Threading.ThreadStart(saveConfigThread));
			m.Start();
		}

		private void saveConfigThread()
		{
			m_PowerMode.Save(Config.PowerModeFileName);
		}

	}
}
