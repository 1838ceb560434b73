// Stand-in for ImageListView.dll (Manina.Windows.Forms.ImageListView, its renderers, View, ColumnType and event-argument
// types): a Control holding the view settings the code sets (view mode, thumbnail size, default/error images, header
// font, column headers, renderer) and drawing the list simply: the visible column headers in Details view, the
// renderer's colours otherwise. The code gives it no items. Only the members this project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    public enum View
    {
        Thumbnails,
        Gallery,
        Pane,
        Details
    }

    public enum ColumnType
    {
        Checked,
        Collection,
        DimensionsInPixels,
        Directory,
        DisplayName,
        Extension,
        FileDate,
        FileNameNoExt,
        FileNameWithExt,
        FilePath,
        FileSize,
        FileType,
        FullName,
        ImageHeight,
        ImageWidth,
        Index,
        Md5,
        Selected,
        Sha1,
        TagString,
        ThumbnailDimensions
    }

    public class ImageListView : Control
    {
        private sealed class Column
        {
            public ColumnType Type;
            public int Width;
            public int DisplayIndex;
            public bool Visible;
        }

        private readonly Dictionary<ColumnType, Column> _columns = new Dictionary<ColumnType, Column>();
        private ImageListViewRenderer _renderer = new ImageListViewRenderers.DefaultRenderer();
        private View _view = View.Thumbnails;
        private Size _thumbnailSize = new Size(96, 96);
        private Font _headerFont;

        public ImageListView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Shown for an item whose thumbnail is not ready yet.</summary>
        public Image DefaultImage { get; set; }

        /// <summary>Shown for an item whose image cannot be read.</summary>
        public Image ErrorImage { get; set; }

        public Font HeaderFont
        {
            get { return _headerFont ?? Font; }
            set { _headerFont = value; Invalidate(); }
        }

        public Size ThumbnailSize
        {
            get { return _thumbnailSize; }
            set { _thumbnailSize = value; Invalidate(); }
        }

        public View View
        {
            get { return _view; }
            set { _view = value; Invalidate(); }
        }

        public void SetRenderer(ImageListViewRenderer renderer)
        {
            _renderer = renderer ?? new ImageListViewRenderers.DefaultRenderer();
            Invalidate();
        }

        /// <summary>Sets the width, display position and visibility of one Details-view column.</summary>
        public void SetColumnHeader(ColumnType type, int width, int displayIndex, bool visible)
        {
            _columns[type] = new Column { Type = type, Width = width, DisplayIndex = displayIndex, Visible = visible };
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(_renderer.Back);
            if (_view != View.Details)
                return;
            int height = HeaderFont.Height + 6, x = 0;
            foreach (Column c in _columns.Values.Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
            {
                Rectangle r = new Rectangle(x, 0, c.Width, height);
                using (Brush b = new SolidBrush(_renderer.Header))
                    e.Graphics.FillRectangle(b, r);
                ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                string caption = Regex.Replace(c.Type.ToString(), "(?<=[a-z0-9])(?=[A-Z])", " ");
                TextRenderer.DrawText(e.Graphics, caption, HeaderFont, Rectangle.Inflate(r, -3, 0), _renderer.Fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                x += c.Width;
            }
        }
    }

    /// <summary>The look of an ImageListView; the built-in renderers differ in their colours here.</summary>
    public abstract class ImageListViewRenderer
    {
        internal Color Back = SystemColors.Window;
        internal Color Fore = SystemColors.WindowText;
        internal Color Header = SystemColors.Control;
    }

    public static class ImageListViewRenderers
    {
        public class DefaultRenderer : ImageListViewRenderer
        {
        }

        public class XPRenderer : ImageListViewRenderer
        {
            public XPRenderer()
            {
                Header = Color.FromArgb(235, 234, 219);
            }
        }

        public class TilesRenderer : ImageListViewRenderer
        {
        }

        public class ZoomingRenderer : ImageListViewRenderer
        {
        }

        public class NoirRenderer : ImageListViewRenderer
        {
            public NoirRenderer()
            {
                Back = Color.Black;
                Fore = Color.White;
                Header = Color.FromArgb(48, 48, 48);
            }
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
    }

    public class DropFileEventArgs : CancelEventArgs
    {
    }

    public class VirtualItemDetailsEventArgs : EventArgs
    {
    }

    public class VirtualItemImageEventArgs : EventArgs
    {
    }

    public class VirtualItemThumbnailEventArgs : EventArgs
    {
    }
}
