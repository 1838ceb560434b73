using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A panel of a MovableFlowLayout. When Active, the user can drag it (or the table inside it)
    /// onto another panel of the same layout, and it takes that panel's place. Displayed shows or
    /// hides it.
    /// </summary>
    public class MovablePanel : Panel
    {
        private bool _displayed = true;
        private bool _dragging;

        public bool Active { get; set; }

        public bool Displayed
        {
            get { return _displayed; }
            set { _displayed = value; Visible = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            StartDrag(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            EndDrag();
        }

        internal void StartDrag(MouseEventArgs e)
        {
            _dragging = Active && e.Button == MouseButtons.Left && Parent is MovableFlowLayout;
            if (_dragging) Cursor.Current = Cursors.SizeAll;
        }

        internal void EndDrag()
        {
            if (!_dragging) return;
            _dragging = false;
            Control target = Parent.GetChildAtPoint(Parent.PointToClient(Cursor.Position));
            if (target != null && target != this)
                Parent.Controls.SetChildIndex(this, Parent.Controls.GetChildIndex(target));
        }
    }
}
