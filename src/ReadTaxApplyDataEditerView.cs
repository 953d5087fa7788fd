/*
 * The same tax-apply-data editor as its base class, differing only in the control Name it sets.
 */
using Peltelor.HR.UI;

namespace Peltelor.HR.Business.TaxApplyData
{
    /// <summary>
    /// 选择导出个人所得税申报表的编辑界面, 与個人所得稅申報資料的界面相同。
    /// </summary>
    public class ReadTaxApplyDataEditerView : TaxApplyDataEditerView
    {
        public ReadTaxApplyDataEditerView()
        {
            this.Name = "ReadTaxApplyDataEditerView";
        }
    }
}
