/*
 * Shows one TaxApplyData record in a document window filled by a single TaxApplyDataEditerView.
 * The constructor builds the editor and then subscribes to the controller's Saving event, so the
 * editor's CheckBeforeSave runs on every save.
 */
namespace Peltelor.HR.UI
{
	using System;
	using System.Windows.Forms;
	using Peltelor.Common.UI;
	using System.Drawing;


    /// <summary>
    /// PELTELOR 主窗口, TaxApplyData.
    /// </summary>
    public class TaxApplyDataDocument : Peltelor.Common.UI.PeltelorDocumentWindow
    {
        private TaxApplyDataEditerView taxApplyDataEditerView1;

        /// <summary>
        /// 模块业务及编辑窗口关键词.
        /// </summary>
        public override string TypeKey
        {
            get
            {
                return "TaxApplyData";
            }
        }

        /// <summary>
        /// 帮助文件主题.
        /// </summary>
        public override string HelpKey
        {
            get
            {
                return "TaxApplyData";
            }
        }

        /// <summary>
        /// TaxApplyData.
        /// </summary>
        public TaxApplyDataDocument()
        {
            InitializeComponent();
            // The subscription comes after InitializeComponent, so taxApplyDataEditerView1 already
            // exists when Saving is raised.
            Controller.Saving += new System.EventHandler(Controller_Saving);
        }

        private void Controller_Saving(object sender, System.EventArgs e)
        {           
           taxApplyDataEditerView1.CheckBeforeSave();
        }

        private void InitializeComponent()
        {
            this.taxApplyDataEditerView1 = new TaxApplyDataEditerView();
            this.SuspendLayout();
            // 
            // taxApplyDataEditerView1
            // 
            taxApplyDataEditerView1.DataSource = null;
            taxApplyDataEditerView1.Dock = System.Windows.Forms.DockStyle.Fill;
            taxApplyDataEditerView1.Name = "TaxApplyDataEditerView1";
            taxApplyDataEditerView1.Readonly = false;
            taxApplyDataEditerView1.TabIndex = 0;
            this.Controls.Add(this.taxApplyDataEditerView1);
            this.EditerView = this.taxApplyDataEditerView1;
            this.Name = "TaxApplyDataDocument";
            this.Controls.SetChildIndex(this.taxApplyDataEditerView1, 0);
            taxApplyDataEditerView1.ResumeLayout(false);
            this.Size = new System.Drawing.Size(442, 422);
            this.ResumeLayout(false);

        }
    }
}
