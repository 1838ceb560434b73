using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Used around a common dialog (using (new CenterWinDialog(owner)) { dlg.ShowDialog(); }): the
    /// first window that opens after it is moved to the centre of the owner. Here the common
    /// dialogs are managed forms, so the new window is found among Application.OpenForms.
    /// </summary>
    public class CenterWinDialog : IDisposable
    {
        private readonly Form _owner;
        private readonly List<Form> _openBefore = new List<Form>();
        private int _tries;

        public CenterWinDialog(Form owner)
        {
            _owner = owner;
            foreach (Form f in Application.OpenForms) _openBefore.Add(f);
            if (_owner != null && _owner.IsHandleCreated) _owner.BeginInvoke(new MethodInvoker(FindDialog));
        }

        private void FindDialog()
        {
            // The dialog's own message loop runs this; a dialog that is not up yet is looked for
            // again, a few times at most.
            if (_tries < 0) return;
            foreach (Form f in Application.OpenForms)
            {
                if (!_openBefore.Contains(f) && f.Visible)
                {
                    Rectangle r = _owner.Bounds;
                    f.Location = new Point(r.Left + (r.Width - f.Width) / 2, r.Top + (r.Height - f.Height) / 2);
                    return;
                }
            }
            if (++_tries < 10) _owner.BeginInvoke(new MethodInvoker(FindDialog));
        }

        public void Dispose()
        {
            _tries = -1;
        }
    }
}
