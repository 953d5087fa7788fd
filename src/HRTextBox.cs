/*
 * Text editor whose Value property reads and writes its EditValue directly.
 */
using DevExpress.XtraEditors;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 人事模块的文本框, Value 为其值。
    /// </summary>
    public class HRTextBox : TextEdit
    {
        public object Value
        {
            get { return this.EditValue; }
            set { this.EditValue = value; }
        }
    }
}
