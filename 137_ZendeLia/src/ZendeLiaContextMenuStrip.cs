using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// A pop-up menu shown over a grid cell: its items take the cell's font and height, and are
    /// at least as wide as the cell (ItemWidth 0 leaves the width to the text).
    /// </summary>
    public class ZendeLiaContextMenuStrip : ContextMenuStrip
    {
        public int ItemWidth { get; private set; }
        public int ItemHeight { get; private set; }

        public ZendeLiaContextMenuStrip(Font font, int itemWidth, int itemHeight)
        {
            Font = font;
            ItemWidth = itemWidth;
            ItemHeight = itemHeight;
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            if (ItemHeight > 0 && !(e.Item is ToolStripSeparator))
            {
                int width = Math.Max(ItemWidth, e.Item.GetPreferredSize(Size.Empty).Width);
                e.Item.AutoSize = false;
                e.Item.Size = new Size(width, ItemHeight);
            }
        }
    }
}
