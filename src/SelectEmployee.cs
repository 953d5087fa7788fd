/*
 * Dialog that lists employees from IEmployeeServiceEx in a read-only grid and returns the
 * EmployeeId values of the selected rows in Employees. The list loads in OnLoad, and it reloads
 * when chkIncludeDimission changes after the handle exists. OK, Enter or a double-click on a data
 * row collects the selection and closes the dialog with DialogResult.OK. In single-select mode the
 * grid's MultiSelect is turned off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.Torridity;
using Peltelor.HR.Services;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 选择员工的对话框: 列出员工 (编号、姓名、部门), 可多选; Employees 为选中员工的 EmployeeId。
    /// </summary>
    public class SelectEmployee : Form
    {
        private bool vIsSingleSelect;
        private SecurityInfo vSecurityInfo;
        private CheckBox chkIncludeDimission;
        private DataGridView grdEmployees;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colCnName;
        private DataGridViewTextBoxColumn colDeptName;
        private Button btnOK;
        private Button btnCancel;

        public SelectEmployee(bool pIsSingleSelect, SecurityInfo pSecurityInfo)
        {
            this.vIsSingleSelect = pIsSingleSelect;
            this.vSecurityInfo = pSecurityInfo;
            InitializeComponent();
            // This is set after InitializeComponent because the grid exists only from then on.
            this.grdEmployees.MultiSelect = !pIsSingleSelect;
        }

        /// <summary>
        /// 是否包括离职员工.
        /// </summary>
        public bool IsIncludeDimssion
        {
            get { return this.chkIncludeDimission.Checked; }
            set { this.chkIncludeDimission.Checked = value; }
        }

        /// <summary>
        /// 是否显示员工页.
        /// </summary>
        public bool ShowATPage { get; set; }

        /// <summary>
        /// 选中员工的 EmployeeId.
        /// </summary>
        public string[] Employees { get; private set; }

        private void InitializeComponent()
        {
            this.chkIncludeDimission = new CheckBox();
            this.grdEmployees = new DataGridView();
            this.colCode = new DataGridViewTextBoxColumn();
            this.colCnName = new DataGridViewTextBoxColumn();
            this.colDeptName = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmployees)).BeginInit();
            this.SuspendLayout();
            // 
            // chkIncludeDimission
            // 
            this.chkIncludeDimission.AutoSize = true;
            this.chkIncludeDimission.Location = new System.Drawing.Point(12, 12);
            this.chkIncludeDimission.Name = "chkIncludeDimission";
            this.chkIncludeDimission.Text = Peltelor.HR.UI.Properties.Resources.SelectEmployee_IncludeDimission;
            this.chkIncludeDimission.CheckedChanged += new EventHandler(this.chkIncludeDimission_CheckedChanged);
            // 
            // grdEmployees
            // 
            this.grdEmployees.AllowUserToAddRows = false;
            this.grdEmployees.AllowUserToDeleteRows = false;
            this.grdEmployees.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdEmployees.AutoGenerateColumns = false;
            this.grdEmployees.Columns.AddRange(new DataGridViewColumn[] { this.colCode, this.colCnName, this.colDeptName });
            this.grdEmployees.Location = new System.Drawing.Point(12, 38);
            this.grdEmployees.Name = "grdEmployees";
            this.grdEmployees.ReadOnly = true;
            this.grdEmployees.RowHeadersVisible = false;
            this.grdEmployees.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdEmployees.Size = new System.Drawing.Size(410, 280);
            this.grdEmployees.CellDoubleClick += new DataGridViewCellEventHandler(this.grdEmployees_CellDoubleClick);
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            this.colCode.HeaderText = Peltelor.HR.UI.Properties.Resources.Employee_Code;
            this.colCode.Name = "colCode";
            // 
            // colCnName
            // 
            this.colCnName.DataPropertyName = "CnName";
            this.colCnName.HeaderText = Peltelor.HR.UI.Properties.Resources.Employee_CnName;
            this.colCnName.Name = "colCnName";
            // 
            // colDeptName
            // 
            this.colDeptName.DataPropertyName = "DeptName";
            this.colDeptName.HeaderText = Peltelor.HR.UI.Properties.Resources.Employee_DeptName;
            this.colDeptName.Name = "colDeptName";
            this.colDeptName.Width = 150;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(266, 326);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = Peltelor.HR.UI.Properties.Resources.Button_OK;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(347, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = Peltelor.HR.UI.Properties.Resources.Button_Cancel;
            // 
            // SelectEmployee
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 361);
            this.Controls.Add(this.chkIncludeDimission);
            this.Controls.Add(this.grdEmployees);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "SelectEmployee";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Peltelor.HR.UI.Properties.Resources.SelectEmployee_Caption;
            ((System.ComponentModel.ISupportInitialize)(this.grdEmployees)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.LoadEmployees();
        }

        /// <summary>
        /// 读取员工列表.
        /// </summary>
        private void LoadEmployees()
        {
            this.grdEmployees.DataSource = Factory.GetService<IEmployeeServiceEx>().GetEmployeeList(this.IsIncludeDimssion);
        }

        private void chkIncludeDimission_CheckedChanged(object sender, EventArgs e)
        {
            // Setting IsIncludeDimssion before the dialog is shown also fires this handler, and
            // this check leaves the first load to OnLoad so the service is not called twice.
            if (this.IsHandleCreated)
            {
                this.LoadEmployees();
            }
        }

        private void grdEmployees_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.btnOK_Click(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> vIds = new List<string>();
            foreach (DataGridViewRow vRow in this.grdEmployees.Rows)
            {
                if (vRow.Selected)
                {
                    // Each bound item is expected to be a DataRowView with an EmployeeId column,
                    // which is read even though no grid column shows it. Rows are walked in grid
                    // order, not in the order they were clicked.
                    vIds.Add(((DataRowView)vRow.DataBoundItem)["EmployeeId"].ToString());
                }
            }
            // With no row selected, Employees becomes an empty array and the dialog still closes
            // with OK.
            this.Employees = vIds.ToArray();
            this.DialogResult = DialogResult.OK;
        }
    }
}
