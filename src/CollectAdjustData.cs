/*
 * Dialog that asks for a year and passes it to ITaxApplyDataService.CollectAdjustData. The combo
 * offers 2006 through the current year and starts on the current year. DialogResult becomes OK
 * only after the call succeeds, so a failure is shown through IShowExceptionService and leaves the
 * dialog open.
 */
using System;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.HR.Services;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 重新汇总个人所得税申报资料: 询问年度, 确定时由服务依薪资结果重算该年度各记录的金额。
    /// </summary>
    public class CollectAdjustData : Form
    {
        private Label lbYear;
        private PeltelorComboBox cmbYear;
        private Button btnOK;
        private Button btnCancel;

        public CollectAdjustData()
        {
            InitializeComponent();
            for (int i = 2006; i <= DateTime.Today.Year; i++)
            {
                cmbYear.Properties.Items.Add(i);
            }
            cmbYear.EditValue = DateTime.Today.Year;
        }

        private void InitializeComponent()
        {
            this.lbYear = new Label();
            this.cmbYear = new PeltelorComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbYear
            // 
            this.lbYear.AutoSize = true;
            this.lbYear.ForeColor = System.Drawing.Color.Red;
            this.lbYear.Location = new System.Drawing.Point(12, 19);
            this.lbYear.Name = "lbYear";
            this.lbYear.Text = Peltelor.HR.UI.Properties.Resources.Browse_QueryView_TaxApplyData_Year;
            // 
            // cmbYear
            // 
            this.cmbYear.Location = new System.Drawing.Point(90, 16);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(120, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(54, 54);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = Peltelor.HR.UI.Properties.Resources.Button_OK;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(135, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = Peltelor.HR.UI.Properties.Resources.Button_Cancel;
            // 
            // CollectAdjustData
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(240, 92);
            this.Controls.Add(this.lbYear);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectAdjustData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Peltelor.HR.UI.Properties.Resources.CollectAdjustData_Caption;
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // cmbYear.Text is parsed as an int, so text that is not a number throws
                // FormatException and is handled by the catch below.
                Factory.GetService<ITaxApplyDataService>().CollectAdjustData(int.Parse(this.cmbYear.Text));
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }
    }
}
