/*
 * Provides the browse window for TaxApplyData records. The constructor binds the tab control to
 * the "Browse" collection of the TaxApplyData type. After load, a batch-add item is added to the
 * top of the grid's right-click menu, and it opens a new document through the default change
 * provider for "TaxApplyDataVirtual". The command bar gets an extra Collect item that shows the
 * CollectAdjustData dialog and reloads the grid when the dialog returns OK.
 */
namespace Peltelor.HR.UI
{
    using System;
    using Peltelor.Common;
    using Peltelor.Common.UI;
    using System.Windows.Forms;
    using Peltelor.Common.Business;

    /// <summary>
    /// 【主要功能】
    ///  TaxApplyData.
    /// </summary>
    public class TaxApplyDataBrowseWindow : HRBrowseViewWindow
    {
        public TaxApplyDataBrowseWindow()
        {
            // The type key and collection name are assigned before DataBind so the binding uses
            // them.
            TabControl.TypeKey = "TaxApplyData";
            TabControl.CollectName = "Browse";
            TabControl.DataBind();
        }

        /// <summary>
        /// 设定窗口类.
        /// </summary>
        public override string TypeKey
        {
            get
            {
                // Same key as the one given to the tab control in the constructor and as the
                // provider's TypeKey.
                return "TaxApplyData";
            }
        }

        /// <summary>
        /// OnLoad.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            // The base load runs first, and then the handler is attached only to the grid of the
            // tab selected at this moment.
            base.OnLoad(e);
            ((PeltelorTabPage)this.TabControl.SelectedTab).BrowseGridView.CustomContextMenu += new CustomContextMenuEventHandler(BrowseGridView_CustomContextMenu);
        }

        /// <summary>
        /// BrowseGridView右键菜单(添加一个批量添加按钮)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void BrowseGridView_CustomContextMenu(object sender, CustomContextMenuEventArgs args)
        {
            ICommandBar contextMenu = (ICommandBar)args.ContextMenu;
            // The menu name and the command id are both "mnuBatchAdd", and running the command
            // calls mnuBatchAdd_Click.
            IMenuItem menuItem = contextMenu.CreateMenu("mnuBatchAdd", Peltelor.HR.UI.Properties.Resources.Menu_BatchAdd);
            menuItem.Command = new HRCommand("mnuBatchAdd", "MutiAdd");
            ((HRCommand)menuItem.Command).ExecuteHandler = new EventHandler(mnuBatchAdd_Click);
            // Inserting at index 0 puts batch add before every existing context menu entry.
            contextMenu.CommandItems.Insert(0, menuItem);
        }

        private void mnuBatchAdd_Click(object sender, EventArgs e)
        {
            // The cast expects the default change provider registered for "TaxApplyDataVirtual" to
            // be a TaxApplyDataVirtualDocumentProvider, and any other type throws
            // InvalidCastException. Create is then called with a null argument.
            TaxApplyDataVirtualDocumentProvider provider = (TaxApplyDataVirtualDocumentProvider) Factory.GetService<IDocumentTypeService>().GetDefaultProvider<IDocumentChangeProvider>("TaxApplyDataVirtual");
            provider.Create(null);
        }


        /// <summary>
        /// 程序名，用以显示标题.
        /// </summary>
        public override string ProgramName
        {
            get
            {
                return "TaxApplyDataBrowse";
            }
        }

        /// <summary>
        /// 创建命令条
        /// </summary>
        /// <returns>命令条</returns>
        protected override ICommandBar CreateCommandBar()
        {
            // The Collect item is added after all the items the base command bar already holds.
            ICommandBar cmdBar = base.CreateCommandBar();
            IMenuItem mItemCollect = cmdBar.CreateMenu("Collect", "");
            mItemCollect.Command = new HRCommand("Collect", "Collect");
            ((HRCommand)mItemCollect.Command).ExecuteHandler = new EventHandler(this.OnCollect);
            // The menu is created with empty text, and its caption is set afterwards from the
            // resource string.
            mItemCollect.Text = Peltelor.HR.UI.Properties.Resources.MenuItem_SalaryJobTotal;
            cmdBar.CommandItems.Add(mItemCollect);
            return cmdBar;
        }

        /// <summary>
        /// 计算工资
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCollect(object sender, EventArgs e)
        {
            // Any exception from the dialog or the rebinding is passed to the exception service
            // and does not propagate.
            try
            {
                CollectAdjustData frmCollect = new CollectAdjustData();
                // The grid is reloaded only on OK, so a cancelled dialog leaves the current rows
                // unchanged.
                if (DialogResult.OK == frmCollect.ShowDialog())
                {
                    PeltelorTabPage dTabPage = (PeltelorTabPage)this.TabControl.SelectedTab;
                    dTabPage.BrowseGridView.DataBind();
                }
                frmCollect.Dispose();
            }
            catch (Exception exp)
            {
                Factory.GetService<IShowExceptionService>().ShowException(exp);
            }
        }
    }
}
