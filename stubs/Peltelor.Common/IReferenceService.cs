// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
namespace Peltelor.Common.Services
{
    /// <summary>
    /// 参照查询: DataEntityListView 以它取得参照记录的栏位值。
    /// </summary>
    public interface IReferenceService
    {
        /// <summary>类型 pTypeKey 中 Id 为 pId 的记录的 pColumnName 栏位值, 找不到时为 null。</summary>
        object GetReferenceValue(string pTypeKey, string pId, string pColumnName);
    }
}
