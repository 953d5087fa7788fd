/*
 * Registers the TaxApplyDataVirtual document type as a virtual variant of TaxApplyData. It creates
 * that type's window and hands back the virtual tax service from the factory.
 */
using Peltelor.Common.UI;
using Peltelor.Common;
using Peltelor.HR.Services;
using Peltelor.Common.Services;
using Peltelor.HR.DataEntities;
using DevExpress.XtraEditors.Controls;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 虚拟个税单据
    /// </summary>
    public class TaxApplyDataVirtualDocumentProvider : VirtualProvider, IDocumentInfoProvider, IDocumentServiceProvider
    {
        public override string TypeKey
        {
            get { return "TaxApplyDataVirtual"; }
        }

        public override string BaseTypeKey
        {
            get
            {
                return "TaxApplyData";
            }
        }

        /// <summary>
        /// 创建界面
        /// </summary>
        /// <returns>界面Document窗口</returns>
        public override DocumentWindow CreateDocumentWindow()
        {
            return new TaxApplyDataVirtualDocument();
        }

        public override object GetBusinessService(object pCustom)
        {
            // pCustom is ignored, so every argument gets the same service lookup.
            return Peltelor.Common.Factory.GetService<ITaxApplyDataVirtualService>();
        } 
    }
}
