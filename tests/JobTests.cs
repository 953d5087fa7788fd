// One test a job of shared/DESIGN.md, through the module's own code as the shell joins it.
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.HR.Business.TaxApplyData;
using Peltelor.HR.DataEntities;
using Peltelor.HR.UI;
using Xunit;

/// <summary>
/// Each test drives the module's windows and checks the result both on screen and in Host.Server.
/// </summary>
public class JobTests
{
    public JobTests()
    {
        Host.Start();
    }

    /// <summary>
    /// Reads straight from the HR server so assertions check what was stored rather than what a
    /// window shows. An unknown id gives null.
    /// </summary>
    private static TaxApplyData Stored(string pId)
    {
        return (TaxApplyData)Host.Server.Read(pId);
    }

    /// <summary>
    /// Expects three entries, in this order, under the tax node, and none under the salary node
    /// even after it is loaded. Navigating to two of the entries must open the matching windows.
    /// </summary>
    [Fact]
    public void Navigation_AddsTheThreeEntriesUnderTaxApplyManageOnly()
    {
        NavigationTreeView vTree = Factory.GetService<TreeNavigationWindowService>().PayBoonManagementTreeView;
        TreeNode vTax = vTree.Nodes[0].Nodes["PATaxApplyManage"], vOther = vTree.Nodes[0].Nodes["PASalaryManage"];
        vTree.LoadNodes(vTax);
        vTree.LoadNodes(vOther);

        Assert.Equal(new[] { "ReadTaxApplyDataBrowse", "TaxApplyDataBrowse", "TaxApplyBrowse" }, vTax.Nodes.Cast<TreeNode>().Select(n => n.Name));
        Assert.Equal(Host.Text("Prog_TaxApplyBrowse"), vTax.Nodes[2].Text);
        Assert.Equal("TaxApplyData", vTax.Nodes[1].ImageKey);
        Assert.Empty(vOther.Nodes);
        vTree.Navigate(vTax.Nodes[2]);
        vTree.Navigate(vTax.Nodes[0]);
        Assert.NotNull(Host.Open<TaxApplyBrowseWindow>());
        Assert.Equal(Host.Text("Prog_ReadTaxApplyDataBrowse"), Host.Open<ReadTaxApplyDataBrowseWindow>().Text);
    }

    /// <summary>
    /// The list shows the one stored record. Cancelling the collect dialog must leave T1's
    /// TaxAbleSum at 1234. Only OK updates it, and the change must reach both the store and the
    /// grid row. The first context-menu item must open the batch document.
    /// </summary>
    [Fact]
    public void TaxDataList_ListsRecords_CollectsOnOkOnly_AndOffersBatchAddOnTop()
    {
        Host.Types.Navigate("TaxApplyData", "TaxApplyData?action=Browse");
        TaxApplyDataBrowseWindow vWindow = Host.Open<TaxApplyDataBrowseWindow>();
        BrowseGridView vGrid = ((PeltelorTabPage)vWindow.TabControl.TabPages["Browse"]).BrowseGridView;
        GridView vView = (GridView)vGrid.MainView;
        Assert.Equal(1, vView.RowCount);

        IMenuItem vCollect = vWindow.CommandBar.CommandItems.Single(i => i.Name == "Collect");
        Assert.Equal(Host.Text("MenuItem_SalaryJobTotal"), vCollect.Text);
        Host.Answer(vCollect.Command.Execute, f => f.DialogResult = DialogResult.Cancel);
        Assert.Equal(1234m, Stored("T1").TaxAbleSum);
        Host.Answer(vCollect.Command.Execute, f => Host.Click(f, "btnOK"));
        Assert.Equal(50000m, Stored("T1").TaxAbleSum);
        Assert.Equal(50000m, vView.GetDataRow(0)["TaxAbleSum"]);

        vGrid.ContextMenuStrip.Show(vGrid, 1, 1);
        Assert.Equal(Host.Text("Menu_BatchAdd"), vGrid.ContextMenuStrip.Items[0].Text);
        vGrid.ContextMenuStrip.Items[0].PerformClick();
        Assert.NotNull(Host.Open<TaxApplyDataVirtualDocument>());
    }

