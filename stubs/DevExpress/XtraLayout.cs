// Stand-in for the UI library's layout control (DevExpress.XtraLayout): a scrolling panel that stacks the
// controls of its items top to bottom, in the order of its groups and items, each as wide as the panel.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
	/// <summary>Space inside a group's edges.</summary>
	public struct Padding
	{
		internal readonly int Left, Right, Top, Bottom;

		public Padding(int all) : this(all, all, all, all)
		{
		}

		public Padding(int left, int right, int top, int bottom)
		{
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}
	}
}

namespace DevExpress.XtraLayout
{
	public class LayoutControlInternalException : Exception
	{
	}

	/// <summary>The children of a group, in layout order.</summary>
	public class BaseItemCollection : ReadOnlyCollection<BaseLayoutItem>
	{
		internal BaseItemCollection(IList<BaseLayoutItem> items) : base(items)
		{
		}

		public int ItemCount
		{
			get { return Count; }
		}
	}

	public abstract class BaseLayoutItem : Component
	{
		internal LayoutControlGroup Parent;

		public string Name { get; set; }
		public string Text { get; set; }
		public bool TextVisible { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }

		/// <summary>The layout control this item is shown in, if any.</summary>
		internal LayoutControl Owner
		{
			get
			{
				BaseLayoutItem top = this;
				while (top.Parent != null)
				{
					top = top.Parent;
				}
				return (top as LayoutControlGroup)?.RootOf;
			}
		}
	}

	public class LayoutControlItem : BaseLayoutItem
	{
		private Control m_Control;
		private LayoutControl m_HiddenIn;

		public bool AllowHide { get; set; }
		public bool IsHidden { get; private set; }

		public Control Control
		{
			get { return m_Control; }
			set
			{
				m_Control = value;
				Owner?.Arrange();
			}
		}

		/// <summary>Takes the item out of the layout; RestoreFromCustomization brings it back.</summary>
		public void HideToCustomization()
		{
			if (IsHidden)
			{
				return;
			}
			LayoutControl owner = Owner;
			Parent?.Remove(this);
			m_HiddenIn = owner;
			IsHidden = true;
		}

		/// <summary>Puts a hidden item back, at the end of the root group.</summary>
		public void RestoreFromCustomization()
		{
			if (IsHidden)
			{
				m_HiddenIn.Root.AddItem(this);
			}
		}

		internal void Shown()
		{
			IsHidden = false;
			m_HiddenIn = null;
		}
	}

