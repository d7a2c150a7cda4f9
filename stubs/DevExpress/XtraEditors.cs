// Stand-in for the UI library's editors (DevExpress.XtraEditors and its Controls and Repository namespaces):
// each control is the matching WinForms control; appearance and look-and-feel settings are only kept.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { None, Horizontal, Vertical }

	public enum LineLocation { Center, Bottom }

	public enum ImageAlignToText { LeftCenter, LeftBottom }

	public class XtraForm : Form
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		/// <summary>The library draws with the designer's fonts (Appearance.Font), so it does not
		/// rescale the layout to the system font: a set changes nothing.</summary>
		public new AutoScaleMode AutoScaleMode { get { return base.AutoScaleMode; } set { } }
	}

	public class XtraUserControl : UserControl
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		/// <summary>The library draws with the designer's fonts (Appearance.Font), so it does not
		/// rescale the layout to the system font: a set changes nothing.</summary>
		public new AutoScaleMode AutoScaleMode { get { return base.AutoScaleMode; } set { } }
	}

	public class XtraScrollableControl : ScrollableControl
	{
		public XtraScrollableControl()
		{
			AutoScroll = true;
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		/// <summary>Picture drawn behind the panel's controls.</summary>
		public Image ContentImage
		{
			get { return BackgroundImage; }
			set { BackgroundImage = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class LabelControl : Label
	{
		private LabelAutoSizeMode m_AutoSizeMode = LabelAutoSizeMode.Horizontal;

		public LabelControl()
		{
			AutoSize = true;
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public new BorderStyles BorderStyle { get; set; }
		public ImageAlignToText ImageAlignToText { get; set; }
		public Color LineColor { get; set; }
		public LineLocation LineLocation { get; set; }
		public bool LineVisible { get; set; }
		public string ToolTipTitle { get; set; }

		/// <summary>Horizontal: the label takes the width of its text. Vertical: the width stays,
		/// the text wraps and the height follows it. None: the size stays.</summary>
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return m_AutoSizeMode; }
			set
			{
				m_AutoSizeMode = value;
				AutoSize = value == LabelAutoSizeMode.Horizontal;
				FitHeight();
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			FitHeight();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			FitHeight();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			FitHeight();
		}

		private void FitHeight()
		{
			if (m_AutoSizeMode == LabelAutoSizeMode.Vertical)
			{
				Size text = TextRenderer.MeasureText(Text, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak);
				Height = text.Height + Padding.Vertical;
			}
		}
	}

	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties = new RepositoryItemCheckEdit(this);
		}

		public RepositoryItemCheckEdit Properties { get; }
		public bool AutoSizeInLayoutControl { get; set; }
	}

	/// <summary>A panel with one radio button per item of Properties.Items. EditValue is the value
	/// of the checked item, SelectedIndex its index (-1: none).</summary>
	public class RadioGroup : Panel
	{
		private object m_EditValue;
		private int m_SelectedIndex = -1;

		public RadioGroup()
		{
			Properties = new RepositoryItemRadioGroup();
			Properties.Items.Changed += Items_Changed;
		}

		public RepositoryItemRadioGroup Properties { get; }
		public bool AutoSizeInLayoutControl { get; set; }

		public event EventHandler SelectedIndexChanged;

		public object EditValue
		{
			get { return m_EditValue; }
			set
			{
				m_EditValue = value;
				ShowSelection();
			}
		}

		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
		}

		private void Items_Changed(object sender, EventArgs e)
		{
			SuspendLayout();
			while (Controls.Count > Properties.Items.Count)
			{
				Controls[Controls.Count - 1].Dispose();
			}
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				if (i == Controls.Count)
				{
					RadioButton button = new RadioButton();
					button.AutoCheck = false;
					button.AutoSize = true;
					button.Tag = i;
					button.Click += Button_Click;
					Controls.Add(button);
				}
				Controls[i].Text = Properties.Items[i].Description;
			}
			ResumeLayout(true);
			ShowSelection();
		}

		private void Button_Click(object sender, EventArgs e)
		{
			SelectedIndex = (int)((Control)sender).Tag;
		}

		/// <summary>Checks the button of EditValue's item and reports a changed index.</summary>
		private void ShowSelection()
		{
			int index = Properties.Items.GetItemIndexByValue(m_EditValue);
			for (int i = 0; i < Controls.Count; i++)
			{
				((RadioButton)Controls[i]).Checked = i == index;
			}
			if (index != m_SelectedIndex)
			{
				m_SelectedIndex = index;
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>Items fill a grid row by row: as many rows as fit the height (at least one),
		/// and as many columns as the items then need. Each column is as wide as its widest text
		/// needs, and the width left over is shared out evenly.</summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int count = Controls.Count;
			if (count == 0)
			{
				return;
			}
			Rectangle area = DisplayRectangle;
			int rows = Math.Max(1, Math.Min(count, area.Height / (Font.Height + 6)));
			int columns = (count + rows - 1) / rows;
			rows = (count + columns - 1) / columns;
			int[] left = new int[columns + 1];
			for (int i = 0; i < count; i++)
			{
				left[i % columns + 1] = Math.Max(left[i % columns + 1], Controls[i].GetPreferredSize(Size.Empty).Width);
			}
			int spare = area.Width;
			foreach (int width in left)
			{
				spare -= width;
			}
			spare = Math.Max(0, spare) / columns;
			for (int c = 0; c < columns; c++)
			{
				left[c + 1] += left[c] + spare;
			}
			int height = area.Height / rows;
			for (int i = 0; i < count; i++)
			{
				int c = i % columns;
				Controls[i].SetBounds(area.X + left[c], area.Y + i / columns * height, left[c + 1] - left[c], height);
			}
		}
	}

	public class TextEdit : TextBox
	{
		public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

		public event EventHandler EditValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class SimpleButton : Button
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class TrackBarControl : TrackBar
	{
		public TrackBarControl()
		{
			Properties = new RepositoryItemTrackBar(this);
			ValueChanged += OnEditValueChanged;
		}

		public RepositoryItemTrackBar Properties { get; }

		public event EventHandler EditValueChanged;

		/// <summary>The position; null stands for the minimum.</summary>
		public object EditValue
		{
			get { return Value; }
			set { Value = value == null ? Minimum : Convert.ToInt32(value); }
		}

		private void OnEditValueChanged(object sender, EventArgs e)
		{
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class PictureEdit : PictureBox
	{
		public PictureEdit()
		{
			Properties = new RepositoryItemPictureEdit(this);
		}

		public RepositoryItemPictureEdit Properties { get; }
		public ToolTipIconType ToolTipIconType { get; set; }

		public object EditValue
		{
			get { return Image; }
			set { Image = (Image)value; }
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { NoBorder, Simple, HotFlat }

	public enum PictureSizeMode { Zoom = 1 }

	public class RadioGroupItem
	{
		private string m_Description;

		public RadioGroupItem(object value, string description)
		{
			Value = value;
			m_Description = description;
		}

		internal RadioGroupItemCollection Owner;

		public object Value { get; }

		public string Description
		{
			get { return m_Description; }
			set
			{
				m_Description = value;
				Owner?.OnChanged();
			}
		}
	}

	/// <summary>The items of a RadioGroup; every change is reported through Changed.</summary>
	public class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		internal event EventHandler Changed;

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem item in items)
			{
				Add(item);
			}
		}

		public int GetItemIndexByValue(object value)
		{
			for (int i = 0; i < Count; i++)
			{
				if (Equals(this[i].Value, value))
				{
					return i;
				}
			}
			return -1;
		}

		internal void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, RadioGroupItem item)
		{
			item.Owner = this;
			base.InsertItem(index, item);
			OnChanged();
		}

		protected override void SetItem(int index, RadioGroupItem item)
		{
			item.Owner = this;
			base.SetItem(index, item);
			OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			OnChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			OnChanged();
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of an editor (its Properties) or of a grid column's editor.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public BorderStyles BorderStyle { get; set; }
		public bool ReadOnly { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private readonly CheckEdit m_Owner;

		internal RepositoryItemCheckEdit(CheckEdit owner)
		{
			m_Owner = owner;
		}

		/// <summary>The text beside the box.</summary>
		public string Caption
		{
			get { return m_Owner.Text; }
			set { m_Owner.Text = value; }
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
	}

	public class RepositoryItemMemoEdit : RepositoryItem
	{
	}

	public class RepositoryItemTrackBar : RepositoryItem
	{
		private readonly TrackBarControl m_Owner;

		internal RepositoryItemTrackBar(TrackBarControl owner)
		{
			m_Owner = owner;
		}

		public int Maximum
		{
			get { return m_Owner.Maximum; }
			set { m_Owner.Maximum = value; }
		}
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		private readonly PictureEdit m_Owner;
		private PictureSizeMode m_SizeMode;

		public RepositoryItemPictureEdit()
		{
		}

		internal RepositoryItemPictureEdit(PictureEdit owner)
		{
			m_Owner = owner;
		}

		/// <summary>Zoom scales the picture to fit, keeping its shape.</summary>
		public PictureSizeMode SizeMode
		{
			get { return m_SizeMode; }
			set
			{
				m_SizeMode = value;
				if (m_Owner != null)
				{
					m_Owner.SizeMode = value == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
				}
			}
		}
	}
}
