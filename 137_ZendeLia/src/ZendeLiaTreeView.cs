/*
 * Extends the tree view with owner-drawn node text, in which focused or selected nodes get bold
 * text on the system highlight colours, and adds several double-buffering paths. Before the
 * control is first created at run time, node texts and tooltips that begin with "|" are replaced
 * through PrivateResources.GetResourceString. Once the handle exists, the code sets the native
 * double-buffer style and, on some older systems, the native back colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaTreeView : TreeView
    {
        private bool _allowCollapse = false;
        public bool ZendeLia_AllowCollapse { get { return _allowCollapse; } set { _allowCollapse = value; } }

        public ZendeLiaTreeView()
        {
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // On non-NT platforms, or on NT before major version 6, UserPaint is added so that
            // painting goes through OnPaint and the buffered Graphics.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6)
            {
                //Trigger double buffering for complex controls.
                this.SetStyle(ControlStyles.UserPaint, true);
            }
        }

        protected override void OnCreateControl()
        {
            if (!this.DesignMode)
            {
                GetMenuItemsResourceStrings(this.Nodes);
            }
            base.OnCreateControl();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateExtendedStyles();
            
            // True on non-NT platforms and on NT versions up to 5.x except 5.1; version 5.1 and
            // versions 6 or later skip sending the back colour.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || (Environment.OSVersion.Version.Major <= 5 && (Environment.OSVersion.Version.Major != 5 || Environment.OSVersion.Version.Minor != 1)))
            {
                NativeMethods.SendMessage(this.Handle, NativeMethods.TVM_SETBKCOLOR, IntPtr.Zero, (IntPtr)ColorTranslator.ToWin32(this.BackColor));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With UserPaint on, the native control draws nothing itself, so WM_PRINTCLIENT asks
            // the default window procedure to render the client area into the buffered device
            // context. The HDC must be released before base.OnPaint uses the Graphics again.
            if (this.GetStyle(ControlStyles.UserPaint))
            {
                //First let the system handle standard painting.
                var m = new Message();
                m.HWnd = this.Handle;
                m.Msg = (int)NativeMethods.WM_PRINTCLIENT;
                m.WParam = e.Graphics.GetHdc(); m.LParam = (IntPtr)NativeMethods.PRF_CLIENT;
                this.DefWndProc(ref m);
                e.Graphics.ReleaseHdc(m.WParam);
            }
            base.OnPaint(e);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            int nodeCount = e.Node.Nodes.Count;
            bool isFocused = (e.State & TreeNodeStates.Focused) != 0;
            bool isSelected = (e.State & TreeNodeStates.Selected) != 0;
            Color foreColor = SystemColors.WindowText;
            Color backColor = this.BackColor;
            // A node without its own font gets a fixed fallback font created here, and that font
            // is disposed at the end.
            Font nodeFont = e.Node.NodeFont;
            if (nodeFont == null)
                nodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            
            if (isFocused || isSelected)
            {
                foreColor = SystemColors.HighlightText;
                backColor = SystemColors.Highlight;
                // The bold copy replaces nodeFont. The font it was copied from is disposed only if
                // it was the fallback, never the node's own font.
                Font baseFont = nodeFont;
                nodeFont = new Font(baseFont, FontStyle.Bold);
                if (baseFont != e.Node.NodeFont)
                    baseFont.Dispose();
            }

            TextFormatFlags format = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            System.Drawing.Size size = TextRenderer.MeasureText(e.Node.Text, nodeFont, Size.Empty, format);
            // The width is the measured text, not the row, so the highlight covers only the text.
            Rectangle bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, size.Width, e.Bounds.Height);
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, bounds, foreColor, backColor, format);
            if (nodeFont != e.Node.NodeFont)
                nodeFont.Dispose();
            // Turns off the default drawing so the text painted above stays; the base then raises
            // DrawNode to subscribers.
            e.DrawDefault = false;
            base.OnDrawNode(e);
        }

        /// <summary>
        /// The empty body means the BeforeCollapse event is not raised to subscribers.
        /// </summary>
        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
        }


        private void GetMenuItemsResourceStrings(TreeNodeCollection theItem)
        {
            // Works depth-first: each node's children are translated before the node itself.
            foreach (TreeNode subItem in theItem)
            {
                if (subItem != null)
                    GetMenuItemsResourceStrings(subItem.Nodes);
                if (!string.IsNullOrEmpty(subItem.Text) && subItem.Text.StartsWith("|"))
                    subItem.Text = PrivateResources.GetResourceString(subItem.Text);
                if (!string.IsNullOrEmpty(subItem.ToolTipText) && subItem.ToolTipText.StartsWith("|"))
                    subItem.ToolTipText = PrivateResources.GetResourceString(subItem.ToolTipText);
            }
        }

        private void UpdateExtendedStyles()
        {
            int extendedStyles = 0;
            if (this.DoubleBuffered)
            {
                extendedStyles |= NativeMethods.TVS_EX_DOUBLEBUFFER;
            }
            // TVM_SETEXTENDEDSTYLE takes the mask in wParam and the new bits in lParam; nothing is
            // sent when DoubleBuffered is off.
            if (extendedStyles != 0)
                NativeMethods.SendMessage(this.Handle, NativeMethods.TVM_SETEXTENDEDSTYLE, (IntPtr)NativeMethods.TVS_EX_DOUBLEBUFFER, (IntPtr)extendedStyles);
        }
    }
}
