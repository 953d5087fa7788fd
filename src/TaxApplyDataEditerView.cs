/*
 * Editor that builds one label and one editor per entry of vFields at run time and binds each
 * editor to a BindingSource of TaxApplyData. Setting DataSource rebinds the source, and EndEdit
 * commits pending edits. CheckBeforeSave finds the first four fields' editors through vEditors and
 * throws BusinessRuleException when any of them is blank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 個人所得稅申報資料的顯示和編輯界面: 每個欄位一個標籤和編輯框, 以 BindingSource 綁定。
    /// </summary>
    public class TaxApplyDataEditerView : HREditerView
    {
        /// <summary>
        /// 編輯的欄位, 前四個為必填。
        /// </summary>
        private static readonly string[] vFields = { "TaxOrgNo", "UnitNo", "Code", "Year", "EmpCode", "EmpName",
            "BeginYear", "BeginMonth", "EndYear", "EndMonth", "NoteType", "VoucherFormat", "IDCardKind", "IDCardNo",
            "ErrorRemark", "CountryId", "GeneralCode", "CorpCode", "Location", "Address", "TaxAbleSum", "TaxSum",
            "AfterTaxSum", "TaxRate", "SelfPensionSum", "IsAuto" };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource taxApplyDataBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Dictionary<string, Control> vEditors = new Dictionary<string, Control>();

        public TaxApplyDataEditerView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fields are laid out in two columns 300 pixels apart, with rows 27 pixels apart: field i
        /// goes to column i % 2 and row i / 2. For example, index 5 (EmpName) sits at (312, 66).
        /// IsAuto gets a CheckBox bound to Checked, every other field gets a PeltelorTextEdit bound
        /// to EditValue, and the first four labels are red.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.taxApplyDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.GeneralTabPage.SuspendLayout();
            this.SuspendLayout();
            this.taxApplyDataBindingSource.DataSource = typeof(Peltelor.HR.DataEntities.TaxApplyData);
            this.errorProvider.ContainerControl = this;
            for (int i = 0; i < vFields.Length; i++)
            {
                System.Drawing.Point vLocation = new System.Drawing.Point(12 + i % 2 * 300, 12 + i / 2 * 27);
                Label vLabel = new Label();
                vLabel.AutoSize = true;
                vLabel.ForeColor = i < 4 ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
                vLabel.Location = new System.Drawing.Point(vLocation.X, vLocation.Y + 3);
                vLabel.Name = "lb" + vFields[i];
                vLabel.Text = Caption(vFields[i]);
                Control vEditor = vFields[i] == "IsAuto" ? (Control)new CheckBox() : new PeltelorTextEdit();
                vEditor.DataBindings.Add(new Binding(vEditor is CheckBox ? "Checked" : "EditValue", this.taxApplyDataBindingSource, vFields[i], true, DataSourceUpdateMode.OnPropertyChanged));
                vEditor.Location = new System.Drawing.Point(vLocation.X + 110, vLocation.Y);
                vEditor.Name = (vEditor is CheckBox ? "chk" : "txt") + vFields[i];
                vEditor.Size = new System.Drawing.Size(160, 21);
                this.GeneralTabPage.Controls.Add(vLabel);
                this.GeneralTabPage.Controls.Add(vEditor);
                this.vEditors.Add(vFields[i], vEditor);
            }
            this.GeneralTabPage.AutoScroll = true;
            this.GeneralTabPage.Text = Peltelor.HR.UI.Properties.Resources.TaxApplyData_General;
            this.DetailTabControlCollapsed = true;
            this.Name = "TaxApplyDataEditerView";
            this.Size = new System.Drawing.Size(620, 400);
            this.GeneralTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 欄位的標題。
        /// </summary>
        private static string Caption(string pField)
        {
            return Peltelor.HR.UI.Properties.Resources.ResourceManager.GetString("Browse_QueryView_TaxApplyData_" + pField);
        }

        /// <summary>
        /// 綁定新的資料。
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // With a null DataSource, the source goes back to the TaxApplyData type, so the
            // bindings keep their schema without holding a record.
            this.taxApplyDataBindingSource.DataSource = this.DataSource ?? typeof(Peltelor.HR.DataEntities.TaxApplyData);
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// 结束当前的数据绑定。
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            this.taxApplyDataBindingSource.EndEdit();
        }

        /// <summary>
        /// 保存前檢查必填欄位 (稽徵機關、單位、流水號、年度), 有空白時標示錯誤並拋出 BusinessRuleException, 以停止保存。
        /// </summary>
        public void CheckBeforeSave()
        {
            errorProvider.Clear();
            string vErorr = String.Empty;
            for (int i = 0; i < 4; i++)
            {
                Control vEditor = this.vEditors[vFields[i]];
                // This checks the editor's displayed Text rather than the bound value, and text
                // made only of whitespace counts as blank.
                if (String.IsNullOrEmpty(vEditor.Text.Trim()))
                {
                    string vRowError = String.Format(Peltelor.HR.UI.Properties.Resources.Error_Null, Caption(vFields[i]));
                    vErorr += vRowError + "\n";
                    errorProvider.SetError(vEditor, vRowError);
                }
            }

            if (!String.IsNullOrEmpty(vErorr))
            {
                // One exception carries every blank field, one line each. Because errorProvider
                // was cleared first, fields that have been filled in lose their icons.
                throw new BusinessRuleException(vErorr);
            }
        }
    }
}
