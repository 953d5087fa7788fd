// Plain stand-in of the client shell (Peltelor.Common): not the vendor's code.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Peltelor.Common.UI
{
    /// <summary>菜单项执行的命令。</summary>
    public interface ICommand
    {
        void Execute();
    }

    /// <summary>命令条或菜单上的一项。</summary>
    public interface IMenuItem
    {
        string Name { get; }

        string Text { get; set; }

        ICommand Command { get; set; }
    }

    /// <summary>命令条 (工具条或右键菜单)。</summary>
    public interface ICommandBar
    {
        IMenuItem CreateMenu(string pName, string pText);

        Collection<IMenuItem> CommandItems { get; }
    }

    public class CustomContextMenuEventArgs : EventArgs
    {
        public CustomContextMenuEventArgs(ICommandBar pContextMenu)
        {
            ContextMenu = pContextMenu;
        }

        public ICommandBar ContextMenu { get; private set; }
    }

    public delegate void CustomContextMenuEventHandler(object sender, CustomContextMenuEventArgs args);

    /// <summary>执行一个委托的命令 (外壳自己的命令)。</summary>
    public class ActionCommand : ICommand
    {
        private readonly Action vAction;

        public ActionCommand(Action pAction)
        {
            vAction = pAction;
        }

        public void Execute()
        {
            vAction();
        }
    }

    /// <summary>
    /// ToolStrip 上的命令条: CommandItems 的增删同步到 ToolStrip, 点击一项执行其 Command。
    /// </summary>
    public class CommandBar : ICommandBar
    {
        private readonly ToolStrip vStrip;

        public CommandBar(ToolStrip pStrip)
        {
            vStrip = pStrip;
            CommandItems = new ItemCollection(pStrip);
        }

        public Collection<IMenuItem> CommandItems { get; private set; }

        public ToolStrip Strip
        {
            get { return vStrip; }
        }

        public IMenuItem CreateMenu(string pName, string pText)
        {
            ToolStripItem vItem = vStrip is ToolStripDropDown ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            vItem.Name = pName;
            vItem.Text = pText;
            return new MenuItem(vItem);
        }

        /// <summary>加入一个执行 pAction 的项。</summary>
        public IMenuItem Add(string pName, string pText, Action pAction)
        {
            IMenuItem vItem = CreateMenu(pName, pText);
            vItem.Command = new ActionCommand(pAction);
            CommandItems.Add(vItem);
            return vItem;
        }

        private class ItemCollection : Collection<IMenuItem>
        {
            private readonly ToolStrip vStrip;

            public ItemCollection(ToolStrip pStrip)
            {
                vStrip = pStrip;
            }

            protected override void InsertItem(int index, IMenuItem item)
            {
                base.InsertItem(index, item);
                vStrip.Items.Insert(index, ((MenuItem)item).Item);
            }

            protected override void RemoveItem(int index)
            {
                vStrip.Items.Remove(((MenuItem)this[index]).Item);
                base.RemoveItem(index);
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                vStrip.Items.Clear();
            }
        }

        private class MenuItem : IMenuItem
        {
            public MenuItem(ToolStripItem pItem)
            {
                Item = pItem;
                Item.Click += delegate
                {
                    if (Command != null)
                    {
                        Command.Execute();
                    }
                };
            }

            public ToolStripItem Item { get; private set; }

            public string Name
            {
                get { return Item.Name; }
            }

            public string Text
            {
                get { return Item.Text; }
                set { Item.Text = value; }
            }

            public ICommand Command { get; set; }
        }
    }
}
