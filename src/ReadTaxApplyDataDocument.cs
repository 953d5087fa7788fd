/*
 * Document window for the ReadTaxApplyData type that holds one editor view filling the window. The
 * constructor hides the document selector and hooks the controller's Saving event, so every save
 * through the controller first runs the view's CheckBeforeSave.
 */
using System;
using Peltelor.Common.UI;
using Peltelor.HR.Business.TaxApplyData;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 选择导出个人所得税申报表文档窗口
    /// </summary>
    public class ReadTaxApplyDataDocument : PeltelorDocumentWindow
    {
        /// <summary>
        /// Built in InitializeComponent and also handed to the base class as EditerView, so the
        /// base window and the Saving handler work on this one view.
        /// </summary>
        private ReadTaxApplyDataEditerView readTaxApplyDataEditerView1;

        public override string TypeKey
        {
            get
            {
                return "ReadTaxApplyData";
            }
        }

        public override string HelpKey
        {
            get { return "ReadTaxApplyData"; }
        }

        public ReadTaxApplyDataDocument()
        {
            InitializeComponent();
            base.SelectDocumentControlVisible = false;//去掉导航栏
            //控制器保存时调用
            Controller.Saving += new EventHandler(Controller_Saving);
        }


        void Controller_Saving(object sender, EventArgs e)
        {
            //调用View中的验证方法
            readTaxApplyDataEditerView1.CheckBeforeSave();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.readTaxApplyDataEditerView1 = new ReadTaxApplyDataEditerView();
            this.SuspendLayout();
            //
            // ReadTaxApplyDataEditerView1
            this.readTaxApplyDataEditerView1.DataSource = null;
            this.readTaxApplyDataEditerView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.readTaxApplyDataEditerView1.Name = "ReadTaxApplyDataEditerView1";
            this.readTaxApplyDataEditerView1.Readonly = false;
            this.readTaxApplyDataEditerView1.TabIndex = 0;

            this.Controls.Add(this.readTaxApplyDataEditerView1);
            base.EditerView = this.readTaxApplyDataEditerView1;

            Name = "ReadTaxApplyDataDocument";
            base.Controls.SetChildIndex(this.readTaxApplyDataEditerView1, 0);
            this.readTaxApplyDataEditerView1.ResumeLayout(false);
            Size = new System.Drawing.Size(442, 422);
            ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code
    }

}
