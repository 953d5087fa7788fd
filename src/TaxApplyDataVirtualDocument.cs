/*
 * Hosts an editor view that lists employees, letting the user add employees picked in a selection
 * dialog and delete the selected grid rows; each change marks the document dirty. The controller
 * drives the lifecycle: its Saving event makes the view call SetDataSource before the save goes
 * on, and the SaveAndNew button is never created. While the controller is in a non-normal edit
 * state, the window caption is shortened and tagged with a batch label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Peltelor.Common.UI;
using Peltelor.HR.Services;
using Peltelor.Common;
using Peltelor.Common.Torridity;
using Peltelor.HR.UI.Properties;
using Peltelor.Common.UI.Utils;
using Peltelor.Common.Services;
using Peltelor.HR.DataEntities;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 虚拟个税单据
    /// </summary>
    public class TaxApplyDataVirtualDocument : PeltelorDocumentWindow
    {
        /// <summary>
        /// The only editor view, created in InitializeComponent and also registered as the window's
        /// EditerView; the add and delete handlers reach its menus and grids.
        /// </summary>
        private TaxApplyDataVirtualEditerView taxApplyDataVirtualEditerView1;

        public override string TypeKey
        {
            get
            {
                return "TaxApplyDataVirtual";
            }
        }

        public override string HelpKey
        {
            get
            {
                return "TaxApplyDataVirtual";
            }
        }

        public TaxApplyDataVirtualDocument()
        {
            InitializeComponent();
            // Turns off the controller's SaveAndRead flag and hides the document selector before
            // the controller and menu handlers are wired once here.
            this.Controller.SaveAndRead = false;

            this.SelectDocumentControl.Visible = false;

            this.Controller.Created += new EventHandler(Controller_Created);
            this.Controller.Saved += new EventHandler(Controller_Saved);
            this.Controller.Saving += new EventHandler(Controller_Saving);

            this.taxApplyDataVirtualEditerView1.MenuAdd.Click += new EventHandler(MenuAdd_Click);
            this.taxApplyDataVirtualEditerView1.MenuDelete.Click += new EventHandler(MenuDelete_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (this.Controller != null)
            {
                // Detaches the Saving and menu handlers before base disposal.
                this.Controller.Saving -= new EventHandler(Controller_Saving);
                this.taxApplyDataVirtualEditerView1.MenuAdd.Click -= new EventHandler(MenuAdd_Click);
                this.taxApplyDataVirtualEditerView1.MenuDelete.Click -= new EventHandler(MenuDelete_Click);
            }
            base.Dispose(disposing);
        }

        private void Controller_Saving(object sender, EventArgs e)
        {
            // Runs when the controller raises Saving, so the view's SetDataSource call happens
            // before the save itself.
            this.taxApplyDataVirtualEditerView1.SetDataSource();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MenuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Removing rows changes the employee list, so the document is marked changed.
                this.taxApplyDataVirtualEditerView1.grvEmployees.DeleteSelectedRows();
                this.Dirty = true;
            }
            catch (Exception ex)
            {
                // Any failure while deleting is shown through the exception service rather than
                // passed on to the caller.
                Peltelor.Common.Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MenuAdd_Click(object sender, EventArgs e)
        {
            try
            {
                SelectEmployee frm = new SelectEmployee(false, new SecurityInfo("Employee", string.Empty));
                frm.IsIncludeDimssion = true;
                frm.ShowATPage = true;           
                frm.ShowDialog();
                // Goes on only when the dialog was confirmed with at least one employee; otherwise
                // the list and the Dirty flag stay as they were.
                if (frm.DialogResult == DialogResult.OK && frm.Employees != null && frm.Employees.Length > 0)
                {
                    BindingList<Employee> bindingList = this.taxApplyDataVirtualEditerView1.devEmployees.DataSource as BindingList<Employee>;
                    // A grid whose source is not a BindingList of Employee starts a fresh list,
                    // which becomes the data source only if employees are added.
                    if (bindingList == null)
                    {
                        bindingList = new BindingList<Employee>();
                    }

                    // Ids already listed are used to skip duplicates, and selected items are
                    // compared by ToString: with E1 and E2 present and E2 and E3 picked, only E3
                    // is read.
                    List<string> existingIds = new List<string>();
                    foreach (Employee item in bindingList)
                    {
                        existingIds.Add(item.EmployeeId);
                    }

                    List<string> idList = new List<string>();
                    foreach (object item in frm.Employees)
                    {
                        if (!existingIds.Contains(item.ToString()))
                        {
                            idList.Add(item.ToString());
                        }
                    }

                    // If every pick is already listed, no service read happens and Dirty stays
                    // unchanged.
                    if (idList.Count > 0)
                    {
                        Employee[] entities = Peltelor.Common.Factory.GetService<IEmployeeServiceEx>().CustomerRead(idList.ToArray());
                        foreach (Employee emp in entities)
                        {
                            bindingList.Add(emp);
                        }

                        // Reassigning the data source binds a list that may be newly created, and
                        // Dirty marks the additions as unsaved.
                        this.taxApplyDataVirtualEditerView1.devEmployees.DataSource = bindingList;
                        this.Dirty = true;
                    }
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Peltelor.Common.Factory.GetService<IShowExceptionService>().ShowException(ex);
            }
        }
  
        private void Controller_Saved(object sender, EventArgs e)
        {
        }

        private void Controller_Created(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            taxApplyDataVirtualEditerView1 = new Peltelor.HR.UI.TaxApplyDataVirtualEditerView();
            this.SuspendLayout();
            taxApplyDataVirtualEditerView1.DataSource = null;
            taxApplyDataVirtualEditerView1.Dock = DockStyle.Fill;
            taxApplyDataVirtualEditerView1.Name = "TaxApplyDataVirtualEditerView1";
            taxApplyDataVirtualEditerView1.Readonly = false;
            taxApplyDataVirtualEditerView1.TabIndex = 0;
            this.Controls.Add(this.taxApplyDataVirtualEditerView1);
            this.EditerView = taxApplyDataVirtualEditerView1;
            this.Name = "TaxApplyDataVirtualDocument";
            this.Controls.SetChildIndex(this.taxApplyDataVirtualEditerView1, 0);
            this.taxApplyDataVirtualEditerView1.ResumeLayout(false);
            this.Size = new Size(442, 422);
            this.ResumeLayout(false);
        }

        public override string Text
        {
            get
            {
                // The getter always passes the stored caption through ResetCaption, while the
                // setter stores the value unchanged.
                return ResetCaption(base.Text);
            }
            set
            {
                base.Text = value;
            }
        }

        private string ResetCaption(string pText)
        {
            // With a view, a non-normal edit state and an observer, a caption like "A - B" becomes
            // "B" followed by " (", the Menu_Batch text and ") "; because the check is IndexOf >
            // 0, a caption starting with " - " is left as it is.
            if (this.Controller.EditerView != null &&
                this.Controller.EditState != EditState.Normal &&
                this.Controller.DataObserver != null
                && pText.IndexOf(" - ") > 0)
            {
                //批量模式
                pText = pText.Substring(pText.IndexOf(" - ") + 3) + string.Format(" ({0}) ", Resources.Menu_Batch);
            }
            return pText;
        }

        /// <summary>
        /// 是否创建此按钮
        /// </summary>
        /// <param name="pCommandName">按钮命令名</param>
        /// <returns>false不创建此按钮；true创建此按钮。</returns>
        protected override bool CanCreateButtion(string pCommandName)
        {
            // Drops only the SaveAndNew button; every other command falls back to the base
            // decision.
            if (pCommandName.Equals("SaveAndNew"))
            {
                return false;
            }
            return base.CanCreateButtion(pCommandName);
        }
    }
}
