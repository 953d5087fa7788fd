// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public GridControl GridControl { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { if (GridControl != null) GridControl.RefreshColumns(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true; // no effect: cells are read-only
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true; // no effect
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true; // no effect
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true; // no effect
    }

    // The columns and options of a GridControl; rows are those of its inner DataGridView.
    public class GridView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        // Raised when a data row is double-clicked; that row is then the current one.
        public event EventHandler DoubleClick;

        DataGridView Grid { get { return GridControl == null ? null : GridControl.InnerGrid; } }

        public int RowCount { get { return Grid == null ? 0 : Grid.Rows.Count; } }

        // null when the source is not a DataTable/DataView.
        public DataRow GetDataRow(int pRowHandle)
        {
            if (pRowHandle < 0 || pRowHandle >= RowCount) return null;
            return ListSourceReader.GetDataRow(Grid.Rows[pRowHandle].DataBoundItem);
        }

        public DataRow GetFocusedDataRow()
        {
            return Grid == null || Grid.CurrentRow == null ? null : GetDataRow(Grid.CurrentRow.Index);
        }

        public void SelectAll() { if (Grid != null) Grid.SelectAll(); }

        public void DeleteSelectedRows()
        {
            if (Grid == null) return;
            IList list = Grid.DataSource as IList;
            List<object> items = Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList();
            foreach (object item in items) ListSourceReader.Remove(list, item);
            if (items.Count > 0 && !(list is IBindingList))
            {
                Grid.DataSource = null; // a plain list does not report removals
                Grid.DataSource = list;
            }
        }

        internal void OnRowDoubleClick(int row)
        {
            DataGridViewRow current = Grid.CurrentRow;
            if (current == null || current.Index != row)
            {
                DataGridViewCell cell = Grid.Rows[row].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) Grid.CurrentCell = cell;
            }
            if (DoubleClick != null) DoubleClick(this, EventArgs.Empty);
        }

        // Builds the DataGridView's columns and options from this view.
        internal void Apply(DataGridView grid)
        {
            grid.Columns.Clear();
            // In DevExpress a VisibleIndex of -1 hides the column. Here it only sorts the column
            // after those that have an index, and the column still shows unless Visible is false.
            foreach (GridColumn c in Columns.OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn
                {
                    Name = c.Name,
                    DataPropertyName = c.FieldName,
                    HeaderText = c.Caption,
                    Visible = c.Visible,
                };
                column.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                if (c.Width > 0) column.Width = c.Width;
                grid.Columns.Add(column);
            }
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            AppearanceObject even = Appearance.EvenRow;
            if (even.Options.UseBackColor && OptionsView.EnableAppearanceEvenRow)
                grid.AlternatingRowsDefaultCellStyle.BackColor = even.BackColor;
        }
    }
}
