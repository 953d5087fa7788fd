// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Peltelor.Common.Services;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// 编辑网格: 自带右键菜单, 第一项全选, 第二项 mnuDelete 删除选中的行。
    /// </summary>
    public class PeltelorEditGrid : GridControl
    {
        public PeltelorEditGrid()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add(new ToolStripMenuItem("全選", null, delegate { View.SelectAll(); }, "mnuSelectAll"));
            ContextMenuStrip.Items.Add(new ToolStripMenuItem("刪除", null, delegate
            {
                if (!ReadOnly)
                {
                    View.DeleteSelectedRows();
                }
            }, "mnuDelete"));
        }

        private GridView View
        {
            get { return (GridView)MainView; }
        }

        public bool ReadOnly { get; set; }
    }

    public class PeltelorComboBox : ComboBoxEdit
    {
    }

    public class PeltelorDateEdit : DateEdit
    {
    }

    public class PeltelorTextEdit : TextEdit
    {
    }

    /// <summary>
    /// 实体列表的视图: 把 DataSource (SourceType 实体的列表) 显示为表, 每个 Column 加一栏参照值;
    /// 在网格中删除的行同时从列表中移除。
    /// </summary>
    public class DataEntityListView : Component, IListSource, ISupportInitialize
    {
        private readonly DataTable vTable = new DataTable();
        private readonly Dictionary<DataRow, object> vItems = new Dictionary<DataRow, object>();
        private IList vList;
        private bool vRemoving;

        public DataEntityListView()
        {
            CustomColumns = new List<Column>();
            vTable.RowDeleting += Table_RowDeleting;
        }

        /// <summary>参照栏: ColumnName 栏的值为类型 RefToTypeKey 中 Id 为实体的 SourceRefIdColumn 的记录的 RefTo 值。</summary>
        public class Column
        {
            public string ColumnName { get; set; }

            public string RefTo { get; set; }

            public string RefToTypeKey { get; set; }

            public string SourceRefIdColumn { get; set; }
        }

        public List<Column> CustomColumns { get; private set; }

        public Type SourceType { get; set; }

        /// <summary>实体的列表。</summary>
        public object DataSource
        {
            get { return vList; }
            set
            {
                if (vList is IBindingList)
                {
                    ((IBindingList)vList).ListChanged -= List_ListChanged;
                }
                vList = value as IList;
                if (vList is IBindingList)
                {
                    ((IBindingList)vList).ListChanged += List_ListChanged;
                }
                Fill();
            }
        }

        public bool ContainsListCollection
        {
            get { return false; }
        }

        public IList GetList()
        {
            return ((IListSource)vTable).GetList();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (PropertyInfo vProperty in SourceType.GetProperties())
            {
                Type vType = Nullable.GetUnderlyingType(vProperty.PropertyType) ?? vProperty.PropertyType;
                vTable.Columns.Add(vProperty.Name, vType.IsPrimitive || vType.IsValueType || vType == typeof(string) ? vType : typeof(object));
            }
            foreach (Column vColumn in CustomColumns)
            {
                vTable.Columns.Add(vColumn.ColumnName, typeof(object));
            }
            Fill();
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!vRemoving)
            {
                Fill();
            }
        }

        private void Fill()
        {
            vItems.Clear();
            vTable.Rows.Clear();
            if (vList == null || SourceType == null || vTable.Columns.Count == 0)
            {
                return;
            }
            IReferenceService vReference = Factory.GetService<IReferenceService>();
            foreach (object vItem in vList)
            {
                DataRow vRow = vTable.NewRow();
                foreach (PropertyInfo vProperty in SourceType.GetProperties())
                {
                    vRow[vProperty.Name] = vProperty.GetValue(vItem, null) ?? DBNull.Value;
                }
                foreach (Column vColumn in CustomColumns)
                {
                    object vId = vRow[vColumn.SourceRefIdColumn];
                    vRow[vColumn.ColumnName] = (vId == DBNull.Value ? null : vReference.GetReferenceValue(vColumn.RefToTypeKey, vId.ToString(), vColumn.RefTo)) ?? DBNull.Value;
                }
                vTable.Rows.Add(vRow);
                vItems[vRow] = vItem;
            }
            vTable.AcceptChanges();
        }

        private void Table_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            object vItem;
            if (vList != null && vItems.TryGetValue(e.Row, out vItem))
            {
                vRemoving = true;
                try
                {
                    vList.Remove(vItem);
                    vItems.Remove(e.Row);
                }
                finally
                {
                    vRemoving = false;
                }
            }
        }
    }
}
