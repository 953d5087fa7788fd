// The rules and error paths that the batch creation and the export rest on.
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Peltelor.Common.UI;
using Peltelor.HR.DataEntities;
using Peltelor.HR.UI;
using Xunit;

public static class BatchRules
{
    /// <summary>
    /// Fills the batch-creation inputs of the view through its named controls; the unit number is
    /// always "0001", and the end year is written to both cmbYear and cmbEndYear, so callers cannot
    /// give those two different years.
    /// </summary>
    public static void Fill(TaxApplyDataVirtualEditerView pView, string pTaxOrgNo, string pCode, int pBeginYear, int pBeginMonth, int pEndYear, int pEndMonth)
    {
        Host.Field<PeltelorTextEdit>(pView, "txtTaxOrgNo").Text = pTaxOrgNo;
        Host.Field<PeltelorTextEdit>(pView, "txtUnitNo").Text = "0001";
        Host.Field<PeltelorTextEdit>(pView, "txtCode").Text = pCode;
        Host.Field<PeltelorComboBox>(pView, "cmbYear").EditValue = pEndYear;
        Host.Field<PeltelorComboBox>(pView, "cmbBeginYear").EditValue = pBeginYear;
        Host.Field<PeltelorComboBox>(pView, "cmbBeginMonth").EditValue = pBeginMonth;
        Host.Field<PeltelorComboBox>(pView, "cmbEndYear").EditValue = pEndYear;
        Host.Field<PeltelorComboBox>(pView, "cmbEndMonth").EditValue = pEndMonth;
    }
}

public static class ExportRules
{
    /// <summary>The export line of the test data's record T1, with the fields that the cases change.</summary>
    public static string Line(string pType, string pTaxAble, string pError, string pYear, string pName, string pIs183, string pDate)
    {
        // Builds one fixed-width export line with a trailing CRLF: the constant segments and blank
        // runs stay fixed, and the seven arguments drop into their positions, so each case only
        // states what differs from record T1.
        return "A01" + "00000001" + "22222222" + pType + "50" + "A123456789" + "0" + pTaxAble + "0000000000" + "0000001234"
            + new string(' ', 12) + "B" + pError + pYear + pName + "台中市二路２號" + new string(' ', 46)
            + "0000000000" + new string(' ', 27) + pIs183 + new string(' ', 6) + pDate + "\r\n";
    }
}

public class RuleTests
{
    public RuleTests()
    {
        // xUnit builds a new instance of the class for every test, so Host.Start runs before each
        // case.
        Host.Start();
    }

    [Theory]
    [InlineData("TW", "IDCardKind_001", "A123456789", false, "", "TaxCardKind_0")]
    [InlineData("TW", "IDCardKind_002", "A123456789", false, "", "TaxCardKind_1")]
    [InlineData("US", "IDCardKind_001", "P12345678", true, "TWTaxType_001", "TaxCardKind_3")]
    [InlineData("CN", "IDCardKind_001", "C1234567", true, "", "TaxCardKind_5")]
    [InlineData("CN", "IDCardKind_002", "C1234567", false, "", "TaxCardKind_6")]
    [InlineData("US", "IDCardKind_001", "P12345678", false, "TWTaxType_006", "TaxCardKind_7")]
    [InlineData("US", "IDCardKind_003", "P12345678", false, "", "TaxCardKind_8")]
    public void GetIDCardKind_FollowsItsBranchesInOrder(string pCountry, string pKind, string pNo, bool pOverHalfYear, string pTaxType, string pExpected)
    {
        // Each row is expected to reach a different TaxCardKind value from its country, ID card
        // kind, number, over-half-year flag and tax type, so the rows together cover the method's
        // branches.
        Assert.Equal(pExpected, Host.Call(new TaxApplyDataVirtualEditerView(), "GetIDCardKind", pCountry, pKind, pNo, pOverHalfYear, pTaxType));
    }

    [Theory]
    [InlineData("2026-01-10", "2026-07-01", false)]
    [InlineData("2026-01-01", "2026-07-10", true)]
    [InlineData("2025-05-01", "2026-06-01", false)]
    [InlineData("2025-05-01", "2026-07-01", true)]
    public void IsOverHalfYear_CountsDaysInTheSameYearAndTheEndMonthOtherwise(string pHire, string pEnd, bool pExpected)
    {
        // In the same year, 2026-01-10 to 2026-07-01 is 172 days and is expected to give false,
        // while 2026-01-01 to 2026-07-10 is 190 days and gives true; across years only the end
        // month counts, so June gives false and July gives true.
        Assert.Equal(pExpected, Host.Call(new TaxApplyDataVirtualEditerView(), "IsOverHalfYear", DateTime.Parse(pHire), DateTime.Parse(pEnd)));
    }

    [Theory]
    [InlineData("AB123456789", "ErrorRemark_0")]
    [InlineData("12345678", "ErrorRemark_A")]
    [InlineData("A12345678X", "ErrorRemark_A")]
    public void GetErrorRemark_WantsLettersThenNineDigits(string pIDCardNo, string pExpected)
    {
        // Two letters and nine digits pass, while eight digits, or a trailing letter where a digit
        // is expected, give ErrorRemark_A.
        Assert.Equal(pExpected, Host.Call(new TaxApplyDataVirtualEditerView(), "GetErrorRemark", pIDCardNo));
    }

