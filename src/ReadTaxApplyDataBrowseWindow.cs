/*
 * Browse list window for the ReadTaxApplyData document type; its overrides report the type,
 * program and filter keys to the base window.
 */
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 选择导出个人所得税申报表文档的列表窗口
    /// </summary>
    public class ReadTaxApplyDataBrowseWindow : HRBrowseViewWindow
    {
        public ReadTaxApplyDataBrowseWindow()
        {
            TabControl.TypeKey = "ReadTaxApplyData";//文档类型
            TabControl.CollectName = "Browse";//列表
            // Called only after both TypeKey and CollectName are set on the tab control.
            TabControl.DataBind();
        }

        /// <summary>
        /// 文档类型关键字
        /// </summary>
        public override string TypeKey
        {
            // Same key that the constructor gives TabControl and that the provider returns.
            get { return "ReadTaxApplyData"; }
        }

        public override string ProgramName
        {
            get { return "ReadTaxApplyDataBrowse"; }
        }

        public override bool IsSupport
        {
            get { return true; }
        }

        public override string FilterKey
        {
            get { return "ReadTaxApplyDataBrowse"; }
        }

    }
}
