// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System.Data;

namespace Peltelor.Common.Business
{
    /// <summary>
    /// 文档类型的业务服务: 外壳通过它列出、新建、读取和保存一个类型的记录。
    /// </summary>
    public interface IBusinessService
    {
        /// <summary>列表窗口显示的记录, 主键列为记录的 Id。</summary>
        DataTable GetList();

        /// <summary>新建一个实体。</summary>
        object New();

        /// <summary>按 Id 读取一个实体。</summary>
        object Read(string pId);

        /// <summary>保存一个实体 (新增或按 Id 修改)。</summary>
        void Save(object pEntity);
    }
}