    [Fact]
    public void SetDataSource_NumbersCodes_SkipsNonPositiveSums_AndStopsOnBadInput()
    {
        TaxApplyDataVirtualEditerView vView = new TaxApplyDataVirtualEditerView();
        TaxApplyDataVirtual vEntity = new TaxApplyDataVirtual();
        vView.DataSource = vEntity;
        // Four employees go in but only three records come out, so one of them is expected to be
        // dropped for a non-positive sum.
        vView.devEmployees.DataSource = new BindingList<Employee>(Host.Server.CustomerRead(new[] { "E1", "E2", "E3", "E4" }).ToList());

        BatchRules.Fill(vView, "A03", "Q07", 2026, 1, 2026, 12);
        Assert.Single(Host.Answer(vView.SetDataSource, f => f.DialogResult = DialogResult.OK));
        // Codes count up from the given "Q07", keeping the two-digit suffix width.
        Assert.Equal(new[] { "Q07", "Q08", "Q09" }, vEntity.ActualDataEntities.Select(d => d.Code));
        Assert.Equal(new[] { "ErrorRemark_0", "ErrorRemark_A", "ErrorRemark_0" }, vEntity.ActualDataEntities.Select(d => d.ErrorRemark));
        Assert.Equal(new[] { null, null, "CN" }, vEntity.ActualDataEntities.Select(d => d.CountryId));
        Assert.Equal(0.18m, vEntity.ActualDataEntities[2].TaxRate);
        Assert.Equal(100000m, vEntity.ActualDataEntities[0].TaxAbleSum);

        // With an empty tax organization number, one dialog is answered OK and no error is shown,
        // and the three records made before are still there.
        BatchRules.Fill(vView, "", "Q07", 2026, 1, 2026, 12);
        Assert.Single(Host.Answer(vView.SetDataSource, f => f.DialogResult = DialogResult.OK));
        Assert.Empty(Host.Errors.Shown);
        Assert.Equal(3, vEntity.ActualDataEntities.Count);

        // A begin month of 6 after an end month of 5 in the same year must raise the date-order
        // error.
        BatchRules.Fill(vView, "A03", "Q07", 2026, 6, 2026, 5);
        vView.SetDataSource();
        Assert.Equal(Host.Text("TaxApplyData_EndDateLessThanBeginDate"), Host.Errors.Shown.Last().Message);

        // The code "Q7" breaks the numbering rule, and the record list, which held three records,
        // must be empty afterwards.
        BatchRules.Fill(vView, "A03", "Q7", 2026, 1, 2026, 12);
        vView.SetDataSource();
        Assert.Equal(Host.Text("TaxApplyData_AutoCodeNumError"), Host.Errors.Shown.Last().Message);
        Assert.Empty(vEntity.ActualDataEntities);

        // An empty employee list must stop creation with the select-employee message.
        vView.devEmployees.DataSource = new BindingList<Employee>();
        BatchRules.Fill(vView, "A03", "Q07", 2026, 1, 2026, 12);
        vView.SetDataSource();
        Assert.Equal("請選擇員工!", Host.Errors.Shown.Last().Message);
    }

    [Fact]
    public void GetFormatContent_FillsBlanksMinguoYearFullWidthNamesAmountsAndTheDate()
    {
        TaxApplyBrowseWindow vWindow = new TaxApplyBrowseWindow();
        Host.Field<PeltelorDateEdit>(vWindow, "detCreateDate").DateTime = new DateTime(2027, 1, 20);
        // Takes the first row of the search result and overwrites the fields that feed the
        // changing parts of the export line.
        DataTable vTable = Host.Server.GetDataBySearch(new[] { "C1" }, "", 2026, true, "", "", "", "");
        DataRow vRow = vTable.Rows[0];
        vRow["NoteType"] = "NoteType_F";
        vRow["ErrorRemark"] = "ErrorRemark_A";
        vRow["Year"] = 2030;
        vRow["EmpName"] = "一二三四五六七";
        vRow["TaxAbleSum"] = 12345678901.4m;
        vRow["Is183Day"] = "N";
        vRow["PayingDate"] = "2026-03-05";
        // Expectations: 2030 becomes "119" (2030 minus 1911), the seven-character name is cut to
        // six characters, 12345678901.4 keeps its first ten digits, and 2026-03-05 becomes "0305".
        Assert.Equal(ExportRules.Line("F", "1234567890", "A", "119", "一二三四五六", "N", "0305"), Host.Call(vWindow, "GetFormatContent", vTable));

        vRow["EmpName"] = "王 B";
        vRow["TaxAbleSum"] = 7.5m;
        // 7.5 rounds up to 8 and is zero-padded to ten digits, and "王 B" comes out with a
        // full-width space and a full-width B, followed by six padding spaces.
        Assert.Equal(ExportRules.Line("F", "0000000008", "A", "119", "王　Ｂ      ", "N", "0305"), Host.Call(vWindow, "GetFormatContent", vTable));
    }

    [Fact]
    public void DeclarationExport_StopsOnMissingCriteriaAndOnNothingToExport()
    {
        TaxApplyBrowseWindow vWindow = new TaxApplyBrowseWindow();
        vWindow.Show();
        // Searching with no criteria shows one dialog and leaves the grid unbound.
        Assert.Single(Host.Answer(() => Host.Call(vWindow, "btnSearch_Click", null, EventArgs.Empty), f => f.DialogResult = DialogResult.OK));
        Assert.Null(vWindow.degApplyData.DataSource);
        // With no grid data, the PayOffer command shows one dialog and no error.
        Assert.Single(Host.Answer(vWindow.CommandBar.CommandItems.Single(i => i.Name == "PayOffer").Command.Execute, f => f.DialogResult = DialogResult.OK));
        Assert.Empty(Host.Errors.Shown);
    }
}
