// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace DevExpress.Data
{
    // Reads the grid's data source: resolves it to a list and maps list items to DataRows.
    public static class ListSourceReader
    {
        // A DataTable (or any IListSource) gives its list, e.g. the table's DefaultView.
        public static IList GetList(object source)
        {
            IListSource listSource = source as IListSource;
            return listSource != null ? listSource.GetList() : source as IList;
        }

        public static DataRow GetDataRow(object item)
        {
            DataRowView view = item as DataRowView;
            return view != null ? view.Row : item as DataRow;
        }

        // DataView rows are deleted; items of other lists are removed.
        public static void Remove(IList list, object item)
        {
            DataRowView view = item as DataRowView;
            if (view != null) view.Delete();
            else if (list != null) list.Remove(item);
        }
    }
}
