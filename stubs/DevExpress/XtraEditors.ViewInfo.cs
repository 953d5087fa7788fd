// Small working replacement of the DevExpress WinForms controls on plain Windows Forms (not DevExpress's code).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.ViewInfo
{
    // Lays out an editor: the hosted control and the editor buttons at the right; draws and hit-tests the buttons.
    public class BaseEditViewInfo
    {
        readonly List<KeyValuePair<EditorButton, Rectangle>> buttons = new List<KeyValuePair<EditorButton, Rectangle>>();

        public Rectangle InnerBounds { get; private set; }

        // innerHeight: height the hosted control keeps; it is centred vertically.
        public void Calc(Rectangle client, int innerHeight, EditorButtonCollection editorButtons)
        {
            buttons.Clear();
            Rectangle r = client;
            int width = SystemInformation.VerticalScrollBarWidth;
            for (int i = editorButtons == null ? -1 : editorButtons.Count - 1; i >= 0; i--)
            {
                r.Width -= width;
                buttons.Add(new KeyValuePair<EditorButton, Rectangle>(editorButtons[i], new Rectangle(r.Right, client.Top, width, client.Height)));
            }
            int h = innerHeight > 0 && innerHeight < r.Height ? innerHeight : r.Height;
            InnerBounds = new Rectangle(r.Left, r.Top + (r.Height - h) / 2, r.Width, h);
        }

        public void Draw(Graphics g)
        {
            foreach (KeyValuePair<EditorButton, Rectangle> b in buttons)
            {
                if (b.Key.Kind != ButtonPredefines.Ellipsis)
                {
                    ControlPaint.DrawComboButton(g, b.Value, ButtonState.Normal);
                    continue;
                }
                ControlPaint.DrawButton(g, b.Value, ButtonState.Normal);
                TextRenderer.DrawText(g, "...", SystemFonts.DefaultFont, b.Value, SystemColors.ControlText);
            }
        }

        public EditorButton HitTest(Point p)
        {
            foreach (KeyValuePair<EditorButton, Rectangle> b in buttons)
                if (b.Value.Contains(p)) return b.Key;
            return null;
        }
    }
}
