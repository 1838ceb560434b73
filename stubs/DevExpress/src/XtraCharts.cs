// Stand-in for DevExpress XtraCharts (ChartControl, series and points, diagrams and axes, constant lines, strips,
// legend, crosshair, custom-draw events): a small working replacement on WinForms/GDI+; only the members this project
// calls. The chart holds its series, points, axes and diagram settings and draws the series itself (line, area, bar,
// point, pie and radar families; 3D views are drawn flat).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Bar, StackedBar, FullStackedBar, SideBySideStackedBar, SideBySideFullStackedBar, Pie, Doughnut, NestedDoughnut, Funnel, Point, Bubble,
        Line, StackedLine, FullStackedLine, StepLine, Spline, ScatterLine, SwiftPlot, Area, StepArea, SplineArea, StackedArea, StackedStepArea,
        StackedSplineArea, FullStackedArea, FullStackedSplineArea, FullStackedStepArea, RangeArea, Stock, CandleStick, SideBySideRangeBar, RangeBar,
        SideBySideGantt, Gantt, PolarPoint, PolarLine, ScatterPolarLine, PolarArea, PolarRangeArea, RadarPoint, RadarLine, ScatterRadarLine,
        RadarArea, RadarRangeArea, Bar3D, StackedBar3D, FullStackedBar3D, ManhattanBar, SideBySideStackedBar3D, SideBySideFullStackedBar3D,
        Pie3D, Doughnut3D, Funnel3D, Line3D, StackedLine3D, FullStackedLine3D, StepLine3D, Area3D, StackedArea3D, FullStackedArea3D,
        StepArea3D, Spline3D, SplineArea3D, StackedSplineArea3D, FullStackedSplineArea3D, RangeArea3D
    }
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum DateTimeMeasureUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum CrosshairLabelMode { ShowForEachSeries, ShowCommonForAllSeries, ShowForNearestSeries }
    public enum CrosshairSnapMode { NearestArgument, NearestValue }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum RectangleGradientMode { TopToBottom, BottomToTop, LeftToRight, RightToLeft, TopLeftToBottomRight, BottomRightToTopLeft, TopRightToBottomLeft, BottomLeftToTopRight, FromCenterHorizontal, ToCenterHorizontal, FromCenterVertical, ToCenterVertical }
    public enum PolygonGradientMode { TopToBottom, BottomToTop, LeftToRight, RightToLeft, TopLeftToBottomRight, BottomRightToTopLeft, TopRightToBottomLeft, BottomLeftToTopRight, FromCenter, ToCenter }
    public enum ConstantLineTitleAlignment { Near, Center, Far }

    /// <summary>Base of the chart's settings objects. Assign copies the settings; Clone builds a copy through CreateObjectForClone.</summary>
    public class ChartElement : IDisposable, ICloneable
    {
        internal ChartControl Owner;
        protected virtual ChartElement CreateObjectForClone() { return (ChartElement)Activator.CreateInstance(GetType(), true); }
        public virtual void Assign(ChartElement obj) { Settings.Copy(obj, this); }
        public object Clone()
        {
            ChartElement copy = CreateObjectForClone();
            copy.Assign(this);
            return copy;
        }
        public void Dispose() { }
        internal void Changed() { Owner?.Invalidate(); }
    }

    /// <summary>Copies the public settings declared by the chart types from one object onto another.</summary>
    internal static class Settings
    {
        internal static void Copy(object from, object to)
        {
            if (from == null || to == null) return;
            foreach (PropertyInfo p in from.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.DeclaringType.Assembly != typeof(Settings).Assembly || p.GetIndexParameters().Length > 0 || p.GetCustomAttribute<BrowsableAttribute>()?.Browsable == false) continue;
                PropertyInfo q = to.GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (q == null || q.DeclaringType.Assembly != typeof(Settings).Assembly) continue;
                object value = p.GetValue(from);
                if (p.CanWrite && q.CanWrite && q.PropertyType.IsAssignableFrom(p.PropertyType))
                {
                    if (value is ChartElement ce && !(value is Legend)) value = ce.Clone();
                    else if (value != null && value.GetType().Assembly == typeof(Settings).Assembly && !(value is Legend) && value.GetType().IsClass)
                    {
                        object copy = Activator.CreateInstance(value.GetType(), true);
                        Copy(value, copy);
                        value = copy;
                    }
                    q.SetValue(to, value);
                }
                else if (!p.CanWrite && value != null)
                {
                    object target = q.GetValue(to);
                    if (value is System.Collections.IList src && target is System.Collections.IList dst)
                    {
                        dst.Clear();
                        foreach (object o in src) dst.Add(o is ChartElement e ? e.Clone() : o is SeriesPoint sp ? sp.Copy() : o);
                    }
                    else if (target != null && !(value is Control)) Copy(value, target);
                }
            }
        }
    }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
        public LineJoin LineJoin { get; set; }
        public int Thickness { get; set; } = 1;
        internal Pen CreatePen(Color color)
        {
            Pen pen = new Pen(color, Math.Max(1, Thickness)) { LineJoin = LineJoin };
            if (DashStyle > DashStyle.Solid) pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)(DashStyle - 1);
            return pen;
        }
    }

    public class FillOptionsBase { }
    public class SolidFillOptions : FillOptionsBase { }
    public class RectangleGradientFillOptions : FillOptionsBase
    {
        public Color Color2 { get; set; }
        public RectangleGradientMode GradientMode { get; set; }
    }
    public class PolygonGradientFillOptions : FillOptionsBase
    {
        public Color Color2 { get; set; }
        public PolygonGradientMode GradientMode { get; set; }
    }
    public class HatchFillOptions : FillOptionsBase
    {
        public Color Color2 { get; set; }
        public HatchStyle HatchStyle { get; set; }
    }

    public class FillStyleBase
    {
        FillMode fillMode;
        /// <summary>Setting the mode switches Options to the options class of that mode.</summary>
        public FillMode FillMode
        {
            get { return fillMode; }
            set
            {
                fillMode = value;
                Options = value == FillMode.Gradient ? new RectangleGradientFillOptions() : value == FillMode.Hatch ? (FillOptionsBase)new HatchFillOptions() : new SolidFillOptions();
            }
        }
        public FillOptionsBase Options { get; private set; } = new SolidFillOptions();

        internal Brush CreateBrush(Color color, Rectangle r)
        {
            if (Options is HatchFillOptions h) return new HatchBrush(h.HatchStyle, color, h.Color2);
            if (Options is RectangleGradientFillOptions g && r.Width > 0 && r.Height > 0)
                return new LinearGradientBrush(r, color, g.Color2, g.GradientMode == RectangleGradientMode.LeftToRight || g.GradientMode == RectangleGradientMode.RightToLeft ? 0f : 90f);
            return new SolidBrush(color);
        }
    }
    public class RectangleFillStyle : FillStyleBase { }

    public class Legend : ChartElement
    {
        public string Name { get; set; } = "Default Legend";
        public DefaultBoolean EnableAntialiasing { get; set; }
        public bool UseCheckBoxes { get; set; }
        public DefaultBoolean Visibility { get; set; }
    }

    public class EmptyChartText
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
    }

    public class ChartOptionsPrint
    {
        public DevExpress.XtraCharts.Printing.PrintSizeMode SizeMode { get; set; }
    }

    // ---- series and points ----

    public class SeriesPointArgumentX
    {
        readonly SeriesPoint point;
        internal SeriesPointArgumentX(SeriesPoint point) { this.point = point; }
        public DateTime DateTimeArgument { get { return point.DateTimeArgument; } }
    }

    public class SeriesPoint : DevExpress.Charts.Native.ISeriesPoint
    {
        object argument;
        public SeriesPoint() : this((object)null) { }
        public SeriesPoint(object argument, params double[] values) { this.argument = argument; Values = values ?? new double[0]; ArgumentX = new SeriesPointArgumentX(this); }
        public SeriesPoint(DateTime argument, params double[] values) : this((object)argument, values) { }
        public SeriesPoint(double argument, params double[] values) : this((object)argument, values) { }

        public string Argument { get { return argument is DateTime d ? d.ToString() : Convert.ToString(argument); } set { argument = value; } }
        public SeriesPointArgumentX ArgumentX { get; }
        public DateTime DateTimeArgument { get { return argument is DateTime d ? d : DateTime.MinValue; } set { argument = value; } }
        public double NumericalArgument
        {
            get { return argument is DateTime d ? d.ToOADate() : argument is IConvertible c && double.TryParse(c.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v) ? v : 0; }
            set { argument = value; }
        }
        public double[] Values { get; set; }
        public bool IsEmpty { get; set; }
        public AnnotationCollection Annotations { get; } = new AnnotationCollection();
        public object Tag { get; set; }
        internal object RawArgument { get { return argument; } }

        bool DevExpress.Charts.Native.ISeriesPoint.IsEmpty(DevExpress.Charts.Native.Scale scale) { return IsEmpty || Values.Length == 0; }
        double[] DevExpress.Charts.Native.ISeriesPoint.UserValues { get { return Values; } }

        internal SeriesPoint Copy()
        {
            SeriesPoint p = new SeriesPoint(argument, (double[])Values.Clone()) { IsEmpty = IsEmpty, Tag = Tag };
            p.Annotations.Assign(Annotations);
            return p;
        }
    }

    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        internal Series Owner; int updating;
        public void AddRange(SeriesPoint[] points) { foreach (SeriesPoint p in points) Add(p); }
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Owner?.Changed(); } }
        protected override void InsertItem(int index, SeriesPoint item) { base.InsertItem(index, item); if (updating == 0) Owner?.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (updating == 0) Owner?.Changed(); }
        protected override void ClearItems() { base.ClearItems(); if (updating == 0) Owner?.Changed(); }
    }

    /// <summary>The kind of drawing of a series; it only records its ViewType.</summary>
    public class SeriesViewBase : ChartElement
    {
        public SeriesViewBase() { }
        internal SeriesViewBase(ViewType viewType) { ViewType = viewType; }
        internal ViewType ViewType { get; set; }
        public override void Assign(ChartElement obj) { if (obj is SeriesViewBase v) ViewType = v.ViewType; }
    }

    public class Series : ChartElement
    {
        bool visible = true;
        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType)
        {
            Name = name;
            View = new SeriesViewBase(viewType);
            Points = new SeriesPointCollection { Owner = this };
        }
        public string Name { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public string LegendText { get; set; } = "";
        public bool ShowInLegend { get; set; } = true;
        public bool CheckableInLegend { get; set; }
        public bool CheckedInLegend { get; set; } = true;
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public string CrosshairLabelPattern { get; set; } = "";
        [Browsable(false)] public SeriesViewBase View { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] public SeriesPointCollection Points { get; }
        [Browsable(false)] public object Tag { get; set; }

        public void ChangeView(ViewType viewType)
        {
            View = new SeriesViewBase(viewType);
            Owner?.OnSeriesViewChanged();
            Changed();
        }

        public override void Assign(ChartElement obj)
        {
            base.Assign(obj);
            if (obj is Series s) ChangeView(s.View.ViewType);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly ChartControl owner;
        internal SeriesCollection(ChartControl owner) { this.owner = owner; }
        public new int Add(Series series) { base.Add(series); return Count - 1; }
        public void AddRange(Series[] series) { foreach (Series s in series) Add(s); }
        public string GenerateName()
        {
            int i = 1;
            while (this.Any(s => s.Name == "Series " + i)) i++;
            return "Series " + i;
        }
        protected override void InsertItem(int index, Series item) { base.InsertItem(index, item); item.Owner = owner; owner.OnSeriesViewChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.OnSeriesViewChanged(); }
        protected override void ClearItems() { base.ClearItems(); owner.OnSeriesViewChanged(); }
    }

    // ---- annotations ----

    public class Annotation : ChartElement
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class AnnotationCollection : Collection<Annotation>
    {
        public void Assign(AnnotationCollection other)
        {
            Clear();
            if (other != null) foreach (Annotation a in other) Add(a);
        }
    }

    public class AnnotationRepository : Collection<Annotation> { }

    // ---- constant lines and strips ----

    public class ConstantLineTitle
    {
        public ConstantLineTitleAlignment Alignment { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
        public Font Font { get; set; }
        public bool ShowBelowLine { get; set; }
        public string Text { get; set; } = "";
        public Color TextColor { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ConstantLine : ChartElement
    {
        public ConstantLine() { }
        public ConstantLine(string name) { Name = name; }
        public ConstantLine(string name, object axisValue) { Name = name; AxisValue = axisValue; }
        public string Name { get; set; } = "";
        public object AxisValue { get; set; }
        public Color Color { get; set; } = Color.Red;
        public bool Visible { get; set; } = true;
        public bool ShowBehind { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public bool CheckableInLegend { get; set; }
        public bool CheckedInLegend { get; set; } = true;
        public string LegendText { get; set; } = "";
        [Browsable(false)] public Legend Legend { get; set; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public ConstantLineTitle Title { get; } = new ConstantLineTitle();
    }

    public class StripLimit
    {
        public object AxisValue { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public class MinStripLimit : StripLimit { }
    public class MaxStripLimit : StripLimit { }

    public class Strip : ChartElement
    {
        public Strip() { }
        public Strip(string name, object minValue, object maxValue) { Name = name; MinLimit.AxisValue = minValue; MaxLimit.AxisValue = maxValue; }
        public string Name { get; set; } = "";
        public Color Color { get; set; } = Color.FromArgb(60, Color.SteelBlue);
        public bool Visible { get; set; } = true;
        public bool ShowInLegend { get; set; } = true;
        public bool CheckableInLegend { get; set; }
        public bool CheckedInLegend { get; set; } = true;
        public string LegendText { get; set; } = "";
        public bool ShowAxisLabel { get; set; }
        public string AxisLabelText { get; set; } = "";
        [Browsable(false)] public Legend Legend { get; set; }
        public MinStripLimit MinLimit { get; } = new MinStripLimit();
        public MaxStripLimit MaxLimit { get; } = new MaxStripLimit();
        public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();
    }

    public class ConstantLineCollection : Collection<ConstantLine>
    {
        public new int Add(ConstantLine line) { base.Add(line); return Count - 1; }
    }

    public class StripCollection : Collection<Strip>
    {
        public new int Add(Strip strip) { base.Add(strip); return Count - 1; }
    }

    // ---- axes and diagrams ----

    public class VisualRange
    {
        public bool Auto { get; set; } = true;
        public bool AutoSideMargins { get; set; } = true;
        public double SideMarginsValue { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
    }
    public class WholeRange : VisualRange
    {
        public bool AlwaysShowZeroLevel { get; set; }
    }

    public class DateTimeScaleOptions
    {
        public DateTimeMeasureUnit MeasureUnit { get; set; } = DateTimeMeasureUnit.Day;
    }

    /// <summary>The pattern an axis formats its labels with ({A} argument, {V} value, with a format after a colon).</summary>
    public class AxisLabel
    {
        public string TextPattern { get; set; } = "";
    }

    public class AxisBase : ChartElement
    {
        public AxisLabel Label { get; } = new AxisLabel();
        public VisualRange VisualRange { get; } = new VisualRange();
        public WholeRange WholeRange { get; } = new WholeRange();
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
    }
    public class Axis2D : AxisBase
    {
        public ConstantLineCollection ConstantLines { get; } = new ConstantLineCollection();
        public StripCollection Strips { get; } = new StripCollection();
    }
    public class Axis : Axis2D { }
    public class AxisX : Axis { }
    public class AxisY : Axis { }
    public class SwiftPlotDiagramAxisX : Axis2D { }
    public class SwiftPlotDiagramAxisY : Axis2D { }
    public class Axis3D : AxisBase { }
    public class AxisX3D : Axis3D { }
    public class AxisY3D : Axis3D { }
    public class RadarAxisX : AxisBase { }
    public class RadarAxisY : AxisBase { }

    public class Diagram : ChartElement { }
    public class XYDiagram2D : Diagram { }
    public class XYDiagram : XYDiagram2D
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public bool Rotated { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisXScrolling { get; set; }
    }
    public class GanttDiagram : XYDiagram { }
    public class SwiftPlotDiagram : XYDiagram2D
    {
        public SwiftPlotDiagramAxisX AxisX { get; } = new SwiftPlotDiagramAxisX();
        public SwiftPlotDiagramAxisY AxisY { get; } = new SwiftPlotDiagramAxisY();
    }
    public class Diagram3D : Diagram
    {
        public bool RuntimeRotation { get; set; }
        public bool RuntimeZooming { get; set; }
        public bool RuntimeScrolling { get; set; }
    }
    public class XYDiagram3D : Diagram3D
    {
        public AxisX3D AxisX { get; } = new AxisX3D();
        public AxisY3D AxisY { get; } = new AxisY3D();
    }
    public class SimpleDiagram : Diagram { }
    public class SimpleDiagram3D : Diagram3D { }
    public class RadarDiagram : Diagram
    {
        public RadarAxisX AxisX { get; } = new RadarAxisX();
        public RadarAxisY AxisY { get; } = new RadarAxisY();
    }
    public class PolarDiagram : RadarDiagram { }

    // ---- crosshair ----

    public class CrosshairOptions
    {
        public LineStyle ArgumentLineStyle { get; } = new LineStyle();
        public LineStyle ValueLineStyle { get; } = new LineStyle();
        public CrosshairLabelMode CrosshairLabelMode { get; set; }
        public CrosshairSnapMode SnapMode { get; set; }
        public bool HighlightPoints { get; set; } = true;
        public bool ShowArgumentLabels { get; set; } = true;
        public bool ShowArgumentLine { get; set; } = true;
        public bool ShowCrosshairLabels { get; set; } = true;
        public bool ShowGroupHeaders { get; set; } = true;
        public bool ShowOnlyInFocusedPane { get; set; } = true;
        public bool ShowValueLabels { get; set; }
        public bool ShowValueLine { get; set; }
    }

    public class CrosshairLabelElement
    {
        public string Text { get; set; } = "";
        public Size MarkerSize { get; set; } = new Size(8, 8);
        public bool MarkerVisible { get; set; } = true;
    }

    public class CrosshairGroupHeaderElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = SystemFonts.DefaultFont;
    }

    public class CrosshairElement
    {
        internal CrosshairElement(Series series, SeriesPoint point) { Series = series; SeriesPoint = point; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public CrosshairLabelElement LabelElement { get; } = new CrosshairLabelElement();
    }

    public class CrosshairElementGroup
    {
        public List<CrosshairElement> CrosshairElements { get; } = new List<CrosshairElement>();
        public CrosshairGroupHeaderElement HeaderElement { get; } = new CrosshairGroupHeaderElement();
    }

    // ---- events ----

    public class AxisLabelItemBase
    {
        internal AxisLabelItemBase(AxisBase axis, object axisValue, string text) { Axis = axis; AxisValue = axisValue; Text = text; }
        public AxisBase Axis { get; }
        public object AxisValue { get; }
        public string Text { get; set; }
    }

    public class CustomDrawAxisLabelEventArgs : EventArgs
    {
        internal CustomDrawAxisLabelEventArgs(AxisLabelItemBase item) { Item = item; }
        public AxisLabelItemBase Item { get; }
    }

    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        internal CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point) { Series = series; SeriesPoint = point; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public string LabelText { get; set; } = "";
    }

    public class CustomDrawCrosshairEventArgs : EventArgs
    {
        internal CustomDrawCrosshairEventArgs(IList<CrosshairElementGroup> groups) { CrosshairElementGroups = groups; }
        public IList<CrosshairElementGroup> CrosshairElementGroups { get; }
    }

    public class CustomPaintEventArgs : EventArgs
    {
        internal CustomPaintEventArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }
    public delegate void CustomPaintEventHandler(object sender, CustomPaintEventArgs e);

    public class ChartHitInfo
    {
        internal ChartHitInfo(Series series, bool inLegend) { Series = series; InLegend = inLegend; }
        public bool InLegend { get; }
        public bool InSeries { get { return Series != null && !InLegend; } }
        public Series Series { get; }
    }

    public class HotTrackEventArgs : EventArgs
    {
        internal HotTrackEventArgs(ChartHitInfo hitInfo, object obj) { HitInfo = hitInfo; Object = obj; }
        public ChartHitInfo HitInfo { get; }
        public object Object { get; }
        public bool Cancel { get; set; }
    }
    public delegate void HotTrackEventHandler(object sender, HotTrackEventArgs e);

    /// <summary>
    /// The chart control. The diagram follows the view type of the first series (XY, XY 3D, simple, radar, swift plot,
    /// gantt). Painting draws strips, constant lines, axes with labels (through OnCustomDrawAxisLabel), the series,
    /// the legend and, while the mouse is over the plot, the crosshair (through OnCustomDrawCrosshair).
    /// </summary>
    public partial class ChartControl : Control, ISupportInitialize, DevExpress.XtraCharts.Native.IChartContainer
    {
        Diagram diagram; object selection; Point? mouse; string paletteName = "Default";
        readonly List<KeyValuePair<Rectangle, Series>> legendRows = new List<KeyValuePair<Rectangle, Series>>();
        readonly List<KeyValuePair<PointF, Series>> drawnPoints = new List<KeyValuePair<PointF, Series>>();

        public ChartControl()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Legend.Owner = this;
        }

        public SeriesCollection Series { get; }
        public Legend Legend { get; } = new Legend();
        public EmptyChartText EmptyChartText { get; } = new EmptyChartText();
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public AnnotationRepository AnnotationRepository { get; } = new AnnotationRepository();
        public DefaultBoolean CrosshairEnabled { get; set; } = DefaultBoolean.Default;
        public bool RuntimeHitTesting { get; set; }
        public bool HardwareAcceleration { get; set; }
        public bool IsPrintingAvailable { get { return true; } }
        public Rectangle DisplayBounds { get { return ClientRectangle; } }
        public new object DataBindings { get; set; }
        public string PaletteName { get { return paletteName; } set { paletteName = value ?? "Default"; Invalidate(); } }

        [Browsable(false)]
        public Series[] SeriesSerializable
        {
            get { return Series.ToArray(); }
            set { Series.Clear(); if (value != null) Series.AddRange(value); }
        }

        /// <summary>The diagram of the first series' view type; it is kept while the view type family stays the same.</summary>
        public Diagram Diagram
        {
            get
            {
                Type t = DiagramTypeFor(Series.Count > 0 ? Series[0].View.ViewType : ViewType.Bar);
                if (diagram == null || diagram.GetType() != t) { diagram = (Diagram)Activator.CreateInstance(t); diagram.Owner = this; }
                return diagram;
            }
        }

        public event CustomPaintEventHandler CustomPaint;
        public event HotTrackEventHandler ObjectHotTracked;
        public event HotTrackEventHandler ObjectSelected;
        public event EventHandler<CustomDrawAxisLabelEventArgs> CustomDrawAxisLabel;
        public event EventHandler<CustomDrawSeriesPointEventArgs> CustomDrawSeriesPoint;
        public event EventHandler<CustomDrawCrosshairEventArgs> CustomDrawCrosshair;

        protected virtual void OnCustomDrawAxisLabel(CustomDrawAxisLabelEventArgs e) { CustomDrawAxisLabel?.Invoke(this, e); }
        protected virtual void OnCustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e) { CustomDrawSeriesPoint?.Invoke(this, e); }
        protected virtual void OnCustomDrawCrosshair(CustomDrawCrosshairEventArgs e) { CustomDrawCrosshair?.Invoke(this, e); }

        public void SetObjectSelection(object obj) { selection = obj; Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        DevExpress.XtraCharts.Native.Chart DevExpress.XtraCharts.Native.IChartContainer.Chart { get { return new DevExpress.XtraCharts.Native.Chart(this); } }

        public void ExportToImage(string filePath, ImageFormat format)
        {
            using (Bitmap bmp = RenderImage()) bmp.Save(filePath, format);
        }

        /// <summary>Draws the chart into a new bitmap of the control's size (at least 640x480 when it has none).</summary>
        internal Bitmap RenderImage()
        {
            Size size = Width > 0 && Height > 0 ? Size : new Size(640, 480);
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(Point.Empty, size), false);
            return bmp;
        }

        internal void OnSeriesViewChanged() { Invalidate(); }

        internal static Type DiagramTypeFor(ViewType v)
        {
            string n = v.ToString();
            if (v == ViewType.Pie3D || v == ViewType.Doughnut3D || v == ViewType.Funnel3D) return typeof(SimpleDiagram3D);
            if (n.EndsWith("3D") || v == ViewType.ManhattanBar) return typeof(XYDiagram3D);
            if (v == ViewType.Pie || v == ViewType.Doughnut || v == ViewType.NestedDoughnut || v == ViewType.Funnel) return typeof(SimpleDiagram);
            if (n.StartsWith("Polar") || n == "ScatterPolarLine") return typeof(PolarDiagram);
            if (n.StartsWith("Radar") || n == "ScatterRadarLine") return typeof(RadarDiagram);
            if (v == ViewType.SwiftPlot) return typeof(SwiftPlotDiagram);
            if (v == ViewType.Gantt || v == ViewType.SideBySideGantt) return typeof(GanttDiagram);
            return typeof(XYDiagram);
        }

        /// <summary>Copies another chart's series, diagram and chart settings onto this one (used by the wizard and designer).</summary>
        internal void CopyFrom(ChartControl other)
        {
            Series.Clear();
            foreach (Series s in other.Series) Series.Add((Series)s.Clone());
            Diagram d = Diagram, od = other.Diagram;
            if (d.GetType() == od.GetType()) Settings.Copy(od, d);
            Settings.Copy(other.Legend, Legend);
            Settings.Copy(other.CrosshairOptions, CrosshairOptions);
            AnnotationRepository.Clear();
            foreach (Annotation a in other.AnnotationRepository) AnnotationRepository.Add(a);
            CrosshairEnabled = other.CrosshairEnabled;
            PaletteName = other.PaletteName;
            Invalidate();
        }

        // ---- palettes ----

        internal static readonly Dictionary<string, Color[]> Palettes = new Dictionary<string, Color[]>
        {
            { "Default", new[] { Color.SteelBlue, Color.IndianRed, Color.OliveDrab, Color.DarkOrange, Color.MediumPurple, Color.Teal, Color.Goldenrod, Color.SlateGray } },
            { "Office", new[] { Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70) } },
            { "Grayscale", new[] { Color.FromArgb(64, 64, 64), Color.FromArgb(128, 128, 128), Color.FromArgb(96, 96, 96), Color.FromArgb(160, 160, 160), Color.FromArgb(32, 32, 32), Color.FromArgb(192, 192, 192) } },
            { "Nature Colors", new[] { Color.ForestGreen, Color.SaddleBrown, Color.SkyBlue, Color.Olive, Color.SandyBrown, Color.SeaGreen } },
            { "Pastel Kit", new[] { Color.LightSteelBlue, Color.LightPink, Color.PaleGreen, Color.Khaki, Color.Plum, Color.PaleTurquoise } },
            { "Chameleon", new[] { Color.DodgerBlue, Color.Crimson, Color.LimeGreen, Color.Gold, Color.DarkViolet, Color.Orange } },
        };

        internal Color SeriesColor(int index)
        {
            Color[] p;
            if (!Palettes.TryGetValue(paletteName, out p)) p = Palettes["Default"];
            return p[index % p.Length];
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle, true);
        }

        void Draw(Graphics g, Rectangle bounds, bool interactive)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            legendRows.Clear();
            drawnPoints.Clear();
            List<Series> shown = Series.Where(s => s.Visible && s.CheckedInLegend).ToList();
            if (!shown.Any(s => s.Points.Count > 0))
            {
                using (Font f = EmptyChartText.Font != null ? (Font)EmptyChartText.Font.Clone() : new Font(Font.FontFamily, 14f))
                    TextRenderer.DrawText(g, EmptyChartText.Text, f, bounds, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                CustomPaint?.Invoke(this, new CustomPaintEventArgs(g, bounds));
                return;
            }
            Rectangle plot = DrawLegend(g, bounds);
            Diagram d = Diagram;
            if (d is SimpleDiagram || d is SimpleDiagram3D) DrawPie(g, plot, shown);
            else if (d is RadarDiagram) DrawRadar(g, plot, shown);
            else DrawXY(g, plot, shown, interactive);
            CustomPaint?.Invoke(this, new CustomPaintEventArgs(g, bounds));
        }

        Rectangle DrawLegend(Graphics g, Rectangle bounds)
        {
            List<KeyValuePair<string, Color>> rows = new List<KeyValuePair<string, Color>>();
            List<Series> rowSeries = new List<Series>();
            for (int i = 0; i < Series.Count; i++)
                if (Series[i].Visible && Series[i].ShowInLegend)
                {
                    rows.Add(new KeyValuePair<string, Color>(string.IsNullOrEmpty(Series[i].LegendText) ? Series[i].Name : Series[i].LegendText, SeriesColor(i)));
                    rowSeries.Add(Series[i]);
                }
            if (Diagram is XYDiagram xy)
            {
                foreach (ConstantLine c in xy.AxisY.ConstantLines.Where(c => c.Visible && c.ShowInLegend)) { rows.Add(new KeyValuePair<string, Color>(string.IsNullOrEmpty(c.LegendText) ? c.Name : c.LegendText, c.Color)); rowSeries.Add(null); }
                foreach (Strip s in xy.AxisY.Strips.Where(s => s.Visible && s.ShowInLegend)) { rows.Add(new KeyValuePair<string, Color>(string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText, s.Color)); rowSeries.Add(null); }
            }
            if (rows.Count == 0 || Legend.Visibility == DefaultBoolean.False) return Rectangle.Inflate(bounds, -8, -8);
            int w = Math.Min(bounds.Width / 3, rows.Max(r => TextRenderer.MeasureText(r.Key, Font).Width) + 28);
            int y = bounds.Top + 10;
            for (int i = 0; i < rows.Count; i++)
            {
                Rectangle row = new Rectangle(bounds.Right - w - 6, y, w, Font.Height + 4);
                using (SolidBrush b = new SolidBrush(rows[i].Value)) g.FillRectangle(b, row.Left + 2, row.Top + 3, 12, row.Height - 6);
                TextRenderer.DrawText(g, rows[i].Key, Font, new Rectangle(row.Left + 18, row.Top, row.Width - 18, row.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (rowSeries[i] != null) legendRows.Add(new KeyValuePair<Rectangle, Series>(row, rowSeries[i]));
                if (rowSeries[i] != null && rowSeries[i] == selection) g.DrawRectangle(Pens.Black, row);
                y += row.Height;
            }
            return new Rectangle(bounds.Left + 8, bounds.Top + 8, bounds.Width - w - 24, bounds.Height - 16);
        }

        static bool IsKind(Series s, string kind) { return s.View.ViewType.ToString().Contains(kind); }

        /// <summary>The position of a point's argument on the X scale: a date, a number, or the index of a text argument.</summary>
        static double ArgValue(SeriesPoint p, List<string> qualitative)
        {
            object a = p.RawArgument;
            if (a is DateTime d) return d.ToOADate();
            if (a is string s && !double.TryParse(s, out _))
            {
                int i = qualitative.IndexOf(s);
                if (i < 0) { qualitative.Add(s); i = qualitative.Count - 1; }
                return i;
            }
            return p.NumericalArgument;
        }

        static double AxisLimit(object v, double fallback)
        {
            if (v is DateTime d) return d.ToOADate();
            try { return v == null ? fallback : Convert.ToDouble(v); } catch { return fallback; }
        }

        void DrawXY(Graphics g, Rectangle plot, List<Series> shown, bool interactive)
        {
            List<string> qual = new List<string>();
            bool dates = shown.SelectMany(s => s.Points).Any(p => p.RawArgument is DateTime);
            foreach (Series s in shown) foreach (SeriesPoint p in s.Points) ArgValue(p, qual);
            List<double> xs = shown.SelectMany(s => s.Points).Select(p => ArgValue(p, qual)).ToList();
            List<double> ys = shown.SelectMany(s => s.Points).Where(p => !p.IsEmpty && p.Values.Length > 0).SelectMany(p => p.Values).ToList();
            AxisBase ax = null, ay = null; ConstantLineCollection lines = null; StripCollection strips = null;
            if (Diagram is XYDiagram xy) { ax = xy.AxisX; ay = xy.AxisY; lines = xy.AxisY.ConstantLines; strips = xy.AxisY.Strips; }
            else if (Diagram is SwiftPlotDiagram sp) { ax = sp.AxisX; ay = sp.AxisY; lines = sp.AxisY.ConstantLines; strips = sp.AxisY.Strips; }
            else if (Diagram is XYDiagram3D x3) { ax = x3.AxisX; ay = x3.AxisY; }
            if (lines != null) ys.AddRange(lines.Where(c => c.Visible).Select(c => AxisLimit(c.AxisValue, double.NaN)).Where(v => !double.IsNaN(v)));
            if (shown.Any(s => IsKind(s, "Bar") || IsKind(s, "Area")) || (ay?.WholeRange.AlwaysShowZeroLevel ?? false)) ys.Add(0);
            double x0 = xs.Count > 0 ? xs.Min() : 0, x1 = xs.Count > 0 ? xs.Max() : 1, y0 = ys.Count > 0 ? ys.Min() : 0, y1 = ys.Count > 0 ? ys.Max() : 1;
            if (ay != null && !ay.VisualRange.Auto) { y0 = AxisLimit(ay.VisualRange.MinValue, y0); y1 = AxisLimit(ay.VisualRange.MaxValue, y1); }
            if (ax != null && !ax.VisualRange.Auto) { x0 = AxisLimit(ax.VisualRange.MinValue, x0); x1 = AxisLimit(ax.VisualRange.MaxValue, x1); }
            bool bars = shown.Any(s => IsKind(s, "Bar") || IsKind(s, "Gantt"));
            if (bars || qual.Count > 0) { x0 -= 0.5; x1 += 0.5; }
            if (x1 <= x0) { x0 -= 1; x1 += 1; }
            if (y1 <= y0) { y0 -= 1; y1 += 1; }
            double pad = (y1 - y0) * 0.05; y1 += pad; if (y0 != 0) y0 -= pad;

            Rectangle area = new Rectangle(plot.Left + 60, plot.Top + 5, Math.Max(10, plot.Width - 70), Math.Max(10, plot.Height - 45));
            Func<double, float> X = v => (float)(area.Left + (v - x0) / (x1 - x0) * area.Width);
            Func<double, float> Y = v => (float)(area.Bottom - (v - y0) / (y1 - y0) * area.Height);

            if (strips != null)
                foreach (Strip st in strips.Where(s => s.Visible))
                {
                    float top = Y(AxisLimit(st.MaxLimit.Enabled ? st.MaxLimit.AxisValue : null, y1)), bottom = Y(AxisLimit(st.MinLimit.Enabled ? st.MinLimit.AxisValue : null, y0));
                    Rectangle r = Rectangle.Intersect(area, Rectangle.FromLTRB(area.Left, (int)Math.Min(top, bottom), area.Right, (int)Math.Max(top, bottom)));
                    if (r.Height <= 0) continue;
                    using (Brush b = st.FillStyle.CreateBrush(st.Color, r)) g.FillRectangle(b, r);
                    if (st.ShowAxisLabel) TextRenderer.DrawText(g, st.AxisLabelText, Font, new Point(plot.Left, r.Top), ForeColor);
                }

            // axes, grid lines and labels
            g.DrawRectangle(Pens.Gray, area);
            for (int i = 0; i <= 5; i++)
            {
                double v = y0 + (y1 - y0) * i / 5;
                float y = Y(v);
                g.DrawLine(Pens.Gainsboro, area.Left, y, area.Right, y);
                string text = AxisLabel(ay, v, Math.Round(v, 2).ToString());
                TextRenderer.DrawText(g, text, Font, new Rectangle(plot.Left, (int)y - Font.Height / 2, 56, Font.Height), ForeColor, TextFormatFlags.Right);
            }
            int ticks = qual.Count > 0 ? Math.Min(qual.Count, 12) : 6;
            for (int i = 0; i < ticks; i++)
            {
                double v = qual.Count > 0 ? Math.Round(i * (qual.Count - 1.0) / Math.Max(1, ticks - 1)) : x0 + (x1 - x0) * i / Math.Max(1, ticks - 1);
                object axisValue = qual.Count > 0 ? (object)qual[(int)v] : dates ? (object)DateTime.FromOADate(v) : v;
                string text = qual.Count > 0 ? qual[(int)v] : dates ? DateTime.FromOADate(v).ToShortDateString() : Math.Round(v, 2).ToString();
                text = AxisLabel(ax, axisValue, text);
                float x = X(v);
                g.DrawLine(Pens.Gray, x, area.Bottom, x, area.Bottom + 4);
                Size sz = TextRenderer.MeasureText(text, Font);
                TextRenderer.DrawText(g, text, Font, new Point((int)x - sz.Width / 2, area.Bottom + 6), ForeColor);
            }

            if (lines != null)
                foreach (ConstantLine c in lines.Where(c => c.Visible))
                {
                    double v = AxisLimit(c.AxisValue, double.NaN);
                    if (double.IsNaN(v)) continue;
                    float y = Y(v);
                    using (Pen pen = c.LineStyle.CreatePen(c.Color)) g.DrawLine(pen, area.Left, y, area.Right, y);
                    if (c.Title.Visible)
                        TextRenderer.DrawText(g, string.IsNullOrEmpty(c.Title.Text) ? c.Name : c.Title.Text, c.Title.Font ?? Font,
                            new Point(area.Left + 4, (int)y + (c.Title.ShowBelowLine ? 2 : -Font.Height - 2)), c.Title.TextColor.IsEmpty ? c.Color : c.Title.TextColor);
                }

            // series
            List<Series> barSeries = shown.Where(s => IsKind(s, "Bar") || IsKind(s, "Gantt")).ToList();
            float slot = (float)(area.Width / Math.Max(1.0, (x1 - x0)) * 0.8 / Math.Max(1, barSeries.Count));
            g.SetClip(area);
            foreach (Series s in shown)
            {
                Color color = SeriesColor(Series.IndexOf(s));
                List<PointF> pts = new List<PointF>();
                List<List<PointF>> runs = new List<List<PointF>> { pts };
                foreach (SeriesPoint p in s.Points)
                {
                    OnCustomDrawSeriesPoint(new CustomDrawSeriesPointEventArgs(s, p));
                    if (p.IsEmpty || p.Values.Length == 0) { pts = new List<PointF>(); runs.Add(pts); continue; }
                    PointF pt = new PointF(X(ArgValue(p, qual)), Y(p.Values[0]));
                    pts.Add(pt);
                    drawnPoints.Add(new KeyValuePair<PointF, Series>(pt, s));
                }
                using (Pen pen = new Pen(color, s == selection ? 3 : 2))
                using (SolidBrush brush = new SolidBrush(color))
                {
                    if (barSeries.Contains(s))
                    {
                        int k = barSeries.IndexOf(s);
                        float zero = Y(Math.Max(y0, Math.Min(y1, 0)));
                        foreach (PointF pt in runs.SelectMany(r => r))
                        {
                            float left = pt.X - slot * barSeries.Count / 2 + k * slot;
                            g.FillRectangle(brush, left, Math.Min(pt.Y, zero), Math.Max(1, slot - 1), Math.Abs(zero - pt.Y));
                        }
                    }
                    else if (IsKind(s, "Area"))
                    {
                        float zero = Y(Math.Max(y0, Math.Min(y1, 0)));
                        using (SolidBrush fill = new SolidBrush(Color.FromArgb(140, color)))
                            foreach (List<PointF> run in runs.Where(r => r.Count > 1))
                                g.FillPolygon(fill, new[] { new PointF(run[0].X, zero) }.Concat(run).Concat(new[] { new PointF(run[run.Count - 1].X, zero) }).ToArray());
                    }
                    else if (IsKind(s, "Point") || IsKind(s, "Bubble"))
                    {
                        foreach (PointF pt in runs.SelectMany(r => r)) g.FillEllipse(brush, pt.X - 4, pt.Y - 4, 8, 8);
                    }
                    else
                    {
                        foreach (List<PointF> run in runs)
                        {
                            if (run.Count > 1)
                            {
                                if (IsKind(s, "Step")) { List<PointF> st = new List<PointF>(); for (int i = 0; i < run.Count; i++) { if (i > 0) st.Add(new PointF(run[i].X, run[i - 1].Y)); st.Add(run[i]); } g.DrawLines(pen, st.ToArray()); }
                                else if (IsKind(s, "Spline")) g.DrawCurve(pen, run.ToArray());
                                else g.DrawLines(pen, run.ToArray());
                            }
                            else if (run.Count == 1) g.FillEllipse(brush, run[0].X - 3, run[0].Y - 3, 6, 6);
                        }
                    }
                }
            }
            g.ResetClip();
            if (interactive && mouse.HasValue && area.Contains(mouse.Value) && CrosshairEnabled != DefaultBoolean.False) DrawCrosshair(g, area, shown, qual, X);
        }

        string AxisLabel(AxisBase axis, object value, string text)
        {
            if (axis == null) return text;
            AxisLabelItemBase item = new AxisLabelItemBase(axis, value, text);
            OnCustomDrawAxisLabel(new CustomDrawAxisLabelEventArgs(item));
            return item.Text;
        }

        /// <summary>Snaps to the points nearest the mouse's argument, lets OnCustomDrawCrosshair set the texts, and draws line and label.</summary>
        void DrawCrosshair(Graphics g, Rectangle area, List<Series> shown, List<string> qual, Func<double, float> X)
        {
            List<CrosshairElementGroup> groups = new List<CrosshairElementGroup>();
            CrosshairElementGroup group = new CrosshairElementGroup();
            float lineX = -1;
            foreach (Series s in shown)
            {
                SeriesPoint best = null; float bestDx = float.MaxValue;
                foreach (SeriesPoint p in s.Points.Where(p => !p.IsEmpty && p.Values.Length > 0))
                {
                    float dx = Math.Abs(X(ArgValue(p, qual)) - mouse.Value.X);
                    if (dx < bestDx) { bestDx = dx; best = p; }
                }
                if (best == null) continue;
                CrosshairElement el = new CrosshairElement(s, best);
                el.LabelElement.Text = (string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText) + ": " + best.Values[0];
                group.CrosshairElements.Add(el);
                if (lineX < 0) { lineX = X(ArgValue(best, qual)); group.HeaderElement.Text = best.RawArgument is DateTime d ? d.ToShortDateString() : best.Argument; }
            }
            if (group.CrosshairElements.Count == 0) return;
            groups.Add(group);
            OnCustomDrawCrosshair(new CustomDrawCrosshairEventArgs(groups));
            if (CrosshairOptions.ShowArgumentLine)
                using (Pen pen = CrosshairOptions.ArgumentLineStyle.CreatePen(Color.DimGray)) g.DrawLine(pen, lineX, area.Top, lineX, area.Bottom);
            if (!CrosshairOptions.ShowCrosshairLabels) return;
            string text = (CrosshairOptions.ShowGroupHeaders ? group.HeaderElement.Text + Environment.NewLine : "") + string.Join(Environment.NewLine, group.CrosshairElements.Select(c => c.LabelElement.Text));
            Font font = group.HeaderElement.Font ?? Font;
            Size size = TextRenderer.MeasureText(text, font);
            Rectangle box = new Rectangle((int)lineX + 8, mouse.Value.Y, size.Width + 8, size.Height + 8);
            if (box.Right > area.Right) box.X = (int)lineX - box.Width - 8;
            g.FillRectangle(Brushes.WhiteSmoke, box);
            g.DrawRectangle(Pens.Gray, box);
            TextRenderer.DrawText(g, text, font, new Point(box.Left + 4, box.Top + 4), Color.Black);
        }

        void DrawPie(Graphics g, Rectangle plot, List<Series> shown)
        {
            Series s = shown.First(x => x.Points.Count > 0);
            List<SeriesPoint> pts = s.Points.Where(p => !p.IsEmpty && p.Values.Length > 0 && p.Values[0] > 0).ToList();
            double total = pts.Sum(p => p.Values[0]);
            int d = Math.Max(10, Math.Min(plot.Width, plot.Height) - 20);
            Rectangle r = new Rectangle(plot.Left + (plot.Width - d) / 2, plot.Top + (plot.Height - d) / 2, d, d);
            float start = -90;
            for (int i = 0; i < pts.Count; i++)
            {
                OnCustomDrawSeriesPoint(new CustomDrawSeriesPointEventArgs(s, pts[i]));
                float sweep = (float)(pts[i].Values[0] / total * 360);
                using (SolidBrush b = new SolidBrush(SeriesColor(i))) g.FillPie(b, r, start, sweep);
                g.DrawPie(Pens.White, r, start, sweep);
                start += sweep;
            }
            drawnPoints.Add(new KeyValuePair<PointF, Series>(new PointF(r.Left + d / 2f, r.Top + d / 2f), s));
        }

        void DrawRadar(Graphics g, Rectangle plot, List<Series> shown)
        {
            int n = shown.Max(s => s.Points.Count);
            double max = shown.SelectMany(s => s.Points).Where(p => p.Values.Length > 0).Select(p => p.Values[0]).DefaultIfEmpty(1).Max();
            if (max <= 0) max = 1;
            float radius = Math.Max(10, Math.Min(plot.Width, plot.Height) / 2f - 20);
            PointF c = new PointF(plot.Left + plot.Width / 2f, plot.Top + plot.Height / 2f);
            Func<int, double, PointF> P = (i, v) => new PointF(c.X + (float)(Math.Sin(2 * Math.PI * i / n) * radius * v / max), c.Y - (float)(Math.Cos(2 * Math.PI * i / n) * radius * v / max));
            for (int i = 0; i < n; i++) g.DrawLine(Pens.Gainsboro, c, P(i, max));
            foreach (Series s in shown)
            {
                PointF[] pts = s.Points.Select((p, i) => P(i, p.IsEmpty || p.Values.Length == 0 ? 0 : p.Values[0])).ToArray();
                foreach (SeriesPoint p in s.Points) OnCustomDrawSeriesPoint(new CustomDrawSeriesPointEventArgs(s, p));
                using (Pen pen = new Pen(SeriesColor(Series.IndexOf(s)), 2)) if (pts.Length > 1) g.DrawPolygon(pen, pts);
                foreach (PointF pt in pts) drawnPoints.Add(new KeyValuePair<PointF, Series>(pt, s));
            }
        }

        // ---- hit testing ----

        ChartHitInfo HitTest(Point p)
        {
            foreach (KeyValuePair<Rectangle, Series> row in legendRows) if (row.Key.Contains(p)) return new ChartHitInfo(row.Value, true);
            foreach (KeyValuePair<PointF, Series> pt in drawnPoints)
                if (Math.Abs(pt.Key.X - p.X) <= 5 && Math.Abs(pt.Key.Y - p.Y) <= 5) return new ChartHitInfo(pt.Value, false);
            return new ChartHitInfo(null, false);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            if (RuntimeHitTesting)
            {
                ChartHitInfo hit = HitTest(e.Location);
                ObjectHotTracked?.Invoke(this, new HotTrackEventArgs(hit, hit.Series));
            }
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); mouse = null; Invalidate(); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!RuntimeHitTesting) return;
            ChartHitInfo hit = HitTest(e.Location);
            HotTrackEventArgs args = new HotTrackEventArgs(hit, hit.Series);
            ObjectSelected?.Invoke(this, args);
            if (!args.Cancel) SetObjectSelection(hit.Series);
        }
    }
}

namespace DevExpress.Charts.Native
{
    public enum Scale { Argument, Value }

    public interface ISeriesPoint
    {
        bool IsEmpty(Scale scale);
        double[] UserValues { get; }
    }
}

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }
}

namespace DevExpress.XtraCharts.Designer
{
    /// <summary>The chart designer: a property grid over a copy of the chart; OK copies the edits back.</summary>
    public class ChartDesigner
    {
        readonly ChartControl chart;
        public ChartDesigner(ChartControl chart) { this.chart = chart; }
        public DialogResult ShowDialog()
        {
            ChartControl copy = (ChartControl)Activator.CreateInstance(chart.GetType());
            copy.CopyFrom(chart);
            copy.Dock = DockStyle.Fill;
            using (Form f = new Form { Text = "Chart Designer", Size = new Size(900, 600), StartPosition = FormStartPosition.CenterParent })
            {
                SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
                PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = copy };
                grid.PropertyValueChanged += (s, e) => copy.Invalidate();
                split.Panel1.Controls.Add(copy);
                split.Panel2.Controls.Add(grid);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel }, ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                f.Controls.Add(split);
                f.Controls.Add(buttons);
                f.AcceptButton = ok; f.CancelButton = cancel;
                DialogResult result = f.ShowDialog();
                if (result == DialogResult.OK) chart.CopyFrom(copy);
                return result;
            }
        }
    }
}
