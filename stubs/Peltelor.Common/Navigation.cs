// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Peltelor.Common.Security;

namespace Peltelor.Common.UI
{
    /// <summary>导航树的节点: 选中时导航到 Address (由类型 TypeKey 的提供者执行)。</summary>
    public class NavigationNode
    {
        public NavigationNode(string pTypeKey, string pAddress)
        {
            TypeKey = pTypeKey;
            Address = pAddress;
        }

        public string TypeKey { get; private set; }

        public string Address { get; private set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public int OrderNumber { get; set; }

        public string ImageKey { get; private set; }

        public Image Image { get; private set; }

        public void SetImage(string pKey, Image pImage)
        {
            ImageKey = pKey;
            Image = pImage;
        }
    }

    /// <summary>带图标的地址节点。</summary>
    public class AddressNode : NavigationNode
    {
        public AddressNode(string pTypeKey, string pAddress) : base(pTypeKey, pAddress)
        {
        }
    }

    public class LoadChildNodesEventArgs : EventArgs
    {
        public LoadChildNodesEventArgs(NavigationNode pNode)
        {
            Node = pNode;
            Nodes = new List<NavigationNode>();
        }

        public NavigationNode Node { get; private set; }

        public List<NavigationNode> Nodes { get; private set; }
    }

    public delegate void LoadChildNodesEventHandler(object sender, LoadChildNodesEventArgs e);

    /// <summary>
    /// 导航树: 节点第一次展开时以 LoadChildNodes 向各模块要子节点, 依 OrderNumber 排列; 双击或回车导航。
    /// </summary>
    public class NavigationTreeView : TreeView
    {
        public event LoadChildNodesEventHandler LoadChildNodes;

        public NavigationTreeView()
        {
            ImageList = new ImageList();
            Dock = DockStyle.Fill;
        }

        /// <summary>加入一个节点 (子节点待展开时才载入)。</summary>
        public TreeNode AddNode(TreeNodeCollection pParent, NavigationNode pNode)
        {
            TreeNode vTreeNode = pParent.Add(pNode.Name, pNode.Text);
            vTreeNode.Tag = pNode;
            if (pNode.Image != null)
            {
                if (!ImageList.Images.ContainsKey(pNode.ImageKey))
                {
                    ImageList.Images.Add(pNode.ImageKey, pNode.Image);
                }
                vTreeNode.ImageKey = vTreeNode.SelectedImageKey = pNode.ImageKey;
            }
            if (pNode.Address == null)
            {
                vTreeNode.Nodes.Add(string.Empty);
            }
            return vTreeNode;
        }

        /// <summary>载入节点的子节点 (只第一次)。</summary>
        public void LoadNodes(TreeNode pTreeNode)
        {
            if (pTreeNode.Nodes.Count != 1 || pTreeNode.Nodes[0].Tag != null)
            {
                return;
            }
            pTreeNode.Nodes.Clear();
            LoadChildNodesEventArgs vArgs = new LoadChildNodesEventArgs((NavigationNode)pTreeNode.Tag);
            if (LoadChildNodes != null)
            {
                LoadChildNodes(this, vArgs);
            }
            vArgs.Nodes.Sort(delegate (NavigationNode a, NavigationNode b) { return a.OrderNumber.CompareTo(b.OrderNumber); });
            foreach (NavigationNode vNode in vArgs.Nodes)
            {
                AddNode(pTreeNode.Nodes, vNode);
            }
        }

        /// <summary>导航到节点的地址。</summary>
        public void Navigate(TreeNode pTreeNode)
        {
            NavigationNode vNode = pTreeNode.Tag as NavigationNode;
            if (vNode != null && vNode.Address != null)
            {
                Factory.GetService<IDocumentTypeService>().Navigate(vNode.TypeKey, vNode.Address);
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            LoadNodes(e.Node);
            base.OnBeforeExpand(e);
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            Navigate(e.Node);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && SelectedNode != null)
            {
                Navigate(SelectedNode);
            }
        }
    }

    /// <summary>
    /// 导航窗口服务: 持有各模块的导航树。
    /// </summary>
    public class TreeNavigationWindowService
    {
        public TreeNavigationWindowService()
        {
            PayBoonManagementTreeView = new NavigationTreeView();
            TreeNode vRoot = PayBoonManagementTreeView.AddNode(PayBoonManagementTreeView.Nodes, new NavigationNode("PayBoonManagement", null) { Name = "PayBoonManagement", Text = "薪資福利管理" });
            vRoot.Nodes.Clear();
            PayBoonManagementTreeView.AddNode(vRoot.Nodes, new NavigationNode("PayBoonManagement", null) { Name = "PASalaryManage", Text = "薪資計算" });
            PayBoonManagementTreeView.AddNode(vRoot.Nodes, new NavigationNode("PayBoonManagement", null) { Name = "PATaxApplyManage", Text = "個人所得稅申報" });
            vRoot.Expand();
        }

        /// <summary>薪资福利导航树。</summary>
        public NavigationTreeView PayBoonManagementTreeView { get; private set; }
    }

    /// <summary>
    /// 外壳主窗口: 左边是导航树, 右边是多文档区; 标题显示当前窗口的标题。
    /// </summary>
    public class ShellWindow : Form
    {
        private static ShellWindow vCurrent;

        public ShellWindow()
        {
            vCurrent = this;
            IsMdiContainer = true;
            Size = new Size(1100, 720);
            Panel vPanel = new Panel();
            vPanel.Dock = DockStyle.Left;
            vPanel.Width = 220;
            vPanel.Controls.Add(Factory.GetService<TreeNavigationWindowService>().PayBoonManagementTreeView);
            Controls.Add(new Splitter() { Dock = DockStyle.Left });
            Controls.Add(vPanel);
            MenuStrip vMenu = new MenuStrip();
            vMenu.MdiWindowListItem = new ToolStripMenuItem("視窗");
            vMenu.Items.Add(vMenu.MdiWindowListItem);
            Controls.Add(vMenu);
            MainMenuStrip = vMenu;
            ResetTitle();
        }

        private void ResetTitle()
        {
            Text = "人事系統 (" + SecurityService.UserName + ")" + (ActiveMdiChild == null ? string.Empty : " - " + ActiveMdiChild.Text);
        }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            ResetTitle();
        }

        /// <summary>在外壳中显示窗口 (没有外壳时独立显示)。</summary>
        public static void ShowWindow(Form pWindow)
        {
            if (vCurrent != null && !vCurrent.IsDisposed)
            {
                pWindow.MdiParent = vCurrent;
                pWindow.WindowState = FormWindowState.Maximized;
                pWindow.TextChanged += delegate { vCurrent.ResetTitle(); };
            }
            pWindow.Show();
        }

        /// <summary>把名为 pName 的已打开窗口移到前面; 没有时返回 false。</summary>
        public static bool ActivateWindow(string pName)
        {
            foreach (Form vForm in Application.OpenForms)
            {
                if (vForm.Name == pName && !(vForm is ShellWindow))
                {
                    vForm.Activate();
                    return true;
                }
            }
            return false;
        }
    }
}
