/*
 * Blocks Enter in a multiline box once the text already has MaxLines lines, and beeps instead;
 * lines are counted by splitting on CRLF.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ZendeLia
{
    public class ZendeLiaTextBoxMultiLineLimit : TextBox
    {
        private int _MaxLines;

        public int MaxLines
        {
            get
            {
                return _MaxLines;
            }
            set
            {
                _MaxLines = value;
            }
        }

        public ZendeLiaTextBoxMultiLineLimit()
        {
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // For example, with MaxLines 3 the text "a\r\nb\r\nc" splits into 3 parts and Enter is
            // refused. With MaxLines 0 every Enter is refused.
            if(e.KeyCode == Keys.Return && Multiline && Text.Split(new string[]{"\r\n"}, StringSplitOptions.None).Length >= MaxLines)
            {
                System.Media.SystemSounds.Beep.Play();
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }
    }
}
