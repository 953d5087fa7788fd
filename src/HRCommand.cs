/*
 * Command with a name and key: Execute calls ExecuteHandler with the command as sender and empty
 * args, and does nothing when no handler is set.
 */
using System;
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// 人事模块的命令, 执行时调用 ExecuteHandler。
    /// </summary>
    public class HRCommand : ICommand
    {
        public HRCommand(string pName, string pKey)
        {
            this.Name = pName;
            this.Key = pKey;
        }

        public string Name { get; private set; }

        public string Key { get; private set; }

        public EventHandler ExecuteHandler { get; set; }

        public void Execute()
        {
            if (this.ExecuteHandler != null)
            {
                this.ExecuteHandler(this, EventArgs.Empty);
            }
        }
    }
}
