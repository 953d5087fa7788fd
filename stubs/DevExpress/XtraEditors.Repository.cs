// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an editor; the owning editor listens to Changed.
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event EventHandler Changed;
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        public virtual void BeginInit() { }
        public virtual void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        // 0 = no limit.
        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnChanged(); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }
}
