using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 人事模块编辑视图的基类。
    /// </summary>
    public class HREditerView : EditerView
    {
    }
}
