/*
 * Builds a batch of tax application records from salary results, inside an editor view whose data
 * source is a TaxApplyDataVirtual. The user enters a tax office number, unit number, starting
 * code, year, a begin and end year-month and optional pay dates, then picks employees into the
 * grid. SetDataSource validates the header through CheckData and asks ITaxApplyDataService for one
 * salary row per employee. It then fills the bound object's ActualDataEntities with one
 * TaxApplyData per employee whose taxable sum is positive, deriving each record's card kind with
 * GetIDCardKind and IsOverHalfYear. OnDataSourceChanged must have pointed the binding source at
 * that object before SetDataSource runs.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Text;
using System.Text.RegularExpressions;

using Peltelor.HR.DataEntities;
using Peltelor.HR.Services;
using Peltelor.Common;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 預估個稅資料表資料顯示和編輯的使用者界面。
    /// </summary>
    public class TaxApplyDataVirtualEditerView : HREditerView
    {
        #region InitializeComponent

        private System.Windows.Forms.ToolStripMenuItem _menuAdd;
        private Common.UI.PeltelorDateEdit ddeEndPayDate;
        private Common.UI.PeltelorDateEdit ddeBeginPayDate;
        private System.Windows.Forms.ToolStripMenuItem _menuDelete;
        /// <summary>
        /// Bound to the TaxApplyDataVirtual type at design time; OnDataSourceChanged replaces it
        /// with the view's actual object, and SetDataSource reads that object back from here.
        /// </summary>
        private System.Windows.Forms.BindingSource taxApplyDataVirtualBindingSource;
        /// <summary>
        /// Shows the per-control messages that CheckData sets on the header editors; its data
        /// source is the binding source above.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox grbEmps;
        /// <summary>
        /// 薪資結算要計算的員工列表。
        /// </summary>
        public Common.UI.PeltelorEditGrid degEmployees;
        public DevExpress.XtraGrid.Views.Grid.GridView grvEmployees;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Supplies the grid's rows from Employee entities; the three custom columns resolve Name
        /// from Department, Job and EmployeeState through the matching id columns. SetDataSource
        /// reads its DataSource as a BindingList of Employee.
        /// </summary>
        public Common.UI.DataEntityListView devEmployees;
        private System.Windows.Forms.GroupBox groupBox1;
        private Common.UI.PeltelorComboBox cmbEndMonth;
        private Common.UI.PeltelorComboBox cmbEndYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Common.UI.PeltelorComboBox cmbBeginMonth;
        private System.Windows.Forms.Label label1;
        private Common.UI.PeltelorComboBox cmbBeginYear;
        private System.Windows.Forms.Label lbYear;
        private Common.UI.PeltelorComboBox cmbYear;
        private Common.UI.PeltelorTextEdit txtCode;
        private Common.UI.PeltelorTextEdit txtTaxOrgNo;
        private System.Windows.Forms.Label lbTaxOrgNo;
        private System.Windows.Forms.Label lbUnitNo;
        private System.Windows.Forms.Label lbCode;
        private Common.UI.PeltelorTextEdit txtUnitNo;
        private System.Windows.Forms.Label label2;
        private Common.UI.DataEntityListView.Column DeptName;
        private Common.UI.DataEntityListView.Column JobName;
        private Common.UI.DataEntityListView.Column StateName;
        /// <summary>
        /// 附加到内容上下文菜单的菜单项。
        ///
        /// 应该在Load事件中完成向菜单中添加菜单项的过程。
        /// </summary>
        public ToolStripMenuItem MenuAdd
        {
            get { return _menuAdd; }
            // Assigning a new item here does not touch the context menu, which keeps the items
            // inserted by the constructor.
            set { _menuAdd = value; }
        }

        /// <summary>
        /// 附加到内容上下文菜单的菜单项。
        ///
        /// 应该在Load事件中完成向菜单中添加菜单项的过程。
        /// </summary>
        public ToolStripMenuItem MenuDelete
        {
            get { return _menuDelete; }
            set { _menuDelete = value; }
        }
        

        /// <summary>
        /// 初始化 TaxApplyDataVirtualEditerView 类的新实例。
        ///
        /// 使用这个类型的时候，应该在设计时子类化。
        /// </summary>
        public TaxApplyDataVirtualEditerView()
        {
            InitializeComponent();

            // The menu items are created in code rather than by the designer, so they exist only
            // once the constructor has run.
            _menuAdd = new ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_AddEmp);
            _menuDelete = new ToolStripMenuItem(Peltelor.HR.UI.Properties.Resources.Menu_DeleteText);

            degEmployees.ContextMenuStrip.Items.Insert(0, _menuAdd);
            degEmployees.ContextMenuStrip.Items.Insert(1, _menuDelete);
            // After the two inserts the grid's original items start at index 2, so index 3 is the
            // item that was originally second; for example [a, b, c] becomes [add, delete, a, b,
            // c] and b is removed.
            degEmployees.ContextMenuStrip.Items.RemoveAt(3);

            // Offers the ten years 2006 through 2015 as integer items in all three year boxes.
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

            // Defaults the range to the whole current year, January through December.
            int vYear = DateTime.Today.Year;
            cmbYear.EditValue = vYear;
            cmbBeginYear.EditValue = vYear;
            cmbEndYear.EditValue = vYear;
            cmbBeginMonth.EditValue = 1;
            cmbEndMonth.EditValue = 12;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source and error provider created in
            // InitializeComponent, so disposing it releases both.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Created in InitializeComponent and passed to the binding source and error provider as
        /// their container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary>
        /// 需要设计器支持的方法 - 不要使用代码编辑器修改
        /// 这个方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxApplyDataVirtualEditerView));
            this.taxApplyDataVirtualBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grbEmps = new System.Windows.Forms.GroupBox();
            this.degEmployees = new Peltelor.Common.UI.PeltelorEditGrid();
            this.devEmployees = new Peltelor.Common.UI.DataEntityListView();
            this.DeptName = new Peltelor.Common.UI.DataEntityListView.Column();
            this.JobName = new Peltelor.Common.UI.DataEntityListView.Column();
            this.StateName = new Peltelor.Common.UI.DataEntityListView.Column();
            this.grvEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ddeEndPayDate = new Peltelor.Common.UI.PeltelorDateEdit();
            this.ddeBeginPayDate = new Peltelor.Common.UI.PeltelorDateEdit();
            this.cmbEndMonth = new Peltelor.Common.UI.PeltelorComboBox();
            this.cmbEndYear = new Peltelor.Common.UI.PeltelorComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBeginMonth = new Peltelor.Common.UI.PeltelorComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBeginYear = new Peltelor.Common.UI.PeltelorComboBox();
            this.lbYear = new System.Windows.Forms.Label();
            this.cmbYear = new Peltelor.Common.UI.PeltelorComboBox();
            this.txtCode = new Peltelor.Common.UI.PeltelorTextEdit();
            this.txtTaxOrgNo = new Peltelor.Common.UI.PeltelorTextEdit();
            this.lbTaxOrgNo = new System.Windows.Forms.Label();
            this.lbUnitNo = new System.Windows.Forms.Label();
            this.lbCode = new System.Windows.Forms.Label();
            this.txtUnitNo = new Peltelor.Common.UI.PeltelorTextEdit();
            this.label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label6;
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxApplyDataVirtualBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.grbEmps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.degEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvEmployees)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddeEndPayDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddeEndPayDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddeBeginPayDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddeBeginPayDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxOrgNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitNo.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // splitContainer
            //
            this.splitContainer.Panel2Collapsed = true;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            // 
            // label5
            //
            label5 = new System.Windows.Forms.Label();
            label5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label6
            // 
            label6 = new System.Windows.Forms.Label();
            label6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            //
            // MainTabControl
            //
            resources.ApplyResources(this.MainTabControl, "MainTabControl");
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.Controls.Add(this.groupBox1);
            this.GeneralTabPage.Controls.Add(this.grbEmps);
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            // 
            // DetailTabControl
            // 
            resources.ApplyResources(this.DetailTabControl, "DetailTabControl");
            // 
            // taxApplyDataVirtualBindingSource
            // 
            this.taxApplyDataVirtualBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TaxApplyDataVirtual);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataSource = this.taxApplyDataVirtualBindingSource;
            // 
            // grbEmps
            // 
            resources.ApplyResources(this.grbEmps, "grbEmps");
            this.grbEmps.Controls.Add(this.degEmployees);
            this.grbEmps.Name = "grbEmps";
            this.grbEmps.TabStop = false;
            // 
            // degEmployees
            // 
            this.degEmployees.DataSource = this.devEmployees;
            resources.ApplyResources(this.degEmployees, "degEmployees");
            this.degEmployees.MainView = this.grvEmployees;
            this.degEmployees.Name = "degEmployees";
            this.degEmployees.ReadOnly = false;
            this.degEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvEmployees});
            // 
            // devEmployees
            // 
            this.devEmployees.CustomColumns.AddRange(new Peltelor.Common.UI.DataEntityListView.Column[] {
            this.DeptName,
            this.JobName,
            this.StateName});
            this.devEmployees.SourceType = typeof(Peltelor.HR.DataEntities.Employee);
            // 
            // DeptName
            // 
            this.DeptName.ColumnName = "DeptName";
            this.DeptName.RefTo = "Name";
            this.DeptName.RefToTypeKey = "Department";
            this.DeptName.SourceRefIdColumn = "DepartmentId";
            // 
            // JobName
            // 
            this.JobName.ColumnName = "JobName";
            this.JobName.RefTo = "Name";
            this.JobName.RefToTypeKey = "Job";
            this.JobName.SourceRefIdColumn = "JobId";
            // 
            // StateName
            // 
            this.StateName.ColumnName = "StateName";
            this.StateName.RefTo = "Name";
            this.StateName.RefToTypeKey = "EmployeeState";
            this.StateName.SourceRefIdColumn = "EmployeeStateId";
            // 
            // grvEmployees
            // 
            this.grvEmployees.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(226)))), ((int)(((byte)(227)))));
            this.grvEmployees.Appearance.EvenRow.Options.UseBackColor = true;
            this.grvEmployees.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.grvEmployees.GridControl = this.degEmployees;
            this.grvEmployees.Name = "grvEmployees";
            this.grvEmployees.OptionsBehavior.Editable = false;
            this.grvEmployees.OptionsDetail.EnableMasterViewMode = false;
            this.grvEmployees.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvEmployees.OptionsSelection.MultiSelect = true;
            this.grvEmployees.OptionsView.ColumnAutoWidth = false;
            this.grvEmployees.OptionsView.EnableAppearanceEvenRow = true;
            this.grvEmployees.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Code";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "CnName";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "DeptName";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "JobName";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "Date";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "StateName";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(label6);
            this.groupBox1.Controls.Add(this.ddeEndPayDate);
            this.groupBox1.Controls.Add(label5);
            this.groupBox1.Controls.Add(this.ddeBeginPayDate);
            this.groupBox1.Controls.Add(this.cmbEndMonth);
            this.groupBox1.Controls.Add(this.cmbEndYear);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbBeginMonth);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbBeginYear);
            this.groupBox1.Controls.Add(this.lbYear);
            this.groupBox1.Controls.Add(this.cmbYear);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.txtTaxOrgNo);
            this.groupBox1.Controls.Add(this.lbTaxOrgNo);
            this.groupBox1.Controls.Add(this.lbUnitNo);
            this.groupBox1.Controls.Add(this.lbCode);
            this.groupBox1.Controls.Add(this.txtUnitNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ddeEndPayDate
            // 
            this.ddeEndPayDate.EditValue = null;
            resources.ApplyResources(this.ddeEndPayDate, "ddeEndPayDate");
            this.ddeEndPayDate.Name = "ddeEndPayDate";
            this.ddeEndPayDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddeEndPayDate.Properties.Buttons"))))});
            this.ddeEndPayDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // ddeBeginPayDate
            // 
            this.ddeBeginPayDate.EditValue = null;
            resources.ApplyResources(this.ddeBeginPayDate, "ddeBeginPayDate");
            this.ddeBeginPayDate.Name = "ddeBeginPayDate";
            this.ddeBeginPayDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddeBeginPayDate.Properties.Buttons"))))});
            this.ddeBeginPayDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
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
            this.label4.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Red;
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
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbBeginYear
            // 
            resources.ApplyResources(this.cmbBeginYear, "cmbBeginYear");
            this.cmbBeginYear.Name = "cmbBeginYear";
            this.cmbBeginYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBeginYear.Properties.Buttons"))))});
            // 
            // lbYear
            // 
            this.lbYear.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbYear, "lbYear");
            this.lbYear.Name = "lbYear";
            // 
            // cmbYear
            // 
            resources.ApplyResources(this.cmbYear, "cmbYear");
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbYear.Properties.Buttons"))))});
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.MaxLength = 200;
            // 
            // txtTaxOrgNo
            // 
            resources.ApplyResources(this.txtTaxOrgNo, "txtTaxOrgNo");
            this.txtTaxOrgNo.Name = "txtTaxOrgNo";
            this.txtTaxOrgNo.Properties.MaxLength = 200;
            // 
            // lbTaxOrgNo
            // 
            this.lbTaxOrgNo.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbTaxOrgNo, "lbTaxOrgNo");
            this.lbTaxOrgNo.Name = "lbTaxOrgNo";
            // 
            // lbUnitNo
            // 
            this.lbUnitNo.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbUnitNo, "lbUnitNo");
            this.lbUnitNo.Name = "lbUnitNo";
            // 
            // lbCode
            // 
            this.lbCode.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lbCode, "lbCode");
            this.lbCode.Name = "lbCode";
            // 
            // txtUnitNo
            // 
            resources.ApplyResources(this.txtUnitNo, "txtUnitNo");
            this.txtUnitNo.Name = "txtUnitNo";
            this.txtUnitNo.Properties.MaxLength = 200;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // TaxApplyDataVirtualEditerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DetailTabControlCollapsed = true;
            this.Name = "TaxApplyDataVirtualEditerView";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taxApplyDataVirtualBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.grbEmps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.degEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvEmployees)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddeEndPayDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddeEndPayDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddeBeginPayDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddeBeginPayDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeginYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxOrgNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// 引发 <see cref="E:System.Windows.Forms.Control.DataSourceChanged"></see> 事件。
        /// </summary>
        /// <param name="e">包含事件数据的 <see cref="T:System.EventArgs"></see>。</param>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // Repointing here keeps the error provider and SetDataSource working on the same
            // object the view is showing; SetDataSource casts this value to TaxApplyDataVirtual.
            this.taxApplyDataVirtualBindingSource.DataSource = this.DataSource;

            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// 结束当前的数据绑定。
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();

            // Runs after the base call so any pending edit in the binding source is committed to
            // the current object as well.
            this.taxApplyDataVirtualBindingSource.EndEdit();
        }

        /// <summary>
        /// 检查界面上的数据是否有效。
        /// </summary>
        /// <returns></returns>
        public bool CheckData()
        {
            // Only checks that each of the eight header inputs has non-empty text, not that it is
            // numeric; the pay dates are not checked. Every failure is collected so the user sees
            // all missing fields at once.
            bool vResult = true;
            // Clears marks from a previous run so fields the user has since filled stop showing an
            // error.
            errorProvider.Clear();

            string vError = String.Empty;
            string vRowError = String.Empty;
            if (String.IsNullOrEmpty(this.txtTaxOrgNo.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_TaxOrgNo);
                vError += vRowError + "\n";
                errorProvider.SetError(txtTaxOrgNo, vRowError);
            }

            if (String.IsNullOrEmpty(this.txtUnitNo.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_UnitNo);
                vError += vRowError + "\n";
                errorProvider.SetError(txtUnitNo, vRowError);
            }

            if (String.IsNullOrEmpty(this.txtCode.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Code);
                vError += vRowError + "\n";
                errorProvider.SetError(txtCode, vRowError);
            }

            if (String.IsNullOrEmpty(this.cmbYear.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Year);
                vError += vRowError + "\n";
                errorProvider.SetError(cmbYear, vRowError);
            }
            
            if (String.IsNullOrEmpty(this.cmbBeginYear.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_BeginYear);
                vError += vRowError + "\n";
                errorProvider.SetError(cmbBeginYear, vRowError);
            }
            
            if (String.IsNullOrEmpty(this.cmbBeginMonth.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_BeginMonth);
                vError += vRowError + "\n";
                errorProvider.SetError(cmbBeginMonth, vRowError);
            }
            
            if (String.IsNullOrEmpty(this.cmbEndYear.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_EndYear);
                vError += vRowError + "\n";
                errorProvider.SetError(cmbEndYear, vRowError);
            }
            
            if (String.IsNullOrEmpty(this.cmbEndMonth.Text))
            {
                vRowError = String.Format(HR.UI.Properties.Resources.Error_Null, Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_EndMonth);
                vError += vRowError + "\n";
                errorProvider.SetError(cmbEndMonth, vRowError);
            }

            // vError is non-empty exactly when at least one check failed, and the single message
            // box lists one line per missing field.
            if (!String.IsNullOrEmpty(vError))
            {
                vResult = false;
                MessageBox.Show(vError, Peltelor.HR.UI.Properties.Resources.MsgBox_Caption);
            }            
            return vResult;
        }

        /// <summary>
        /// 设置视图数据源
        /// </summary>
        public void SetDataSource()
        {
            try
            {
                #region 验证数据

                // CheckData has already shown its message, so this returns without further notice.
                if (!this.CheckData())
                {
                    return;
                }

                // Typed text that is not a number makes int.Parse throw; the exception is caught
                // at the end of this method and shown.
                int vBeginYear = int.Parse(cmbBeginYear.Text);
                int vBeginMonth = int.Parse(cmbBeginMonth.Text);
                int vEndYear = int.Parse(cmbEndYear.Text);
                int vEndMonth = int.Parse(cmbEndMonth.Text);
                // Both dates fall on day 1, so the comparison is by year and month only: 2014-03
                // to 2014-03 passes, 2014-04 to 2014-03 is rejected.
                DateTime vBeginDate = new DateTime(vBeginYear, vBeginMonth, 1);
                DateTime vEndDate = new DateTime(vEndYear, vEndMonth, 1);

                if (vEndDate < vBeginDate)
                {
                    throw new BusinessRuleException(Peltelor.HR.UI.Properties.Resources.TaxApplyData_EndDateLessThanBeginDate);
                }

                // A data source that is not a BindingList of Employee is treated the same as an
                // empty selection.
                BindingList<Employee> vEmployees = this.devEmployees.DataSource as BindingList<Employee>;
                if (vEmployees == null || vEmployees.Count == 0)
                {
                    throw new Exception("請選擇員工!");
                }

                ITaxApplyDataService vTAService = Factory.GetService<ITaxApplyDataService>();
                // Each id is passed to the service once; List.Contains is a linear scan, so this
                // loop grows with the square of the employee count.
                List<string> vEmployeeIds = new List<string>();
                foreach (Employee vEmployee in vEmployees)
                {
                    if (!vEmployeeIds.Contains(vEmployee.EmployeeId)) vEmployeeIds.Add(vEmployee.EmployeeId);
                }

                #endregion

                #region 准备和计算数据

                // The as cast relies on OnDataSourceChanged having set a TaxApplyDataVirtual;
                // anything else yields null here.
                TaxApplyDataVirtual vTaxApplyDataVirtual = this.taxApplyDataVirtualBindingSource.DataSource as TaxApplyDataVirtual;

                // Clearing first makes a second run replace the previous batch instead of
                // appending to it.
                if (vTaxApplyDataVirtual.ActualDataEntities != null && vTaxApplyDataVirtual.ActualDataEntities.Count > 0)
                {
                    vTaxApplyDataVirtual.ActualDataEntities.Clear();
                }

                string vCode = txtCode.Text;
                int vCount = 0;
                // vStart is the digit count of the employee total plus one, and vStr ends up with
                // vStart zeros. For 25 employees vStart is 3 and vStr is "000"; the code
                // "TX2014001" then splits into prefix "TX2014" and counter 1, giving TX2014001,
                // TX2014002 and so on.
                int vStart = vEmployees.Count.ToString().Length + 1;
                string vStr = "0";
                for (int i = 0; i < vStart - 1; i++)
                {
                    vStr += "0";
                }

                // A code shorter than vStart, or whose last vStart characters do not parse as an
                // int, is rejected before the service is called.
                if (vCode.Length < vStart || !int.TryParse(vCode.Substring(vCode.Length - vStart), out vCount))
                {
                    throw new BusinessRuleException(HR.UI.Properties.Resources.TaxApplyData_AutoCodeNumError);
                }

                string vTempCode = vCode.Substring(0, vCode.Length - vStart);
                // The two pay dates are passed as whatever the date edits hold, together with the
                // deduplicated ids and the year-month range.
                DataTable vDataTable = vTAService.GetDataFromSalaryResult(vEmployeeIds.ToArray(),
                    vBeginYear,
                    vBeginMonth,
                    vEndYear,
                    vEndMonth,
                    this.ddeBeginPayDate.DateTime,
                    this.ddeEndPayDate.DateTime);

                // Only the first row for each EmployeeId is kept; later rows with the same id are
                // ignored.
                Dictionary<string, DataRow> vDataRowDic = new Dictionary<string, DataRow>();
                foreach (DataRow vDataRow in vDataTable.Rows)
                {
                    if (!vDataRowDic.ContainsKey(vDataRow["EmployeeId"].ToString()))
                    {
                        vDataRowDic.Add(vDataRow["EmployeeId"].ToString(), vDataRow);                        
                    }
                }

                StringBuilder vErrorEmployee = new StringBuilder();
                // This loops over the grid list rather than the deduplicated ids, so an employee
                // listed twice gets two records with consecutive codes.
                foreach (Employee vEmployee in vEmployees)
                {
                    // Employees with no salary row are skipped without a message and do not use up
                    // a code number.
                    if (vDataRowDic.ContainsKey(vEmployee.EmployeeId))
                    {
                        DataRow vDataRow = vDataRowDic[vEmployee.EmployeeId];
                        // Skipping a non-positive taxable sum also keeps the divisor in the
                        // TaxRate line positive. Skipped rows do not advance vCount, so the
                        // created codes stay consecutive.
                        if (decimal.Parse(vDataRow["TaxAbleSum"].ToString()) <= 0)
                            continue;
                        TaxApplyData vTaxApplyData = new TaxApplyData();
                        vTaxApplyData.TaxApplyDataId = Guid.NewGuid().ToString();
                        // Counters wider than the format still print in full, for example 1000
                        // with "000" gives "1000".
                        vTaxApplyData.Code = vTempCode + vCount.ToString(vStr);
                        vCount++;
                        vTaxApplyData.EmployeeId = vEmployee.EmployeeId;
                        // Year comes from its own box and is independent of the begin and end
                        // range.
                        vTaxApplyData.Year = int.Parse(this.cmbYear.Text);
                        vTaxApplyData.TaxOrgNo = this.txtTaxOrgNo.Text;
                        vTaxApplyData.UnitNo = this.txtUnitNo.Text;
                        vTaxApplyData.NoteType = "NoteType_0";
                        vTaxApplyData.VoucherFormat = "VoucherFormat_50";
                        //针对台湾籍员工 如果身份证不是规则的 记录为异常
                        if (vEmployee.CountryId == "TW" && vEmployee.IDCardKindId == "IDCardKind_001")
                        {
                            // Only Taiwan employees with card kind IDCardKind_001 are
                            // pattern-checked. A failing number still produces a record and is
                            // also listed in the warning shown after the loop.
                            vTaxApplyData.ErrorRemark = GetErrorRemark(vEmployee.IDCardNo);
                            if (vTaxApplyData.ErrorRemark == "ErrorRemark_A")
                            {
                                // The name in the warning comes from the salary row, not from the
                                // Employee entity.
                                vErrorEmployee.AppendFormat(HR.UI.Properties.Resources.TaxApplyData_IDCardNoError, vDataRow["EmpName"].ToString());
                                vErrorEmployee.AppendFormat("\n");
                            }
                        }
                        else
                        {
                            vTaxApplyData.ErrorRemark = "ErrorRemark_0";
                        }

                        // IsOverHalfYear compares the employee's Date with vEndDate, which is the
                        // first day of the end month.
                        vTaxApplyData.IDCardKind = this.GetIDCardKind(vEmployee.CountryId, vEmployee.IDCardKindId, vEmployee.IDCardNo, IsOverHalfYear(vEmployee.Date, vEndDate), vEmployee.TWTaxTypeId);
                        //证件类型为 TaxCardKind_6 或 TaxCardKind_8 时不记录证件号
                        if (vTaxApplyData.IDCardKind == "TaxCardKind_6"
                            || vTaxApplyData.IDCardKind == "TaxCardKind_8")
                        {
                            vTaxApplyData.IDCardNo = String.Empty;
                        }
                        else
                        {
                            vTaxApplyData.IDCardNo = vEmployee.IDCardNo;
                        }

                        vTaxApplyData.BeginYear = vBeginYear;
                        vTaxApplyData.BeginMonth = vBeginMonth;
                        vTaxApplyData.EndYear = vEndYear;
                        vTaxApplyData.EndMonth = vEndMonth;
                        //修改为自动取数
                        vTaxApplyData.IsAuto = true;

                        //如果是台湾的证件类别，则不保存国籍
                        vTaxApplyData.CountryId = vTaxApplyData.IDCardKind == "TaxCardKind_0" || vTaxApplyData.IDCardKind == "TaxCardKind_1" ? null : vEmployee.CountryId;

                        // Columns are turned into strings before parsing, so a DBNull becomes an
                        // empty string and decimal.Parse throws; the catch below reports it, and
                        // the records added before that row stay in ActualDataEntities.
                        vTaxApplyData.GeneralCode = vDataRow["GeneralCode"].ToString();
                        vTaxApplyData.TaxAbleSum = decimal.Parse(vDataRow["TaxAbleSum"].ToString());
                        vTaxApplyData.TaxSum = decimal.Parse(vDataRow["TaxSum"].ToString());
                        vTaxApplyData.AfterTaxSum = decimal.Parse(vDataRow["AfterTaxSum"].ToString());
                        // For example, a tax of 1500 on 10000 gives 0.15. Math.Round on a decimal
                        // rounds halves to even, so 0.125 becomes 0.12.
                        vTaxApplyData.TaxRate = Math.Round(vTaxApplyData.TaxSum / vTaxApplyData.TaxAbleSum, 2);
                        vTaxApplyData.SelfPensionSum = decimal.Parse(vDataRow["SelfPensionSum"].ToString());
                        vTaxApplyData.EmpCode = vDataRow["EmpCode"].ToString();
                        vTaxApplyData.EmpName = vDataRow["EmpName"].ToString();
                        vTaxApplyData.CorporationId = vDataRow["CorporationId"].ToString();
                        vTaxApplyData.CorpCode = vDataRow["CorpCode"].ToString();
                        vTaxApplyData.Location = vDataRow["Location"].ToString();
                        vTaxApplyData.Address = vDataRow["Address"].ToString();
                        vTaxApplyDataVirtual.ActualDataEntities.Add(vTaxApplyData);
                    }
                }

                // The warning appears only after every record has been built, and the records with
                // irregular numbers are kept.
                if (!String.IsNullOrEmpty(vErrorEmployee.ToString()))
                {
                    MessageBox.Show(vErrorEmployee.ToString());
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Every failure, including the business rule checks above, is reported here and
                // the method returns normally. Any entities added before the failure remain.
                Factory.GetService<Common.UI.IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// 检查台湾籍员工的身份证号是否符合规则
        /// </summary>
        /// <param name="pIDCardNo"></param>
        /// <returns></returns>
        private string GetErrorRemark(string pIDCardNo)
        {
            // The pattern requires the whole number to be one or more ASCII letters followed by
            // exactly nine digits; nine digits with no leading letter, or a tenth digit, gives
            // ErrorRemark_A. A null number makes Regex.IsMatch throw.
            string vResult = "ErrorRemark_0";

            string vPattern = @"^[a-zA-Z]+\d{9}$"; 
            Regex vRegex = new Regex(vPattern);
            if (!vRegex.IsMatch(pIDCardNo))
            {
                vResult = "ErrorRemark_A";
            }
            return vResult;
        }

        /// <summary>
        /// The branches are tested in order and the first match wins. Taiwan always ends in
        /// TaxCardKind_0 or _1, and pIDCardNo.Length is read only for other countries. Because the
        /// TaxCardKind_3 test ignores country, a CN employee with kind IDCardKind_001, an
        /// 18-character number, over half a year and a tax type other than TWTaxType_006 gets
        /// TaxCardKind_3 rather than _5.
        /// </summary>
        private string GetIDCardKind(string pCountryId, string pIDCardKind, string pIDCardNo, bool pIsOverHalfYear, string pTWTaxTypeId)
        {
            // "TaxCardKind_0": "台湾、居留签证"; 
            // "TaxCardKind_1": "台湾、COI"; 
            // "TaxCardKind_3": "台湾、外籍护照";
            // "TaxCardKind_5": "中国、居留证";
            // "TaxCardKind_6": "中国、港澳通行证";
            // "TaxCardKind_7": "中国、外国人居留签证";
            // "TaxCardKind_8": "中国、外国人居留签证（居留半年以上）";
            string vResult = "";
            // 若国籍是“台湾”，且不是COI的话， 则证件类型代码为“台湾、居留签证”
            if (pCountryId == "TW" && pIDCardKind != "IDCardKind_002")
            {
                vResult = "TaxCardKind_0";
            }
            // 若国籍是“台湾”，且是COI的话， 则证件类型代码为“台湾、COI”
            else if (pCountryId == "TW" && pIDCardKind == "IDCardKind_002")
            {
                vResult = "TaxCardKind_1";
            }
            //若证件类型不是“异常”，且员工证件号长度大于8位，且居留半年以上（ 包括了COI, 和不是COI ）的话，
            //则证件类型代码为“台湾、外国护照”
            else if (pIDCardKind != "IDCardKind_003" && pIDCardNo.Length > 8 
                && pIsOverHalfYear == true && pTWTaxTypeId != "TWTaxType_006")
            {
                vResult = "TaxCardKind_3";
            }
            else if (pCountryId == "CN" && pIDCardKind != "IDCardKind_002")
            {
                vResult = "TaxCardKind_5";
            }
            else if (pCountryId == "CN" && pIDCardKind == "IDCardKind_002")
            {
                vResult = "TaxCardKind_6";
            }
            else if (pCountryId != "CN"
                    && pIDCardKind != "IDCardKind_003"
                    && pIDCardNo.Length > 8 
                    && (pIsOverHalfYear == false || pTWTaxTypeId != "TWTaxType_006"))
            {
                // A non-CN employee reaching here with a number longer than 8 characters has
                // failed the _3 test, so either under half a year or tax type TWTaxType_006 holds.
                // Kind IDCardKind_001, 10 characters, over half a year and TWTaxType_006 fails
                // this test too and falls to TaxCardKind_8.
                vResult = "TaxCardKind_7";
            }
            else
            {
                // Also reached by any non-CN number of 8 characters or fewer, and by kind
                // IDCardKind_003.
                vResult = "TaxCardKind_8";
            }
            return vResult;
        }

        /// <summary>
        /// 判断员工是否居留半年以上。
        /// 1. 在職半年: endDate 在 min + 183日（ 半年： 365/2 = 182.5 ） 之内的
        /// 2. 居留半年以上: endDate 大于 min + 183日（ 半年： 365/2 = 182.5 ）， 或者 endDate的月份大于 6月份的，
        /// 即endDate含有7、8、9、10、11、12的月份。
        /// </summary>
        /// <param name="pDate"></param>
        /// <param name="pEndDate"></param>
        /// <returns></returns>
        private bool IsOverHalfYear(DateTime pDate, DateTime pEndDate)
        {
            // Same year: March 1 to September 1 is 184 days, which is over 183 and so counts as
            // over half a year. A pDate later than pEndDate in that year gives a negative day
            // count and false. Different years: only the end month matters, so an end date in July
            // or later gives true whatever the year of pDate.
            bool vResult = true;
            if (pDate.Year == pEndDate.Year)
            {
                if ((pEndDate - pDate).Days <= 183)
                {
                    vResult = false;
                }
            }
            else
            {
                if (pEndDate.Month <= 6)
                {
                    vResult = false;                
                }
            }
            return vResult;
        }
    }
}
