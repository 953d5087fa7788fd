// Stands in for the HR application server: a small working replacement, not the vendor's code.
using System;
using System.Collections.Generic;

namespace Peltelor.HR.DataEntities
{
    /// <summary>员工。</summary>
    public class Employee
    {
        public string EmployeeId { get; set; }
        public string Code { get; set; }
        public string CnName { get; set; }
        public string CorporationId { get; set; }
        public string DepartmentId { get; set; }
        public string JobId { get; set; }
        public string EmployeeStateId { get; set; }
        /// <summary>到职日期。</summary>
        public DateTime Date { get; set; }
        /// <summary>国籍代码: "TW", "CN" 等。</summary>
        public string CountryId { get; set; }
        /// <summary>证件类别: IDCardKind_001 一般, IDCardKind_002 COI, IDCardKind_003 异常。</summary>
        public string IDCardKindId { get; set; }
        public string IDCardNo { get; set; }
        public string TWTaxTypeId { get; set; }
    }

    /// <summary>个税申报资料。</summary>
    public class TaxApplyData
    {
        public string TaxApplyDataId { get; set; }
        public string Code { get; set; }
        public string EmployeeId { get; set; }
        public string TaxOrgNo { get; set; }
        public string UnitNo { get; set; }
        public string NoteType { get; set; }
        public string VoucherFormat { get; set; }
        public string ErrorRemark { get; set; }
        public string IDCardKind { get; set; }
        public string IDCardNo { get; set; }
        public string CountryId { get; set; }
        public string GeneralCode { get; set; }
        public string EmpCode { get; set; }
        public string EmpName { get; set; }
        public string CorporationId { get; set; }
        public string CorpCode { get; set; }
        public string Location { get; set; }
        public string Address { get; set; }
        public int Year { get; set; }
        public int BeginYear { get; set; }
        public int BeginMonth { get; set; }
        public int EndYear { get; set; }
        public int EndMonth { get; set; }
        public bool IsAuto { get; set; }
        public decimal TaxAbleSum { get; set; }
        public decimal TaxSum { get; set; }
        public decimal AfterTaxSum { get; set; }
        public decimal TaxRate { get; set; }
        public decimal SelfPensionSum { get; set; }

        public override string ToString()
        {
            return Code;
        }
    }

    /// <summary>批量产生的个税申报资料 (虚拟单据, 本身不储存)。</summary>
    public class TaxApplyDataVirtual
    {
        private List<TaxApplyData> vActualDataEntities = new List<TaxApplyData>();

        /// <summary>批量产生的实际记录, 不为 null。</summary>
        public List<TaxApplyData> ActualDataEntities
        {
            get { return vActualDataEntities; }
            set { vActualDataEntities = value ?? new List<TaxApplyData>(); }
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    /// <summary>公司。</summary>
    public class Corporation
    {
        public string CorporationId { get; set; }
        public string Name { get; set; }
    }
}
