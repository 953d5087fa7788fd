/*
 * Drop-down multi-select editor. vSelected holds the chosen SelectColumn values as strings, and
 * both Value and the read-only text are derived from it by matching against the rows of
 * SourceValue. The button rebuilds a checked list from those rows and shows it below the control,
 * and each check updates vSelected and the text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Peltelor.HR.UI.Utils
{
    /// <summary>
    /// 多选框: 下拉勾选 SourceValue 的资料 (显示 DisplayColumn), Value 为勾选资料的 SelectColumn 以 ";" 连接。
    /// </summary>
    public class MultiSelectControl : UserControl
    {
        private TextBox txtText;
        private Button btnDrop;
        private CheckedListBox lstItems;
        private ToolStripDropDown dropDown;
        private List<string> vSelected = new List<string>();

        public MultiSelectControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtText = new TextBox();
            this.btnDrop = new Button();
            this.lstItems = new CheckedListBox();
            this.dropDown = new ToolStripDropDown();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.Dock = DockStyle.Fill;
            this.txtText.ReadOnly = true;
            this.txtText.Name = "txtText";
            // 
            // btnDrop
            // 
            this.btnDrop.Dock = DockStyle.Right;
            this.btnDrop.Name = "btnDrop";
            this.btnDrop.Text = "▼";
            this.btnDrop.Width = 21;
            this.btnDrop.Click += new EventHandler(this.btnDrop_Click);
            // 
            // lstItems
            // 
            this.lstItems.CheckOnClick = true;
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new Size(200, 120);
            this.lstItems.ItemCheck += new ItemCheckEventHandler(this.lstItems_ItemCheck);
            // 
            // dropDown
            // 
            this.dropDown.Items.Add(new ToolStripControlHost(this.lstItems));
            // 
            // MultiSelectControl
            // 
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnDrop);
            this.Name = "MultiSelectControl";
            this.Size = new Size(200, 21);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 可选的资料.
        /// </summary>
        public DataTable SourceValue { get; set; }

        /// <summary>
        /// 值的栏位.
        /// </summary>
        public string SelectColumn { get; set; }

        /// <summary>
        /// 显示的栏位.
        /// </summary>
        public string DisplayColumn { get; set; }

        /// <summary>
        /// 勾选资料的 SelectColumn 值, 以 ";" 连接.
        /// </summary>
        public string Value
        {
            // Results follow row order: rows (1,Ann), (2,Bob), (3,Cy) with vSelected {"3","1"}
            // give Value "1;3" and text "Ann,Cy".
            get { return this.JoinSelected(this.SelectColumn, ";"); }
            set
            {
                // Split keeps empty pieces, so "a;;b" yields "a", "" and "b". Ids missing from
                // SourceValue stay in vSelected but never appear in Value or the text.
                this.vSelected = new List<string>(string.IsNullOrEmpty(value) ? new string[0] : value.Split(';'));
                this.txtText.Text = this.DispalyText;
            }
        }

        /// <summary>
        /// 勾选资料显示的名称.
        /// </summary>
        public string DispalyText
        {
            get { return this.JoinSelected(this.DisplayColumn, ","); }
            set
            {
                // This writes only the text box and leaves vSelected unchanged, so the next check
                // or Value set overwrites the text.
                this.txtText.Text = value;
            }
        }

        /// <summary>
        /// 勾选资料的 pColumn 值, 以 pSeparator 连接.
        /// </summary>
        private string JoinSelected(string pColumn, string pSeparator)
        {
            List<string> vValues = new List<string>();
            foreach (DataRow vRow in this.Rows)
            {
                if (this.vSelected.Contains(vRow[this.SelectColumn].ToString()))
                {
                    vValues.Add(vRow[pColumn].ToString());
                }
            }
            return string.Join(pSeparator, vValues.ToArray());
        }

        private DataRow[] Rows
        {
            // Select() with no filter returns every row in table order. The drop-down list is
            // filled in this same order, and its indexes rely on that.
            get { return this.SourceValue == null || this.SelectColumn == null ? new DataRow[0] : this.SourceValue.Select(); }
        }

        private void btnDrop_Click(object sender, EventArgs e)
        {
            this.lstItems.Items.Clear();
            foreach (DataRow vRow in this.Rows)
            {
                this.lstItems.Items.Add(vRow[this.DisplayColumn], this.vSelected.Contains(vRow[this.SelectColumn].ToString()));
            }
            this.lstItems.Width = Math.Max(this.Width, 150);
            this.dropDown.Show(this, new Point(0, this.Height));
        }

        private void lstItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // e.Index maps onto Rows because the list was filled from Rows in the same order.
            // ItemCheck fires before the state changes, so NewValue is read instead of the list's
            // state.
            string vId = this.Rows[e.Index][this.SelectColumn].ToString();
            // Removing the id first means an uncheck drops it and a check never adds it twice.
            this.vSelected.Remove(vId);
            if (e.NewValue == CheckState.Checked)
            {
                this.vSelected.Add(vId);
            }
            this.txtText.Text = this.DispalyText;
        }
    }
}
