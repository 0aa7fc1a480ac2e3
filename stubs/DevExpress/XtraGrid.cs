// Stands in for the DevExpress grid (DevExpress.XtraGrid and its Columns, Menu, Views.Base, Views.Grid,
// Views.Grid.ViewInfo, Views.Layout and Drawing namespaces): a System.Windows.Forms DataGridView that shows
// one column of a bound list, where row handle N is list item N, with a focused row, row selection,
// row deletion from the list, hit tests and context menus. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A grid that shows the list in DataSource through its main view's columns.
    /// </summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        private object m_dataSource;
        private int m_focusedRow = -1;

        /// <summary>
        /// Creates an empty grid.
        /// </summary>
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.Window;
            CurrentCellChanged += (s, e) => OnFocusedRowChanged();
        }

        /// <summary>
        /// Gets or sets the shown list; its changes show at once.
        /// </summary>
        public new object DataSource
        {
            get
            {
                return m_dataSource;
            }
            set
            {
                if (m_dataSource is IBindingList oldList)
                {
                    oldList.ListChanged -= DataSource_ListChanged;
                }
                m_dataSource = value;
                if (value is IBindingList newList)
                {
                    newList.ListChanged += DataSource_ListChanged;
                }
                Rows.Clear();
                RefreshDataSource();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the view that describes the columns.
        /// </summary>
        public BaseView MainView { get; set; }

        /// <summary>
        /// Gets the views (the main view).
        /// </summary>
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>
        /// Gets the views (the main view).
        /// </summary>
        public List<BaseView> Views
        {
            get
            {
                return ViewCollection;
            }
        }

        /// <summary>
        /// Gets the editor settings used by the columns; stored only.
        /// </summary>
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        /// <summary>
        /// Gets or sets the menu source; stored only.
        /// </summary>
        public object MenuManager { get; set; }

        /// <summary>
        /// Raised after DataSource is set.
        /// </summary>
        public new event EventHandler DataSourceChanged;

        internal GridView GridView
        {
            get
            {
                return MainView as GridView;
            }
        }

        internal IList List
        {
            get
            {
                return m_dataSource as IList;
            }
        }

        /// <inheritdoc/>
        public void BeginInit()
        {
        }

        /// <inheritdoc/>
        public void EndInit()
        {
            EnsureColumns();
        }

        /// <summary>
        /// Stops repainting until <see cref="EndUpdate"/>.
        /// </summary>
        public void BeginUpdate()
        {
            SuspendLayout();
        }

        /// <summary>
        /// Repaints after <see cref="BeginUpdate"/>.
        /// </summary>
        public void EndUpdate()
        {
            ResumeLayout();
            Invalidate();
        }

        /// <summary>
        /// Returns the view under a point (the main view).
        /// </summary>
        public BaseView GetViewAt(Point point)
        {
            return MainView;
        }

        /// <summary>
        /// Shows the list's current content; row N shows list item N.
        /// </summary>
        public void RefreshDataSource()
        {
            EnsureColumns();
            IList list = List;
            int count = list == null ? 0 : list.Count;
            while (Rows.Count > count)
            {
                Rows.RemoveAt(Rows.Count - 1);
            }
            if (Rows.Count < count)
            {
                Rows.Add(count - Rows.Count);
            }
            for (int i = 0; i < count; i++)
            {
                ShowRow(i);
            }
            Invalidate();
        }

        /// <summary>
        /// Makes the grid columns from the main view's columns, once.
        /// </summary>
        private void EnsureColumns()
        {
            GridView view = GridView;
            if (view == null || Columns.Count > 0 || view.Columns.Count == 0)
            {
                return;
            }
            MultiSelect = view.OptionsSelection.MultiSelect;
            foreach (GridColumn column in view.Columns)
            {
                column.GridColumnView = new DataGridViewTextBoxColumn
                {
                    HeaderText = column.Caption,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };
                Columns.Add(column.GridColumnView);
            }
        }

        /// <summary>
        /// Writes a list item's field values into its row.
        /// </summary>
        private void ShowRow(int index)
        {
            object item = List[index];
            GridView view = GridView;
            for (int i = 0; i < Columns.Count; i++)
            {
                PropertyDescriptor property = item == null ? null : TypeDescriptor.GetProperties(item)[view.Columns[i].FieldName];
                Rows[index].Cells[i].Value = property?.GetValue(item);
            }
        }

        /// <summary>
        /// Follows a change of the bound list, keeping rows and items together.
        /// </summary>
        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex <= Rows.Count)
            {
                Rows.Insert(e.NewIndex, 1);
                ShowRow(e.NewIndex);
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex < Rows.Count)
            {
                // The grid would select the row that takes the current row's place; the selection
                // keeps only the other rows that were selected.
                DataGridViewRow[] selected = SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index != e.NewIndex).ToArray();
                Rows.RemoveAt(e.NewIndex);
                ClearSelection();
                Array.ForEach(selected, r => r.Selected = true);
            }
            else
            {
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Raises the view's FocusedRowChanged when the focused row changes.
        /// </summary>
        private void OnFocusedRowChanged()
        {
            int row = CurrentCell == null ? -1 : CurrentCell.RowIndex;
            if (row == m_focusedRow)
            {
                return;
            }
            m_focusedRow = row;
            GridView?.RaiseFocusedRowChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Column options.
    /// </summary>
    public class GridOptionsColumn
    {
        /// <summary>
        /// Gets or sets whether cells can be edited; the grid never edits in place.
        /// </summary>
        public bool AllowEdit { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the column can be moved; stored only.
        /// </summary>
        public bool AllowMove { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the column shows in the expression editor; stored only.
        /// </summary>
        public bool ShowInExpressionEditor { get; set; }
    }

    /// <summary>
    /// A grid column that shows one field of the list items.
    /// </summary>
    public class GridColumn : Component
    {
        private string m_caption;

        /// <summary>
        /// Gets or sets the header text.
        /// </summary>
        public string Caption
        {
            get
            {
                return m_caption;
            }
            set
            {
                m_caption = value;
                if (GridColumnView != null)
                {
                    GridColumnView.HeaderText = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the shown field.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the cell editor settings; stored only.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>
        /// Gets the column options.
        /// </summary>
        public GridOptionsColumn OptionsColumn { get; } = new GridOptionsColumn();

        /// <summary>
        /// Gets or sets whether the column shows; stored only (every column shows).
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets the display position; stored only.
        /// </summary>
        public int VisibleIndex { get; set; }

        /// <summary>
        /// Gets or sets the grid column that shows this column.
        /// </summary>
        internal DataGridViewColumn GridColumnView { get; set; }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>
    /// A context menu for a grid view, shown as a ContextMenuStrip.
    /// </summary>
    public class GridViewMenu
    {
        private readonly GridView m_view;

        /// <summary>
        /// Creates an empty menu for a view.
        /// </summary>
        public GridViewMenu(GridView view)
        {
            m_view = view;
        }

        /// <summary>
        /// Gets the menu items.
        /// </summary>
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        /// <summary>
        /// Shows the menu at a point in the grid's client coordinates.
        /// </summary>
        public void Show(Point point)
        {
            Items.Show(m_view.GridControl, point);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Handles a change of the focused row.
    /// </summary>
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// Data of a change of the focused row.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A view of a grid's data.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        /// <summary>
        /// Tells what lies under a point of the grid.
        /// </summary>
        public abstract object CalcHitInfo(Point point);

        /// <inheritdoc/>
        public void BeginInit()
        {
        }

        /// <inheritdoc/>
        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    /// <summary>
    /// Focus rectangle styles; stored only.
    /// </summary>
    public enum DrawFocusRectStyle
    {
        RowFullFocus
    }

    /// <summary>
    /// Selection modes; stored only (whole rows are selected).
    /// </summary>
    public enum GridMultiSelectMode
    {
        CellSelect
    }

    /// <summary>
    /// Selection options.
    /// </summary>
    public class GridOptionsSelection
    {
        /// <summary>
        /// Gets or sets whether several rows can be selected.
        /// </summary>
        public bool MultiSelect { get; set; }

        /// <summary>
        /// Gets or sets the selection mode; stored only.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }

        /// <summary>
        /// Gets or sets the width of the check box column; stored only.
        /// </summary>
        public int CheckBoxSelectorColumnWidth { get; set; }

        /// <summary>
        /// Gets or sets whether a check box shows in the header; stored only.
        /// </summary>
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }

        /// <summary>
        /// Gets or sets whether the indicator selects rows; stored only.
        /// </summary>
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>
    /// View options; stored only.
    /// </summary>
    public class GridOptionsView
    {
        /// <summary>
        /// Gets or sets whether the group panel shows.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>
        /// Gets or sets whether horizontal lines show.
        /// </summary>
        public DefaultBoolean ShowHorizontalLines { get; set; }

        /// <summary>
        /// Gets or sets whether the row indicator shows.
        /// </summary>
        public bool ShowIndicator { get; set; }

        /// <summary>
        /// Gets or sets whether vertical lines show.
        /// </summary>
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    /// <summary>
    /// Print options; stored only.
    /// </summary>
    public class GridOptionsPrint
    {
        /// <summary>
        /// Gets or sets whether horizontal lines print.
        /// </summary>
        public bool PrintHorzLines { get; set; }
    }

    /// <summary>
    /// The rows-and-columns view of a <see cref="GridControl"/>; row handle N is item N of the bound list.
    /// </summary>
    public class GridView : BaseView
    {
        /// <summary>
        /// Gets the columns.
        /// </summary>
        public List<GridColumn> Columns { get; } = new List<GridColumn>();

        /// <summary>
        /// Gets or sets the grid that shows this view.
        /// </summary>
        public GridControl GridControl { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the selection options.
        /// </summary>
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        /// <summary>
        /// Gets the view options; stored only.
        /// </summary>
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        /// <summary>
        /// Gets the print options; stored only.
        /// </summary>
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        /// <summary>
        /// Gets or sets the focus rectangle style; stored only.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>
        /// Gets or sets the focused row (negative for none).
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                return GridControl.CurrentCell == null ? int.MinValue : GridControl.CurrentCell.RowIndex;
            }
            set
            {
                if (value >= 0 && value < GridControl.Rows.Count)
                {
                    GridControl.CurrentCell = GridControl.Rows[value].Cells[0];
                }
            }
        }

        /// <summary>
        /// Gets whether the view shows no rows.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return GridControl.Rows.Count == 0;
            }
        }

        /// <summary>
        /// Gets the number of selected rows.
        /// </summary>
        public int SelectedRowsCount
        {
            get
            {
                return GridControl.SelectedRows.Count;
            }
        }

        /// <summary>
        /// Raised when the focused row changes.
        /// </summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>
        /// Unselects all rows.
        /// </summary>
        public void ClearSelection()
        {
            GridControl.ClearSelection();
        }

        /// <summary>
        /// Adds a row to the selection.
        /// </summary>
        public void SelectRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < GridControl.Rows.Count)
            {
                GridControl.Rows[rowHandle].Selected = true;
            }
        }

        /// <summary>
        /// Returns the selected rows in ascending order.
        /// </summary>
        public int[] GetSelectedRows()
        {
            return GridControl.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        /// <summary>
        /// Returns the list item of a row, or null.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            IList list = GridControl.List;
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        /// <summary>
        /// Removes a row's item from the bound list.
        /// </summary>
        public void DeleteRow(int rowHandle)
        {
            IList list = GridControl.List;
            if (list != null && rowHandle >= 0 && rowHandle < list.Count)
            {
                list.RemoveAt(rowHandle);
                GridControl.RefreshDataSource();
            }
        }

        /// <summary>
        /// Removes the selected rows' items from the bound list.
        /// </summary>
        public void DeleteSelectedRows()
        {
            int[] rows = GetSelectedRows();
            GridControl.ClearSelection();
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                GridControl.List.RemoveAt(rows[i]);
            }
            GridControl.RefreshDataSource();
        }

        /// <inheritdoc/>
        public override object CalcHitInfo(Point point)
        {
            DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    return new GridHitInfo(GridHitTest.RowCell, Columns[hit.ColumnIndex]);
                case DataGridViewHitTestType.ColumnHeader:
                    return new GridHitInfo(GridHitTest.Column, Columns[hit.ColumnIndex]);
                case DataGridViewHitTestType.None:
                    return new GridHitInfo(GridHitTest.EmptyRow, null);
                default:
                    return new GridHitInfo(GridHitTest.None, null);
            }
        }

        /// <summary>
        /// Raises <see cref="FocusedRowChanged"/>.
        /// </summary>
        internal void RaiseFocusedRowChanged()
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Kinds of grid elements under a point.
    /// </summary>
    public enum GridHitTest
    {
        None,
        RowCell,
        Column,
        EmptyRow
    }

    /// <summary>
    /// What lies under a point of a grid view.
    /// </summary>
    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, GridColumn column)
        {
            HitTest = hitTest;
            Column = column;
        }

        /// <summary>
        /// Gets the kind of element.
        /// </summary>
        public GridHitTest HitTest { get; }

        /// <summary>
        /// Gets the column under the point, or null.
        /// </summary>
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>
    /// Placeholder so that the namespace exists; the program imports it without using a type from it.
    /// </summary>
    internal static class LayoutNamespace
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    /// <summary>
    /// Placeholder so that the namespace exists; the program imports it without using a type from it.
    /// </summary>
    internal static class EventsNamespace
    {
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>
    /// Placeholder so that the namespace exists; the program imports it without using a type from it.
    /// </summary>
    internal static class DrawingNamespace
    {
    }
}
