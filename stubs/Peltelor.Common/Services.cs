// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>
    /// 显示异常的服务。
    /// </summary>
    public interface IShowExceptionService
    {
        void ShowException(Exception pException);
    }
}

namespace Peltelor.Common.UI.Utils
{
    /// <summary>
    /// 以消息框显示异常。
    /// </summary>
    public class ShowExceptionService : Peltelor.Common.UI.IShowExceptionService
    {
        public void ShowException(Exception pException)
        {
            MessageBox.Show(pException.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace Peltelor.Common.Torridity
{
    /// <summary>
    /// 权限信息: 资源 (如 "Employee") 与其过滤条件。
    /// </summary>
    public class SecurityInfo
    {
        public SecurityInfo(string pResource, string pFilter)
        {
            Resource = pResource;
            Filter = pFilter;
        }

        public string Resource { get; private set; }

        public string Filter { get; private set; }
    }
}

namespace Peltelor.Common.Security
{
    /// <summary>
    /// 登录的替身: 没有登录服务, 当前使用者即操作系统的使用者。
    /// </summary>
    public static class SecurityService
    {
        public static string UserName
        {
            get { return Environment.UserName; }
        }
    }
}
