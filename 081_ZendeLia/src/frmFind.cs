using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Modeless find box of the DataView window: each Find Next/Find Previous raises DoFind with the
    /// text and direction; the main window runs the search on the active DataView.
    /// </summary>
    public class frmFind : ZendeLiaForm
    {
        private TextBox txtFind;
        private Button btnNext;
        private Button btnPrevious;

        public event EventHandler<ZendeLiaFindEventArgs> DoFind;

        public frmFind(string Text)
        {
            this.txtFind = new TextBox { Text = Text, Location = new Point(10, 12), Width = 200 };
            this.btnNext = new Button { Text = "Find Next", Location = new Point(220, 10), Width = 90 };
            this.btnPrevious = new Button { Text = "Find Previous", Location = new Point(220, 40), Width = 90 };
            this.btnNext.Click += (s, e) => RaiseFind(true);
            this.btnPrevious.Click += (s, e) => RaiseFind(false);
            this.Controls.AddRange(new Control[] { this.txtFind, this.btnNext, this.btnPrevious });
            this.AcceptButton = this.btnNext;
            this.ClientSize = new Size(320, 72);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Name = "frmFind";
            base.Text = "Find";
        }

        private void RaiseFind(bool forward)
        {
            if (!string.IsNullOrEmpty(this.txtFind.Text))
                DoFind?.Invoke(this, new ZendeLiaFindEventArgs(forward, this.txtFind.Text));
        }
    }
}
