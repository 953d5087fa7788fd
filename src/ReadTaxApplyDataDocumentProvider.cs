/*
 * Registers the ReadTaxApplyData document type with the HR UI: it builds the browse and document
 * windows, hands out the business service from Factory, and supplies a display name and icons. On
 * connection it listens to the PayBoonManagement navigation tree and inserts a browse entry when
 * the tax-apply management node loads its children.
 */
using System;
using Peltelor.Common.UI;
using Peltelor.Common;
using Peltelor.HR.Services;
using System.Drawing;
using Peltelor.HR.UI.Properties;
using Peltelor.Common.Security;
using Peltelor.HR.UI.Utils;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 选择导出个人所得税申报表文档提供者
    /// </summary>
    public class ReadTaxApplyDataDocumentProvider : HRDocumentServiceProvider, IDocumentInfoProvider
    {
        public override string ModuleName
        {
            get { return "PayBoonManagementModule"; }
        }

        /// <summary>
        /// 创建列表窗口
        /// </summary>
        protected override IWindow CreateBrowseWindow()
        {
            ReadTaxApplyDataBrowseWindow w = new ReadTaxApplyDataBrowseWindow();
            // The window name comes from the base provider.
            w.Name = GetBrowseWindowName();
            return w;
        }

        /// <summary>
        /// 创建文档窗口
        /// </summary>
        protected override DocumentWindow CreateDocumentWindow()
        {
            return new ReadTaxApplyDataDocument();
        }

        public override object GetBusinessService(object pCustom)
        {
            // pCustom is ignored; every caller gets the same service lookup.
            return Factory.GetService<IReadTaxApplyDataService>();
        }

        public override string TypeKey
        {
            get
            {
                return "ReadTaxApplyData"; 
            }
        }

        protected override void OnConnection()
        {
            TreeNavigationWindowService treeService = Factory.GetService<TreeNavigationWindowService>();
            treeService.PayBoonManagementTreeView.LoadChildNodes += new LoadChildNodesEventHandler(PayBoonManagementTreeView_LoadChildNodes);            
            base.OnConnection();
        }

        private void PayBoonManagementTreeView_LoadChildNodes(object sender, LoadChildNodesEventArgs e)
        {
            try
            {           
                // Only the node named PATaxApplyManage gets the entry; a null node or any other
                // name leaves e.Nodes untouched.
                if (e.Node != null && string.Equals(e.Node.Name, "PATaxApplyManage"))
                {
                    // The target string joins this TypeKey with action=Browse.
                    NavigationNode node = new NavigationNode(TypeKey, "ReadTaxApplyData?action=Browse");
                    node.Name = "ReadTaxApplyDataBrowse";
                    node.Text = Resources.Prog_ReadTaxApplyDataBrowse;
                    node.OrderNumber = 0;
                    e.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the entry is shown through the exception service and
                // not rethrown to the tree loader.
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// DisplayName and the two images make up the IDocumentInfoProvider part of this class.
        /// </summary>
        public string DisplayName
        {
            get { return Resources.ReadTaxApplyDataDisplayName; }
        }

        public Image LargeImage
        {
            get { return Resources.TaxApplyData_32; }
        }

        public Image SmallImage
        {
            get { return Resources.TaxApplyData_16; }
        }
    }
}
