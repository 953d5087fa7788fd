// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    // An editor hosting one Windows Forms control (Inner) plus optional drawn buttons.
    public abstract class BaseEdit : UserControl
    {
        readonly BaseEditViewInfo viewInfo = new BaseEditViewInfo();

        protected BaseEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Controls.Add(Inner);
        }

        // Derived classes return a field, so it is set before this constructor runs.
        protected abstract Control Inner { get; }
        protected virtual EditorButtonCollection DrawnButtons { get { return null; } }
        protected virtual void OnButtonClick(EditorButton button) { }

        public abstract object EditValue { get; set; }
        public event EventHandler EditValueChanged;
        protected void RaiseEditValueChanged() { if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty); }

        public override string Text
        {
            get { return Inner.Text; }
            set { Inner.Text = value; }
        }

        protected override Size DefaultSize { get { return new Size(100, 21); } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            viewInfo.Calc(ClientRectangle, Inner.Height, DrawnButtons);
            Inner.Bounds = viewInfo.InnerBounds;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            viewInfo.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            EditorButton button = viewInfo.HitTest(e.Location);
            if (button != null) OnButtonClick(button);
        }
    }

    public class TextEdit : BaseEdit
    {
        readonly TextBox box = new TextBox();
        readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public TextEdit()
        {
            box.TextChanged += delegate { RaiseEditValueChanged(); };
            // In DevExpress a MaxLength of 0 means no limit. Here 0 or less gives the TextBox
            // default of 32767 characters.
            properties.Changed += delegate { box.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767; };
        }

        protected override Control Inner { get { return box; } }
        public RepositoryItemTextEdit Properties { get { return properties; } }

        public override object EditValue
        {
            // Unlike DevExpress, whose TextEdit keeps the assigned object as its EditValue, this
            // stub stores only the text. Reading it back always gives a string, and assigning null
            // gives an empty string.
            get { return box.Text; }
            set { box.Text = Convert.ToString(value); }
        }
    }

    // A combo box that also takes typed text.
    public class ComboBoxEdit : BaseEdit
    {
        readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();

        public ComboBoxEdit()
        {
            properties.Items.Attach(combo.Items);
            combo.TextChanged += delegate { RaiseEditValueChanged(); };
            combo.SelectedIndexChanged += delegate { RaiseEditValueChanged(); };
        }

        protected override Control Inner { get { return combo; } }
        public RepositoryItemComboBox Properties { get { return properties; } }

        // The selected item, else the typed text.
        public override object EditValue
        {
            get
            {
                object item = combo.SelectedItem;
                return item != null && combo.GetItemText(item) == combo.Text ? item : combo.Text;
            }
            set
            {
                int index = value == null ? -1 : combo.Items.IndexOf(value);
                combo.SelectedIndex = index;
                if (index < 0) combo.Text = Convert.ToString(value);
            }
        }
    }

    // A date box that may be empty: typed text is parsed; the drop-down button opens a calendar.
    public class DateEdit : BaseEdit
    {
        readonly TextBox box = new TextBox();
        readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        readonly EditorButtonCollection defaultButtons = new EditorButtonCollection { new EditorButton(ButtonPredefines.Combo) };
        readonly EditorErrorDisplay error = new EditorErrorDisplay();
        DateTime? value;
        bool settingText;

        public DateEdit()
        {
            box.TextChanged += delegate { if (!settingText) ParseText(); };
        }

        protected override Control Inner { get { return box; } }
        protected override EditorButtonCollection DrawnButtons
        {
            get { return properties.Buttons.Count > 0 ? properties.Buttons : defaultButtons; }
        }
        public RepositoryItemDateEdit Properties { get { return properties; } }

        // null = empty, else a DateTime.
        public override object EditValue
        {
            get { return value; }
            set
            {
                DateTime? date = value == null || value is DBNull ? (DateTime?)null : Convert.ToDateTime(value);
                settingText = true;
                box.Text = date.HasValue ? date.Value.ToString("d") : "";
                settingText = false;
                SetValue(date);
            }
        }

        // DateTime.MinValue while empty.
        public DateTime DateTime
        {
            get { return value ?? DateTime.MinValue; }
            set { EditValue = value == DateTime.MinValue ? null : (object)value; }
        }

        void ParseText()
        {
            DateTime date;
            if (box.Text.Trim().Length == 0) SetValue(null);
            else if (DateTime.TryParse(box.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) SetValue(date);
            else error.SetError(this, "Not a valid date.");
        }

        void SetValue(DateTime? date)
        {
            error.SetError(this, null);
            if (date == value) return;
            value = date;
            RaiseEditValueChanged();
        }

        protected override void OnButtonClick(EditorButton button)
        {
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (value.HasValue) calendar.SetDate(value.Value);
            ToolStripDropDown popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(calendar) { Padding = Padding.Empty, Margin = Padding.Empty });
            calendar.DateSelected += (s, e) => { DateTime = e.Start; popup.Close(); };
            popup.Closed += delegate { popup.Dispose(); };
            popup.Show(this, new Point(0, Height));
        }
    }

    /// <summary>
    /// DevExpress's SimpleButton is a self-drawn, skinned control that does not derive from the
    /// Windows Forms Button. This stub is the plain Button with nothing added.
    /// </summary>
    public class SimpleButton : Button { }
}
