using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A rich text box drawn without its own background (WS_EX_TRANSPARENT), so the text sits on
    /// the status bar or dialog behind it. Text put in with InsertLink is shown as a link, and a
    /// click on it raises LinkClicked with that text.
    /// </summary>
    public class RichTextBoxTransparent : RichTextBox
    {
        private readonly List<KeyValuePair<int, string>> _links = new List<KeyValuePair<int, string>>();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        public void InsertLink(string text, int position)
        {
            Select(position, 0);
            SelectedText = text;
            Select(position, text.Length);
            SelectionColor = Color.Blue;
            SelectionFont = new Font(SelectionFont ?? Font, FontStyle.Underline);
            Select(position + text.Length, 0);
            _links.Add(new KeyValuePair<int, string>(position, text));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int index = GetCharIndexFromPosition(e.Location);
            foreach (KeyValuePair<int, string> link in _links)
            {
                if (index >= link.Key && index < link.Key + link.Value.Length)
                {
                    OnLinkClicked(new LinkClickedEventArgs(link.Value));
                    return;
                }
            }
        }
    }
}
