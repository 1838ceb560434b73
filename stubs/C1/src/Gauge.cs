// Stand-in for ComponentOne C1Gauge (C1.Win.C1Gauge): a small working replacement on a WinForms Control that holds
// radial and linear gauges with their face shapes, marks, labels, ranges, color maps and pointer, and draws them.
// Only the members this project calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace C1.Win.C1Gauge
{
    public enum C1GaugeAlignment { In, Center, Out }
    public enum C1GaugeBorderStyle { None, Solid }
    public enum C1GaugeBrushType { Solid, Linear }
    public enum C1GaugeClipOperation { Union, Complement }
    public enum C1GaugeGradientDirection { Up, Down, DownRight }
    public enum C1GaugeGradientFalloff { Symmetric, Asymptotic }
    public enum C1GaugeMarkShape { Rectangle, Wedge }
    public enum C1GaugePointerShape { Rectangle, CustomShape }
    public enum C1GaugeRangeAntiAliasing { LowQuality }

    public class C1GaugeBorder
    {
        public C1GaugeBorderStyle LineStyle { get; set; } = C1GaugeBorderStyle.Solid;
        public Color Color { get; set; } = Color.Black;
        public double Thickness { get; set; } = 1;
        internal Pen Pen() => LineStyle == C1GaugeBorderStyle.None ? null : new Pen(Color, (float)Math.Max(0.5, Thickness));
    }
    public class C1GaugeFilling
    {
        public C1GaugeBrushType BrushType { get; set; }
        public Color Color { get; set; } = Color.White;
        public Color Color2 { get; set; } = Color.Gray;
        public bool SwapColors { get; set; }
        internal Brush Brush(RectangleF r, C1GaugeGradient g)
        {
            Color a = SwapColors ? Color2 : Color, b = SwapColors ? Color : Color2;
            if (BrushType == C1GaugeBrushType.Solid || r.Width < 1 || r.Height < 1) return new SolidBrush(a);
            var mode = g.Direction == C1GaugeGradientDirection.DownRight ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.Vertical;
            return g.Direction == C1GaugeGradientDirection.Up ? new LinearGradientBrush(r, b, a, mode) : new LinearGradientBrush(r, a, b, mode);
        }
    }
    public class C1GaugeGradient
    {
        public C1GaugeGradientDirection Direction { get; set; } = C1GaugeGradientDirection.Down;
        public C1GaugeGradientFalloff Falloff { get; set; }
        public double ScaleY { get; set; } = 1;
    }
    public class C1GaugeShadow { public bool Visible { get; set; } }
    public class C1GaugeViewport
    {
        public double AspectRatio { get; set; }
        public double AspectPinY { get; set; } = 0.5;
    }
    public class C1GaugeCustomShape
    {
        public double StartWidth { get; set; }
        public double EndWidth { get; set; }
        public double EndAngle { get; set; }
        public double EndRadius { get; set; }
        public double EndSwellAngle { get; set; }
        public double EndSwellWidth { get; set; }
    }
    public class C1GaugeClipping
    {
        public C1GaugeClipping(string shapeName, C1GaugeClipOperation operation, double scaleFactor)
        { ShapeName = shapeName; Operation = operation; ScaleFactor = scaleFactor; }
        public string ShapeName { get; }
        public C1GaugeClipOperation Operation { get; }
        public double ScaleFactor { get; }
    }
    public class C1GaugeValueColor
    {
        public C1GaugeValueColor(double value, int opacity, Color color, double position) { Value = value; Opacity = opacity; Color = color; Position = position; }
        public double Value { get; }
        public int Opacity { get; }
        public Color Color { get; }
        public double Position { get; }
    }

    /// <summary>A list of gauge parts; AddRange adds, ClearAndDispose empties it.</summary>
    public class C1GaugeItemCollection<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        public void ClearAndDispose() { foreach (var i in this) (i as IDisposable)?.Dispose(); Clear(); }
    }
    public class C1GaugeValueColorCollection : C1GaugeItemCollection<C1GaugeValueColor> { }
    public class CommonColorMap
    {
        public string Name { get; set; }
        public C1GaugeValueColorCollection ValueColors { get; } = new C1GaugeValueColorCollection();
        internal Color ColorAt(double v)
        {
            Color c = Color.Gray;
            foreach (var vc in ValueColors) if (v >= vc.Value) c = vc.Color;
            return c;
        }
    }

    public class C1GaugePointer
    {
        public C1GaugeAlignment Alignment { get; set; }
        public C1GaugeBorder Border { get; } = new C1GaugeBorder();
        public C1GaugeItemCollection<C1GaugeClipping> Clippings { get; } = new C1GaugeItemCollection<C1GaugeClipping>();
        public C1GaugeCustomShape CustomShape { get; } = new C1GaugeCustomShape();
        public C1GaugeFilling Filling { get; } = new C1GaugeFilling { Color = Color.Red };
        public C1GaugeGradient Gradient { get; } = new C1GaugeGradient();
        public C1GaugeShadow Shadow { get; } = new C1GaugeShadow();
        public bool HitTestable { get; set; } = true;
        public double Length { get; set; } = 80;
        public double Offset { get; set; }
        public C1GaugePointerShape Shape { get; set; }
        public double SweepTime { get; set; }
        public double Value { get; set; }
        public double Width { get; set; } = 6;
    }

    public class C1GaugeCap
    {
        public C1GaugeBorder Border { get; } = new C1GaugeBorder();
        public C1GaugeFilling Filling { get; } = new C1GaugeFilling { Color = Color.DimGray };
        public C1GaugeShadow Shadow { get; } = new C1GaugeShadow();
        public bool HitTestable { get; set; }
        public double Radius { get; set; } = 8;
        public bool Visible { get; set; } = true;
    }

    /// <summary>Base of the face shapes; sizes are in percent of the gauge's radius (or length).</summary>
    public class C1GaugeBaseShape
    {
        public string Name { get; set; }
        public C1GaugeBorder Border { get; } = new C1GaugeBorder();
        public C1GaugeFilling Filling { get; } = new C1GaugeFilling();
        public C1GaugeGradient Gradient { get; } = new C1GaugeGradient();
        public bool HitTestable { get; set; }
        public double Width { get; set; } = -1;
        public double Height { get; set; } = -1;
        internal void Paint(Graphics g, GraphicsPath path, RectangleF bounds)
        {
            using (var b = Filling.Brush(bounds, Gradient)) g.FillPath(b, path);
            using (var p = Border.Pen()) if (p != null) g.DrawPath(p, path);
        }
    }
    public class C1GaugeEllipse : C1GaugeBaseShape { }
    public class C1GaugeRectangle : C1GaugeBaseShape { public double CornerRadius { get; set; } }
    public class C1GaugeSector : C1GaugeBaseShape
    {
        public double CenterRadius { get; set; }
        public double CornerRadius { get; set; }
        public double InnerOffset { get; set; }
        public double InnerRadius { get; set; }
        public double OuterRadius { get; set; } = 100;
        public double StartAngle { get; set; } = double.NaN;
        public double SweepAngle { get; set; } = double.NaN;
    }

    /// <summary>Base of marks, labels and ranges; Location and Length are in percent of the radius.</summary>
    public class C1GaugeDecorator
    {
        public C1GaugeAlignment Alignment { get; set; }
        public C1GaugeBorder Border { get; } = new C1GaugeBorder();
        public C1GaugeFilling Filling { get; } = new C1GaugeFilling { Color = Color.Black };
        public C1GaugeItemCollection<C1GaugeClipping> Clippings { get; } = new C1GaugeItemCollection<C1GaugeClipping>();
        public bool HitTestable { get; set; }
        public double Location { get; set; } = 80;
        public int SequenceNo { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class C1GaugeMarks : C1GaugeDecorator
    {
        public double Interval { get; set; } = 10;
        public double Length { get; set; } = 5;
        public double Width { get; set; } = 1;
        public C1GaugeMarkShape Shape { get; set; }
    }
    public class C1GaugeSingleMark : C1GaugeDecorator
    {
        public double Angle { get; set; }
        public string ColorMapName { get; set; }
        public double Length { get; set; } = 5;
        public int PointerIndex { get; set; } = -1;
        public C1GaugeMarkShape Shape { get; set; }
        public double Value { get; set; }
        public double Width { get; set; } = 2;
    }
    public class C1GaugeLabels : C1GaugeDecorator
    {
        public Color Color { get; set; } = Color.Black;
        public Font Font { get; set; } = Control.DefaultFont;
        public double FontSize { get; set; } = -1;
        public string Format { get; set; }
        public double Interval { get; set; } = 10;
        public bool IsRotated { get; set; }
    }
    public class C1GaugeSingleLabel : C1GaugeDecorator
    {
        public double Angle { get; set; }
        public Color Color { get; set; } = Color.Black;
        public Font Font { get; set; } = Control.DefaultFont;
        public double FontSize { get; set; } = -1;
        public string Format { get; set; }
        public bool ImmediateUpdate { get; set; }
        public int PointerIndex { get; set; } = -1;
        public double Position { get; set; } = double.NaN;
        public string Text { get; set; }
        public double Value { get; set; }
    }
    public class C1GaugeRange : C1GaugeDecorator
    {
        public C1GaugeRangeAntiAliasing AntiAliasing { get; set; }
        public string ColorMapName { get; set; }
    }

    /// <summary>What radial and linear gauges share: scale, pointer, parts and their drawing.</summary>
    public abstract class C1GaugeBase : IDisposable
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 100;
        public C1GaugePointer Pointer { get; } = new C1GaugePointer();
        public C1GaugeItemCollection<C1GaugePointer> MorePointers { get; } = new C1GaugeItemCollection<C1GaugePointer>();
        public C1GaugeItemCollection<CommonColorMap> ColorMaps { get; } = new C1GaugeItemCollection<CommonColorMap>();
        public C1GaugeItemCollection<C1GaugeBorder> CommonBorders { get; } = new C1GaugeItemCollection<C1GaugeBorder>();
        public C1GaugeItemCollection<C1GaugeFilling> CommonFillings { get; } = new C1GaugeItemCollection<C1GaugeFilling>();
        public C1GaugeItemCollection<Font> CommonFonts { get; } = new C1GaugeItemCollection<Font>();
        public C1GaugeItemCollection<C1GaugeDecorator> Decorators { get; } = new C1GaugeItemCollection<C1GaugeDecorator>();
        public C1GaugeItemCollection<C1GaugeBaseShape> FaceShapes { get; } = new C1GaugeItemCollection<C1GaugeBaseShape>();
        public C1GaugeViewport Viewport { get; } = new C1GaugeViewport();
        public void Dispose() { }

        internal double Fraction(double v) => Maximum == Minimum ? 0 : Math.Max(0, Math.Min(1, (v - Minimum) / (Maximum - Minimum)));
        internal CommonColorMap Map(string name)
        {
            foreach (var m in ColorMaps) if (m.Name == name) return m;
            return ColorMaps.Count > 0 ? ColorMaps[0] : null;
        }
        internal abstract void Draw(Graphics g, Rectangle bounds);

        internal static string LabelText(double v, string format) => string.IsNullOrEmpty(format) ? v.ToString("G5") : v.ToString(format);
        internal static Font LabelFont(Font font, double size) => size > 0 ? new Font(font.FontFamily, (float)size, font.Style) : (Font)font.Clone();
    }

    public class C1RadialGauge : C1GaugeBase
    {
        public C1GaugeCap Cap { get; } = new C1GaugeCap();
        public double OffAngle { get; set; }
        public double PointerOriginX { get; set; } = 0.5;
        public double PointerOriginY { get; set; } = 0.5;
        public double Radius { get; set; } = 0.5;
        public double StartAngle { get; set; } = -135;
        public double SweepAngle { get; set; } = 270;

        /// <summary>Angles run clockwise from the top, as on a dial.</summary>
        PointF At(PointF c, double radius, double dialAngle)
        {
            double a = (dialAngle - 90) * Math.PI / 180;
            return new PointF(c.X + (float)(radius * Math.Cos(a)), c.Y + (float)(radius * Math.Sin(a)));
        }

        internal override void Draw(Graphics g, Rectangle bounds)
        {
            // fit the band between half and full radius of the swept arc into the bounds
            var unit = RectangleF.Empty;
            for (double a = StartAngle; a <= StartAngle + SweepAngle + 0.01; a += Math.Max(1, SweepAngle / 36))
                foreach (double rr in new[] { 0.5, 1.1 })
                {
                    var p = At(PointF.Empty, rr, a);
                    unit = unit.IsEmpty ? new RectangleF(p, new SizeF(0.001f, 0.001f)) : RectangleF.Union(unit, new RectangleF(p, new SizeF(0.001f, 0.001f)));
                }
            float radius = Math.Min(bounds.Width / unit.Width, bounds.Height / unit.Height) * 0.95f;
            var center = new PointF(bounds.X + bounds.Width / 2f - (unit.X + unit.Width / 2) * radius, bounds.Y + bounds.Height / 2f - (unit.Y + unit.Height / 2) * radius);
            double Angle(double v) => StartAngle + SweepAngle * Fraction(v);
            foreach (var shape in FaceShapes)
                using (var path = new GraphicsPath())
                {
                    var box = new RectangleF(center.X - radius, center.Y - radius, radius * 2, radius * 2);
                    if (shape is C1GaugeSector s)
                    {
                        double start = double.IsNaN(s.StartAngle) ? StartAngle : s.StartAngle, sweep = double.IsNaN(s.SweepAngle) ? SweepAngle : s.SweepAngle;
                        float outer = (float)(radius * s.OuterRadius / 100), inner = (float)(radius * Math.Max(0, s.InnerRadius) / 100);
                        path.AddArc(center.X - outer, center.Y - outer, outer * 2, outer * 2, (float)(start - 90), (float)sweep);
                        if (inner > 0) path.AddArc(center.X - inner, center.Y - inner, inner * 2, inner * 2, (float)(start + sweep - 90), (float)-sweep);
                        else path.AddLine(At(center, outer, start + sweep), center);
                        path.CloseFigure();
                    }
                    else if (shape is C1GaugeRectangle)
                        path.AddRectangle(new RectangleF(center.X - (float)(radius * Sz(shape.Width)), center.Y - (float)(radius * Sz(shape.Height)), (float)(radius * Sz(shape.Width) * 2), (float)(radius * Sz(shape.Height) * 2)));
                    else path.AddEllipse(new RectangleF(center.X - (float)(radius * Sz(shape.Width)), center.Y - (float)(radius * Sz(shape.Height)), (float)(radius * Sz(shape.Width) * 2), (float)(radius * Sz(shape.Height) * 2)));
                    shape.Paint(g, path, box);
                }
            foreach (var d in Decorators)
            {
                if (!d.Visible) continue;
                float loc = (float)(radius * d.Location / 100);
                switch (d)
                {
                    case C1GaugeRange range:
                        var map = Map(range.ColorMapName);
                        int steps = Math.Max(1, (int)Math.Abs(SweepAngle) / 3);
                        for (int i = 0; i < steps; i++)
                        {
                            double v = Minimum + (Maximum - Minimum) * i / steps;
                            using (var pen = new Pen(map?.ColorAt(v) ?? range.Filling.Color, Math.Max(2, radius * 0.06f)))
                                g.DrawArc(pen, center.X - loc, center.Y - loc, loc * 2, loc * 2, (float)(Angle(v) - 90), (float)(SweepAngle / steps) + 0.5f);
                        }
                        break;
                    case C1GaugeMarks marks when marks.Interval > 0 && Maximum > Minimum:
                        for (double v = Minimum; v <= Maximum + marks.Interval / 1000; v += marks.Interval)
                            Tick(g, center, loc, (float)(radius * marks.Length / 100), Angle(v), marks.Filling.Color, (float)Math.Max(1, marks.Width / 2));
                        break;
                    case C1GaugeSingleMark mark:
                        double mv = mark.PointerIndex >= 0 ? Pointer.Value : mark.Value;
                        Tick(g, center, loc, (float)(radius * mark.Length / 100), Angle(mv), mark.Filling.Color, (float)Math.Max(1, mark.Width / 2));
                        break;
                    case C1GaugeLabels labels when labels.Interval > 0 && Maximum > Minimum:
                        using (var f = LabelFont(labels.Font, labels.FontSize))
                            for (double v = Minimum; v <= Maximum + labels.Interval / 1000; v += labels.Interval)
                                Text(g, LabelText(v, labels.Format), f, labels.Color, At(center, loc, Angle(v)));
                        break;
                    case C1GaugeSingleLabel label:
                        using (var f = LabelFont(label.Font, label.FontSize))
                        {
                            string text = label.Text ?? LabelText(label.PointerIndex >= 0 ? Pointer.Value : label.Value, label.Format);
                            Text(g, text, f, label.Color, At(center, loc, double.IsNaN(label.Position) ? label.Angle : Angle(label.Position)));
                        }
                        break;
                }
            }
            foreach (var p in new[] { Pointer }) DrawPointer(g, center, radius, Angle(p.Value), p);
            foreach (var p in MorePointers) DrawPointer(g, center, radius, Angle(p.Value), p);
            if (Cap.Visible)
            {
                float cr = (float)(radius * Cap.Radius / 100);
                var box = new RectangleF(center.X - cr, center.Y - cr, cr * 2, cr * 2);
                if (bounds.Contains(Point.Round(center)))
                    using (var b = Cap.Filling.Brush(box, new C1GaugeGradient())) g.FillEllipse(b, box);
            }
        }

        static double Sz(double percent) => percent > 0 ? percent / 100 : 1;

        void Tick(Graphics g, PointF c, float loc, float length, double angle, Color color, float width)
        {
            using (var pen = new Pen(color, width)) g.DrawLine(pen, At(c, loc, angle), At(c, loc + length, angle));
        }

        static void Text(Graphics g, string text, Font f, Color color, PointF p)
        {
            var size = g.MeasureString(text, f);
            using (var b = new SolidBrush(color)) g.DrawString(text, f, b, p.X - size.Width / 2, p.Y - size.Height / 2);
        }

        void DrawPointer(Graphics g, PointF c, float radius, double angle, C1GaugePointer p)
        {
            float from = (float)(radius * p.Offset / 100), to = from + (float)(radius * p.Length / 100);
            float w = (float)Math.Max(2, radius * p.Width / 100);
            using (var path = new GraphicsPath())
            {
                var a = At(c, from, angle); var b = At(c, to, angle);
                var side1 = At(a, w / 2, angle + 90); var side2 = At(a, w / 2, angle - 90);
                path.AddPolygon(new[] { side1, b, side2 });
                using (var br = new SolidBrush(p.Filling.Color)) g.FillPath(br, path);
                using (var pen = p.Border.Pen()) if (pen != null) g.DrawPath(pen, path);
            }
        }
    }

    public class C1LinearGauge : C1GaugeBase
    {
        internal override void Draw(Graphics g, Rectangle bounds)
        {
            var r = Rectangle.Inflate(bounds, -10, -10);
            if (r.Width < 4 || r.Height < 4) return;
            foreach (var shape in FaceShapes)
                using (var path = new GraphicsPath())
                {
                    path.AddRectangle(r);
                    shape.Paint(g, path, r);
                }
            float X(double v) => r.X + (float)(r.Width * Fraction(v));
            float Y(double percent) => r.Y + (float)(r.Height * percent / 100);
            foreach (var d in Decorators)
            {
                if (!d.Visible) continue;
                switch (d)
                {
                    case C1GaugeRange range:
                        var map = Map(range.ColorMapName);
                        for (int i = 0; i < r.Width; i += 2)
                            using (var pen = new Pen(map?.ColorAt(Minimum + (Maximum - Minimum) * i / r.Width) ?? range.Filling.Color, 2))
                                g.DrawLine(pen, r.X + i, Y(d.Location) - 3, r.X + i, Y(d.Location) + 3);
                        break;
                    case C1GaugeMarks marks when marks.Interval > 0 && Maximum > Minimum:
                        using (var pen = new Pen(marks.Filling.Color, (float)Math.Max(1, marks.Width / 2)))
                            for (double v = Minimum; v <= Maximum + marks.Interval / 1000; v += marks.Interval)
                                g.DrawLine(pen, X(v), Y(marks.Location), X(v), Y(marks.Location + marks.Length));
                        break;
                    case C1GaugeSingleMark mark:
                        double mv = mark.PointerIndex >= 0 ? Pointer.Value : mark.Value;
                        using (var pen = new Pen(mark.Filling.Color, (float)Math.Max(1, mark.Width / 2)))
                            g.DrawLine(pen, X(mv), Y(mark.Location), X(mv), Y(mark.Location + mark.Length));
                        break;
                    case C1GaugeLabels labels when labels.Interval > 0 && Maximum > Minimum:
                        using (var f = LabelFont(labels.Font, labels.FontSize))
                        using (var b = new SolidBrush(labels.Color))
                            for (double v = Minimum; v <= Maximum + labels.Interval / 1000; v += labels.Interval)
                            {
                                string t = LabelText(v, labels.Format);
                                g.DrawString(t, f, b, X(v) - g.MeasureString(t, f).Width / 2, Y(labels.Location));
                            }
                        break;
                    case C1GaugeSingleLabel label:
                        using (var f = LabelFont(label.Font, label.FontSize))
                        using (var b = new SolidBrush(label.Color))
                        {
                            string t = label.Text ?? LabelText(label.PointerIndex >= 0 ? Pointer.Value : label.Value, label.Format);
                            // Position is a fraction of the scale's length (0.5 its middle); the caption stays inside the gauge
                            float x = r.X + r.Width * (float)(double.IsNaN(label.Position) ? 0.5 : label.Position), w = g.MeasureString(t, f).Width;
                            g.DrawString(t, f, b, Math.Max(r.X, Math.Min(x - w / 2, r.Right - w)), Y(label.Location));
                        }
                        break;
                }
            }
            foreach (var p in new[] { Pointer }) DrawPointer(g, r, X(p.Value), p);
            foreach (var p in MorePointers) DrawPointer(g, r, X(p.Value), p);
        }

        void DrawPointer(Graphics g, Rectangle r, float x, C1GaugePointer p)
        {
            float top = r.Y + (float)(r.Height * p.Offset / 100), bottom = top + (float)(r.Height * p.Length / 100);
            float w = (float)Math.Max(3, p.Width);
            using (var b = new SolidBrush(p.Filling.Color))
                g.FillPolygon(b, new[] { new PointF(x, bottom), new PointF(x - w, top), new PointF(x + w, top) });
        }
    }

    public class C1GaugeCollection : Collection<C1GaugeBase>
    {
        readonly Control owner;
        internal C1GaugeCollection(Control owner) { this.owner = owner; }
        protected override void InsertItem(int index, C1GaugeBase item) { base.InsertItem(index, item); owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
    }

    public class C1Gauge : Control
    {
        public C1Gauge()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Gauges = new C1GaugeCollection(this);
        }
        public C1GaugeCollection Gauges { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var gauge in Gauges)
            {
                var r = ClientRectangle;
                if (gauge.Viewport.AspectRatio > 0)
                {
                    int h = (int)Math.Min(r.Height, r.Width / gauge.Viewport.AspectRatio);
                    r = new Rectangle(r.X, r.Y + (int)((r.Height - h) * gauge.Viewport.AspectPinY), r.Width, h);
                }
                gauge.Draw(e.Graphics, r);
            }
        }
    }
}
