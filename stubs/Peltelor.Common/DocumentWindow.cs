// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Peltelor.Common.Business;

namespace Peltelor.Common.UI
{
    public enum EditState
    {
        Normal,
        New,
        Edit
    }

    /// <summary>
    /// 编辑视图的基类: splitContainer 的 Panel1 放 MainTabControl (含 GeneralTabPage), Panel2 放 DetailTabControl。
    /// </summary>
    public class EditerView : UserControl
    {
        private object vDataSource;
        protected SplitContainer splitContainer;
        protected TabControl MainTabControl;
        protected TabPage GeneralTabPage;
        protected TabControl DetailTabControl;

        public EditerView()
        {
            splitContainer = new SplitContainer() { Name = "splitContainer", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            MainTabControl = new TabControl() { Name = "MainTabControl", Dock = DockStyle.Fill };
            GeneralTabPage = new TabPage() { Name = "GeneralTabPage", Text = "基本資料" };
            DetailTabControl = new TabControl() { Name = "DetailTabControl", Dock = DockStyle.Fill };
            MainTabControl.TabPages.Add(GeneralTabPage);
            splitContainer.Panel1.Controls.Add(MainTabControl);
            splitContainer.Panel2.Controls.Add(DetailTabControl);
            Controls.Add(splitContainer);
        }

        /// <summary>编辑的实体。</summary>
        public object DataSource
        {
            get { return vDataSource; }
            set
            {
                vDataSource = value;
                OnDataSourceChanged(EventArgs.Empty);
            }
        }

        public bool Readonly { get; set; }

        public bool DetailTabControlCollapsed
        {
            get { return splitContainer.Panel2Collapsed; }
            set { splitContainer.Panel2Collapsed = value; }
        }

        public event EventHandler DataSourceChanged;

        protected virtual void OnDataSourceChanged(EventArgs e)
        {
            if (DataSourceChanged != null)
            {
                DataSourceChanged(this, e);
            }
        }

        /// <summary>把编辑中的值写回实体 (由各视图结束其绑定)。</summary>
        public virtual void EndEdit()
        {
        }
    }

    /// <summary>
    /// 文档控制器: 新建、打开、保存一个记录。保存时依次引发 Saving、结束编辑、经业务服务保存、引发 Saved,
    /// SaveAndRead 时再读回记录。
    /// </summary>
    public class DocumentController
    {
        private readonly DocumentWindow vWindow;

        public DocumentController(DocumentWindow pWindow)
        {
            vWindow = pWindow;
            SaveAndRead = true;
        }

        public event EventHandler Saving;

        public event EventHandler Saved;

        public event EventHandler Created;

        public IBusinessService BusinessService { get; set; }

        public EditerView EditerView { get; set; }

        public EditState EditState { get; private set; }

        /// <summary>绑定中的记录, 没有记录时为 null。</summary>
        public object DataObserver { get; private set; }

        public bool SaveAndRead { get; set; }

        /// <summary>记录 Id 的栏位 (列表的主键)。</summary>
        public string IdName
        {
            get
            {
                DataTable vList = BusinessService.GetList();
                return vList.PrimaryKey.Length > 0 ? vList.PrimaryKey[0].ColumnName : vList.Columns[0].ColumnName;
            }
        }

        private void Bind(object pEntity, EditState pState)
        {
            EditState = pState;
            DataObserver = pEntity;
            EditerView.DataSource = pEntity;
            vWindow.Dirty = false;
            vWindow.ResetCaption();
        }

        public void New()
        {
            Bind(BusinessService.New(), EditState.New);
            if (Created != null)
            {
                Created(this, EventArgs.Empty);
            }
        }

        public void Open(string pId)
        {
            Bind(BusinessService.Read(pId), EditState.Normal);
        }

