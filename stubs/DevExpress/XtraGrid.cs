// Stand-in for the UI library's grid (DevExpress.XtraGrid): a read-only WinForms DataGridView bound to the
// grid's DataSource, one grid column per visible view column (band by band), and the view's focused row
// is the DataGridView's current row. Bands are flattened into one row; their look is only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace DevExpress.XtraGrid
{
	public class GridControl : DataGridView, ISupportInitialize
	{
		public GridControl()
		{
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			// Cells are never editable in this stub, whatever a column's OptionsColumn.AllowEdit
			// says; DevExpress lets a column be edited when its options allow it.
			ReadOnly = true;
			MultiSelect = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			BackgroundColor = SystemColors.Window;
		}

		public BaseView MainView { get; set; }
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();

		/// <summary>Re-reads the rows from the data source.</summary>
		public void RefreshDataSource()
		{
			// Only a BindingSource data source is reset here. Any other DataSource is left
			// untouched in this stub, while DevExpress reloads the rows from whatever source is
			// bound.
			BindingSource source = DataSource as BindingSource;
			if (source != null)
			{
				source.ResetBindings(false);
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		/// <summary>The designer has set the main view up: its columns become the grid's columns.</summary>
		void ISupportInitialize.EndInit()
		{
			AdvBandedGridView view = MainView as AdvBandedGridView;
			if (view == null)
			{
				// A main view of any other kind yields no columns in this stub; DevExpress shows
				// the columns of every view type.
				return;
			}
			ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
			RowHeadersVisible = view.OptionsView.ShowIndicator;
			if (view.OptionsView.ColumnAutoWidth)
			{
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			}
			List<BandedGridColumn> columns = new List<BandedGridColumn>();
			foreach (GridBand band in view.Bands)
			{
				columns.AddRange(band.Columns);
			}
			foreach (BandedGridColumn column in view.Columns)
			{
				if (!columns.Contains(column))
				{
					columns.Add(column);
				}
			}
			int lines = 1;
			foreach (BandedGridColumn column in columns)
			{
				if (!column.Visible)
				{
					continue;
				}
				lines = Math.Max(lines, column.RowCount);
				DataGridViewColumn gridColumn;
				RepositoryItemPictureEdit picture = column.ColumnEdit as RepositoryItemPictureEdit;
				if (picture != null)
				{
					DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
					imageColumn.ImageLayout = picture.SizeMode == PictureSizeMode.Zoom ? DataGridViewImageCellLayout.Zoom : DataGridViewImageCellLayout.Normal;
					gridColumn = imageColumn;
				}
				else
				{
					gridColumn = new DataGridViewTextBoxColumn();
					if (column.ColumnEdit is RepositoryItemMemoEdit)
					{
						gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					}
				}
				gridColumn.DataPropertyName = column.FieldName;
				gridColumn.HeaderText = column.Caption ?? column.FieldName;
				gridColumn.FillWeight = column.Width;
				gridColumn.Width = column.Width;
				Columns.Add(gridColumn);
			}
			// Each record is one line of cells, as tall as the largest RowCount. For example,
			// RowCount 2 with a 13-pixel font gives 2 × (13 + 9) = 44 pixels. DevExpress instead
			// stacks a band's columns in several rows.
			RowTemplate.Height = lines * (Font.Height + 9);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumnOptions
	{
		public bool AllowEdit { get; set; }
		public bool AllowFocus { get; set; }
		public bool AllowMove { get; set; }
		public bool AllowShowHide { get; set; }
		public bool AllowSize { get; set; }
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
	}

	public class GridColumn
	{
		public string Name { get; set; }
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
		public int Width { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public GridColumnOptions OptionsColumn { get; } = new GridColumnOptions();
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowFilterPanelMode { Never = 1 }

	public class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public GridControl GridControl { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView : BaseView
	{
		/// <summary>The data object of the focused row, or null.</summary>
		public object GetFocusedRow()
		{
			DataGridViewRow row = GridControl.CurrentRow;
			return row == null ? null : row.DataBoundItem;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	// DefragControllerGuiComponent.cs imports this namespace but uses nothing from it.
	internal static class NamespaceHolder
	{
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	public class BandedGridColumn : GridColumn
	{
		public int RowCount { get; set; } = 1;
		public int RowIndex { get; set; }
	}

	public class GridBandOptions
	{
		public bool AllowMove { get; set; }
		public bool AllowSize { get; set; }
		public bool FixedWidth { get; set; }
	}

	public class GridBand
	{
		public string Name { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public List<BandedGridColumn> Columns { get; } = new List<BandedGridColumn>();
		public GridBandOptions OptionsBand { get; } = new GridBandOptions();
	}

	public class ViewAppearances
	{
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
	}

	public class ViewSelectionOptions
	{
		public bool EnableAppearanceFocusedCell { get; set; }
		public bool UseIndicatorForSelection { get; set; }
	}

	public class ViewOptions
	{
		public bool ColumnAutoWidth { get; set; } = true;
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public bool ShowBands { get; set; }
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowDetailButtons { get; set; }
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
		public bool ShowGroupPanel { get; set; }
		public bool ShowIndicator { get; set; } = true;
		public bool ShowVertLines { get; set; }
	}

	public class AdvBandedGridView : Views.Grid.GridView
	{
		public List<GridBand> Bands { get; } = new List<GridBand>();
		public List<BandedGridColumn> Columns { get; } = new List<BandedGridColumn>();
		public ViewAppearances Appearance { get; } = new ViewAppearances();
		public ViewSelectionOptions OptionsSelection { get; } = new ViewSelectionOptions();
		public ViewOptions OptionsView { get; } = new ViewOptions();
	}
}
