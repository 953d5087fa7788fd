// Stands in for the HR application server: a small working replacement, not the vendor's code.
using System;
using System.Data;
using Peltelor.Common.Business;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>个税申报资料的业务服务。</summary>
    public interface ITaxApplyDataService : IBusinessService
    {
        /// <summary>按员工汇总期间内 (且发薪日在区间内) 的薪资结果, 每位有结果的员工一行。</summary>
        DataTable GetDataFromSalaryResult(string[] pEmployeeIds, int pBeginYear, int pBeginMonth, int pEndYear, int pEndMonth,
            DateTime pBeginPayDate, DateTime pEndPayDate);

        /// <summary>申报档查询: 公司 (含下属)、扣缴单位、年度、台湾/非台湾证件、期间。</summary>
        DataTable GetDataBySearch(string[] pCorporationIds, string pTaxOrgNo, int pYear, bool pIsTW,
            string pBeginYear, string pBeginMonth, string pEndYear, string pEndMonth);

        /// <summary>按薪资结果重算该年度所有记录的金额。</summary>
        void CollectAdjustData(int pYear);
    }

    /// <summary>选择导出申报资料用的业务服务 (同一批 TaxApplyData 记录)。</summary>
    public interface IReadTaxApplyDataService : IBusinessService
    {
    }

    /// <summary>批量产生申报资料的虚拟单据服务。</summary>
    public interface ITaxApplyDataVirtualService : IBusinessService
    {
    }

    /// <summary>员工服务。</summary>
    public interface IEmployeeServiceEx
    {
        /// <summary>按给定顺序读取员工。</summary>
        Employee[] CustomerRead(string[] pEmployeeIds);

        /// <summary>员工列表 (EmployeeId, Code, CnName, DeptName); 离职者仅在要求时列出。</summary>
        DataTable GetEmployeeList(bool pIsIncludeDimission);
    }

    /// <summary>公司服务。</summary>
    public interface ICorporationService
    {
        /// <summary>所有公司 (CorporationId, Name)。</summary>
        DataTable GetAllPBCorporTion();

        /// <summary>最上层公司 (没有上级者)。</summary>
        Corporation GetRoot();
    }
}
