using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A table layout whose mouse drag moves the MovablePanel it sits in.
    /// </summary>
    public class MovableTableLayout : TableLayoutPanel
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            (Parent as MovablePanel)?.StartDrag(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            (Parent as MovablePanel)?.EndDrag();
        }
    }
}
