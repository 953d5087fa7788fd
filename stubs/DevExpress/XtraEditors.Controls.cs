// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// ComboBoxItemCollection keeps the list passed to Attach equal to itself: Attach copies the
    /// current items over, and every later insert, set, remove or clear is repeated there.
    /// </summary>
    public enum ButtonPredefines
    {
        Glyph, Close, Right, Left, Up, Down, Ok, Plus, Minus, Redo, Undo, Delete, Ellipsis, Search, Clear,
        DropDown, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines pKind) { Kind = pKind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Add(b);
        }
    }

    // Items of a combo box; changes are mirrored into the list of the hosted ComboBox.
    public class ComboBoxItemCollection : Collection<object>
    {
        IList mirror;

        internal void Attach(IList target)
        {
            mirror = target;
            target.Clear();
            foreach (object o in this) target.Add(o);
        }

        public void AddRange(object[] items)
        {
            foreach (object o in items) Add(o);
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            if (mirror != null) mirror.Insert(index, item);
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            if (mirror != null) mirror[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (mirror != null) mirror.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (mirror != null) mirror.Clear();
        }
    }
}
