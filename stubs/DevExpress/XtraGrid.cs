// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    // A grid hosting a read-only DataGridView whose columns come from MainView.
    public class GridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            BackgroundColor = SystemColors.Window,
        };
        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            Controls.Add(grid);
            grid.CellDoubleClick += (s, e) =>
            {
                GridView view = mainView as GridView;
                // DevExpress raises GridView.DoubleClick for a double click anywhere in the view,
                // such as on a column header or empty space. Here only a cell in a data row raises
                // it, because header cells report a RowIndex of -1.
                if (view != null && e.RowIndex >= 0) view.OnRowDoubleClick(e.RowIndex);
            };
        }

        internal DataGridView InnerGrid { get { return grid; } }
        public ViewCollection ViewCollection { get; } = new ViewCollection();

        // A DataTable, another IListSource, or an IList.
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshColumns(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                RefreshColumns();
            }
        }

        public void BeginInit() { }
        public void EndInit() { RefreshColumns(); }

        // Rebuilds the inner columns from the view and rebinds the data.
        internal void RefreshColumns()
        {
            grid.DataSource = null;
            GridView view = mainView as GridView;
            if (view != null) view.Apply(grid);
            grid.DataSource = ListSourceReader.GetList(dataSource);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RefreshColumns();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views) Add(v);
        }
    }
}