	public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
	{
		private readonly List<BaseLayoutItem> m_Items = new List<BaseLayoutItem>();

		/// <summary>Set while this group is the Root of a layout control.</summary>
		internal LayoutControl RootOf;

		public LayoutControlGroup()
		{
			Items = new BaseItemCollection(m_Items);
		}

		public BaseItemCollection Items { get; }
		public string CustomizationFormText { get; set; }
		public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
		public bool GroupBordersVisible { get; set; }
		public Utils.Padding Padding { get; set; }
		public Utils.Padding Spacing { get; set; }
		public Utils.Padding CaptionImagePadding { get; set; }
		public bool CaptionImageVisible { get; set; }

		public LayoutControlItem AddItem()
		{
			LayoutControlItem item = new LayoutControlItem();
			AddItem(item);
			return item;
		}

		/// <summary>Appends the item, moving it out of any group it is in.</summary>
		public void AddItem(LayoutControlItem item)
		{
			Append(item);
			item.Shown();
			Owner?.Arrange();
		}

		public void AddGroup(LayoutControlGroup group)
		{
			Append(group);
			Owner?.Arrange();
		}

		public void Remove(BaseLayoutItem item)
		{
			LayoutControl owner = Owner;
			m_Items.Remove(item);
			item.Parent = null;
			owner?.Arrange();
		}

		public void RemoveAt(int index)
		{
			Remove(m_Items[index]);
		}

		public void Clear()
		{
			LayoutControl owner = Owner;
			foreach (BaseLayoutItem item in m_Items)
			{
				item.Parent = null;
			}
			m_Items.Clear();
			owner?.Arrange();
		}

		public void BeginUpdate()
		{
			Owner?.BeginUpdate();
		}

		public void EndUpdate()
		{
			Owner?.EndUpdate();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void Append(BaseLayoutItem item)
		{
			item.Parent?.m_Items.Remove(item);
			m_Items.Add(item);
			item.Parent = this;
		}

		/// <summary>Places the controls of the group's items from y down; returns the y below them.</summary>
		internal int Place(LayoutControl host, int x, int width, int y, HashSet<Control> placed)
		{
			x += Padding.Left;
			width -= Padding.Left + Padding.Right;
			y += Padding.Top;
			foreach (BaseLayoutItem child in m_Items)
			{
				LayoutControlGroup group = child as LayoutControlGroup;
				if (group != null)
				{
					y = group.Place(host, x, width, y, placed);
					continue;
				}
				child.Location = new Point(x, y);
				Control control = ((LayoutControlItem)child).Control;
				if (control == null)
				{
					continue;
				}
				if (control.Parent != host)
				{
					host.Controls.Add(control);
				}
				control.Dock = DockStyle.None;
				control.SetBounds(x + host.AutoScrollPosition.X, y + host.AutoScrollPosition.Y, width - control.Margin.Right, control.Height);
				control.Visible = true;
				placed.Add(control);
				y += control.Height;
			}
			return y + Padding.Bottom;
		}
	}

	public class LayoutControl : Panel, ISupportInitialize
	{
		private LayoutControlGroup m_Root;
		private int m_UpdateCount;
		private bool m_Arranging;
		private int m_Width = -1;

		public LayoutControl()
		{
			AutoScroll = true;
		}

		public LayoutControlGroup Root
		{
			get { return m_Root; }
			set
			{
				if (m_Root != null)
				{
					m_Root.RootOf = null;
				}
				m_Root = value;
				m_Root.RootOf = this;
				Arrange();
			}
		}

		/// <summary>Every group and item of the layout, the root included.</summary>
		public BaseItemCollection Items
		{
			get
			{
				List<BaseLayoutItem> all = new List<BaseLayoutItem>();
				if (m_Root != null)
				{
					Collect(m_Root, all);
				}
				return new BaseItemCollection(all);
			}
		}

		public void AddGroup(LayoutControlGroup group)
		{
			m_Root.AddGroup(group);
		}

		/// <summary>Holds the arranging back until the matching EndUpdate.</summary>
		public void BeginUpdate()
		{
			m_UpdateCount++;
		}

		public void EndUpdate()
		{
			m_UpdateCount--;
			Arrange();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>A new width (resize, scroll bar) arranges the items again.</summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (m_Width != DisplayRectangle.Width)
			{
				Arrange();
			}
		}

		/// <summary>Stacks the controls of the items in the layout; hides the others.</summary>
		internal void Arrange()
		{
			if (m_UpdateCount > 0 || m_Arranging || m_Root == null)
			{
				return;
			}
			m_Arranging = true;
			// A scroll bar that comes or goes with the new heights changes the width: then again.
			do
			{
				m_Width = DisplayRectangle.Width;
				SuspendLayout();
				HashSet<Control> placed = new HashSet<Control>();
				m_Root.Place(this, 0, m_Width, 0, placed);
				foreach (Control control in Controls)
				{
					if (!placed.Contains(control))
					{
						control.Visible = false;
					}
				}
				ResumeLayout(true);
			}
			while (m_Width != DisplayRectangle.Width);
			m_Arranging = false;
		}

		private static void Collect(BaseLayoutItem item, List<BaseLayoutItem> all)
		{
			all.Add(item);
			LayoutControlGroup group = item as LayoutControlGroup;
			if (group != null)
			{
				foreach (BaseLayoutItem child in group.Items)
				{
					Collect(child, all);
				}
			}
		}
	}
}
