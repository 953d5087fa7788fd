// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Peltelor.Common.Business;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// 列表窗口的基类: 标题 labDoc, 命令条 (新增、打开、刷新), 可选的筛选行, 及列表的页签。
    /// </summary>
    public abstract class BrowseViewWindow : Form, IWindow
    {
        private static readonly Dictionary<string, string> vFilters = new Dictionary<string, string>();
        private ICommandBar vCommandBar;
        private TextBox vFilterBox;
        protected Label labDoc;
        protected SplitContainer _splitContainerMain;
        protected SplitContainer _spContainer;
        protected PeltelorTabControl _peltelorTabControl;

        protected BrowseViewWindow()
        {
            Size = new Size(900, 600);
            _splitContainerMain = new SplitContainer() { Orientation = Orientation.Horizontal, Size = Size, FixedPanel = FixedPanel.Panel1, IsSplitterFixed = true, Panel1MinSize = 10 };
            _splitContainerMain.SplitterDistance = 30;
            _splitContainerMain.Dock = DockStyle.Fill;
            labDoc = new Label() { Name = "labDoc", Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            _splitContainerMain.Panel1.Controls.Add(labDoc);
            _spContainer = new SplitContainer() { Orientation = Orientation.Horizontal, Size = Size, FixedPanel = FixedPanel.Panel1, IsSplitterFixed = true, Panel1MinSize = 10 };
            _spContainer.SplitterDistance = 28;
            _spContainer.Dock = DockStyle.Fill;
            _splitContainerMain.Panel2.Controls.Add(_spContainer);
            _peltelorTabControl = new PeltelorTabControl() { Dock = DockStyle.Fill };
            _spContainer.Panel2.Controls.Add(_peltelorTabControl);
            _spContainer.Panel1Collapsed = !IsSupport;
            if (IsSupport)
            {
                string vFilter;
                vFilterBox = new TextBox() { Name = "txtFilter", Dock = DockStyle.Fill };
                _spContainer.Panel1.Controls.Add(vFilterBox);
                _spContainer.Panel1.Controls.Add(new Label() { Text = "篩選", Dock = DockStyle.Left, Width = 40, TextAlign = ContentAlignment.MiddleLeft });
                _peltelorTabControl.Filter = vFilterBox.Text = vFilters.TryGetValue(FilterKey, out vFilter) ? vFilter : string.Empty;
                vFilterBox.TextChanged += delegate
                {
                    vFilters[FilterKey] = _peltelorTabControl.Filter = vFilterBox.Text;
                };
            }
            Controls.Add(_splitContainerMain);
        }

        public abstract string TypeKey { get; }

        /// <summary>是否显示筛选行。</summary>
        public virtual bool IsSupport
        {
            get { return false; }
        }

        /// <summary>保存筛选内容所用的关键字。</summary>
        public virtual string FilterKey
        {
            get { return TypeKey; }
        }

        public PeltelorTabControl TabControl
        {
            get { return _peltelorTabControl; }
        }

        public ICommandBar CommandBar
        {
            get
            {
                if (vCommandBar == null)
                {
                    vCommandBar = CreateCommandBar();
                }
                return vCommandBar;
            }
        }

        /// <summary>建立命令条: 新增、打开、刷新。</summary>
        protected virtual ICommandBar CreateCommandBar()
        {
            CommandBar vBar = new CommandBar(new ToolStrip() { Dock = DockStyle.Top });
            vBar.Add("New", "新增", delegate { Provider.Create(null); });
            vBar.Add("Open", "打開", OpenSelected);
            vBar.Add("Refresh", "重新整理", delegate
            {
                if (TabControl.SelectedTab is PeltelorTabPage)
                {
                    ((PeltelorTabPage)TabControl.SelectedTab).BrowseGridView.DataBind();
                }
            });
            return vBar;
        }

        private IDocumentChangeProvider Provider
        {
            get { return Factory.GetService<IDocumentTypeService>().GetDefaultProvider<IDocumentChangeProvider>(TypeKey); }
        }

        private void OpenSelected()
        {
            PeltelorTabPage vPage = TabControl.SelectedTab as PeltelorTabPage;
            string vId = vPage == null ? null : vPage.BrowseGridView.FocusedId;
            if (vId != null)
            {
                Provider.Open(vId);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Controls.Add(((CommandBar)CommandBar).Strip);
            base.OnLoad(e);
        }
    }

    /// <summary>
    /// 列表的页签控件: DataBind 建立名为 CollectName 的页, 列出 TypeKey 的记录。
    /// </summary>
    public class PeltelorTabControl : TabControl
    {
        private string vFilter = string.Empty;

        public string TypeKey { get; set; }

        public string CollectName { get; set; }

        /// <summary>列表的筛选内容, 设置时套用到各页。</summary>
        public string Filter
        {
            get { return vFilter; }
            set
            {
                vFilter = value;
                foreach (TabPage vPage in TabPages)
                {
                    if (vPage is PeltelorTabPage)
                    {
                        ((PeltelorTabPage)vPage).BrowseGridView.ApplyFilter(value);
                    }
                }
            }
        }

        public void DataBind()
        {
            PeltelorTabPage vPage = TabPages[CollectName] as PeltelorTabPage;
            if (vPage == null)
            {
                IDocumentInfoProvider vInfo = Factory.GetService<IDocumentTypeService>().GetDefaultProvider<IDocumentInfoProvider>(TypeKey);
                vPage = new PeltelorTabPage(TypeKey) { Name = CollectName, Text = vInfo == null ? CollectName : vInfo.DisplayName };
                vPage.BrowseGridView.ApplyFilter(vFilter);
                TabPages.Add(vPage);
            }
            vPage.BrowseGridView.DataBind();
        }
    }

    /// <summary>列表页: 持有列表的网格。</summary>
    public class PeltelorTabPage : TabPage
    {
        public PeltelorTabPage(string pTypeKey)
        {
            BrowseGridView = new BrowseGridView(pTypeKey) { Dock = DockStyle.Fill };
            Controls.Add(BrowseGridView);
        }

        public BrowseGridView BrowseGridView { get; private set; }
    }

    /// <summary>
    /// 列表网格: 列出类型的记录 (业务服务的 GetList), 双击打开记录, 右键菜单打开时引发 CustomContextMenu。
    /// </summary>
    public class BrowseGridView : GridControl
    {
        private readonly string vTypeKey;
        private readonly GridView vView = new GridView();
        private DataTable vTable;
        private string vFilter = string.Empty;

        public event CustomContextMenuEventHandler CustomContextMenu;

        public BrowseGridView(string pTypeKey)
        {
            vTypeKey = pTypeKey;
            MainView = vView;
            vView.GridControl = this;
            vView.OptionsBehavior.Editable = false;
            vView.DoubleClick += delegate { Open(); };
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += ContextMenuStrip_Opening;
        }

        private IDocumentServiceProvider Provider
        {
            get { return Factory.GetService<IDocumentTypeService>().GetDefaultProvider<IDocumentServiceProvider>(vTypeKey); }
        }

        /// <summary>当前行的记录 Id。</summary>
        public string FocusedId
        {
            get
            {
                DataRow vRow = vView.GetFocusedDataRow();
                return vRow == null ? null : vRow[vTable.PrimaryKey.Length > 0 ? vTable.PrimaryKey[0] : vTable.Columns[0]].ToString();
            }
        }

        /// <summary>重新读取记录。</summary>
        public void DataBind()
        {
            vTable = ((IBusinessService)Provider.GetBusinessService(null)).GetList();
            vView.Columns.Clear();
            foreach (DataColumn vColumn in vTable.Columns)
            {
                vView.Columns.Add(new GridColumn() { FieldName = vColumn.ColumnName, Caption = vColumn.Caption, Visible = Array.IndexOf(vTable.PrimaryKey, vColumn) < 0 });
            }
            ApplyFilter(vFilter);
            DataSource = vTable;
        }

        /// <summary>只显示任一文字栏位含 pText 的记录 (重新读取后仍然有效)。</summary>
        public void ApplyFilter(string pText)
        {
            vFilter = pText;
            if (vTable == null)
            {
                return;
            }
            List<string> vParts = new List<string>();
            string vText = System.Text.RegularExpressions.Regex.Replace(pText.Replace("'", "''"), @"[\*\%\[\]]", "[$0]");
            foreach (DataColumn vColumn in vTable.Columns)
            {
                if (vColumn.DataType == typeof(string) && pText.Length > 0)
                {
                    vParts.Add("[" + vColumn.ColumnName + "] LIKE '%" + vText + "%'");
                }
            }
            vTable.DefaultView.RowFilter = string.Join(" OR ", vParts.ToArray());
        }

        private void Open()
        {
            string vId = FocusedId;
            if (vId != null)
            {
                ((IDocumentChangeProvider)Provider).Open(vId);
            }
        }

        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CommandBar vBar = new CommandBar(ContextMenuStrip);
            vBar.CommandItems.Clear();
            vBar.Add("mnuOpen", "打開", Open);
            vBar.Add("mnuRefresh", "重新整理", DataBind);
            if (CustomContextMenu != null)
            {
                CustomContextMenu(this, new CustomContextMenuEventArgs(vBar));
            }
            e.Cancel = false;
        }
    }
}
