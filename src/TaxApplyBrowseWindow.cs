using Peltelor.Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Peltelor.HR.UI
{
	/// <summary>
	/// Browse window for tax filing records. It searches by company, year and period, and exports
	/// the shown rows as a fixed-width text file in Big5.
	/// </summary>
	public class TaxApplyBrowseWindow : HRBrowseViewWindow
	{
		private GroupBox groupBox2;

		public PeltelorEditGrid degApplyData;


		private System.ComponentModel.IContainer components = null;
		public DevExpress.XtraGrid.Views.Grid.GridView grvApplyData;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxApplyDataId;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxOrgNo;
		private DevExpress.XtraGrid.Columns.GridColumn colGeneralCode;
		private DevExpress.XtraGrid.Columns.GridColumn colNoteType;
		private DevExpress.XtraGrid.Columns.GridColumn colVoucherFormat;
		private DevExpress.XtraGrid.Columns.GridColumn colIDCardNo;
		private DevExpress.XtraGrid.Columns.GridColumn colIDCardKind;
		private DevExpress.XtraGrid.Columns.GridColumn colEmpName;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxAbleSum;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxSum;
		private DevExpress.XtraGrid.Columns.GridColumn colAfterTaxSum;
		private DevExpress.XtraGrid.Columns.GridColumn colDividendSum;
		private DevExpress.XtraGrid.Columns.GridColumn colTaxDeduction;
		private GroupBox groupBox1;
		private DevExpress.XtraEditors.SimpleButton btnSearch;
		private DevExpress.XtraGrid.Columns.GridColumn colDividendNet;
		private DevExpress.XtraGrid.Columns.GridColumn colAssignTimes;
		private DevExpress.XtraGrid.Columns.GridColumn colAddress;
		private DevExpress.XtraGrid.Columns.GridColumn colCountryId;
		private Peltelor.Common.UI.PeltelorDateEdit detCreateDate;
		private Label label1;
		private Label lbYear;
		private Peltelor.Common.UI.PeltelorComboBox cmbYear;
		private Label label10;
		private ErrorProvider errorProvider;
        private HRTextBox txtTaxOrgNo;
        private Label label2;
        private Peltelor.HR.UI.Utils.MultiSelectControl mslCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitNo;
        private CheckBox chkNotTW;
        private CheckBox chkIsTW;
        private Label label5;
        private Peltelor.Common.UI.PeltelorComboBox cmbEndMonth;
        private Peltelor.Common.UI.PeltelorComboBox cmbEndYear;
        private Label label4;
        private Label label3;
        private Peltelor.Common.UI.PeltelorComboBox cmbBeginMonth;
        private Label label6;
        private Peltelor.Common.UI.PeltelorComboBox cmbBeginYear;
        private Label label7;
        private TabPage tabPage1;

		public TaxApplyBrowseWindow()
		{
			InitializeComponent();
			this.Text = Peltelor.HR.UI.Properties.Resources.Prog_TaxApplyBrowse;
			((Label)this.Controls.Find("labDoc", true)[0]).Text = Peltelor.HR.UI.Properties.Resources.Prog_TaxApplyBrowse;
			ResetContextMenu();
			FillCorporationDbSource();
		}

        private void FillCorporationDbSource()
        {
            // Lists the root corporation first in the company selector. Also fills the year
            // choices with 2006 through 2015 and the month choices with 1 to 12.
            Peltelor.HR.Services.ICorporationService serv =
                Peltelor.Common.Factory.GetService<Peltelor.HR.Services.ICorporationService>();
            //取得公司結構
            System.Data.DataTable dt = serv.GetAllPBCorporTion();
            // The primary key lets Contains and Find below look rows up by CorporationId.
            dt.PrimaryKey = new System.Data.DataColumn[] { dt.Columns["CorporationId"] };

            System.Data.DataRow newRow = dt.NewRow();
            newRow["CorporationId"] = serv.GetRoot().CorporationId;
            newRow["Name"] = serv.GetRoot().Name;

            // If the root is already among the rows, that row is removed first, so the root
            // appears once and only at position 0.
            if (dt.Rows.Contains(newRow["CorporationId"].ToString()))
            {
                System.Data.DataRow oldRow = dt.Rows.Find(newRow["CorporationId"].ToString());
                dt.Rows.Remove(oldRow);
            }
            dt.Rows.InsertAt(newRow, 0);
            this.mslCompany.SourceValue = dt;
            this.mslCompany.SelectColumn = "CorporationId";
            this.mslCompany.DisplayColumn = "Name";

            for (int i = 2006; i < 2016; i++)
            {
                cmbYear.Properties.Items.Add(i);
                cmbBeginYear.Properties.Items.Add(i);
                cmbEndYear.Properties.Items.Add(i);
            }
            for (int i = 1; i < 13; i++)
            {
                cmbBeginMonth.Properties.Items.Add(i);
                cmbEndMonth.Properties.Items.Add(i);
            }
        }

		/// <summary>
		/// Puts a new item where the inherited mnuDelete was; it only removes the selected rows
		/// from the grid view. The inherited menu must contain mnuDelete, otherwise IndexOfKey
		/// gives -1 and RemoveAt throws.
		/// </summary>
		private void ResetContextMenu()
		{
			ToolStripMenuItem mnuRemove = new ToolStripMenuItem();
			int idx = degApplyData.ContextMenuStrip.Items.IndexOfKey("mnuDelete");
			degApplyData.ContextMenuStrip.Items.RemoveAt(idx);
			mnuRemove.Name = "mnuRemove";
			mnuRemove.Text = Peltelor.HR.UI.Properties.Resources.Menu_DeleteText;
			degApplyData.ContextMenuStrip.Items.Insert(idx, mnuRemove);
			mnuRemove.Click += new EventHandler(mnuRemove_Click);
		}

		void mnuRemove_Click(object sender, EventArgs e)
		{
			try
			{
				this.grvApplyData.DeleteSelectedRows();
			}
			catch (Exception myException)
			{
				Peltelor.Common.Factory.GetService<Peltelor.Common.UI.IShowExceptionService>().ShowException(myException);
			}
		}

		public override string TypeKey
		{
			get
			{
				return "TaxApplyData";
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxApplyBrowseWindow));
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbEndMonth = new Peltelor.Common.UI.PeltelorComboBox();
            this.cmbEndYear = new Peltelor.Common.UI.PeltelorComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBeginMonth = new Peltelor.Common.UI.PeltelorComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbBeginYear = new Peltelor.Common.UI.PeltelorComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkNotTW = new System.Windows.Forms.CheckBox();
            this.chkIsTW = new System.Windows.Forms.CheckBox();
            this.txtTaxOrgNo = new Peltelor.HR.UI.HRTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mslCompany = new Peltelor.HR.UI.Utils.MultiSelectControl();
            this.detCreateDate = new Peltelor.Common.UI.PeltelorDateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lbYear = new System.Windows.Forms.Label();
            this.cmbYear = new Peltelor.Common.UI.PeltelorComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.degApplyData = new Peltelor.Common.UI.PeltelorEditGrid();
            this.grvApplyData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTaxApplyDataId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxOrgNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoteType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoucherFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDCardNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDCardKind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxAbleSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAfterTaxSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDividendSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxDeduction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDividendNet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignTimes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountryId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._spContainer.Panel2.SuspendLayout();
            this._spContainer.SuspendLayout();
            this._peltelorTabControl.SuspendLayout();
            this._splitContainerMain.Panel2.SuspendLayout();
            this._splitContainerMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxOrgNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detCreateDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detCreateDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.degApplyData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvApplyData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _spContainer
            // 
            resources.ApplyResources(this._spContainer, "_spContainer");
            // 
            // _peltelorTabControl
            // 
            this._peltelorTabControl.Controls.Add(this.tabPage1);
            resources.ApplyResources(this._peltelorTabControl, "_peltelorTabControl");
            // 
            // _splitContainerMain
            // 
            resources.ApplyResources(this._splitContainerMain, "_splitContainerMain");
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cmbEndMonth);
            this.groupBox1.Controls.Add(this.cmbEndYear);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbBeginMonth);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbBeginYear);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkNotTW);
            this.groupBox1.Controls.Add(this.chkIsTW);
            this.groupBox1.Controls.Add(this.txtTaxOrgNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.mslCompany);
            this.groupBox1.Controls.Add(this.detCreateDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbYear);
            this.groupBox1.Controls.Add(this.cmbYear);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbEndMonth
            // 
            resources.ApplyResources(this.cmbEndMonth, "cmbEndMonth");
            this.cmbEndMonth.Name = "cmbEndMonth";
            this.cmbEndMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbEndMonth.Properties.Buttons"))))});
            // 
            // cmbEndYear
            // 
            resources.ApplyResources(this.cmbEndYear, "cmbEndYear");
            this.cmbEndYear.Name = "cmbEndYear";
            this.cmbEndYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbEndYear.Properties.Buttons"))))});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbBeginMonth
            // 
            resources.ApplyResources(this.cmbBeginMonth, "cmbBeginMonth");
            this.cmbBeginMonth.Name = "cmbBeginMonth";
            this.cmbBeginMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBeginMonth.Properties.Buttons"))))});
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbBeginYear
            // 
            resources.ApplyResources(this.cmbBeginYear, "cmbBeginYear");
            this.cmbBeginYear.Name = "cmbBeginYear";
            this.cmbBeginYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBeginYear.Properties.Buttons"))))});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkNotTW
            // 
            resources.ApplyResources(this.chkNotTW, "chkNotTW");
            this.chkNotTW.Name = "chkNotTW";
            this.chkNotTW.UseVisualStyleBackColor = true;
            this.chkNotTW.CheckedChanged += new System.EventHandler(this.chkNotTW_CheckedChanged);
            // 
            // chkIsTW
            // 
            resources.ApplyResources(this.chkIsTW, "chkIsTW");
            this.chkIsTW.Checked = true;
            this.chkIsTW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsTW.Name = "chkIsTW";
            this.chkIsTW.UseVisualStyleBackColor = true;
            this.chkIsTW.CheckedChanged += new System.EventHandler(this.chkIsTW_CheckedChanged);
            // 
            // txtTaxOrgNo
            // 
            resources.ApplyResources(this.txtTaxOrgNo, "txtTaxOrgNo");
            this.txtTaxOrgNo.Name = "txtTaxOrgNo";
            this.txtTaxOrgNo.Properties.MaxLength = 200;
            this.txtTaxOrgNo.Value = null;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mslCompany
            // 
            this.mslCompany.DispalyText = null;
            this.mslCompany.DisplayColumn = null;
            resources.ApplyResources(this.mslCompany, "mslCompany");
            this.mslCompany.Name = "mslCompany";
            this.mslCompany.SelectColumn = null;
            this.mslCompany.SourceValue = null;
            this.mslCompany.Value = null;
            // 
            // detCreateDate
            // 
            this.detCreateDate.EditValue = null;
            resources.ApplyResources(this.detCreateDate, "detCreateDate");
            this.detCreateDate.Name = "detCreateDate";
            this.detCreateDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("detCreateDate.Properties.Buttons"))))});
            this.detCreateDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbYear
            // 
            resources.ApplyResources(this.lbYear, "lbYear");
            this.lbYear.ForeColor = System.Drawing.Color.Red;
            this.lbYear.Name = "lbYear";
            // 
            // cmbYear
            // 
            resources.ApplyResources(this.cmbYear, "cmbYear");
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbYear.Properties.Buttons"))))});
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.degApplyData);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // degApplyData
            // 
            resources.ApplyResources(this.degApplyData, "degApplyData");
            this.degApplyData.MainView = this.grvApplyData;
            this.degApplyData.Name = "degApplyData";
            this.degApplyData.ReadOnly = false;
            this.degApplyData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvApplyData});
            // 
            // grvApplyData
            // 
            this.grvApplyData.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.grvApplyData.Appearance.EvenRow.Options.UseBackColor = true;
            this.grvApplyData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTaxApplyDataId,
            this.colTaxOrgNo,
            this.colUnitNo,
            this.colGeneralCode,
            this.colNoteType,
            this.colVoucherFormat,
            this.colIDCardNo,
            this.colIDCardKind,
            this.colEmpName,
            this.colTaxAbleSum,
            this.colTaxSum,
            this.colAfterTaxSum,
            this.colDividendSum,
            this.colTaxDeduction,
            this.colDividendNet,
            this.colAssignTimes,
            this.colAddress,
            this.colCountryId});
            this.grvApplyData.GridControl = this.degApplyData;
            this.grvApplyData.Name = "grvApplyData";
            this.grvApplyData.OptionsBehavior.Editable = false;
            this.grvApplyData.OptionsDetail.EnableMasterViewMode = false;
            this.grvApplyData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvApplyData.OptionsSelection.MultiSelect = true;
            this.grvApplyData.OptionsView.ColumnAutoWidth = false;
            this.grvApplyData.OptionsView.EnableAppearanceEvenRow = true;
            this.grvApplyData.OptionsView.ShowGroupPanel = false;
            // 
            // colTaxApplyDataId
            // 
            resources.ApplyResources(this.colTaxApplyDataId, "colTaxApplyDataId");
            this.colTaxApplyDataId.FieldName = "TaxApplyDataId";
            this.colTaxApplyDataId.Name = "colTaxApplyDataId";
            // 
            // colTaxOrgNo
            // 
            resources.ApplyResources(this.colTaxOrgNo, "colTaxOrgNo");
            this.colTaxOrgNo.FieldName = "TaxOrgNo";
            this.colTaxOrgNo.Name = "colTaxOrgNo";
            // 
            // colUnitNo
            // 
            resources.ApplyResources(this.colUnitNo, "colUnitNo");
            this.colUnitNo.FieldName = "UnitNo";
            this.colUnitNo.Name = "colUnitNo";
            // 
            // colGeneralCode
            // 
            resources.ApplyResources(this.colGeneralCode, "colGeneralCode");
            this.colGeneralCode.FieldName = "GeneralCode";
            this.colGeneralCode.Name = "colGeneralCode";
            // 
            // colNoteType
            // 
            resources.ApplyResources(this.colNoteType, "colNoteType");
            this.colNoteType.FieldName = "ScName";
            this.colNoteType.Name = "colNoteType";
            // 
            // colVoucherFormat
            // 
            resources.ApplyResources(this.colVoucherFormat, "colVoucherFormat");
            this.colVoucherFormat.FieldName = "ScName1";
            this.colVoucherFormat.Name = "colVoucherFormat";
            // 
            // colIDCardNo
            // 
            resources.ApplyResources(this.colIDCardNo, "colIDCardNo");
            this.colIDCardNo.FieldName = "IDCardNo";
            this.colIDCardNo.Name = "colIDCardNo";
            // 
            // colIDCardKind
            // 
            resources.ApplyResources(this.colIDCardKind, "colIDCardKind");
            this.colIDCardKind.FieldName = "ScName2";
            this.colIDCardKind.Name = "colIDCardKind";
            // 
            // colEmpName
            // 
            resources.ApplyResources(this.colEmpName, "colEmpName");
            this.colEmpName.FieldName = "EmpName";
            this.colEmpName.Name = "colEmpName";
            // 
            // colTaxAbleSum
            // 
            resources.ApplyResources(this.colTaxAbleSum, "colTaxAbleSum");
            this.colTaxAbleSum.DisplayFormat.FormatString = "f0";
            this.colTaxAbleSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxAbleSum.FieldName = "TaxAbleSum";
            this.colTaxAbleSum.Name = "colTaxAbleSum";
            // 
            // colTaxSum
            // 
            resources.ApplyResources(this.colTaxSum, "colTaxSum");
            this.colTaxSum.DisplayFormat.FormatString = "f0";
            this.colTaxSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxSum.FieldName = "TaxSum";
            this.colTaxSum.Name = "colTaxSum";
            // 
            // colAfterTaxSum
            // 
            resources.ApplyResources(this.colAfterTaxSum, "colAfterTaxSum");
            this.colAfterTaxSum.DisplayFormat.FormatString = "f0";
            this.colAfterTaxSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAfterTaxSum.FieldName = "AfterTaxSum";
            this.colAfterTaxSum.Name = "colAfterTaxSum";
            // 
            // colDividendSum
            // 
            resources.ApplyResources(this.colDividendSum, "colDividendSum");
            this.colDividendSum.DisplayFormat.FormatString = "f0";
            this.colDividendSum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDividendSum.FieldName = "DividendSum";
            this.colDividendSum.Name = "colDividendSum";
            // 
            // colTaxDeduction
            // 
            resources.ApplyResources(this.colTaxDeduction, "colTaxDeduction");
            this.colTaxDeduction.DisplayFormat.FormatString = "f0";
            this.colTaxDeduction.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTaxDeduction.FieldName = "TaxDeduction";
            this.colTaxDeduction.Name = "colTaxDeduction";
            // 
            // colDividendNet
            // 
            resources.ApplyResources(this.colDividendNet, "colDividendNet");
            this.colDividendNet.DisplayFormat.FormatString = "f0";
            this.colDividendNet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDividendNet.FieldName = "DividendNet";
            this.colDividendNet.Name = "colDividendNet";
            // 
            // colAssignTimes
            // 
            resources.ApplyResources(this.colAssignTimes, "colAssignTimes");
            this.colAssignTimes.FieldName = "AssignTimes";
            this.colAssignTimes.Name = "colAssignTimes";
            // 
            // colAddress
            // 
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "Location";
            this.colAddress.Name = "colAddress";
            // 
            // colCountryId
            // 
            resources.ApplyResources(this.colCountryId, "colCountryId");
            this.colCountryId.FieldName = "CountryId";
            this.colCountryId.Name = "colCountryId";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // TaxApplyBrowseWindow
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TaxApplyBrowseWindow";
            this._spContainer.Panel2.ResumeLayout(false);
            this._spContainer.ResumeLayout(false);
            this._peltelorTabControl.ResumeLayout(false);
            this._splitContainerMain.Panel2.ResumeLayout(false);
            this._splitContainerMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxOrgNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detCreateDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detCreateDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.degApplyData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvApplyData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gathers every missing field into one message before returning false. A DateTime of
		/// MinValue means no creation date was picked.
		/// </summary>
		public bool CheckData()
		{
			bool flag = true;
			errorProvider.Clear();
			string err = string.Empty;
			string strErrMsg = string.Empty;
			if (string.IsNullOrEmpty(mslCompany.Value))
			{
				strErrMsg = string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null,
					Peltelor.HR.UI.Properties.Resources.TaxApply_Corporation);
				err += strErrMsg + "\n";
				errorProvider.SetError(this.mslCompany, strErrMsg);
			}
			if (string.IsNullOrEmpty(cmbYear.Text))
			{
				strErrMsg = string.Format(Peltelor.HR.UI.Properties.Resources.Error_Null,
					Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Year);
				err += strErrMsg + "\n";
				errorProvider.SetError(this.cmbYear, strErrMsg);
			}
			if (detCreateDate.DateTime == DateTime.MinValue)
			{
				strErrMsg = Peltelor.HR.UI.Properties.Resources.TaxApply_CreateDate;
				err += strErrMsg + "\n";
				errorProvider.SetError(this.detCreateDate, strErrMsg);
			}

			if (!string.IsNullOrEmpty(err))
			{
				flag = false;
				MessageBox.Show(err, Peltelor.HR.UI.Properties.Resources.MsgBox_Caption);

			}
			return flag;
		}


		private void btnSearch_Click(object sender, EventArgs e)
		{
			try
			{


				// mslCompany.Value is a ';'-separated list of ids. The period combos are passed as
				// raw text and may be empty.
				if (CheckData())
				{
                    bool isTW = this.chkIsTW.Checked;
					Peltelor.HR.Services.ITaxApplyDataService serv = Peltelor.Common.Factory.GetService<Peltelor.HR.Services.ITaxApplyDataService>();

					DataTable dt = serv.GetDataBySearch(mslCompany.Value.Split(';'), txtTaxOrgNo.Text, int.Parse(cmbYear.Text),
                        isTW, cmbBeginYear.Text, cmbBeginMonth.Text, cmbEndYear.Text, cmbEndMonth.Text);
                    degApplyData.DataSource = dt;
                }
      
            }
			catch (Exception myException)
			{
				Peltelor.Common.Factory.GetService<Peltelor.Common.UI.IShowExceptionService>().ShowException(myException);
			}
		}


		protected override ICommandBar CreateCommandBar()
		{
			ICommandBar cmdBar = base.CreateCommandBar();

			// Adds the menu command that exports the file through OnPayOffer.
			IMenuItem savemenu = cmdBar.CreateMenu("PayOffer", Peltelor.HR.UI.Properties.Resources.PayOfferBrowseWindow_auto1);
			savemenu.Command = new HRCommand("PayOffer", "Offer");
            ((HRCommand)savemenu.Command).ExecuteHandler = new EventHandler(OnPayOffer);
			cmdBar.CommandItems.Add(savemenu);
			return cmdBar;
		}


		private void OnPayOffer(object sender, EventArgs e)
		{
			try
			{
                // Exports the table the grid is bound to; with no rows nothing is written.
                DataTable tb = this.degApplyData.DataSource as DataTable;
                if (tb == null || tb.Rows.Count == 0)
                {
                    MessageBox.Show(Peltelor.HR.UI.Properties.Resources.LabHealthApply_Err_NoRecord);
                    return;
                }
                bool isEdit = false;
                // Yes renumbers Code from 000001, No keeps the stored codes, Cancel aborts.
                DialogResult dialogResult = MessageBox.Show("是否重新編流水號?", Peltelor.HR.UI.Properties.Resources.MsgBox_Caption,
                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    isEdit = true;
                }
                if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
                // Clone copies only the schema. Rows are then copied in the grid's current row
                // order, so the file and any renumbering follow the on-screen sort.
                DataTable dt = tb.Clone();
                for (int i = 0; i < this.grvApplyData.RowCount; i++)
                {
                    DataRow dr = this.grvApplyData.GetDataRow(i);
                    DataRow add = dt.NewRow();
                    foreach (DataColumn c in dt.Columns)
                    {
                        add[c.ColumnName] = dr[c.ColumnName];
                    }
                    if (isEdit)
                    {
                        // Six digits, e.g. the third row gets "000003"; GetStringByNum later pads
                        // it to eight.
                        add["Code"] = (i + 1).ToString("000000");
                    }
                    dt.Rows.Add(add);
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "txt files (*.txt)|*.txt";
                // For example "TaxApply20150309".
                saveFileDialog.FileName = "TaxApply" + DateTime.Today.Year.ToString() + DateTime.Today.Month.ToString("00") + DateTime.Today.Day.ToString("00");
                saveFileDialog.Title = this.Text;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string sfile = saveFileDialog.FileName;
                    // The content is built before the file is opened, so a parse failure in any
                    // row neither creates nor overwrites the file.
                    string strValue = GetFormatContent(dt);
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sfile, false, Encoding.GetEncoding("big5")))
                    {
                        sw.Write(strValue);
                        sw.Flush();
                        sw.Close();
                    }
                }
				
			}
			catch (Exception myException)
			{
				Peltelor.Common.Factory.GetService<Peltelor.Common.UI.IShowExceptionService>().ShowException(myException);
			}
		}

		/// <summary>
		/// 產生固定長度的資料
		/// </summary>
		private string GetFormatContent(DataTable dt)
		{
			// Writes one CRLF-terminated line per row. Each field is padded or cut to its width,
			// so every column position depends on all the widths below staying as they are.
			StringBuilder sv = new StringBuilder();
			foreach (DataRow row in dt.Rows)
			{
				string corr = row["TaxOrgNo"].ToString();
				// The first character of TaxOrgNo, then characters 1-2. The second part needs at
				// least three characters, otherwise two spaces are written.
				sv.Append(corr.Length>0 ? corr.Substring(0, 1) : GetSpace(1));      //檔名代號 ( PRE-CODEORG)
				sv.Append(corr.Length > 2 ? corr.Substring(1, 2) :GetSpace(2));       //檔名代號 ( PRE-CODEORG)
				sv.Append(GetStringByNum(row["Code"].ToString(), 8));              //流水號(SRL-NO)
				sv.Append(GetStringByNum(row["GeneralCode"].ToString(), 8));       //統一編號 (UNI-CODE)
				// Coded values carry a name prefix and only the trailing code is written, e.g.
				// "VoucherFormat_54" gives "54". A code of "0" is written as a space.
				string notetype = GetRightStringByNum(row["NoteType"].ToString(), 1);
                sv.Append(notetype == "0" ? " " : notetype);                                    //憑單類別 (TYPE-NO)
				sv.Append(GetRightStringByNum(row["VoucherFormat"].ToString(), 2));//MOM-TYPE-NO               //憑單格式 (MND-TYPE-NO) // 54用 F 2
				sv.Append(GetStringByNum(row["IDCardNo"].ToString(), 10));         //統一證號 (OFUID-NO)
				string idcode = GetRightStringByNum(row["IDCardKind"].ToString(), 1);
				sv.Append(idcode );         //證號國籍 (MND-CTRY-ID NYN-ID) // 56用 O 1 // 57.58.59(ACPD-TYPE) F 1
				// The full names are kept for the layout checks below.
				string vformat = row["VoucherFormat"].ToString();
				notetype = row["NoteType"].ToString();

                // Note type C with format 54 uses the dividend layout. All other rows write three
                // income amounts and a 12-character reference.
                if (
                    !(notetype == "NoteType_C" && vformat == "VoucherFormat_54")
                    )
                {

                    sv.Append(GetDecimalByNum(decimal.Parse(row["TaxAbleSum"].ToString()), 10));   //所得總額'TAXABLE-AMT-13' // 56用 
                    sv.Append(GetDecimalByNum(decimal.Parse(row["TaxSum"].ToString()), 10));        //已扣稅款(TAX-AMT)               //
                    sv.Append(GetDecimalByNum(decimal.Parse(row["AfterTaxSum"].ToString()), 10));            //給付淨額(AMT)
                    if (vformat == "VoucherFormat_9A"
                        || vformat == "VoucherFormat_9B"
                        || vformat == "VoucherFormat_92"
                        )//號格式55用
                    {
                        sv.Append(GetStringByNum(row["ExecuteTypeNo"].ToString(), 12));
                    }
                    else if (vformat == "VoucherFormat_51") //33  房租扣繳單位代號
                    {
                        sv.Append(GetStringByNum(row["HousingTaxNo"].ToString(), 12));//RNT-NO-12
                    }
                    else if (vformat == "VoucherFormat_93") //42
                    {
                        sv.Append(GetSpace(12));
                    }
                    else//43 - 48,87,88   國際運輸
                    {
                        sv.Append(GetStringByNum(row["Account"].ToString(), 12));//AMT-12
                    }
                }
                else
                {
                    sv.Append(GetDecimalByNum(decimal.Parse(row["DividendSum"].ToString()), 10));   //股利總額 (DIVID-TOT)
                    sv.Append(GetDecimalByNum(decimal.Parse(row["TaxDeduction"].ToString()), 10));        //可扣抵稅額(TAX-OFSET-AMT)
                    sv.Append(GetDecimalByNum(decimal.Parse(row["DividendNet"].ToString()), 10));            //股利淨額(DIVID-NET)
                    // Written as a whole percentage rounded down: 0.3345 becomes 33, written
                    // "0033".
                    int deductrate = (int)System.Math.Floor(decimal.Parse(row["TaxDeductRate"].ToString()) * 100);//可抵扣稅率百分比：扣稅金額/股利總額
                    sv.Append(GetDecimalByNum(deductrate, 4));               //可扣抵稅率(TAX-OFSET-RATE)
                    sv.Append(GetStringByNum(row["AssignTimes"].ToString(), 1));         //分配次數(DSTB-TIMES)  55用 I
                    DateTime isdate = new DateTime(2000, 1, 1);
                    // TryParse sets isdate to MinValue on failure, so an unparsable date gives
                    // seven spaces.
                    DateTime.TryParse(row["ExdividendDate"].ToString(), out isdate);
                    sv.Append(FormatDateTime7(isdate));
                }
			
				
				sv.Append("B");														//全年扣繳註記
				string err = GetRightStringByNum(row["ErrorRemark"].ToString(), 1);
                sv.Append(err == "0" ? " " : err);													//錯誤註記
				// Minguo year: 2014 - 1911 = 103, written "103".
				int year = int.Parse(row["Year"].ToString()) - 1911;
				sv.Append(year.ToString("000"));									//所得年度(YRS)

                sv.Append(GetCnName(DBCToSBC(row["EmpName"].ToString()), 12));                       //姓名(NAME)
				sv.Append(GetCnName(DBCToSBC(row["Location"].ToString()), 60));                      //地址(ADDR-60)(CITY-ADDR)
                

				// Every branch of this tail writes 37 characters: 10+10+10+7, 10+10+17,
				// 10+7+10+10, 37, or 10+27 in the else below.
				if ((vformat == "VoucherFormat_54" && (notetype == "NoteType_C" || notetype == "NoteType_F"))
					|| (vformat == "VoucherFormat_50" && notetype == "NoteType_E"))
				{
					if (vformat == "VoucherFormat_54" && notetype == "NoteType_C")
					{
						sv.Append(GetDecimalByNum(decimal.Parse(row["MonDividendNet"].ToString()), 10));
						sv.Append(GetDecimalByNum(decimal.Parse(row["StDividendNet"].ToString()), 10));
						sv.Append(GetDecimalByNum(decimal.Parse(row["Section"].ToString()), 10));
						sv.Append(GetSpace(7));
					}
					else if ("456789".IndexOf(idcode) > -1 && vformat == "VoucherFormat_54" && notetype == "NoteType_F")
					{
						sv.Append(GetDecimalByNum(decimal.Parse(row["DividendTax"].ToString()), 10));
						sv.Append(GetDecimalByNum(decimal.Parse(row["TaxCommute"].ToString()), 10));
						sv.Append(GetSpace(17));
					}
					else if (vformat == "VoucherFormat_50" && notetype == "NoteType_E")
					{
						sv.Append(GetDecimalByNum(decimal.Parse(row["Section"].ToString()), 10));      //股利所屬年度 (yyy) 民國年似乎
						sv.Append(FormatDateTime7(DateTime.Parse(row["ShareProfitsDate"].ToString())));   //給付日期(YRMMDD)
						// Keeps three decimals and drops the point: 12.5 becomes "0000012500", ten
						// digits.
						sv.Append(decimal.Parse(row["ShareProfitsPrice"].ToString()).ToString("0000000.000").Replace(".",""));  //稅額(TAX-AMT-11V3)
						sv.Append(GetSpace(10));												//股利所屬年度
					}
					else
					{
						sv.Append(GetSpace(37));												//股利所屬年度
					}
				}
				else
				{
					sv.Append(GetDecimalByNum(decimal.Parse(row["SelfPensionSum"].ToString()), 10));      //自提績優退休金住房儲蓄金額
					sv.Append(GetSpace(27));							//保留欄位 
				}
				sv.Append(GetStringByNum(row["Is183Day"].ToString(), 1));			//出生日期旗標 (BYR SPA-RTX)  55用          
				// Country id is written only for ID-kind codes 5 to 9; others get two spaces.
				if ("56789".IndexOf(idcode) > -1)
                {
                    sv.Append(GetStringByNum(row["CountryId"].ToString(), 2));         //final-country-id  54,57-59
                }
                else
                {
                    sv.Append(GetSpace(2));			    //54,55,56用
                }
    
				sv.Append(GetRightStringByNum(row["TaxAgreement"].ToString(), 2));  // TAX-RAT-CTRY-ID(WMN CTY-REF) 
				sv.Append(GetSpace(2));												//保留欄位
				DateTime now = this.detCreateDate.DateTime;
				// When Is183Day is "N", month and day come from PayingDate; otherwise they come
				// from the chosen creation date. An unparsable PayingDate becomes MinValue and is
				// written "0101".
				if (row["Is183Day"].ToString() == "N")
				{
					DateTime paydate = new DateTime(2000, 1, 1);
					DateTime.TryParse(row["PayingDate"].ToString(), out paydate);
					sv.Append(paydate.Month.ToString("00") + paydate.Day.ToString("00"));			//出生日期-------month..
				}
				else
				{
					sv.Append(now.Month.ToString("00") + now.Day.ToString("00") );			//出生日期-------month..
				}
				sv.Append("\r\n");
			}
			return sv.ToString();
		}
        /// <summary>
        /// Turns a space into the ideographic space U+3000. Printable ASCII 33-126 moves to its
        /// full-width form by adding 65248 (0xFEE0), e.g. 'A' (65) becomes U+FF21.
        /// </summary>
        public string DBCToSBC(string input)
        {
            char[] charArr = input.ToCharArray();
            for (int i = 0; i < charArr.Length; i++)
            {
                if (charArr[i] == ' ')
                {
                    charArr[i] = '　';
                }
                else if (charArr[i] < 127 && charArr[i] > ' ')
                {
                    charArr[i] = (char)(charArr[i] + 65248);
                }
            }
            return new string(charArr);
        }
		public  string FormatDateTime7(DateTime date)
		{
			// An empty date gives seven spaces, which keeps the field width. For example
			// 2015-03-09 gives "1040309".
			if (date == DateTime.MinValue)
			{
				return string.Empty.PadRight(7, ' ');
			}
			int year = date.Year - 1911;
			return string.Format("{0}{1}{2}", year.ToString("000"), date.Month.ToString("00"), date.Day.ToString("00"));
		}

		/// <summary>
		/// 產生指定個數空白
		/// </summary>
		/// <param name="pNum">空白個數</param>
		/// <returns>個數空白</returns>
		private string GetSpace(int pNum)
		{
			return string.Empty.PadRight(pNum, ' ');
		}

		/// <summary>
		/// 根據欄位長度調整數據長度,資料左靠
		/// </summary>
		/// <param name="pData">數據</param>
		/// <param name="pNum">欄位長度</param>
		private string GetStringByNum(string pData, int pNum)
		{
			// Left-aligned: "AB" with width 4 gives "AB  ". Longer input keeps its first pNum
			// characters.
			string str = "";
			if (pData.Length == pNum)
			{
				str = pData;
			}
			else if (pData.Length > pNum)
			{
				str = pData.Substring(0, pNum);
			}
			else
			{
				str = pData + GetSpace(pNum - pData.Length);
			}
			return str;
		}

		/// <summary>
		/// 右靠取數據
		/// </summary>
		/// <param name="pData">數據</param>
		/// <param name="pNum">欄位長度</param>
		private string GetRightStringByNum(string pData, int pNum)
		{
			// "NoteType_C" with width 1 gives "C". Input shorter than pNum becomes all spaces.
			string str = "";
			int i = pData.Length - pNum;
			if (i >= 0)
			{
				str = pData.Substring(i, pNum);
			}
			else
			{
				str = GetSpace(pNum);
			}
			return str;
		}

		/// <summary>
		/// 根據欄位長度調整數據長度,右靠
		/// </summary>
		/// <param name="pData">數據</param>
		/// <param name="pNum">欄位長度</param>
		private string GetDecimalByNum(decimal pData, int pNum)
		{
			string str = "";
            // Rounds to a whole number with Math.Round's default to-even rule, so 2.5 becomes 2.
            // Then zero-pads: 1234 with width 10 gives "0000001234". Longer values keep their
            // leading pNum digits.
            pData = System.Math.Round(pData, 0);
			if (pData.ToString().Length == pNum)
			{
				str = pData.ToString();
			}
			else if (pData.ToString().Length > pNum)
			{
				str = pData.ToString().Substring(0, pNum);
			}
			else
			{
				string upstr = "0";
				for (int j = 1; j < pNum; j++)
				{
					upstr += "0";
				}
				str = pData.ToString(upstr);
			}
			return str;
		}
		private string GetCnName(string pData, int pNum)
		{
			// Null is treated as empty. The width counts characters above 255 twice, matching the
			// two bytes they take in Big5. An over-wide value is cut to pNum/2 characters, e.g. 30
			// for the 60-column address.
			string cname = (pData == null ? string.Empty : pData);
			cname = ToSBC(cname);
			int poplen = GetLength(cname);
			if (poplen <= pNum)
			{
				return cname + GetSpace(pNum - poplen);
			}
			else
			{
				return cname.Substring(0, pNum / 2);
			}
		}
		/// <summary>
		/// Unlike DBCToSBC, this also shifts control characters below 32.
		/// </summary>
		private string ToSBC(string input)
		{
			char[] charArr = input.ToCharArray();
			for (int i = 0; i < charArr.Length; i++)
			{
				if (charArr[i] == ' ')
				{
					charArr[i] = '　';
				}
				else if (charArr[i] < 127)
				{
					charArr[i] = (char)(charArr[i] + 65248);
				}
			}
			return new string(charArr);
		}


		/// <summary>
		/// Three full-width characters count as 6.
		/// </summary>
		private  int GetLength(string pString)
		{
			int num = pString.Length;
			foreach (char cha in pString.ToCharArray())
			{
				if (cha > 255)
				{
					num++;
				}
			}
			return num;
		}

		public override string ProgramName
		{
			get { return "TaxApplyBrowse"; }
		}

        /// <summary>
        /// The two boxes always hold opposite values. The echoed event stops because CheckedChanged
        /// fires only on an actual change.
        /// </summary>
        private void chkNotTW_CheckedChanged(object sender, EventArgs e)
        {
            this.chkIsTW.Checked = !this.chkNotTW.Checked;
        }

        private void chkIsTW_CheckedChanged(object sender, EventArgs e)
        {
            this.chkNotTW.Checked = !this.chkIsTW.Checked;
        }
    }
}
