// Stands in for the HR application server: a small working replacement, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Peltelor.Common.Services;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.Services
{
    /// <summary>
    /// 以 XML 资料档 (DataSet.ReadXml) 为内存资料库的 HR 服务。
    /// 个税申报资料 (ITaxApplyDataService 与 IReadTaxApplyDataService 同一套记录)、员工、公司与参照查询都在这里;
    /// 批量虚拟单据的服务是 TaxApplyDataVirtualService (以本服务构造, 共用同一个 DataSet)。
    /// </summary>
    public class HRDataService : ITaxApplyDataService, IReadTaxApplyDataService, IEmployeeServiceEx, ICorporationService, IReferenceService
    {
        private static readonly CultureInfo vInvariant = CultureInfo.InvariantCulture;

        // 资料档全是文字, 以下栏位读入时转成对应型别, 其余栏位保持字符串
        private static readonly Dictionary<string, Type> vColumnTypes = new Dictionary<string, Type>
        {
            { "Year", typeof(int) }, { "Month", typeof(int) }, { "BeginYear", typeof(int) }, { "BeginMonth", typeof(int) },
            { "EndYear", typeof(int) }, { "EndMonth", typeof(int) }, { "TaxAbleSum", typeof(decimal) }, { "TaxSum", typeof(decimal) },
            { "AfterTaxSum", typeof(decimal) }, { "TaxRate", typeof(decimal) }, { "SelfPensionSum", typeof(decimal) },
            { "Date", typeof(DateTime) }, { "PayDate", typeof(DateTime) }, { "IsAuto", typeof(bool) }, { "IsDimission", typeof(bool) }
        };

        private static readonly string[] vAmountColumns = { "TaxAbleSum", "TaxSum", "AfterTaxSum", "SelfPensionSum" };

        // 台湾证件类别: 台湾居留签证, 台湾 COI, 台湾外籍护照
        private static readonly string[] vTWCardKinds = { "TaxCardKind_0", "TaxCardKind_1", "TaxCardKind_3" };

        // 申报档 (GetFormatContent) 与查询网格要读但资料库没有的栏位
        private static readonly string[] vSearchNumberColumns = { "DividendSum", "TaxDeduction", "DividendNet", "AssignTimes",
            "TaxDeductRate", "MonDividendNet", "StDividendNet", "Section", "DividendTax", "TaxCommute", "ShareProfitsPrice" };
        private static readonly string[] vSearchTextColumns = { "Code", "ScName", "ScName1", "ScName2", "ExdividendDate",
            "ShareProfitsDate", "ExecuteTypeNo", "HousingTaxNo", "Account", "Is183Day", "TaxAgreement", "PayingDate" };

        private readonly DataSet vData;

        /// <summary>读入资料档 pXmlFile (DataSet XML, 不需要 schema)。</summary>
        public HRDataService(string pXmlFile)
        {
            DataSet vRaw = new DataSet();
            vRaw.ReadXml(pXmlFile);
            vData = new DataSet(vRaw.DataSetName);
            foreach (DataTable vTable in vRaw.Tables)
            {
                vData.Tables.Add(ToTyped(vTable));
            }

            // 申报资料表要有实体的每个栏位, 以 TaxApplyDataId 为主键
            DataTable vTaxTable = vData.Tables["TaxApplyData"] ?? vData.Tables.Add("TaxApplyData");
            foreach (PropertyInfo vProperty in typeof(TaxApplyData).GetProperties())
            {
                if (!vTaxTable.Columns.Contains(vProperty.Name)) vTaxTable.Columns.Add(vProperty.Name, vProperty.PropertyType);
            }
            vTaxTable.PrimaryKey = new[] { vTaxTable.Columns["TaxApplyDataId"] };
            vData.AcceptChanges();
        }

        #region 个税申报资料 (IBusinessService)

        public DataTable GetList()
        {
            DataTable vList = Table("TaxApplyData").Copy();
            vList.PrimaryKey = new[] { vList.Columns["TaxApplyDataId"] };
            return vList;
        }

        public object New()
        {
            return new TaxApplyData
            {
                TaxApplyDataId = Guid.NewGuid().ToString(),
                Year = DateTime.Today.Year,
                NoteType = "NoteType_0",
                VoucherFormat = "VoucherFormat_50",
                ErrorRemark = "ErrorRemark_0",
                IsAuto = false
            };
        }

        public object Read(string pId)
        {
            DataRow vRow = pId == null ? null : Table("TaxApplyData").Rows.Find(pId);
            return vRow == null ? null : ToEntity<TaxApplyData>(vRow);
        }

        public void Save(object pEntity)
        {
            TaxApplyData vEntity = pEntity as TaxApplyData;
            if (vEntity == null) throw new ArgumentException("需要 TaxApplyData 实体。", "pEntity");

            if (string.IsNullOrEmpty(vEntity.TaxApplyDataId)) vEntity.TaxApplyDataId = Guid.NewGuid().ToString();
            DataTable vTable = Table("TaxApplyData");
            DataRow vRow = vTable.Rows.Find(vEntity.TaxApplyDataId);
            bool vIsNew = vRow == null;
            if (vIsNew) vRow = vTable.NewRow();
            foreach (PropertyInfo vProperty in typeof(TaxApplyData).GetProperties())
            {
                vRow[vProperty.Name] = vProperty.GetValue(vEntity) ?? DBNull.Value;
            }
            if (vIsNew) vTable.Rows.Add(vRow);
            vTable.AcceptChanges();
        }

        #endregion

        #region 个税申报资料 (ITaxApplyDataService)

        public DataTable GetDataFromSalaryResult(string[] pEmployeeIds, int pBeginYear, int pBeginMonth, int pEndYear, int pEndMonth,
            DateTime pBeginPayDate, DateTime pEndPayDate)
        {
            DataTable vResult = new DataTable("SalaryResult");
            foreach (string vName in new[] { "EmployeeId", "EmpCode", "EmpName", "CorporationId", "CorpCode", "GeneralCode", "Location", "Address" })
            {
                vResult.Columns.Add(vName, typeof(string));
            }
            foreach (string vName in vAmountColumns) vResult.Columns.Add(vName, typeof(decimal));

            foreach (string vEmployeeId in (pEmployeeIds ?? new string[0]).Distinct())
            {
                DataRow vEmployee = FindRow("Employee", vEmployeeId);
                if (vEmployee == null) continue;
                List<DataRow> vSalaries = SalaryRows(vEmployeeId, pBeginYear * 100 + pBeginMonth, pEndYear * 100 + pEndMonth,
                    pBeginPayDate, pEndPayDate);
                if (vSalaries.Count == 0) continue;

                DataRow vCorporation = FindRow("Corporation", Text(vEmployee, "CorporationId"));
                DataRow vRow = vResult.NewRow();
                vRow["EmployeeId"] = vEmployeeId;
                vRow["EmpCode"] = Text(vEmployee, "Code");
                vRow["EmpName"] = Text(vEmployee, "CnName");
                vRow["CorporationId"] = Text(vEmployee, "CorporationId");
                vRow["CorpCode"] = Text(vCorporation, "Code");
                vRow["GeneralCode"] = Text(vCorporation, "GeneralCode");
                vRow["Location"] = Text(vCorporation, "Location");
                vRow["Address"] = Text(vCorporation, "Address");
                foreach (string vName in vAmountColumns) vRow[vName] = vSalaries.Sum(r => Number(r, vName));
                vResult.Rows.Add(vRow);
            }
            vResult.AcceptChanges();
            return vResult;
        }

        public DataTable GetDataBySearch(string[] pCorporationIds, string pTaxOrgNo, int pYear, bool pIsTW,
            string pBeginYear, string pBeginMonth, string pEndYear, string pEndMonth)
        {
            HashSet<string> vCorporationIds = CorporationsUnder(pCorporationIds);
            int? vBegin = Period(pBeginYear, pBeginMonth, 1);
            int? vEnd = Period(pEndYear, pEndMonth, 12);

            DataTable vStore = Table("TaxApplyData");
            DataTable vResult = vStore.Clone();
            foreach (DataRow vRow in vStore.Rows)
            {
                if (!vCorporationIds.Contains(Text(vRow, "CorporationId"))) continue;
                if (!string.IsNullOrEmpty(pTaxOrgNo) && Text(vRow, "TaxOrgNo") != pTaxOrgNo) continue;
                if ((int)Number(vRow, "Year") != pYear) continue;
                if (vTWCardKinds.Contains(Text(vRow, "IDCardKind")) != pIsTW) continue;
                if (vBegin.HasValue && RecordPeriod(vRow, "Begin") < vBegin.Value) continue;
                if (vEnd.HasValue && RecordPeriod(vRow, "End") > vEnd.Value) continue;
                vResult.ImportRow(vRow);
            }

            foreach (string vName in vSearchNumberColumns)
            {
                if (!vResult.Columns.Contains(vName)) vResult.Columns.Add(vName, typeof(decimal));
            }
            foreach (string vName in vSearchTextColumns)
            {
                if (!vResult.Columns.Contains(vName)) vResult.Columns.Add(vName, typeof(string));
            }

            foreach (DataRow vRow in vResult.Rows)
            {
                vRow["ScName"] = CodeName(Text(vRow, "NoteType"));
                vRow["ScName1"] = CodeName(Text(vRow, "VoucherFormat"));
                vRow["ScName2"] = CodeName(Text(vRow, "IDCardKind"));
                int vYear = (int)Number(vRow, "Year");
                vRow["Is183Day"] = Is183Day(Text(vRow, "EmployeeId"), vYear) ? "Y" : "N";
                // 期间内最后一次发薪日
                List<DataRow> vSalaries = RecordSalaryRows(vRow);
                DateTime[] vPayDates = vSalaries.Where(r => !r.IsNull("PayDate")).Select(r => (DateTime)r["PayDate"]).ToArray();
                vRow["PayingDate"] = vPayDates.Length == 0 ? string.Empty : vPayDates.Max().ToString("yyyy-MM-dd", vInvariant);

                // 缺值: 数字为 0, 文字为 ""
                foreach (DataColumn vColumn in vResult.Columns)
                {
                    if (!vRow.IsNull(vColumn)) continue;
                    if (vColumn.DataType == typeof(string)) vRow[vColumn] = string.Empty;
                    else if (vColumn.DataType == typeof(decimal) || vColumn.DataType == typeof(int)) vRow[vColumn] = 0;
                }
            }
            vResult.AcceptChanges();
            return vResult;
        }

        public void CollectAdjustData(int pYear)
        {
            DataTable vTable = Table("TaxApplyData");
            foreach (DataRow vRow in vTable.Rows)
            {
                if ((int)Number(vRow, "Year") != pYear) continue;
                List<DataRow> vSalaries = RecordSalaryRows(vRow);
                foreach (string vName in vAmountColumns) vRow[vName] = vSalaries.Sum(r => Number(r, vName));
                decimal vTaxAbleSum = (decimal)vRow["TaxAbleSum"];
                vRow["TaxRate"] = vTaxAbleSum == 0 ? 0m : Math.Round((decimal)vRow["TaxSum"] / vTaxAbleSum, 2);
            }
            vTable.AcceptChanges();
        }

        #endregion

        #region 员工、公司、参照

        public Employee[] CustomerRead(string[] pEmployeeIds)
        {
            List<Employee> vEmployees = new List<Employee>();
            foreach (string vEmployeeId in pEmployeeIds ?? new string[0])
            {
                DataRow vRow = FindRow("Employee", vEmployeeId);
                if (vRow != null) vEmployees.Add(ToEntity<Employee>(vRow));
            }
            return vEmployees.ToArray();
        }

        public DataTable GetEmployeeList(bool pIsIncludeDimission)
        {
            DataTable vResult = new DataTable("Employee");
            foreach (string vName in new[] { "EmployeeId", "Code", "CnName", "DeptName" }) vResult.Columns.Add(vName, typeof(string));
            foreach (DataRow vEmployee in Table("Employee").Rows)
            {
                DataRow vState = FindRow("EmployeeState", Text(vEmployee, "EmployeeStateId"));
                bool vIsDimission = vState != null && !vState.IsNull("IsDimission") && (bool)vState["IsDimission"];
                if (vIsDimission && !pIsIncludeDimission) continue;
                vResult.Rows.Add(Text(vEmployee, "EmployeeId"), Text(vEmployee, "Code"), Text(vEmployee, "CnName"),
                    Text(FindRow("Department", Text(vEmployee, "DepartmentId")), "Name"));
            }
            vResult.AcceptChanges();
            return vResult;
        }

        public DataTable GetAllPBCorporTion()
        {
            DataTable vResult = new DataTable("Corporation");
            vResult.Columns.Add("CorporationId", typeof(string));
            vResult.Columns.Add("Name", typeof(string));
            foreach (DataRow vRow in Table("Corporation").Rows)
            {
                vResult.Rows.Add(Text(vRow, "CorporationId"), Text(vRow, "Name"));
            }
            vResult.AcceptChanges();
            return vResult;
        }

        public Corporation GetRoot()
        {
            DataRow vRoot = Table("Corporation").Rows.Cast<DataRow>().FirstOrDefault(r => Text(r, "ParentId").Trim().Length == 0);
            return vRoot == null ? null : ToEntity<Corporation>(vRoot);
        }

        public object GetReferenceValue(string pTypeKey, string pId, string pColumnName)
        {
            DataRow vRow = FindRow(pTypeKey, pId);
            if (vRow == null || pColumnName == null || !vRow.Table.Columns.Contains(pColumnName) || vRow.IsNull(pColumnName)) return null;
            return vRow[pColumnName];
        }

        #endregion

        #region 内部工具

        private DataTable Table(string pName)
        {
            DataTable vTable = vData.Tables[pName];
            if (vTable == null) throw new InvalidOperationException("HR 资料档缺少资料表 " + pName + "。");
            return vTable;
        }

        /// <summary>资料表 pTableName 中 "&lt;pTableName&gt;Id" 栏位等于 pId 的记录。</summary>
        private DataRow FindRow(string pTableName, string pId)
        {
            DataTable vTable = string.IsNullOrEmpty(pTableName) ? null : vData.Tables[pTableName];
            string vKey = pTableName + "Id";
            if (vTable == null || string.IsNullOrEmpty(pId) || !vTable.Columns.Contains(vKey)) return null;
            return vTable.Rows.Cast<DataRow>().FirstOrDefault(r => Text(r, vKey) == pId);
        }

        /// <summary>员工在期间 [pBegin, pEnd] (年*100+月) 内、发薪日在区间内的薪资结果 (MinValue 表示该侧不限)。</summary>
        private List<DataRow> SalaryRows(string pEmployeeId, int pBegin, int pEnd, DateTime pBeginPayDate, DateTime pEndPayDate)
        {
            List<DataRow> vRows = new List<DataRow>();
            foreach (DataRow vRow in Table("SalaryResult").Rows)
            {
                if (Text(vRow, "EmployeeId") != pEmployeeId) continue;
                decimal vPeriod = Number(vRow, "Year") * 100 + Number(vRow, "Month");
                if (vPeriod < pBegin || vPeriod > pEnd) continue;
                if (pBeginPayDate != DateTime.MinValue || pEndPayDate != DateTime.MinValue)
                {
                    if (vRow.IsNull("PayDate")) continue;
                    DateTime vPayDate = ((DateTime)vRow["PayDate"]).Date;
                    if (pBeginPayDate != DateTime.MinValue && vPayDate < pBeginPayDate.Date) continue;
                    if (pEndPayDate != DateTime.MinValue && vPayDate > pEndPayDate.Date) continue;
                }
                vRows.Add(vRow);
            }
            return vRows;
        }

        /// <summary>申报记录自己期间 (Begin 或 End 年*100+月) 的边界。</summary>
        private static int RecordPeriod(DataRow pRecord, string pSide)
        {
            return (int)(Number(pRecord, pSide + "Year") * 100 + Number(pRecord, pSide + "Month"));
        }

        /// <summary>申报记录的员工在该记录期间内的薪资结果 (发薪日不限)。</summary>
        private List<DataRow> RecordSalaryRows(DataRow pRecord)
        {
            return SalaryRows(Text(pRecord, "EmployeeId"), RecordPeriod(pRecord, "Begin"), RecordPeriod(pRecord, "End"), DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>pIds 及其下属 (任意层) 公司的 Id。</summary>
        private HashSet<string> CorporationsUnder(string[] pIds)
        {
            HashSet<string> vIds = new HashSet<string>((pIds ?? new string[0]).Where(s => !string.IsNullOrEmpty(s)).Select(s => s.Trim()));
            bool vAdded = true;
            while (vAdded)
            {
                vAdded = false;
                foreach (DataRow vRow in Table("Corporation").Rows)
                {
                    if (vIds.Contains(Text(vRow, "ParentId")) && vIds.Add(Text(vRow, "CorporationId"))) vAdded = true;
                }
            }
            return vIds;
        }

        /// <summary>查询期间边界 (年*100+月); 年为空时不限。</summary>
        private static int? Period(string pYear, string pMonth, int pDefaultMonth)
        {
            if (string.IsNullOrWhiteSpace(pYear)) return null;
            int vMonth = string.IsNullOrWhiteSpace(pMonth) ? pDefaultMonth : int.Parse(pMonth.Trim(), vInvariant);
            return int.Parse(pYear.Trim(), vInvariant) * 100 + vMonth;
        }

        /// <summary>该年度居留满 183 日: 自 max(到职日, 1 月 1 日) 至 12 月 31 日的日数 &gt;= 183。</summary>
        private bool Is183Day(string pEmployeeId, int pYear)
        {
            DateTime vStart = new DateTime(pYear, 1, 1);
            DataRow vEmployee = FindRow("Employee", pEmployeeId);
            if (vEmployee != null && !vEmployee.IsNull("Date") && (DateTime)vEmployee["Date"] > vStart) vStart = ((DateTime)vEmployee["Date"]).Date;
            return (new DateTime(pYear, 12, 31) - vStart).Days >= 183;
        }

        private string CodeName(string pCode)
        {
            DataTable vTable = vData.Tables["CodeName"];
            DataRow vRow = vTable == null ? null : vTable.Rows.Cast<DataRow>().FirstOrDefault(r => Text(r, "Code") == pCode);
            return Text(vRow, "Name");
        }

        private static string Text(DataRow pRow, string pColumn)
        {
            return pRow == null || !pRow.Table.Columns.Contains(pColumn) || pRow.IsNull(pColumn) ? string.Empty : pRow[pColumn].ToString();
        }

        private static decimal Number(DataRow pRow, string pColumn)
        {
            return pRow == null || !pRow.Table.Columns.Contains(pColumn) || pRow.IsNull(pColumn)
                ? 0m : Convert.ToDecimal(pRow[pColumn], vInvariant);
        }

        /// <summary>按属性名把记录映射成实体 (缺栏位或空值则保留预设值)。</summary>
        private static T ToEntity<T>(DataRow pRow) where T : new()
        {
            T vEntity = new T();
            foreach (PropertyInfo vProperty in typeof(T).GetProperties())
            {
                if (!vProperty.CanWrite || !pRow.Table.Columns.Contains(vProperty.Name) || pRow.IsNull(vProperty.Name)) continue;
                vProperty.SetValue(vEntity, Convert.ChangeType(pRow[vProperty.Name], vProperty.PropertyType, vInvariant));
            }
            return vEntity;
        }

        /// <summary>把 ReadXml 读入的文字栏位按 vColumnTypes 转型 (空字符串成为 DBNull)。</summary>
        private static DataTable ToTyped(DataTable pTable)
        {
            DataTable vTyped = new DataTable(pTable.TableName);
            foreach (DataColumn vColumn in pTable.Columns)
            {
                Type vType;
                vTyped.Columns.Add(vColumn.ColumnName, vColumnTypes.TryGetValue(vColumn.ColumnName, out vType) ? vType : typeof(string));
            }
            foreach (DataRow vRow in pTable.Rows)
            {
                DataRow vNew = vTyped.NewRow();
                foreach (DataColumn vColumn in vTyped.Columns)
                {
                    string vValue = vRow.IsNull(vColumn.ColumnName) ? null : vRow[vColumn.ColumnName].ToString();
                    if (vColumn.DataType == typeof(string)) vNew[vColumn] = (object)vValue ?? DBNull.Value;
                    else if (!string.IsNullOrWhiteSpace(vValue)) vNew[vColumn] = Convert.ChangeType(vValue.Trim(), vColumn.DataType, vInvariant);
                }
                vTyped.Rows.Add(vNew);
            }
            return vTyped;
        }

        #endregion
    }
}
