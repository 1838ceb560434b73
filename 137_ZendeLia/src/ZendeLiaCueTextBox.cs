using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A text box that shows a grey hint (the cue) while it is empty and has no focus.
    /// </summary>
    public class ZendeLiaCueTextBox : TextBox
    {
        private readonly string _cue;

        public ZendeLiaCueTextBox(string cue)
        {
            _cue = cue;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0x000F;
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, _cue, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