    /// <summary>
    /// With an empty code, Save returns false and reports Error_Null formatted with the code
    /// caption plus "\n", and the stored code is unchanged. A filled code saves.
    /// </summary>
    [Fact]
    public void TaxDataDocument_SaveIsStoppedByAnEmptyCode_AndStoresWhenComplete()
    {
        Host.Types.Navigate("TaxApplyData", "TaxApplyData?action=Open&id=T1");
        TaxApplyDataDocument vDocument = Host.Open<TaxApplyDataDocument>();
        Assert.Equal(Host.Text("TaxApplyDataDisplayName") + " - 00000001", vDocument.Text);
        Control vCode = vDocument.Controls.Find("txtCode", true)[0];

        vCode.Text = "";
        Assert.False(vDocument.Controller.Save());
        Assert.Equal(string.Format(Host.Text("Error_Null"), Host.Text("Browse_QueryView_TaxApplyData_Code")) + "\n", Host.Errors.Shown.Last().Message);
        Assert.Equal("00000001", Stored("T1").Code);

        vCode.Text = "X9";
        Assert.True(vDocument.Controller.Save());
        Assert.Equal("X9", Stored("T1").Code);
    }

    [Fact]
    public void BatchCreation_AddsEmployees_DeletesRows_AndSavesOneRecordEach()
    {
        Host.Types.GetDefaultProvider<IDocumentChangeProvider>("TaxApplyDataVirtual").Create(null);
        TaxApplyDataVirtualDocument vDocument = Host.Open<TaxApplyDataVirtualDocument>();
        TaxApplyDataVirtualEditerView vView = Host.Field<TaxApplyDataVirtualEditerView>(vDocument, "taxApplyDataVirtualEditerView1");
        Assert.Equal("新增 (" + Host.Text("Menu_Batch") + ") ", vDocument.Text);
        Assert.Equal(new[] { "Save", "Close" }, vDocument.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Name));
        vDocument.Show();

        for (int i = 0; i < 2; i++)
        {
            // Two rounds of selecting every employee and pressing OK must leave each of E1 to E4
            // in the list exactly once.
            Host.Answer(vView.MenuAdd.PerformClick, f =>
            {
                ((DataGridView)f.Controls["grdEmployees"]).SelectAll();
                Host.Click(f, "btnOK");
            });
        }
        BindingList<Employee> vEmployees = (BindingList<Employee>)vView.devEmployees.DataSource;
        Assert.Equal(new[] { "E1", "E2", "E3", "E4" }, vEmployees.Select(e => e.EmployeeId));
        DataGridView vGrid = vView.degEmployees.Controls.OfType<DataGridView>().Single();
        vGrid.ClearSelection();
        // Row 3 is E4, so deleting it leaves E1 to E3.
        vGrid.Rows[3].Selected = true;
        vView.MenuDelete.PerformClick();
        Assert.Equal(3, vEmployees.Count);

        // These arguments match the later checks: A02 is the tax org searched for, and Z01 is the
        // first of the codes Z01 to Z03.
        BatchRules.Fill(vView, "A02", "Z01", 2026, 1, 2026, 12);
        Host.Answer(() => vDocument.Controller.Save(), f => f.DialogResult = DialogResult.OK);

        // The search covers C1 and its subsidiaries for 2026 with no period bounds, and is sorted
        // by Code. Its pIsTW true keeps only TW card kinds. E3's record Z03 has TaxCardKind_5,
        // which is not one of them, so it is absent here and is found through GetList instead.
        DataRow[] vRows = Host.Server.GetDataBySearch(new[] { "C1" }, "A02", 2026, true, "", "", "", "").Select("", "Code");
        Assert.Equal(new[] { "Z01", "Z02" }, vRows.Select(r => r["Code"]));
        Assert.Equal(new[] { "E1", "E2" }, vRows.Select(r => r["EmployeeId"]));
        Assert.Single(Host.Server.GetList().Select("Code = 'Z03' AND IDCardKind = 'TaxCardKind_5'"));

