/*
 * Registers the TaxApplyData document type. It provides the browse window, the document window,
 * the ITaxApplyDataService business service, and a display name with icons. On connection it hooks
 * the pay and benefit navigation tree. When the "PATaxApplyManage" node loads its children, the
 * handler adds two address nodes pointing at this type, with the actions Browse and TaxApply.
 * Execute first lets the base handle an action, and if the base declines it, TaxApply opens
 * TaxApplyBrowseWindow.
 */
using System;
using System.Windows.Forms;
using Peltelor.Common.UI;
using Peltelor.Common;
using System.Drawing;
using Peltelor.Common.Business;
using Peltelor.HR.UI.Properties;
using Peltelor.HR.Services;

namespace Peltelor.HR.UI
{
    public class TaxApplyDataDocumentProvider : HRDocumentServiceProvider, Peltelor.Common.UI.IDocumentInfoProvider
    {
        /// <summary>
        /// 模块名, 用以界面显示或指示当前模块.
        /// </summary>
        public override string ModuleName
        {
            get 
            {
                return "PayBoonManagementModule";
            }
        }

        /// <summary>
        /// 为DocumentService创建初始窗口.
        /// </summary>
        /// <returns></returns>
        protected override Peltelor.Common.UI.IWindow CreateBrowseWindow()
        {
            // The browse window is named from GetBrowseWindowName.
            return new TaxApplyDataBrowseWindow(){Name = this.GetBrowseWindowName()};
        }

        /// <summary>
        /// 为Document创建初始窗口.
        /// </summary>
        /// <returns></returns>	
        protected override Peltelor.Common.UI.DocumentWindow CreateDocumentWindow()
        {
            return new TaxApplyDataDocument();
        }

        /// <summary>
        /// TaxApplyData业务方法.
        /// </summary>
        /// <param name="pCustom"></param>
        /// <returns></returns>
        public override object GetBusinessService(object pCustom)
        {
            // pCustom is ignored, and the same factory lookup runs on every call.
            return Factory.GetService<ITaxApplyDataService>();
        }

        /// <summary>
        /// 设定窗口类.
        /// </summary>
        public override string TypeKey
        {
            get
            {
                return "TaxApplyData";
            }
        }

        protected override void OnConnection()
        {
            TreeNavigationWindowService svc = Factory.GetService<TreeNavigationWindowService>();
            // The tree handler is attached before the base connection logic runs.
            svc.PayBoonManagementTreeView.LoadChildNodes += new Peltelor.Common.UI.LoadChildNodesEventHandler(PayBoonManagementTreeView_LoadChildNodes);
             
            base.OnConnection();
        }

        private void PayBoonManagementTreeView_LoadChildNodes(object sender, Peltelor.Common.UI.LoadChildNodesEventArgs e)
        {
            try
            {
                // A null node, or any other node name, adds nothing. string.Equals here is ordinal
                // and case-sensitive, so "pataxapplymanage" does not match.
                if ((e.Node != null) && (string.Equals(e.Node.Name, "PATaxApplyManage")))
                {
                    // Both nodes carry this provider's TypeKey, and their action values are later
                    // passed to Execute.
                    AddressNode addressNode = new AddressNode(TypeKey, @"TaxApplyData?action=Browse");
                    addressNode.Name = "TaxApplyDataBrowse";
                    addressNode.Text = Peltelor.HR.UI.Properties.Resources.Prog_TaxApplyDataBrowse;
                    addressNode.SetImage("TaxApplyData", Peltelor.HR.UI.Properties.Resources.TaxApplyData_16);
                    // OrderNumber 1 and 2 place the data browse node before the tax apply node.
                    addressNode.OrderNumber = 1;
                    e.Nodes.Add(addressNode);

                    addressNode = new AddressNode(TypeKey, @"TaxApplyData?action=TaxApply");
                    addressNode.Name = "TaxApplyBrowse";
                    addressNode.Text = Peltelor.HR.UI.Properties.Resources.Prog_TaxApplyBrowse;
                    addressNode.SetImage("TaxApplyData", Peltelor.HR.UI.Properties.Resources.TaxApplyData_16);
                    addressNode.OrderNumber = 2;
                    e.Nodes.Add(addressNode);
                }
            }
            catch (Exception ex)
            {
                // Nodes already added stay in e.Nodes. For example, if the second node fails, the
                // first one remains.
                Factory.GetService<IShowExceptionService>().ShowException(ex);
                return;
            }
        }

        /// <summary>
        /// 执行文档.
        /// </summary>
        /// <param name="pAddress"></param>
        /// <param name="pAction"></param>
        /// <param name="pQueryCollection"></param>
        /// <returns></returns>
        protected override bool Execute(System.Uri pAddress, string pAction, UriQueryCollection pQueryCollection)
        {
            // The base gets the first chance, and when it returns true its result is kept
            // unchanged.
            bool flag = base.Execute(pAddress, pAction, pQueryCollection);
            if (flag == false)
            {
                // Every action the base declines returns true. An unknown action such as "Foo"
                // falls to the default case, shows nothing, and still reports true.
                flag = true;
                switch (pAction)
                {
                    case "TaxApply":
                        base.SafeShowBrowseWindow(typeof(TaxApplyBrowseWindow));
                        break;

                    default:
                        break;
                }
            }

            return flag;
        }

        /// <summary>
        /// 模块的显示名称
        /// </summary>
        public string DisplayName
        {
            // DisplayName, LargeImage and SmallImage implement IDocumentInfoProvider.
            get { return Peltelor.HR.UI.Properties.Resources.TaxApplyDataDisplayName; }
        }

        /// <summary>
        /// 模块的32*32的高清图标
        /// </summary>
        public System.Drawing.Image LargeImage
        {
            get { return Peltelor.HR.UI.Properties.Resources.TaxApplyData_32; }
        }

        /// <summary>
        /// 模块的16*16的图标
        /// </summary>
        public System.Drawing.Image SmallImage
        {
            // This is the same 16×16 resource used for the navigation tree nodes.
            get { return Peltelor.HR.UI.Properties.Resources.TaxApplyData_16; }
        }
    }
}
