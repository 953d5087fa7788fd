/*
 * Base for HR list windows: the constructor titles both the window and labDoc from the resource
 * "Prog_" + ProgramName, and it reads ProgramName before any subclass constructor body runs.
 */
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 人事模块列表窗口的基类, 标题取资源 "Prog_" + ProgramName。
    /// </summary>
    public abstract class HRBrowseViewWindow : BrowseViewWindow
    {
        protected HRBrowseViewWindow()
        {
            this.Text = this.labDoc.Text = Peltelor.HR.UI.Properties.Resources.ResourceManager.GetString("Prog_" + this.ProgramName);
        }

        /// <summary>
        /// 程序名，用以显示标题.
        /// </summary>
        public abstract string ProgramName { get; }
    }
}
