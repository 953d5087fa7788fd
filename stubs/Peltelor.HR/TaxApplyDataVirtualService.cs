// Stands in for the HR application server: a small working replacement, not the vendor's code.
using System;
using System.Data;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>
    /// 批量虚拟单据服务: 虚拟单据本身不储存, 保存时把其中每笔 TaxApplyData 存入 HRDataService 的资料库。
    /// </summary>
    public class TaxApplyDataVirtualService : ITaxApplyDataVirtualService
    {
        private readonly HRDataService vStore;

        public TaxApplyDataVirtualService(HRDataService pStore)
        {
            if (pStore == null) throw new ArgumentNullException("pStore");
            vStore = pStore;
        }

        /// <summary>空表 (虚拟单据不储存), 只有主键栏位 TaxApplyDataId。</summary>
        public DataTable GetList()
        {
            DataTable vTable = new DataTable("TaxApplyDataVirtual");
            vTable.Columns.Add("TaxApplyDataId", typeof(string));
            vTable.PrimaryKey = new[] { vTable.Columns["TaxApplyDataId"] };
            return vTable;
        }

        public object New()
        {
            return new TaxApplyDataVirtual();
        }

        public object Read(string pId)
        {
            return new TaxApplyDataVirtual();
        }

        public void Save(object pEntity)
        {
            TaxApplyDataVirtual vVirtual = pEntity as TaxApplyDataVirtual;
            if (vVirtual == null) throw new ArgumentException("需要 TaxApplyDataVirtual 实体。", "pEntity");
            foreach (TaxApplyData vTaxApplyData in vVirtual.ActualDataEntities)
            {
                vStore.Save(vTaxApplyData);
            }
        }
    }
}
