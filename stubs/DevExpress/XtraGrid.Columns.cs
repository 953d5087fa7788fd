// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    // One grid column: FieldName is the bound field, Caption the header.
    public class GridColumn : Component
    {
        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        // Display order; -1 = after the ordered ones.
        public int VisibleIndex { get; set; } = -1;
        // 0 = default width.
        public int Width { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }
    }
}
