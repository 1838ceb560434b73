// Stand-in for ComponentOne C1Chart 2D (C1.Win.C1Chart): a small working replacement on a WinForms Control that holds
// chart groups, data series, axes and styles and draws them (XY lines with symbols, bars, grid lines, annotations,
// border with rounding). Also the style enums the project's pickers list and persist. Only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public enum AnnotationMethodEnum { Values }
    /// <summary>Border styles; the border picker lists every value except None and Window.</summary>
    public enum BorderStyleEnum { None, Empty, Solid, Dashed, Dotted, DashDot, DashDotDot, Double, Raised, Lowered, Window, Custom }
    public enum Chart2DTypeEnum { XYPlot, Bar }
    public enum CompassEnum { North, Center }
    public enum FitTypeEnum { Line }
    public enum FormatEnum { DateShort, DateGeneralLongTime, DateManual }
    /// <summary>Gradient fills; the pattern picker shows one tile per value except None.</summary>
    public enum GradientStyleEnum
    {
        None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, Diagonal, LeftDiagonal, HorizontalCenter, VerticalCenter,
        ForwardDiagonalCenter, BackwardDiagonalCenter, Rectangle, Radial, RadialLinear, RadialParabolic, Left, Up, UpDouble,
        LeftToCenter, RightToCenter, LeftCenterToOuter
    }
    /// <summary>Hatch fills: None (-1) and the GDI+ hatch styles, matched to HatchStyle by name and value.</summary>
    public enum HatchStyleEnum
    {
        None = -1, Horizontal = 0, Vertical, ForwardDiagonal, BackwardDiagonal, Cross, DiagonalCross, Percent05, Percent10, Percent20,
        Percent25, Percent30, Percent40, Percent50, Percent60, Percent70, Percent75, Percent80, Percent90, LightDownwardDiagonal,
        LightUpwardDiagonal, DarkDownwardDiagonal, DarkUpwardDiagonal, WideDownwardDiagonal, WideUpwardDiagonal, LightVertical,
        LightHorizontal, NarrowVertical, NarrowHorizontal, DarkVertical, DarkHorizontal, DashedDownwardDiagonal, DashedUpwardDiagonal,
        DashedHorizontal, DashedVertical, SmallConfetti, LargeConfetti, ZigZag, Wave, DiagonalBrick, HorizontalBrick, Weave, Plaid,
        Divot, DottedGrid, DottedDiamond, Shingle, Trellis, Sphere, SmallGrid, SmallCheckerBoard, LargeCheckerBoard, OutlinedDiamond,
        SolidDiamond
    }
    /// <summary>Line patterns; the first five share their values with DashStyle.</summary>
    public enum LinePatternEnum { Solid, Dash, Dot, DashDot, DashDotDot, None, LongDash }
    /// <summary>Symbol shapes; the symbol pickers use the value as the list index, from 0 without gaps.</summary>
    public enum SymbolShapeEnum
    {
        None, Box, Dot, Tri, Diamond, InvertedTri, Star, VerticalLine, HorizontalLine, Cross, DiagCross, OpenCircle, Square, OpenTri,
        OpenDiamond, OpenInvTri, OpenBox, OpenDot, OpenInvertedTri
    }

    public class Rounding
    {
        public int LeftTop { get; set; }
        public int RightTop { get; set; }
        public int LeftBottom { get; set; }
        public int RightBottom { get; set; }
    }

    public class Border
    {
        public BorderStyleEnum BorderStyle { get; set; }
        public Color Color { get; set; } = Color.Black;
        public int Thickness { get; set; } = 1;
        public Rounding Rounding { get; } = new Rounding();

        internal void Draw(Graphics g, Rectangle r)
        {
            if (BorderStyle == BorderStyleEnum.None || BorderStyle == BorderStyleEnum.Empty || r.Width < 2 || r.Height < 2) return;
            if (BorderStyle == BorderStyleEnum.Raised || BorderStyle == BorderStyleEnum.Lowered || BorderStyle == BorderStyleEnum.Window)
            {
                ControlPaint.DrawBorder3D(g, r, BorderStyle == BorderStyleEnum.Lowered ? Border3DStyle.Sunken : Border3DStyle.Raised);
                return;
            }
            using (var pen = new Pen(Color, Math.Max(1, Thickness)))
            {
                pen.DashStyle = BorderStyle == BorderStyleEnum.Dashed ? DashStyle.Dash : BorderStyle == BorderStyleEnum.Dotted ? DashStyle.Dot
                    : BorderStyle == BorderStyleEnum.DashDot ? DashStyle.DashDot : BorderStyle == BorderStyleEnum.DashDotDot ? DashStyle.DashDotDot : DashStyle.Solid;
                float inset = pen.Width / 2;
                var rf = new RectangleF(r.X + inset, r.Y + inset, r.Width - pen.Width, r.Height - pen.Width);
                using (var path = RoundedPath(rf))
                {
                    g.DrawPath(pen, path);
                    if (BorderStyle == BorderStyleEnum.Double)
                    {
                        float d = pen.Width * 2 + 1;
                        using (var inner = RoundedPath(RectangleF.Inflate(rf, -d, -d))) g.DrawPath(pen, inner);
                    }
                }
            }
        }

        GraphicsPath RoundedPath(RectangleF r)
        {
            var p = new GraphicsPath();
            void Corner(int radius, float x, float y, float angle)
            {
                float d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
                if (d > 0) p.AddArc(x - (angle == 0 || angle == 270 ? d : 0), y - (angle == 0 || angle == 90 ? d : 0), d, d, angle, 90);
                else p.AddLine(x, y, x, y);
            }
            Corner(Rounding.LeftTop, r.Left, r.Top, 180);
            Corner(Rounding.RightTop, r.Right, r.Top, 270);
            Corner(Rounding.RightBottom, r.Right, r.Bottom, 0);
            Corner(Rounding.LeftBottom, r.Left, r.Bottom, 90);
            p.CloseFigure();
            return p;
        }
    }

    public class Style
    {
        public Color BackColor { get; set; } = Color.Transparent;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = Control.DefaultFont;
        public Border Border { get; } = new Border();
    }

    public class ChartGridStyle
    {
        public Color Color { get; set; } = Color.LightGray;
        public LinePatternEnum Pattern { get; set; } = LinePatternEnum.Dash;
        public int Thickness { get; set; } = 1;
        public bool Visible { get; set; }
    }

    public class Axis
    {
        public FormatEnum AnnoFormat { get => annoFormat ?? FormatEnum.DateShort; set => annoFormat = value; }
        internal FormatEnum? annoFormat;
        public string AnnoFormatString { get; set; }
        public AnnotationMethodEnum AnnoMethod { get; set; }
        public int AnnotationRotation { get; set; }
        public bool AnnoVerticalText { get; set; }
        public bool AutoMax { get; set; } = true;
        public bool AutoMin { get; set; } = true;
        public bool NoAnnoOverlap { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
        public ChartGridStyle GridMajor { get; } = new ChartGridStyle();
        public ChartGridStyle GridMinor { get; } = new ChartGridStyle();

        internal string Label(double v, bool dates)
        {
            if (!dates) return v.ToString("G6");
            var d = DateTime.FromOADate(v);
            return AnnoFormat == FormatEnum.DateGeneralLongTime ? d.ToString("G") : AnnoFormat == FormatEnum.DateManual ? d.ToString(AnnoFormatString) : d.ToShortDateString();
        }
    }

    public class AlarmZonesCollection : CollectionBase { }

    public class PlotArea
    {
        public AlarmZonesCollection AlarmZones { get; } = new AlarmZonesCollection();
        public Color BackColor { get; set; } = Color.White;
        public bool Boxed { get; set; }
        public bool UseAntiAlias { get; set; }
    }

    public class Area
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public bool Inverted { get; set; }
        public PlotArea PlotArea { get; } = new PlotArea();
        public Style Style { get; } = new Style();
    }

    /// <summary>Values of one series axis: numbers or dates (kept as OLE automation dates).</summary>
    public class ChartDataArray
    {
        internal readonly List<double> Values = new List<double>();
        internal bool Dates;
        public int Length => Values.Count;
        public object this[int index] => Dates ? (object)DateTime.FromOADate(Values[index]) : Values[index];
        public int Add(object value)
        {
            if (value is DateTime d) { Dates = true; Values.Add(d.ToOADate()); }
            else Values.Add(value == null || value is DBNull ? double.NaN : Convert.ToDouble(value));
            return Values.Count - 1;
        }
    }

    public class LineStyle
    {
        public Color Color { get; set; } = Color.Black;
        public LinePatternEnum Pattern { get; set; }
        public int Thickness { get; set; } = 1;
    }

    public class ChartSymbolStyle
    {
        public Color Color { get; set; } = Color.Black;
        public SymbolShapeEnum Shape { get; set; } = SymbolShapeEnum.Box;
        public int Size { get; set; } = 5;
    }

    public class ChartDataSeries
    {
        public ChartDataArray X { get; } = new ChartDataArray();
        public ChartDataArray Y { get; } = new ChartDataArray();
        public FitTypeEnum FitType { get; set; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public ChartSymbolStyle SymbolStyle { get; } = new ChartSymbolStyle();
    }

    public class ChartDataSeriesCollection : IEnumerable
    {
        readonly List<ChartDataSeries> list = new List<ChartDataSeries>();
        public int Count => list.Count;
        public ChartDataSeries this[int index] => list[index];
        public ChartDataSeries AddNewSeries() { var s = new ChartDataSeries(); list.Add(s); return s; }
        public void RemoveAt(int index) => list.RemoveAt(index);
        public void Clear() => list.Clear();
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class ChartData
    {
        /// <summary>A Y value equal to Hole is a gap in the series.</summary>
        public double Hole { get; set; } = double.MaxValue;
        public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
    }

    public class ChartGroup
    {
        public ChartData ChartData { get; } = new ChartData();
        public Chart2DTypeEnum ChartType { get; set; }
    }

    public class ChartGroups
    {
        public ChartGroup Group0 { get; } = new ChartGroup();
        public ChartGroup Group1 { get; } = new ChartGroup();
    }

    public class LabelsCollection : CollectionBase { }
    public class ChartLabels { public LabelsCollection LabelsCollection { get; } = new LabelsCollection(); }

    public class Title
    {
        public CompassEnum Compass { get; set; }
        public Style Style { get; } = new Style();
        public bool Visible { get; set; }
        public string Text { get; set; } = "";
    }

    public class Legend { public bool Visible { get; set; } }
    public class Interaction { public bool Enabled { get; set; } = true; }

    public class C1Chart : Control
    {
        public C1Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }
        BorderStyle borderStyle;
        public BorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }
        public Area ChartArea { get; } = new Area();
        public ChartGroups ChartGroups { get; } = new ChartGroups();
        public ChartLabels ChartLabels { get; } = new ChartLabels();
        public Title Header { get; } = new Title();
        public Interaction Interaction { get; } = new Interaction();
        public Legend Legend { get; } = new Legend();
        public bool PrintDialogUsage { get; set; }
        public Style Style { get; } = new Style();

        /// <summary>Shows the chart's settings in a property grid; the chart redraws when it is closed with OK.</summary>
        public DialogResult ShowProperties()
        {
            using (var f = new Form { Text = "Chart Properties", Size = new Size(420, 520), StartPosition = FormStartPosition.CenterParent })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = ChartArea };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(grid); f.Controls.Add(ok); f.AcceptButton = ok;
                var result = f.ShowDialog(FindForm());
                Invalidate();
                return result;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Draws the whole chart into the given rectangle.</summary>
        public void Draw(Graphics g, Rectangle bounds)
        {
            using (var b = new SolidBrush(Style.BackColor == Color.Transparent ? BackColor : Style.BackColor)) g.FillRectangle(b, bounds);
            Style.Border.Draw(g, bounds);
            var r = Rectangle.Inflate(bounds, -Padding.Left - 2, -Padding.Top - 2);
            if (Header.Visible && !string.IsNullOrEmpty(Header.Text))
            {
                int h = Header.Style.Font.Height + 4;
                TextRenderer.DrawText(g, Header.Text, Header.Style.Font, new Rectangle(r.X, r.Y, r.Width, h), Header.Style.ForeColor, TextFormatFlags.HorizontalCenter);
                if (Header.Compass == CompassEnum.North) { r.Y += h; r.Height -= h; }
            }
            var area = ChartArea;
            using (var b = new SolidBrush(area.Style.BackColor == Color.Transparent ? BackColor : area.Style.BackColor)) g.FillRectangle(b, r);
            area.Style.Border.Draw(g, r);
            var series = new List<(ChartDataSeries s, ChartGroup grp)>();
            foreach (var grp in new[] { ChartGroups.Group0, ChartGroups.Group1 })
                foreach (ChartDataSeries s in grp.ChartData.SeriesList) series.Add((s, grp));
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            bool dates = false;
            foreach (var (s, grp) in series)
                for (int i = 0; i < Math.Min(s.X.Length, s.Y.Length); i++)
                {
                    double x = s.X.Values[i], y = s.Y.Values[i];
                    if (double.IsNaN(x) || double.IsNaN(y) || y == grp.ChartData.Hole) continue;
                    dates |= s.X.Dates;
                    xMin = Math.Min(xMin, x); xMax = Math.Max(xMax, x); yMin = Math.Min(yMin, y); yMax = Math.Max(yMax, y);
                }
            if (xMin > xMax) { xMin = 0; xMax = 1; yMin = 0; yMax = 1; }
            if (xMax == xMin) { xMin -= 1; xMax += 1; }
            if (yMax == yMin) { yMin -= 1; yMax += 1; }
            bool bars = series.Exists(p => p.grp.ChartType == Chart2DTypeEnum.Bar);
            if (bars) { yMin = Math.Min(0, yMin); double pad = (xMax - xMin) / Math.Max(1, CountPoints(series)); xMin -= pad / 2; xMax += pad / 2; }
            // axis X is horizontal unless the area is inverted (horizontal bars)
            var xAxis = area.AxisX; var yAxis = area.AxisY;
            int labelH = (xAxis.AnnoVerticalText || xAxis.AnnotationRotation != 0) && !area.Inverted
                ? TextRenderer.MeasureText(xAxis.Label(xMax, dates), xAxis.Font).Width + 6 : xAxis.Font.Height + 6;
            var plot = new Rectangle(r.X, r.Y + 4, 0, 0);
            plot.Height = Math.Max(10, r.Bottom - (area.Inverted ? yAxis.Font.Height + 6 : labelH) - plot.Y);
            // the label column on the left is as wide as the widest of the labels drawn in it
            plot.X += (area.Inverted ? WidestLabel(xAxis, xMin, xMax, dates, plot.Height) : WidestLabel(yAxis, yMin, yMax, false, plot.Height)) + 6;
            plot.Width = Math.Max(10, r.Right - 6 - plot.X);
            using (var b = new SolidBrush(area.PlotArea.BackColor)) g.FillRectangle(b, plot);
            var old = g.SmoothingMode;
            if (area.PlotArea.UseAntiAlias) g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF Map(double x, double y)
            {
                float fx = (float)((x - xMin) / (xMax - xMin)), fy = (float)((y - yMin) / (yMax - yMin));
                return area.Inverted ? new PointF(plot.X + fy * plot.Width, plot.Bottom - fx * plot.Height) : new PointF(plot.X + fx * plot.Width, plot.Bottom - fy * plot.Height);
            }
            DrawGrid(g, plot, xAxis, xMin, xMax, dates, area.Inverted ? false : true);
            DrawGrid(g, plot, yAxis, yMin, yMax, false, area.Inverted);
            foreach (var (s, grp) in series)
            {
                var points = new List<PointF>();
                for (int i = 0; i < Math.Min(s.X.Length, s.Y.Length); i++)
                {
                    double y = s.Y.Values[i];
                    if (double.IsNaN(y) || y == grp.ChartData.Hole) { DrawLine(g, s, points); points.Clear(); continue; }
                    var p = Map(s.X.Values[i], y);
                    if (grp.ChartType == Chart2DTypeEnum.Bar)
                    {
                        var zero = Map(s.X.Values[i], Math.Max(yMin, 0));
                        float w = Math.Max(2, (area.Inverted ? plot.Height : plot.Width) / (float)Math.Max(1, CountPoints(series)) * 0.7f);
                        var bar = area.Inverted ? RectangleF.FromLTRB(Math.Min(zero.X, p.X), p.Y - w / 2, Math.Max(zero.X, p.X), p.Y + w / 2)
                                                : RectangleF.FromLTRB(p.X - w / 2, Math.Min(zero.Y, p.Y), p.X + w / 2, Math.Max(zero.Y, p.Y));
                        using (var b = new SolidBrush(s.LineStyle.Color)) g.FillRectangle(b, bar);
                        continue;
                    }
                    points.Add(p);
                    DrawSymbol(g, s.SymbolStyle, p);
                }
                DrawLine(g, s, points);
            }
            g.SmoothingMode = old;
            if (area.PlotArea.Boxed) g.DrawRectangle(Pens.Black, plot);
        }

        static int CountPoints(List<(ChartDataSeries s, ChartGroup grp)> series)
        {
            int n = 0;
            foreach (var p in series) n = Math.Max(n, p.s.Y.Length);
            return n;
        }

        static int Ticks(int length, bool horizontal) => Math.Max(2, length / (horizontal ? 90 : 40));

        static int WidestLabel(Axis axis, double min, double max, bool dates, int height)
        {
            int ticks = Ticks(height, false), width = 0;
            for (int i = 0; i <= ticks; i++)
                width = Math.Max(width, TextRenderer.MeasureText(axis.Label(min + (max - min) * i / ticks, dates), axis.Font).Width);
            return width;
        }

        void DrawGrid(Graphics g, Rectangle plot, Axis axis, double min, double max, bool dates, bool horizontal)
        {
            int ticks = Ticks(horizontal ? plot.Width : plot.Height, horizontal);
            for (int i = 0; i <= ticks; i++)
            {
                double v = min + (max - min) * i / ticks;
                float pos = horizontal ? plot.X + plot.Width * i / (float)ticks : plot.Bottom - plot.Height * i / (float)ticks;
                if (axis.GridMajor.Visible && axis.GridMajor.Pattern != LinePatternEnum.None)
                    using (var pen = new Pen(axis.GridMajor.Color, axis.GridMajor.Thickness) { DashStyle = ToDash(axis.GridMajor.Pattern) })
                        if (horizontal) g.DrawLine(pen, pos, plot.Top, pos, plot.Bottom); else g.DrawLine(pen, plot.Left, pos, plot.Right, pos);
                string text = axis.Label(v, dates);
                var size = TextRenderer.MeasureText(text, axis.Font);
                if (horizontal && (axis.AnnoVerticalText || axis.AnnotationRotation != 0))
                {
                    var state = g.Save();
                    g.TranslateTransform(pos, plot.Bottom + 3);
                    g.RotateTransform(axis.AnnotationRotation != 0 ? axis.AnnotationRotation : -90);
                    using (var b = new SolidBrush(ForeColor)) g.DrawString(text, axis.Font, b, -size.Width, -size.Height / 2f);
                    g.Restore(state);
                }
                else if (horizontal) TextRenderer.DrawText(g, text, axis.Font, new Point((int)pos - size.Width / 2, plot.Bottom + 3), ForeColor);
                else TextRenderer.DrawText(g, text, axis.Font, new Point(plot.X - size.Width - 3, (int)pos - size.Height / 2), ForeColor);
            }
        }

        static DashStyle ToDash(LinePatternEnum p) => p == LinePatternEnum.LongDash ? DashStyle.Dash : p <= LinePatternEnum.DashDotDot ? (DashStyle)p : DashStyle.Solid;

        static void DrawLine(Graphics g, ChartDataSeries s, List<PointF> points)
        {
            if (points.Count < 2 || s.LineStyle.Pattern == LinePatternEnum.None) return;
            using (var pen = new Pen(s.LineStyle.Color, Math.Max(1, s.LineStyle.Thickness)))
            {
                pen.DashStyle = ToDash(s.LineStyle.Pattern);
                if (s.LineStyle.Pattern == LinePatternEnum.LongDash) pen.DashPattern = new[] { 6f, 3f };
                g.DrawLines(pen, points.ToArray());
            }
        }

        static void DrawSymbol(Graphics g, ChartSymbolStyle st, PointF p)
        {
            if (st.Shape == SymbolShapeEnum.None || st.Size <= 0) return;
            float h = st.Size / 2f;
            var r = new RectangleF(p.X - h, p.Y - h, st.Size, st.Size);
            using (var b = new SolidBrush(st.Color))
            using (var pen = new Pen(st.Color))
                switch (st.Shape)
                {
                    case SymbolShapeEnum.Dot: g.FillEllipse(b, r); break;
                    case SymbolShapeEnum.OpenCircle: case SymbolShapeEnum.OpenDot: g.DrawEllipse(pen, r); break;
                    case SymbolShapeEnum.Square: case SymbolShapeEnum.OpenBox: g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height); break;
                    case SymbolShapeEnum.Cross: g.DrawLine(pen, p.X - h, p.Y, p.X + h, p.Y); g.DrawLine(pen, p.X, p.Y - h, p.X, p.Y + h); break;
                    case SymbolShapeEnum.DiagCross: g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom); g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top); break;
                    case SymbolShapeEnum.VerticalLine: g.DrawLine(pen, p.X, r.Top, p.X, r.Bottom); break;
                    case SymbolShapeEnum.HorizontalLine: g.DrawLine(pen, r.Left, p.Y, r.Right, p.Y); break;
                    case SymbolShapeEnum.Tri: g.FillPolygon(b, new[] { new PointF(p.X, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) }); break;
                    case SymbolShapeEnum.OpenTri: g.DrawPolygon(pen, new[] { new PointF(p.X, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) }); break;
                    case SymbolShapeEnum.InvertedTri: g.FillPolygon(b, new[] { new PointF(p.X, r.Bottom), new PointF(r.Right, r.Top), new PointF(r.Left, r.Top) }); break;
                    case SymbolShapeEnum.OpenInvTri: case SymbolShapeEnum.OpenInvertedTri: g.DrawPolygon(pen, new[] { new PointF(p.X, r.Bottom), new PointF(r.Right, r.Top), new PointF(r.Left, r.Top) }); break;
                    case SymbolShapeEnum.Diamond: g.FillPolygon(b, new[] { new PointF(p.X, r.Top), new PointF(r.Right, p.Y), new PointF(p.X, r.Bottom), new PointF(r.Left, p.Y) }); break;
                    case SymbolShapeEnum.OpenDiamond: g.DrawPolygon(pen, new[] { new PointF(p.X, r.Top), new PointF(r.Right, p.Y), new PointF(p.X, r.Bottom), new PointF(r.Left, p.Y) }); break;
                    case SymbolShapeEnum.Star: g.DrawLine(pen, p.X - h, p.Y, p.X + h, p.Y); g.DrawLine(pen, p.X, p.Y - h, p.X, p.Y + h); g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom); g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top); break;
                    default: g.FillRectangle(b, r); break;
                }
        }
    }
}

namespace C1.Win.C1Chart.Extended { internal static class NamespaceMarker { } }
namespace C1.Win.C1Command { internal static class NamespaceMarker { } }