        // A save clears Dirty, a later row deletion sets it again, and closing disposes both the
        // document and its editor view.
        Assert.False(vDocument.Dirty);
        vGrid.ClearSelection();
        vGrid.Rows[0].Selected = true;
        vView.MenuDelete.PerformClick();
        Assert.True(vDocument.Dirty);
        vDocument.Close();
        Assert.True(vDocument.IsDisposed);
        Assert.True(vView.IsDisposed);
    }

    /// <summary>
    /// Filters on company C1, year 2026 and create date 2027-01-20, and calls the private search
    /// handler directly. The one matching row must export as the fixed-width line that
    /// ExportRules.Line builds. In "0000001234", the amount 1234 is zero-padded to ten digits.
    /// </summary>
    [Fact]
    public void DeclarationExport_SearchesAndWritesTheFixedWidthText()
    {
        Host.Types.Navigate("TaxApplyData", "TaxApplyData?action=TaxApply");
        TaxApplyBrowseWindow vWindow = Host.Open<TaxApplyBrowseWindow>();
        Assert.Equal(10, Host.Field<PeltelorComboBox>(vWindow, "cmbYear").Properties.Items.Count);
        Host.Field<Peltelor.HR.UI.Utils.MultiSelectControl>(vWindow, "mslCompany").Value = "C1";
        Host.Field<PeltelorComboBox>(vWindow, "cmbYear").EditValue = 2026;
        Host.Field<PeltelorDateEdit>(vWindow, "detCreateDate").DateTime = new DateTime(2027, 1, 20);
        Host.Call(vWindow, "btnSearch_Click", null, EventArgs.Empty);

        DataTable vTable = (DataTable)vWindow.degApplyData.DataSource;
        Assert.Equal(1, vWindow.grvApplyData.RowCount);
        Assert.Equal(ExportRules.Line(" ", "0000001234", " ", "115", "陳一　Ａ    ", "Y", "0120"), Host.Call(vWindow, "GetFormatContent", vTable));

        // DividendTax and TaxCommute can be set here because GetDataBySearch adds them as decimal
        // columns. With voucher format 54, they must appear as ten-digit amounts followed by 17
        // spaces and "Y".
        DataRow vRow = vTable.Rows[0];
        vRow["VoucherFormat"] = "VoucherFormat_54";
        vRow["NoteType"] = "NoteType_F";
        vRow["IDCardKind"] = "TaxCardKind_5";
        vRow["DividendTax"] = 11m;
        vRow["TaxCommute"] = 22m;
        Assert.Contains("0000000011" + "0000000022" + new string(' ', 17) + "Y", (string)Host.Call(vWindow, "GetFormatContent", vTable));
    }

    /// <summary>
    /// The filter hides the one row. A window created afterwards starts with the same filter text,
    /// so the filter is kept between instances, and clearing it brings the row back.
    /// </summary>
    [Fact]
    public void ExportSelectionList_ListsRecordsAndKeepsItsFilter()
    {
        Host.Types.Navigate("ReadTaxApplyData", "ReadTaxApplyData?action=Browse");
        ReadTaxApplyDataBrowseWindow vWindow = Host.Open<ReadTaxApplyDataBrowseWindow>();
        GridView vView = (GridView)((PeltelorTabPage)vWindow.TabControl.SelectedTab).BrowseGridView.MainView;
        Assert.Equal(1, vView.RowCount);
        Control vFilter = vWindow.Controls.Find("txtFilter", true)[0];
        vFilter.Text = "none such";
        Assert.Equal(0, vView.RowCount);
        Assert.Equal("none such", new ReadTaxApplyDataBrowseWindow().Controls.Find("txtFilter", true)[0].Text);
        vFilter.Text = "";
        Assert.Equal(1, vView.RowCount);
    }

    /// <summary>
    /// The export selection document opens without the navigation bar and with its own editor view.
    /// An empty tax org number blocks the save, and B07 saves and is stored on T1.
    /// </summary>
    [Fact]
    public void ExportSelectionDocument_HasNoNavigationBar_AndChecksBeforeSave()
    {
        Host.Types.GetDefaultProvider<IDocumentChangeProvider>("ReadTaxApplyData").Open("T1");
        ReadTaxApplyDataDocument vDocument = Host.Open<ReadTaxApplyDataDocument>();
        Assert.False(vDocument.SelectDocumentControlVisible);
        Assert.IsType<ReadTaxApplyDataEditerView>(vDocument.EditerView);
        Control vTaxOrgNo = vDocument.Controls.Find("txtTaxOrgNo", true)[0];

        vTaxOrgNo.Text = "";
        Assert.False(vDocument.Controller.Save());
        vTaxOrgNo.Text = "B07";
        Assert.True(vDocument.Controller.Save());
        Assert.Equal("B07", Stored("T1").TaxOrgNo);
    }
}
