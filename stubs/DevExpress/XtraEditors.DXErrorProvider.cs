// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Shows an editor's own error (e.g. text that is not a date) as an error icon beside the editor.
    public class EditorErrorDisplay
    {
        ErrorProvider provider;

        // Empty text removes the icon.
        public void SetError(Control editor, string text)
        {
            if (provider == null)
            {
                if (string.IsNullOrEmpty(text)) return;
                provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            }
            provider.SetError(editor, text ?? "");
        }
    }
}
