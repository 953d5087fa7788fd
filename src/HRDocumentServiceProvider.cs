using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 人事模块文档提供者的基类。
    /// </summary>
    public abstract class HRDocumentServiceProvider : DocumentServiceProvider
    {
    }
}
