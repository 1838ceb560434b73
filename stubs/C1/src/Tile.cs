// Stand-in for ComponentOne C1TileControl (C1.Win.C1Tile): a small working replacement on a WinForms ScrollableControl
// that lays out groups of tiles in cells, draws them (or lets each tile paint itself), checks, clicks, rearranges
// by dragging and scrolls. Only the members this project calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Tile
{
    public enum LayoutOrientation { Horizontal, Vertical }

    public class TileEventArgs : EventArgs
    {
        public TileEventArgs(Tile tile) { Tile = tile; }
        public Tile Tile { get; }
    }

    public class Element { }
    public class TextElement : Element { }
    public class ImageElement : Element { }
    public class ElementCollection : Collection<Element> { }
    public class PanelElement : Element
    {
        public ContentAlignment Alignment { get; set; }
        public ElementCollection Children { get; } = new ElementCollection();
        public Padding Margin { get; set; }
    }
    public class Template { public ElementCollection Elements { get; } = new ElementCollection(); }

    public class Tile
    {
        internal Group Group;
        internal Rectangle Bounds;
        bool isChecked;
        string text = "";
        public Color BackColor { get; set; } = Color.Empty;
        public bool Checked { get => isChecked; set { isChecked = value; Owner?.Invalidate(); } }
        public int Index { get => Group?.Tiles.IndexOf(this) ?? -1; set { var g = Group; if (g == null) return; g.Tiles.Remove(this); g.Tiles.Insert(Math.Min(value, g.Tiles.Count), this); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { text = value ?? ""; Owner?.Invalidate(); } }
        public string ToolTipText { get; set; }
        public event EventHandler Click;
        public event PaintEventHandler Paint;
        internal C1TileControl Owner => Group?.Owner;
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
        internal bool RaisePaint(PaintEventArgs e) { Paint?.Invoke(this, e); return Paint != null; }
    }

    public class TileCollection : Collection<Tile>
    {
        readonly Group group;
        internal TileCollection(Group group) { this.group = group; }
        protected override void InsertItem(int index, Tile item) { item.Group = group; base.InsertItem(index, item); group.Owner?.LayoutTiles(); }
        protected override void RemoveItem(int index) { this[index].Group = null; base.RemoveItem(index); group.Owner?.LayoutTiles(); }
        /// <summary>Removes every tile; with dispose the tiles are released too.</summary>
        public void Clear(bool dispose) => Clear();
        protected override void ClearItems() { foreach (var t in this) t.Group = null; base.ClearItems(); group.Owner?.LayoutTiles(); }
    }

    public class Group
    {
        internal C1TileControl Owner;
        bool visible = true;
        public Group() { Tiles = new TileCollection(this); }
        public TileCollection Tiles { get; }
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get => visible; set { visible = value; Owner?.LayoutTiles(); } }
    }

    public class GroupCollection : Collection<Group>
    {
        readonly C1TileControl owner;
        internal GroupCollection(C1TileControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, Group item) { item.Owner = owner; base.InsertItem(index, item); owner.LayoutTiles(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.LayoutTiles(); }
        public void Clear(bool dispose) => Clear();
        protected override void ClearItems() { foreach (var g in this) g.Owner = null; base.ClearItems(); owner.LayoutTiles(); }
    }

    public class C1TileControl : ScrollableControl
    {
        readonly ToolTip toolTip = new ToolTip();
        Tile hot, pressed;
        Point pressPoint;

        public C1TileControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            Groups = new GroupCollection(this);
        }

        public GroupCollection Groups { get; }
        public Template DefaultTemplate { get; } = new Template();
        public bool AllowChecking { get; set; }
        public bool AllowRearranging { get; set; }
        public bool UncheckTilesOnClick { get; set; }
        public int CellHeight { get => cellHeight; set { cellHeight = value; LayoutTiles(); } }
        public int CellWidth { get => cellWidth; set { cellWidth = value; LayoutTiles(); } }
        public int CellSpacing { get => cellSpacing; set { cellSpacing = value; LayoutTiles(); } }
        int cellHeight = 64, cellWidth = 64, cellSpacing = 8, maxRowsOrColumns, groupTextX, groupTextY, textX = 4, textY = 4;
        public int MaximumRowsOrColumns { get => maxRowsOrColumns; set { maxRowsOrColumns = value; LayoutTiles(); } }
        public LayoutOrientation Orientation { get => orientation; set { orientation = value; LayoutTiles(); } }
        LayoutOrientation orientation;
        public Padding GroupPadding { get => groupPadding; set { groupPadding = value; LayoutTiles(); } }
        public Padding SurfacePadding { get => surfacePadding; set { surfacePadding = value; LayoutTiles(); } }
        Padding groupPadding = new Padding(4), surfacePadding = new Padding(8);
        public float GroupTextSize { get; set; } = 12;
        public int GroupTextX { get => groupTextX; set { groupTextX = value; Invalidate(); } }
        public int GroupTextY { get => groupTextY; set { groupTextY = value; Invalidate(); } }
        public float TextSize { get; set; } = 9;
        public int TextX { get => textX; set { textX = value; Invalidate(); } }
        public int TextY { get => textY; set { textY = value; Invalidate(); } }
        public Color TileBackColor { get; set; } = Color.SteelBlue;
        public Color TileBorderColor { get; set; } = Color.Empty;
        public Color TileForeColor { get; set; } = Color.White;
        public Color HotBackColor { get; set; } = Color.Empty;
        public Color HotBorderColor { get; set; } = Color.Orange;
        public Color HotForeColor { get; set; } = Color.Empty;
        public double MovingTileOpacity { get; set; } = 0.5;
        public int ToolTipInitialDelay { get => toolTip.InitialDelay; set => toolTip.InitialDelay = value; }

        public event EventHandler<TileEventArgs> TileClicked;
        public event EventHandler<TileEventArgs> TileMoved;

        /// <summary>Places every visible tile in its cell, group by group, and sets the scroll extent.</summary>
        internal void LayoutTiles()
        {
            if (Groups == null) return;
            int x = SurfacePadding.Left, y = SurfacePadding.Top, right = 0, bottom = 0;
            int step = CellSpacing;
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                int gx = x + GroupPadding.Left, gy = y + GroupPadding.Top + (string.IsNullOrEmpty(g.Text) ? 0 : (int)(GroupTextSize * 2));
                int across = MaximumRowsOrColumns > 0 ? MaximumRowsOrColumns
                    : Math.Max(1, Orientation == LayoutOrientation.Vertical ? (ClientSize.Width - gx) / (CellWidth + step) : (ClientSize.Height - gy) / (CellHeight + step));
                for (int i = 0; i < g.Tiles.Count; i++)
                {
                    int a = i % across, b = i / across;
                    var p = Orientation == LayoutOrientation.Vertical ? new Point(gx + a * (CellWidth + step), gy + b * (CellHeight + step))
                                                                      : new Point(gx + b * (CellWidth + step), gy + a * (CellHeight + step));
                    g.Tiles[i].Bounds = new Rectangle(p, new Size(CellWidth, CellHeight));
                    right = Math.Max(right, p.X + CellWidth); bottom = Math.Max(bottom, p.Y + CellHeight);
                }
                if (Orientation == LayoutOrientation.Vertical) y = bottom + GroupPadding.Bottom + step; else x = right + GroupPadding.Right + step;
            }
            AutoScrollMinSize = new Size(right + SurfacePadding.Right, bottom + SurfacePadding.Bottom);
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutTiles(); }

        Rectangle Shown(Tile t) { var r = t.Bounds; r.Offset(AutoScrollPosition); return r; }

        public Tile GetTileAt(Point p)
        {
            foreach (var g in Groups)
                if (g.Visible)
                    foreach (var t in g.Tiles) if (Shown(t).Contains(p)) return t;
            return null;
        }

        public void ScrollToTile(Tile tile, bool animate)
        {
            if (tile == null) return;
            var r = tile.Bounds;
            var view = new Rectangle(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height);
            if (view.Contains(r)) return;
            AutoScrollPosition = new Point(Math.Max(0, r.X - SurfacePadding.Left), Math.Max(0, r.Y - SurfacePadding.Top));
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            using (var gf = new Font(Font.FontFamily, GroupTextSize))
            using (var tf = new Font(Font.FontFamily, TextSize))
                foreach (var grp in Groups)
                {
                    if (!grp.Visible) continue;
                    if (grp.Tiles.Count > 0 && !string.IsNullOrEmpty(grp.Text))
                    {
                        var first = Shown(grp.Tiles[0]);
                        TextRenderer.DrawText(g, grp.Text, gf, new Point(first.X + GroupTextX, first.Y - (int)(GroupTextSize * 2) + GroupTextY), ForeColor);
                    }
                    foreach (var t in grp.Tiles)
                    {
                        var r = Shown(t);
                        if (!r.IntersectsWith(e.ClipRectangle)) continue;
                        bool isHot = t == hot;
                        Color back = isHot && !HotBackColor.IsEmpty ? HotBackColor : !t.BackColor.IsEmpty ? t.BackColor : TileBackColor;
                        using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
                        var state = g.Save();
                        g.SetClip(r);
                        if (!t.RaisePaint(new PaintEventArgs(g, r)))
                            TextRenderer.DrawText(g, t.Text, tf, new Rectangle(r.X + TextX, r.Y + TextY, r.Width - TextX, r.Height - TextY),
                                isHot && !HotForeColor.IsEmpty ? HotForeColor : TileForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                        g.Restore(state);
                        Color border = isHot ? HotBorderColor : TileBorderColor;
                        if (!border.IsEmpty) using (var p = new Pen(border)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                        if (t.Checked)
                            using (var p = new Pen(SystemColors.Highlight, 3)) g.DrawRectangle(p, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
                    }
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var t = GetTileAt(e.Location);
            if (t != hot)
            {
                hot = t;
                toolTip.SetToolTip(this, t?.ToolTipText);
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            pressed = e.Button == MouseButtons.Left ? GetTileAt(e.Location) : null;
            pressPoint = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var down = pressed;
            pressed = null;
            if (down == null || e.Button != MouseButtons.Left) return;
            var target = GetTileAt(e.Location);
            bool dragged = Math.Abs(e.X - pressPoint.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - pressPoint.Y) > SystemInformation.DragSize.Height;
            if (dragged && AllowRearranging && target != null && target != down && target.Group == down.Group)
            {
                down.Index = target.Index;
                TileMoved?.Invoke(this, new TileEventArgs(down));
                return;
            }
            if (target != down) return;
            if (UncheckTilesOnClick)
                foreach (var g in Groups) foreach (var t in g.Tiles) if (t != down) t.Checked = false;
            if (AllowChecking) down.Checked = !down.Checked;
            down.RaiseClick();
            TileClicked?.Invoke(this, new TileEventArgs(down));
        }
    }
}

namespace C1.Win.C1TileControl { internal static class NamespaceMarker { } }