        /// <summary>保存; 出错时显示异常并返回 false。</summary>
        public bool Save()
        {
            try
            {
                if (Saving != null)
                {
                    Saving(this, EventArgs.Empty);
                }
                EditerView.EndEdit();
                BusinessService.Save(DataObserver);
                if (Saved != null)
                {
                    Saved(this, EventArgs.Empty);
                }
                if (SaveAndRead)
                {
                    Open(DataObserver.GetType().GetProperty(IdName).GetValue(DataObserver, null).ToString());
                }
                else
                {
                    vWindow.Dirty = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// 文档窗口的基类: 编辑视图及其控制器; 标题为 "类型名称 - 记录"。
    /// </summary>
    public abstract class DocumentWindow : Form, IWindow
    {
        private EditerView vEditerView;
        private DocumentController vController;

        protected DocumentWindow()
        {
            Size = new Size(640, 480);
        }

        public abstract string TypeKey { get; }

        public virtual string HelpKey
        {
            get { return TypeKey; }
        }

        /// <summary>控制器 (第一次取用时建立, 因 Form 的构造函数已读取 Text)。</summary>
        public DocumentController Controller
        {
            get { return vController ?? (vController = new DocumentController(this)); }
        }

        public EditerView EditerView
        {
            get { return vEditerView; }
            set
            {
                vEditerView = value;
                Controller.EditerView = value;
            }
        }

        public bool Dirty { get; set; }

        /// <summary>以业务服务 pService 新建 (pId 为 null 时) 或打开记录, 并在外壳中显示。</summary>
        public void ShowRecord(object pService, string pId)
        {
            Controller.BusinessService = (IBusinessService)pService;
            if (pId == null)
            {
                Controller.New();
            }
            else
            {
                Controller.Open(pId);
            }
            ShellWindow.ShowWindow(this);
        }

        /// <summary>依类型名称和记录重设标题。</summary>
        public void ResetCaption()
        {
            IDocumentInfoProvider vInfo = Factory.GetService<IDocumentTypeService>().GetDefaultProvider<IDocumentInfoProvider>(TypeKey);
            string vRecord = Controller.EditState == EditState.New ? "新增" : Convert.ToString(Controller.DataObserver);
            Text = (vInfo == null ? TypeKey : vInfo.DisplayName) + " - " + vRecord;
        }
    }

    /// <summary>
    /// 文档窗口: 命令条 (保存、保存并新增、关闭, 各先问 CanCreateButtion) 与切换记录的列表。
    /// </summary>
    public class PeltelorDocumentWindow : DocumentWindow
    {
        private readonly ComboBox vSelect;

        public PeltelorDocumentWindow()
        {
            vSelect = new ComboBox() { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            vSelect.SelectionChangeCommitted += delegate
            {
                DataRowView vRow = vSelect.SelectedItem as DataRowView;
                if (vRow != null)
                {
                    Controller.Open(vRow[Controller.IdName].ToString());
                }
            };
            Controls.Add(vSelect);
            CommandBar vBar = new CommandBar(new ToolStrip() { Dock = DockStyle.Top });
            foreach (string vName in new string[] { "Save", "SaveAndNew", "Close" })
            {
                if (CanCreateButtion(vName))
                {
                    string vCommand = vName;
                    vBar.Add(vName, vName == "Save" ? "保存" : vName == "Close" ? "關閉" : "保存並新增", delegate { Execute(vCommand); });
                }
            }
            Controls.Add(vBar.Strip);
        }

        public override string TypeKey
        {
            get { return string.Empty; }
        }

        /// <summary>切换同类型记录的列表。</summary>
        public Control SelectDocumentControl
        {
            get { return vSelect; }
        }

        public bool SelectDocumentControlVisible
        {
            get { return vSelect.Visible; }
            set { vSelect.Visible = value; }
        }

        protected virtual bool CanCreateButtion(string pCommandName)
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadSelectList();
        }

        private void LoadSelectList()
        {
            if (Controller.BusinessService != null)
            {
                DataTable vList = Controller.BusinessService.GetList();
                DataView vView = new DataView(vList);
                vSelect.DataSource = vView;
                vSelect.DisplayMember = vList.Columns.Count > 1 ? vList.Columns[1].ColumnName : vList.Columns[0].ColumnName;
                vSelect.SelectedIndex = -1;
            }
        }

        private void Execute(string pCommand)
        {
            if (pCommand == "Close")
            {
                Close();
            }
            else if (Controller.Save())
            {
                LoadSelectList();
                if (pCommand == "SaveAndNew")
                {
                    Controller.New();
                }
            }
        }
    }
}
