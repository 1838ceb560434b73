using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A details ListView whose sub-items can be edited in place: a click (or a double click when
    /// DoubleClickActivation is set) on a sub-item raises SubItemClicked, and StartEditing lays the
    /// given editor control over that sub-item. Enter or leaving the editor ends the edit, Escape
    /// drops it; SubItemEndEditing can change the text kept or cancel it.
    /// </summary>
    public class ZendeLiaEditingListView : ListView
    {
        private Control _editor;
        private ListViewItem _editItem;
        private int _editSubItem;

        public bool DoubleClickActivation { get; set; }

        public event SubItemEventHandler SubItemClicked;
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation)
                RaiseSubItemClicked(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation)
                RaiseSubItemClicked(e.Location);
        }

        private void RaiseSubItemClicked(System.Drawing.Point Location)
        {
            ListViewHitTestInfo hit = HitTest(Location);
            if (hit.Item != null && hit.SubItem != null && SubItemClicked != null)
                SubItemClicked(this, new SubItemEventArgs(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem)));
        }

        /// <summary>
        /// Shows Editor over the sub-item with its text; the editor keeps its own parent.
        /// </summary>
        public void StartEditing(Control Editor, ListViewItem Item, int SubItem)
        {
            EndEditing(true);

            _editor = Editor;
            _editItem = Item;
            _editSubItem = SubItem;

            System.Drawing.Rectangle bounds = Item.SubItems[SubItem].Bounds;
            Editor.Bounds = (Editor.Parent == null) ? bounds : Editor.Parent.RectangleToClient(RectangleToScreen(bounds));
            Editor.Text = Item.SubItems[SubItem].Text;
            Editor.Leave += Editor_Leave;
            Editor.KeyDown += Editor_KeyDown;
            Editor.Visible = true;
            Editor.BringToFront();
            Editor.Focus();
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEditing(e.KeyCode == Keys.Enter);
            }
        }

        /// <summary>
        /// Ends the edit in progress; Accept keeps the editor's text unless a handler cancels.
        /// </summary>
        public void EndEditing(bool Accept)
        {
            if (_editor == null)
                return;

            Control editor = _editor;
            _editor = null;
            editor.Leave -= Editor_Leave;
            editor.KeyDown -= Editor_KeyDown;

            SubItemEndEditingEventArgs args = new SubItemEndEditingEventArgs(_editItem, _editSubItem, editor.Text, !Accept);
            if (SubItemEndEditing != null)
                SubItemEndEditing(this, args);
            if (!args.Cancel)
                _editItem.SubItems[_editSubItem].Text = args.DisplayText;

            editor.Visible = false;
        }
    }
}
