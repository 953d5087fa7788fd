using System;
using System.Windows.Forms;
using Peltelor.Common;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 個人所得稅申報資料的顯示和編輯界面。
    /// </summary>
    public class TaxApplyDataEditerView : HREditerView
    {
        #region InitializeComponent

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource taxApplyDataBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label lbTaxOrgNo;
        private Peltelor.Common.UI.PeltelorTextEdit txtTaxOrgNo;
        private System.Windows.Forms.Label lbUnitNo;
        private Peltelor.Common.UI.PeltelorTextEdit txtUnitNo;
        private System.Windows.Forms.Label lbCode;
        private Peltelor.Common.UI.PeltelorTextEdit txtCode;
        private System.Windows.Forms.Label lbYear;
        private Peltelor.Common.UI.PeltelorTextEdit txtYear;
        private System.Windows.Forms.Label lbEmpCode;
        private Peltelor.Common.UI.PeltelorTextEdit txtEmpCode;
        private System.Windows.Forms.Label lbEmpName;
        private Peltelor.Common.UI.PeltelorTextEdit txtEmpName;
        private System.Windows.Forms.Label lbBeginYear;
        private Peltelor.Common.UI.PeltelorTextEdit txtBeginYear;
        private System.Windows.Forms.Label lbBeginMonth;
        private Peltelor.Common.UI.PeltelorTextEdit txtBeginMonth;
        private System.Windows.Forms.Label lbEndYear;
        private Peltelor.Common.UI.PeltelorTextEdit txtEndYear;
        private System.Windows.Forms.Label lbEndMonth;
        private Peltelor.Common.UI.PeltelorTextEdit txtEndMonth;
        private System.Windows.Forms.Label lbNoteType;
        private Peltelor.Common.UI.PeltelorTextEdit txtNoteType;
        private System.Windows.Forms.Label lbVoucherFormat;
        private Peltelor.Common.UI.PeltelorTextEdit txtVoucherFormat;
        private System.Windows.Forms.Label lbIDCardKind;
        private Peltelor.Common.UI.PeltelorTextEdit txtIDCardKind;
        private System.Windows.Forms.Label lbIDCardNo;
        private Peltelor.Common.UI.PeltelorTextEdit txtIDCardNo;
        private System.Windows.Forms.Label lbErrorRemark;
        private Peltelor.Common.UI.PeltelorTextEdit txtErrorRemark;
        private System.Windows.Forms.Label lbCountryId;
        private Peltelor.Common.UI.PeltelorTextEdit txtCountryId;
        private System.Windows.Forms.Label lbGeneralCode;
        private Peltelor.Common.UI.PeltelorTextEdit txtGeneralCode;
        private System.Windows.Forms.Label lbCorpCode;
        private Peltelor.Common.UI.PeltelorTextEdit txtCorpCode;
        private System.Windows.Forms.Label lbLocation;
        private Peltelor.Common.UI.PeltelorTextEdit txtLocation;
        private System.Windows.Forms.Label lbAddress;
        private Peltelor.Common.UI.PeltelorTextEdit txtAddress;
        private System.Windows.Forms.Label lbTaxAbleSum;
        private Peltelor.Common.UI.PeltelorTextEdit txtTaxAbleSum;
        private System.Windows.Forms.Label lbTaxSum;
        private Peltelor.Common.UI.PeltelorTextEdit txtTaxSum;
        private System.Windows.Forms.Label lbAfterTaxSum;
        private Peltelor.Common.UI.PeltelorTextEdit txtAfterTaxSum;
        private System.Windows.Forms.Label lbTaxRate;
        private Peltelor.Common.UI.PeltelorTextEdit txtTaxRate;
        private System.Windows.Forms.Label lbSelfPensionSum;
        private Peltelor.Common.UI.PeltelorTextEdit txtSelfPensionSum;
        private System.Windows.Forms.Label lbIsAuto;
        private System.Windows.Forms.CheckBox chkIsAuto;

        public TaxApplyDataEditerView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用の资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.taxApplyDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lbTaxOrgNo = new System.Windows.Forms.Label();
            this.txtTaxOrgNo = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbUnitNo = new System.Windows.Forms.Label();
            this.txtUnitNo = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbCode = new System.Windows.Forms.Label();
            this.txtCode = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbYear = new System.Windows.Forms.Label();
            this.txtYear = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbEmpCode = new System.Windows.Forms.Label();
            this.txtEmpCode = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbEmpName = new System.Windows.Forms.Label();
            this.txtEmpName = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbBeginYear = new System.Windows.Forms.Label();
            this.txtBeginYear = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbBeginMonth = new System.Windows.Forms.Label();
            this.txtBeginMonth = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbEndYear = new System.Windows.Forms.Label();
            this.txtEndYear = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbEndMonth = new System.Windows.Forms.Label();
            this.txtEndMonth = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbNoteType = new System.Windows.Forms.Label();
            this.txtNoteType = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbVoucherFormat = new System.Windows.Forms.Label();
            this.txtVoucherFormat = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbIDCardKind = new System.Windows.Forms.Label();
            this.txtIDCardKind = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbIDCardNo = new System.Windows.Forms.Label();
            this.txtIDCardNo = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbErrorRemark = new System.Windows.Forms.Label();
            this.txtErrorRemark = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbCountryId = new System.Windows.Forms.Label();
            this.txtCountryId = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbGeneralCode = new System.Windows.Forms.Label();
            this.txtGeneralCode = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbCorpCode = new System.Windows.Forms.Label();
            this.txtCorpCode = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbLocation = new System.Windows.Forms.Label();
            this.txtLocation = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbAddress = new System.Windows.Forms.Label();
            this.txtAddress = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbTaxAbleSum = new System.Windows.Forms.Label();
            this.txtTaxAbleSum = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbTaxSum = new System.Windows.Forms.Label();
            this.txtTaxSum = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbAfterTaxSum = new System.Windows.Forms.Label();
            this.txtAfterTaxSum = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbTaxRate = new System.Windows.Forms.Label();
            this.txtTaxRate = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbSelfPensionSum = new System.Windows.Forms.Label();
            this.txtSelfPensionSum = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbIsAuto = new System.Windows.Forms.Label();
            this.chkIsAuto = new System.Windows.Forms.CheckBox();
            this.GeneralTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxApplyDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxOrgNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucherFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCardKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCardNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErrorRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAbleSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAfterTaxSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelfPensionSum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.AutoScroll = true;
            this.GeneralTabPage.Controls.Add(this.lbTaxOrgNo);
            this.GeneralTabPage.Controls.Add(this.txtTaxOrgNo);
            this.GeneralTabPage.Controls.Add(this.lbUnitNo);
            this.GeneralTabPage.Controls.Add(this.txtUnitNo);
            this.GeneralTabPage.Controls.Add(this.lbCode);
            this.GeneralTabPage.Controls.Add(this.txtCode);
            this.GeneralTabPage.Controls.Add(this.lbYear);
            this.GeneralTabPage.Controls.Add(this.txtYear);
            this.GeneralTabPage.Controls.Add(this.lbEmpCode);
            this.GeneralTabPage.Controls.Add(this.txtEmpCode);
            this.GeneralTabPage.Controls.Add(this.lbEmpName);
            this.GeneralTabPage.Controls.Add(this.txtEmpName);
            this.GeneralTabPage.Controls.Add(this.lbBeginYear);
            this.GeneralTabPage.Controls.Add(this.txtBeginYear);
            this.GeneralTabPage.Controls.Add(this.lbBeginMonth);
            this.GeneralTabPage.Controls.Add(this.txtBeginMonth);
            this.GeneralTabPage.Controls.Add(this.lbEndYear);
            this.GeneralTabPage.Controls.Add(this.txtEndYear);
            this.GeneralTabPage.Controls.Add(this.lbEndMonth);
            this.GeneralTabPage.Controls.Add(this.txtEndMonth);
            this.GeneralTabPage.Controls.Add(this.lbNoteType);
            this.GeneralTabPage.Controls.Add(this.txtNoteType);
            this.GeneralTabPage.Controls.Add(this.lbVoucherFormat);
            this.GeneralTabPage.Controls.Add(this.txtVoucherFormat);
            this.GeneralTabPage.Controls.Add(this.lbIDCardKind);
            this.GeneralTabPage.Controls.Add(this.txtIDCardKind);
            this.GeneralTabPage.Controls.Add(this.lbIDCardNo);
            this.GeneralTabPage.Controls.Add(this.txtIDCardNo);
            this.GeneralTabPage.Controls.Add(this.lbErrorRemark);
            this.GeneralTabPage.Controls.Add(this.txtErrorRemark);
            this.GeneralTabPage.Controls.Add(this.lbCountryId);
            this.GeneralTabPage.Controls.Add(this.txtCountryId);
            this.GeneralTabPage.Controls.Add(this.lbGeneralCode);
            this.GeneralTabPage.Controls.Add(this.txtGeneralCode);
            this.GeneralTabPage.Controls.Add(this.lbCorpCode);
            this.GeneralTabPage.Controls.Add(this.txtCorpCode);
            this.GeneralTabPage.Controls.Add(this.lbLocation);
            this.GeneralTabPage.Controls.Add(this.txtLocation);
            this.GeneralTabPage.Controls.Add(this.lbAddress);
            this.GeneralTabPage.Controls.Add(this.txtAddress);
            this.GeneralTabPage.Controls.Add(this.lbTaxAbleSum);
            this.GeneralTabPage.Controls.Add(this.txtTaxAbleSum);
            this.GeneralTabPage.Controls.Add(this.lbTaxSum);
            this.GeneralTabPage.Controls.Add(this.txtTaxSum);
            this.GeneralTabPage.Controls.Add(this.lbAfterTaxSum);
            this.GeneralTabPage.Controls.Add(this.txtAfterTaxSum);
            this.GeneralTabPage.Controls.Add(this.lbTaxRate);
            this.GeneralTabPage.Controls.Add(this.txtTaxRate);
            this.GeneralTabPage.Controls.Add(this.lbSelfPensionSum);
            this.GeneralTabPage.Controls.Add(this.txtSelfPensionSum);
            this.GeneralTabPage.Controls.Add(this.lbIsAuto);
            this.GeneralTabPage.Controls.Add(this.chkIsAuto);
            this.GeneralTabPage.Text = Peltelor.HR.UI.Properties.Resources.TaxApplyData_General;
            // 
            // taxApplyDataBindingSource
            // 
            this.taxApplyDataBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TaxApplyData);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // lbTaxOrgNo
            // 
            this.lbTaxOrgNo.AutoSize = true;
            this.lbTaxOrgNo.ForeColor = System.Drawing.Color.Red;
            this.lbTaxOrgNo.Location = new System.Drawing.Point(12, 15);
            this.lbTaxOrgNo.Name = "lbTaxOrgNo";
            this.lbTaxOrgNo.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_TaxOrgNo;
            // 
            // txtTaxOrgNo
            // 
            this.txtTaxOrgNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "TaxOrgNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTaxOrgNo.Location = new System.Drawing.Point(122, 12);
            this.txtTaxOrgNo.Name = "txtTaxOrgNo";
            this.txtTaxOrgNo.Size = new System.Drawing.Size(160, 21);
            // 
            // lbUnitNo
            // 
            this.lbUnitNo.AutoSize = true;
            this.lbUnitNo.ForeColor = System.Drawing.Color.Red;
            this.lbUnitNo.Location = new System.Drawing.Point(312, 15);
            this.lbUnitNo.Name = "lbUnitNo";
            this.lbUnitNo.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_UnitNo;
            // 
            // txtUnitNo
            // 
            this.txtUnitNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "UnitNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtUnitNo.Location = new System.Drawing.Point(422, 12);
            this.txtUnitNo.Name = "txtUnitNo";
            this.txtUnitNo.Size = new System.Drawing.Size(160, 21);
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.ForeColor = System.Drawing.Color.Red;
            this.lbCode.Location = new System.Drawing.Point(12, 42);
            this.lbCode.Name = "lbCode";
            this.lbCode.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Code;
            // 
            // txtCode
            // 
            this.txtCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCode.Location = new System.Drawing.Point(122, 39);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(160, 21);
            // 
            // lbYear
            // 
            this.lbYear.AutoSize = true;
            this.lbYear.ForeColor = System.Drawing.Color.Red;
            this.lbYear.Location = new System.Drawing.Point(312, 42);
            this.lbYear.Name = "lbYear";
            this.lbYear.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Year;
            // 
            // txtYear
            // 
            this.txtYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "Year", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtYear.Location = new System.Drawing.Point(422, 39);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(160, 21);
            // 
            // lbEmpCode
            // 
            this.lbEmpCode.AutoSize = true;
            this.lbEmpCode.Location = new System.Drawing.Point(12, 69);
            this.lbEmpCode.Name = "lbEmpCode";
            this.lbEmpCode.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_EmpCode;
            // 
            // txtEmpCode
            // 
            this.txtEmpCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "EmpCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEmpCode.Location = new System.Drawing.Point(122, 66);
            this.txtEmpCode.Name = "txtEmpCode";
            this.txtEmpCode.Size = new System.Drawing.Size(160, 21);
            // 
            // lbEmpName
            // 
            this.lbEmpName.AutoSize = true;
            this.lbEmpName.Location = new System.Drawing.Point(312, 69);
            this.lbEmpName.Name = "lbEmpName";
            this.lbEmpName.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_EmpName;
            // 
            // txtEmpName
            // 
            this.txtEmpName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "EmpName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEmpName.Location = new System.Drawing.Point(422, 66);
            this.txtEmpName.Name = "txtEmpName";
            this.txtEmpName.Size = new System.Drawing.Size(160, 21);
            // 
            // lbBeginYear
            // 
            this.lbBeginYear.AutoSize = true;
            this.lbBeginYear.Location = new System.Drawing.Point(12, 96);
            this.lbBeginYear.Name = "lbBeginYear";
            this.lbBeginYear.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_BeginYear;
            // 
            // txtBeginYear
            // 
            this.txtBeginYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "BeginYear", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBeginYear.Location = new System.Drawing.Point(122, 93);
            this.txtBeginYear.Name = "txtBeginYear";
            this.txtBeginYear.Size = new System.Drawing.Size(160, 21);
            // 
            // lbBeginMonth
            // 
            this.lbBeginMonth.AutoSize = true;
            this.lbBeginMonth.Location = new System.Drawing.Point(312, 96);
            this.lbBeginMonth.Name = "lbBeginMonth";
            this.lbBeginMonth.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_BeginMonth;
            // 
            // txtBeginMonth
            // 
            this.txtBeginMonth.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "BeginMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBeginMonth.Location = new System.Drawing.Point(422, 93);
            this.txtBeginMonth.Name = "txtBeginMonth";
            this.txtBeginMonth.Size = new System.Drawing.Size(160, 21);
            // 
            // lbEndYear
            // 
            this.lbEndYear.AutoSize = true;
            this.lbEndYear.Location = new System.Drawing.Point(12, 123);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_EndYear;
            // 
            // txtEndYear
            // 
            this.txtEndYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "EndYear", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEndYear.Location = new System.Drawing.Point(122, 120);
            this.txtEndYear.Name = "txtEndYear";
            this.txtEndYear.Size = new System.Drawing.Size(160, 21);
            // 
            // lbEndMonth
            // 
            this.lbEndMonth.AutoSize = true;
            this.lbEndMonth.Location = new System.Drawing.Point(312, 123);
            this.lbEndMonth.Name = "lbEndMonth";
            this.lbEndMonth.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_EndMonth;
            // 
            // txtEndMonth
            // 
            this.txtEndMonth.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "EndMonth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtEndMonth.Location = new System.Drawing.Point(422, 120);
            this.txtEndMonth.Name = "txtEndMonth";
            this.txtEndMonth.Size = new System.Drawing.Size(160, 21);
            // 
            // lbNoteType
            // 
            this.lbNoteType.AutoSize = true;
            this.lbNoteType.Location = new System.Drawing.Point(12, 150);
            this.lbNoteType.Name = "lbNoteType";
            this.lbNoteType.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_NoteType;
            // 
            // txtNoteType
            // 
            this.txtNoteType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "NoteType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtNoteType.Location = new System.Drawing.Point(122, 147);
            this.txtNoteType.Name = "txtNoteType";
            this.txtNoteType.Size = new System.Drawing.Size(160, 21);
            // 
            // lbVoucherFormat
            // 
            this.lbVoucherFormat.AutoSize = true;
            this.lbVoucherFormat.Location = new System.Drawing.Point(312, 150);
            this.lbVoucherFormat.Name = "lbVoucherFormat";
            this.lbVoucherFormat.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_VoucherFormat;
            // 
            // txtVoucherFormat
            // 
            this.txtVoucherFormat.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "VoucherFormat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtVoucherFormat.Location = new System.Drawing.Point(422, 147);
            this.txtVoucherFormat.Name = "txtVoucherFormat";
            this.txtVoucherFormat.Size = new System.Drawing.Size(160, 21);
            // 
            // lbIDCardKind
            // 
            this.lbIDCardKind.AutoSize = true;
            this.lbIDCardKind.Location = new System.Drawing.Point(12, 177);
            this.lbIDCardKind.Name = "lbIDCardKind";
            this.lbIDCardKind.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_IDCardKind;
            // 
            // txtIDCardKind
            // 
            this.txtIDCardKind.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "IDCardKind", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtIDCardKind.Location = new System.Drawing.Point(122, 174);
            this.txtIDCardKind.Name = "txtIDCardKind";
            this.txtIDCardKind.Size = new System.Drawing.Size(160, 21);
            // 
            // lbIDCardNo
            // 
            this.lbIDCardNo.AutoSize = true;
            this.lbIDCardNo.Location = new System.Drawing.Point(312, 177);
            this.lbIDCardNo.Name = "lbIDCardNo";
            this.lbIDCardNo.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_IDCardNo;
            // 
            // txtIDCardNo
            // 
            this.txtIDCardNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "IDCardNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtIDCardNo.Location = new System.Drawing.Point(422, 174);
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.txtIDCardNo.Size = new System.Drawing.Size(160, 21);
            // 
            // lbErrorRemark
            // 
            this.lbErrorRemark.AutoSize = true;
            this.lbErrorRemark.Location = new System.Drawing.Point(12, 204);
            this.lbErrorRemark.Name = "lbErrorRemark";
            this.lbErrorRemark.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_ErrorRemark;
            // 
            // txtErrorRemark
            // 
            this.txtErrorRemark.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "ErrorRemark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtErrorRemark.Location = new System.Drawing.Point(122, 201);
            this.txtErrorRemark.Name = "txtErrorRemark";
            this.txtErrorRemark.Size = new System.Drawing.Size(160, 21);
            // 
            // lbCountryId
            // 
            this.lbCountryId.AutoSize = true;
            this.lbCountryId.Location = new System.Drawing.Point(312, 204);
            this.lbCountryId.Name = "lbCountryId";
            this.lbCountryId.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_CountryId;
            // 
            // txtCountryId
            // 
            this.txtCountryId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "CountryId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCountryId.Location = new System.Drawing.Point(422, 201);
            this.txtCountryId.Name = "txtCountryId";
            this.txtCountryId.Size = new System.Drawing.Size(160, 21);
            // 
            // lbGeneralCode
            // 
            this.lbGeneralCode.AutoSize = true;
            this.lbGeneralCode.Location = new System.Drawing.Point(12, 231);
            this.lbGeneralCode.Name = "lbGeneralCode";
            this.lbGeneralCode.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_GeneralCode;
            // 
            // txtGeneralCode
            // 
            this.txtGeneralCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "GeneralCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtGeneralCode.Location = new System.Drawing.Point(122, 228);
            this.txtGeneralCode.Name = "txtGeneralCode";
            this.txtGeneralCode.Size = new System.Drawing.Size(160, 21);
            // 
            // lbCorpCode
            // 
            this.lbCorpCode.AutoSize = true;
            this.lbCorpCode.Location = new System.Drawing.Point(312, 231);
            this.lbCorpCode.Name = "lbCorpCode";
            this.lbCorpCode.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_CorpCode;
            // 
            // txtCorpCode
            // 
            this.txtCorpCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "CorpCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCorpCode.Location = new System.Drawing.Point(422, 228);
            this.txtCorpCode.Name = "txtCorpCode";
            this.txtCorpCode.Size = new System.Drawing.Size(160, 21);
            // 
            // lbLocation
            // 
            this.lbLocation.AutoSize = true;
            this.lbLocation.Location = new System.Drawing.Point(12, 258);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Location;
            // 
            // txtLocation
            // 
            this.txtLocation.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLocation.Location = new System.Drawing.Point(122, 255);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(160, 21);
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Location = new System.Drawing.Point(312, 258);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Address;
            // 
            // txtAddress
            // 
            this.txtAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtAddress.Location = new System.Drawing.Point(422, 255);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(160, 21);
            // 
            // lbTaxAbleSum
            // 
            this.lbTaxAbleSum.AutoSize = true;
            this.lbTaxAbleSum.Location = new System.Drawing.Point(12, 285);
            this.lbTaxAbleSum.Name = "lbTaxAbleSum";
            this.lbTaxAbleSum.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_TaxAbleSum;
            // 
            // txtTaxAbleSum
            // 
            this.txtTaxAbleSum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "TaxAbleSum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTaxAbleSum.Location = new System.Drawing.Point(122, 282);
            this.txtTaxAbleSum.Name = "txtTaxAbleSum";
            this.txtTaxAbleSum.Size = new System.Drawing.Size(160, 21);
            // 
            // lbTaxSum
            // 
            this.lbTaxSum.AutoSize = true;
            this.lbTaxSum.Location = new System.Drawing.Point(312, 285);
            this.lbTaxSum.Name = "lbTaxSum";
            this.lbTaxSum.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_TaxSum;
            // 
            // txtTaxSum
            // 
            this.txtTaxSum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "TaxSum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTaxSum.Location = new System.Drawing.Point(422, 282);
            this.txtTaxSum.Name = "txtTaxSum";
            this.txtTaxSum.Size = new System.Drawing.Size(160, 21);
            // 
            // lbAfterTaxSum
            // 
            this.lbAfterTaxSum.AutoSize = true;
            this.lbAfterTaxSum.Location = new System.Drawing.Point(12, 312);
            this.lbAfterTaxSum.Name = "lbAfterTaxSum";
            this.lbAfterTaxSum.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_AfterTaxSum;
            // 
            // txtAfterTaxSum
            // 
            this.txtAfterTaxSum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "AfterTaxSum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtAfterTaxSum.Location = new System.Drawing.Point(122, 309);
            this.txtAfterTaxSum.Name = "txtAfterTaxSum";
            this.txtAfterTaxSum.Size = new System.Drawing.Size(160, 21);
            // 
            // lbTaxRate
            // 
            this.lbTaxRate.AutoSize = true;
            this.lbTaxRate.Location = new System.Drawing.Point(312, 312);
            this.lbTaxRate.Name = "lbTaxRate";
            this.lbTaxRate.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_TaxRate;
            // 
            // txtTaxRate
            // 
            this.txtTaxRate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "TaxRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTaxRate.Location = new System.Drawing.Point(422, 309);
            this.txtTaxRate.Name = "txtTaxRate";
            this.txtTaxRate.Size = new System.Drawing.Size(160, 21);
            // 
            // lbSelfPensionSum
            // 
            this.lbSelfPensionSum.AutoSize = true;
            this.lbSelfPensionSum.Location = new System.Drawing.Point(12, 339);
            this.lbSelfPensionSum.Name = "lbSelfPensionSum";
            this.lbSelfPensionSum.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_SelfPensionSum;
            // 
            // txtSelfPensionSum
            // 
            this.txtSelfPensionSum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.taxApplyDataBindingSource, "SelfPensionSum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtSelfPensionSum.Location = new System.Drawing.Point(122, 336);
            this.txtSelfPensionSum.Name = "txtSelfPensionSum";
            this.txtSelfPensionSum.Size = new System.Drawing.Size(160, 21);
            // 
            // lbIsAuto
            // 
            this.lbIsAuto.AutoSize = true;
            this.lbIsAuto.Location = new System.Drawing.Point(312, 339);
            this.lbIsAuto.Name = "lbIsAuto";
            this.lbIsAuto.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_IsAuto;
            // 
            // chkIsAuto
            // 
            this.chkIsAuto.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.taxApplyDataBindingSource, "IsAuto", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkIsAuto.Location = new System.Drawing.Point(422, 336);
            this.chkIsAuto.Name = "chkIsAuto";
            this.chkIsAuto.Size = new System.Drawing.Size(160, 21);
            // 
            // TaxApplyDataEditerView
            // 
            this.DetailTabControlCollapsed = true;
            this.Name = "TaxApplyDataEditerView";
            this.Size = new System.Drawing.Size(620, 400);
            this.GeneralTabPage.ResumeLayout(false);
            this.GeneralTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxApplyDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxOrgNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucherFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCardKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCardNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErrorRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountryId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAbleSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAfterTaxSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelfPensionSum.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        /// <summary>
        /// 綁定新的資料。
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            this.taxApplyDataBindingSource.DataSource = this.DataSource ?? typeof(Peltelor.HR.DataEntities.TaxApplyData);
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// 结束当前の数据绑定。
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            this.taxApplyDataBindingSource.EndEdit();
        }

        /// <summary>
        /// 保存前檢查必填欄位, 有空白時標示錯誤並拋出 BusinessRuleException, 以停止保存。
        /// </summary>
        public void CheckBeforeSave()
        {
            errorProvider.Clear();
            string vErorr = String.Empty;
            vErorr += this.CheckNull(this.txtTaxOrgNo, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_TaxOrgNo);
            vErorr += this.CheckNull(this.txtUnitNo, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_UnitNo);
            vErorr += this.CheckNull(this.txtCode, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Code);
            vErorr += this.CheckNull(this.txtYear, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Year);
            if (!String.IsNullOrEmpty(vErorr))
            {
                throw new BusinessRuleException(vErorr);
            }
        }

        private string CheckNull(Control pControl, string pName)
        {
            if (!String.IsNullOrEmpty(pControl.Text.Trim()))
            {
                return String.Empty;
            }
            string vRowError = String.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, pName);
            errorProvider.SetError(pControl, vRowError);
            return vRowError + "\n";
        }
    }
}
