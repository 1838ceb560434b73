using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace ZendeLia
{
    /// <summary>
    /// The chart-type picker of the chart wizard: the images of an ImageCollection laid out in
    /// rows; a click selects one and a double-click (or Enter) also applies it through the
    /// owning container. The selected item gets the painter's wide focus border.
    /// </summary>
    partial class ChartImageListBox : XtraUserControl
    {
        private const int Gap = 6;
        private readonly ChartImageListBoxContainer _owner;
        private ImageCollection _images;
        private int _selectedIndex = -1;

        public ChartImageListBox(ChartImageListBoxContainer owner)
        {
            _owner = owner;
            Dock = DockStyle.Fill;
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public int ItemCount => _images == null ? 0 : _images.Images.Count;

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value < ItemCount ? value : -1; Invalidate(); }
        }

        public void Initialize(ImageCollection images)
        {
            _images = images;
            _selectedIndex = -1;
            UpdateScrollSize();
            Invalidate();
        }

        public void Clear()
        {
            _images = null;
            _selectedIndex = -1;
            Invalidate();
        }

        private Size CellSize => _images == null ? Size.Empty : new Size(_images.ImageSize.Width + 2 * Gap, _images.ImageSize.Height + 2 * Gap);

        private int Columns => Math.Max(1, ClientSize.Width / Math.Max(1, CellSize.Width));

        private Rectangle ItemBounds(int index)
        {
            return new Rectangle(new Point(index % Columns * CellSize.Width + AutoScrollPosition.X, index / Columns * CellSize.Height + AutoScrollPosition.Y), CellSize);
        }

        private void UpdateScrollSize()
        {
            AutoScrollMinSize = new Size(0, (ItemCount + Columns - 1) / Columns * CellSize.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollSize();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < ItemCount; i++)
            {
                Rectangle r = ItemBounds(i);
                if (!e.ClipRectangle.IntersectsWith(r)) continue;
                int index = i;
                new ChartImageItemPainter(UserLookAndFeel.Default, () => index == _selectedIndex).Draw(new ControlGraphicsInfoArgs(e.Graphics, r));
                e.Graphics.DrawImage(_images.Images[i], r.X + Gap, r.Y + Gap, _images.ImageSize.Width, _images.ImageSize.Height);
            }
        }

        private int IndexAt(Point p)
        {
            for (int i = 0; i < ItemCount; i++)
                if (ItemBounds(i).Contains(p)) return i;
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int index = IndexAt(e.Location);
            if (index >= 0)
            {
                SelectedIndex = index;
                _owner.RaiseApplyChanges(false);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (IndexAt(e.Location) >= 0) _owner.RaiseApplyChanges(true);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) >= Keys.Left && (keyData & Keys.KeyCode) <= Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int step = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up ? -Columns : e.KeyCode == Keys.Down ? Columns : 0;
            if (step != 0 && ItemCount > 0)
            {
                SelectedIndex = Math.Min(ItemCount - 1, Math.Max(0, _selectedIndex + step));
                _owner.RaiseApplyChanges(false);
            }
            else if (e.KeyCode == Keys.Enter && _selectedIndex >= 0) _owner.RaiseApplyChanges(true);
        }
    }
}
