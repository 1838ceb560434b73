using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraCharts.Wizard;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrintingLinks;
using System.Xml.Serialization;
using Other_Classes = ZendeLia.OP10_Net.Other_Classes;


namespace ZendeLia
{
    /// <summary>
    /// Chart class for Operator10
    /// Additional helper class ZendeLiaSeries is defined in another file
    /// </summary>
    [DevExpress.Utils.Serializing.Helpers.SerializationContext(typeof(ZendeLiaChartSerializationContext))]
    public sealed partial class ZendeLiaChart : DevExpress.XtraCharts.ChartControl
    {
        /// <summary>
        /// The parameterless constructor creates a chart with ID -1. OnCreateControl treats that as
        /// a new chart and applies default settings instead of loading anything from the database.
        /// </summary>
        public ZendeLiaChart()
            : this(-1) {
        }

        /// <summary>
        /// ChartID names both the row in the Charts table and the Chart{ID}.cht layout file, but
        /// loading waits until OnCreateControl. A given sql is shared by every database call in
        /// this class and is never disposed here. When sql is null, each method that needs the
        /// database opens its own Sql and disposes it.
        /// </summary>
        public ZendeLiaChart(int ChartID, Sql sql = null)
        {
            // Design-time detection reads LicenseManager.UsageMode once, at construction.
            // OnCreateControl, RefreshChart and the watermark handler all test this flag to stay
            // inert inside a designer.
            this._designMode = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
            
            this.Dock = DockStyle.Fill;
            
            // These settings style the text the control shows when there are no points to draw.
            this.EmptyChartText.EnableAntialiasing = DefaultBoolean.True;
            this.EmptyChartText.Font = new Font("Segoe UI", 16f, FontStyle.Regular);
            this.EmptyChartText.Text = "NO DATA";

            this.HardwareAcceleration = true;
            this.Legend.EnableAntialiasing = DefaultBoolean.True;
            // Printing stretches the chart to fill the printable area rather than keeping its
            // on-screen size.
            this.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
            this.RuntimeHitTesting = true;
            
            // The watermark handler is attached for every instance. It draws only after
            // OnCreateControl has set _isDemo.
            this.CustomPaint += new CustomPaintEventHandler(ZendeLiaChart_CustomPaint);

            // The ID and connection are only stored here. LoadChart uses them once the control has
            // been created.
            this._chartID = ChartID;
            this._sql = sql;
        }

        /// <summary>
        /// This is either a connection shared by the caller or null. Each database method tests it
        /// to decide whether it creates, and must then dispose, its own Sql.
        /// </summary>
        private Sql _sql;
        /// <summary>
        /// OnCreateControl sets this when the licence key is not acceptable or is an evaluation
        /// key. The custom paint handler then draws the demo watermark.
        /// </summary>
        private bool _isDemo;
        private bool _designMode;

        private List<Annotation> _paneAnno = new List<Annotation>();
        /// <summary>
        /// This is the product name drawn before " Demo" in the watermark. OnCreateControl replaces
        /// the default with a package-specific name for the three known package types; other
        /// package types keep the default.
        /// </summary>
        private string _appName = "Software";
        /// <summary>
        /// Dirty is true while changes have not been written. AddSeries and an accepted wizard set
        /// it, and SaveChart and SaveChartAs set it to the opposite of their own result.
        /// </summary>
        [NonSerialized]
        private bool _dirty = false;
        /// <summary>
        /// NoUI lets LoadChart load only the layout. It then skips crosshair patterns, 3D options,
        /// date-range calculation and the zoom reset.
        /// </summary>
        [NonSerialized]
        private bool _noUI = false;

        /// <summary>
        /// This holds a snapshot of each series' extra settings, in series order, and the layout
        /// serializer reaches it through SeriesList. CustomLoadLayout reads it by index to restore
        /// properties that the base layout does not carry.
        /// </summary>
        private List<ZendeLiaSeriesSerializable> _seriesList = new List<ZendeLiaSeriesSerializable>();
        /// <summary>
        /// Point annotations are kept here by series index in this.Series and then by the point's
        /// exact DateTime argument. RefreshChart reattaches them to regenerated points only when
        /// the argument matches. A change of range or hourly interval that shifts the arguments
        /// therefore leaves them off the chart.
        /// </summary>
        private Dictionary<int, Dictionary<DateTime, AnnotationCollection>> _annotations = new Dictionary<int, Dictionary<DateTime, AnnotationCollection>>();
        /// <summary>
        /// This is a snapshot of the calculated constant lines on the Y axis, in axis order.
        /// CustomLoadLayout matches it back to the restored lines by index.
        /// </summary>
        private List<ZendeLiaConstantLineSerializable> _zendeliaConstLines = new List<ZendeLiaConstantLineSerializable>();
        /// <summary>
        /// This is the matching snapshot of calculated strips on the Y axis, also read back by
        /// index.
        /// </summary>
        private List<ZendeLiaStripSerializable> _zendeliaStrips = new List<ZendeLiaStripSerializable>();

        /// <summary>
        /// An ID below 1 means the chart has never been saved. SaveChartAs replaces it with the
        /// identity of the newly inserted Charts row.
        /// </summary>
        private int _chartID = -1;
        private string _chartName = "";
        /// <summary>
        /// This is the chart-level facility directory, loaded from and saved to the Charts row. The
        /// data queries use each series' own FacDir instead.
        /// </summary>
        private string _facDir;
        /// <summary>
        /// The data type selects the query filters in RefreshChart, the point-generation loop, the
        /// range enum read by GetDateRange, and the crosshair format.
        /// </summary>
        private ChartDataType _chartDataType = ChartDataType.Daily;
        /// <summary>
        /// The hourly interval matters only for hourly charts. GetHourlyMinuteInterval turns it
        /// into minutes per period.
        /// </summary>
        private ChartHourlyInterval _hourlyInterval;
        /// <summary>
        /// This index is cast to the range enum of the current data type. The same number therefore
        /// means a different range for each type, which is why the wizard resets it when the type
        /// changes.
        /// </summary>
        private int _displayRangeIndex = 2;
        /// <summary>
        /// With UseOffset, GetDateRange anchors the range on today's period, on the previous
        /// period, or on a date the user is prompted for.
        /// </summary>
        private ChartStartupOffset _startupOffset = ChartStartupOffset.CurrentPeriod;
        /// <summary>
        /// The week start used for one-week ranges defaults to the current culture's first day of
        /// the week.
        /// </summary>
        private DayOfWeek _firstDayOfWeek = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
        /// <summary>
        /// When this is true, periods with no value get no point at all instead of an empty point.
        /// The line then joins across the gap, and in undated mode the #n labels stay consecutive.
        /// </summary>
        private bool _excludeDataHoles;
        /// <summary>
        /// StartDate and EndDate are inclusive display bounds. RefreshChart queries rows below the
        /// day after EndDate, and the point loops run through EndDate.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// This is the number of digits after the decimal point in crosshair labels, used as an "F"
        /// format. For example, 2 gives "F2".
        /// </summary>
        private int _decimals;
        /// <summary>
        /// Undated mode takes effect only when this is true and _numUndatedValues is above zero.
        /// The last N values are then plotted by position instead of by date.
        /// </summary>
        private bool _useUndatedValues;
        private int _numUndatedValues;

        #region delegates and events

        /// <summary>
        /// This is the delegate type for the save request raised by RequestSaveChart.
        /// </summary>
        public delegate void SaveChartDelegate();
        /// <summary>
        /// The host handles the actual save. PrintChart raises this when the user agrees to save an
        /// unsaved chart before previewing it.
        /// </summary>
        public event SaveChartDelegate SaveChartRequested;

        #endregion

        #region serialization and persistence properties, extra stuff, initialization, etc.

        /// <summary>
        /// Obsolete with its error flag set makes any reference from compiled code a build error.
        /// The property stays public so that the DevExpress layout serializer, which finds it
        /// through XtraSerializableProperty, can read and write the snapshot list.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Obsolete("This collection is only to be used internally to ZendeLiaChart.", true)]
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public List<ZendeLiaSeriesSerializable> SeriesList {
            get {
                return this._seriesList;
            }
            set {
                // During a load, the deserializer supplies the stored entries through this setter.
                // CustomLoadLayout then reads them by series index.
                this._seriesList = value;
            }
        }

        /// <summary>
        /// This follows the same pattern as SeriesList for the constant-line snapshots that
        /// CreateSerializeInfo builds.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Obsolete("This collection is only to be used internally to ZendeLiaChart.", true)]
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public List<ZendeLiaConstantLineSerializable> LinesList {
            get {
                return this._zendeliaConstLines;
            }
            set {
                this._zendeliaConstLines = value;
            }
        }

        /// <summary>
        /// This follows the same pattern for the strip snapshots.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Obsolete("This collection is only to be used internally to ZendeLiaChart.", true)]
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public List<ZendeLiaStripSerializable> StripsList {
            get {
                return this._zendeliaStrips;
            }
            set {
                this._zendeliaStrips = value;
            }
        }

        /// <summary>
        /// ChartID has no setter, so the ID changes only in the constructor and in SaveChartAs,
        /// even though the serializer writes it into the layout.
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public int ChartID {
            get {
                return this._chartID;
            }
        }

        /// <summary>
        /// ChartName has no uniqueness check here. The General wizard page and SaveChartAs both
        /// test the Charts table before they assign a new name.
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string ChartName {
            get {
                return this._chartName;
            }
            set {
                this._chartName = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public string FacDir {
            get {
                return this._facDir;
            }
            set {
                this._facDir = value;
            }
        }

        /// <summary>
        /// Setting the data type reloads nothing. Points change only when RefreshChart runs again.
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public ChartDataType ChartDataType {
            get {
                return this._chartDataType;
            }
            set {
                this._chartDataType = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public ChartHourlyInterval HourlyInterval {
            get {
                return this._hourlyInterval;
            }
            set {
                this._hourlyInterval = value;
            }
        }

        /// <summary>
        /// Setting the index does not recompute dates; GetDateRange must be called to turn it into
        /// StartDate and EndDate.
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public int DisplayRangeIndex {
            get {
                return this._displayRangeIndex;
            }
            set {
                this._displayRangeIndex = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public ChartStartupOffset StartupOffset {
            get {
                return this._startupOffset;
            }
            set {
                this._startupOffset = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public DayOfWeek FirstDayOfWeek {
            get {
                return this._firstDayOfWeek;
            }
            set {
                this._firstDayOfWeek = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public bool ExcludeDataHoles {
            get {
                return this._excludeDataHoles;
            }
            set {
                this._excludeDataHoles = value;
            }
        }

        /// <summary>
        /// Changing StartDate or EndDate does not requery; RefreshChart reads both when it builds
        /// queries and point loops.
        /// </summary>
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public DateTime StartDate {
            get {
                return this._startDate;
            }
            set {
                this._startDate = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public DateTime EndDate {
            get {
                return this._endDate;
            }
            set {
                this._endDate = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public int Decimals {
            get {
                return this._decimals;
            }
            set {
                this._decimals = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public bool UseUndatedValues {
            get {
                return this._useUndatedValues;
            }
            set {
                this._useUndatedValues = value;
            }
        }

        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public int NumUndatedValues {
            get {
                return this._numUndatedValues;
            }
            set {
                this._numUndatedValues = value;
            }
        }

        #endregion

        // anything else beyond this point is custom made by us

        public bool Dirty {
            get {
                return this._dirty;
            }
            set {
                this._dirty = value;
            }
        }

        public bool NoUI {
            get {
                return this._noUI;
            }
            set {
                this._noUI = value;
            }
        }

        /// <summary>
        /// Initialization runs once the control is created. It is skipped at design time and when
        /// the chart sits inside a DevExpress wizard form, because the wizard's preview copies are
        /// filled by the InitializePage handlers in ShowProperties instead.
        /// </summary>
        protected override void OnCreateControl()
        {
            // The base call runs first, so the control exists before the layout load alters series
            // and diagram.
            base.OnCreateControl();

            // initialization
            if (!this._designMode && !(this.FindForm() is DevExpress.XtraCharts.Native.WizardFormBase))
            {
                // check license to find out if this is a demo copy
                var keyCodeMembers = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.ActualPackageType, Convert.ToUInt16(ZendeLiaLicense.ActualReleaseMajor));

                // Only the three known package types change the watermark name.
                switch (ZendeLiaLicense.ActualPackageType)
                {
                    case ZendeLiaLicense.PackageType.Wastewater:
                        this._appName = "Operator10® Wastewater";
                        break;
                    case ZendeLiaLicense.PackageType.Water:
                        this._appName = "Operator10® Water";
                        break;
                    case ZendeLiaLicense.PackageType.Pretreatment:
                        this._appName = "Operator10® Pretreatment";
                        break;
                    default:
                        break;
                }

                // An unacceptable key or an evaluation licence turns on the demo watermark drawn
                // in ZendeLiaChart_CustomPaint.
                if (!keyCodeMembers.IsAcceptable || keyCodeMembers.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation)
                {
                    this._isDemo = true;
                }
                
                // restore state from database, if necessary
                if (this._chartID > 0)
                {
                    // A saved chart gets crosshair defaults from LoadChart and every other setting
                    // from its layout file.
                    this.LoadChart();
                }
                else
                {
                    // A new chart gets default crosshair, 3D, zoom and scroll, plot-margin and
                    // axis-label settings. SetAxesTextPatterns is called with true only here;
                    // RefreshChart passes false.
                    this.SetCrosshairDefaults();
                    this.SetRuntime3DOptions();
                    this.SetZoomScrollDefaults();
                    this.SetRuntimePlotRangeMargins();
                    this.SetAxesTextPatterns(true);
                }
            }
        }

        /// <summary>
        /// On hourly charts, midnight ticks on the X axis are relabelled as 24:00 of the day
        /// before. This matches the 01:00 to 24:00 numbering of hourly periods in RefreshChart and
        /// CopyAsData. Every other label goes to the base handler.
        /// </summary>
        protected override void OnCustomDrawAxisLabel(CustomDrawAxisLabelEventArgs e)
        {
            if (this.ChartDataType == ChartDataType.Hourly)
            {
                // Both the 2D and 3D X axes are handled. Y axes and other diagram kinds fall
                // through to the base handler.
                if (e.Item.Axis is DevExpress.XtraCharts.AxisX || e.Item.Axis is DevExpress.XtraCharts.AxisX3D)
                {
                    if (e.Item.AxisValue is DateTime)
                    {
                        DateTime dt = (DateTime)e.Item.AxisValue;
                        // Only ticks exactly at midnight change; ticks at other times keep their
                        // generated text.
                        if (dt.Hour == 0 && dt.Minute == 0)
                        {
                            // When more than one day is shown, the label needs the date to tell
                            // days apart. A tick at the midnight that starts day 5 reads as day 4
                            // 24:00; on a single-day chart the label is just "24:00".
                            if ((this.EndDate - this.StartDate).TotalDays > 1)
                            {
                                e.Item.Text = dt.AddDays(-1).ToShortDateString() + " 24:00";
                            }
                            else
                            {
                                e.Item.Text = "24:00";
                            }
                        }

                        // Every DateTime label on an hourly X axis returns here without calling
                        // the base handler, whether or not its text was changed.
                        return;
                    }
                }
            }

            base.OnCustomDrawAxisLabel(e);
        }

        /// <summary>
        /// Only the first crosshair group and its first element are rewritten. The header becomes
        /// the series' legend text or name, the label becomes argument plus rounded value, and any
        /// note for that argument is appended. The base implementation is never called.
        /// </summary>
        protected override void OnCustomDrawCrosshair(CustomDrawCrosshairEventArgs e)
        {
            if (e.CrosshairElementGroups.Count > 0)
            {
                CrosshairElementGroup group = e.CrosshairElementGroups[0];
                if (group.CrosshairElements.Count > 0 && group.CrosshairElements[0] != null)
                {
                    CrosshairElement element = group.CrosshairElements[0];

                    // Legend text is used when it contains anything other than white space;
                    // otherwise the generated series name is used.
                    if (!string.IsNullOrWhiteSpace(element.Series.LegendText))
                    {
                        group.HeaderElement.Text = element.Series.LegendText;
                    }
                    else
                    {
                        group.HeaderElement.Text = element.Series.Name;
                    }

                    // The header keeps its current font family and size and only becomes bold.
                    group.HeaderElement.Font = new Font(group.HeaderElement.Font, System.Drawing.FontStyle.Bold);

                    // In scatter mode the argument is series 1's value and the point value is
                    // series 2's value, so both are numbers formatted with Decimals. With Decimals
                    // 1 the label reads like "3.2 : 7.5".
                    if (this.ChartDataType == ChartDataType.XYScatter)
                    {
                        element.LabelElement.Text = DoubleEx.ToStringRounded(element.SeriesPoint.NumericalArgument, "F" + this._decimals.ToString()) + " : " + DoubleEx.ToStringRounded(element.SeriesPoint.Values[0], "F" + this._decimals.ToString());
                    }
                    else
                    {
                        // Undated points carry text arguments such as "#3", and these are shown as
                        // they are.
                        if (this._useUndatedValues && this._numUndatedValues > 0)
                        {
                            element.LabelElement.Text = element.SeriesPoint.Argument + ":  ";
                        }
                        else
                        {
                            if (this.ChartDataType == ChartDataType.Hourly)
                            {
                                // Hourly labels use the user's date-and-time format and other
                                // types the date-only format. Both are inserted into a composite
                                // format string, followed by a colon and two spaces.
                                element.LabelElement.Text = String.Format("{0:" + userVars.dateTimeFormat + "}:  ", element.SeriesPoint.DateTimeArgument);
                            }
                            else
                            {
                                element.LabelElement.Text = String.Format("{0:" + userVars.dateFormat + "}:  ", element.SeriesPoint.DateTimeArgument);
                            }
                        }

                        // The value is formatted through DoubleEx.ToStringRounded with an "F"
                        // format built from Decimals, for example "F2" when Decimals is 2.
                        element.LabelElement.Text = element.LabelElement.Text + DoubleEx.ToStringRounded(element.SeriesPoint.Values[0], "F" + this._decimals.ToString());
                    }

                    // Every series on this chart is assumed to be an ZendeLiaSeries; RefreshChart
                    // and CustomLoadLayout keep that true.
                    ZendeLiaSeries customSeries = (ZendeLiaSeries)element.Series;
                    // Notes are keyed by the DataDateTime parsed in RefreshChart, so a note shows
                    // only when the point's argument equals that value exactly.
                    if (customSeries.NotesDict.ContainsKey(element.SeriesPoint.DateTimeArgument))
                    {
                        string note = customSeries.NotesDict[element.SeriesPoint.DateTimeArgument];
                        if (!string.IsNullOrWhiteSpace(note))
                        {
                            // A blank line separates the value from the note, and Windows line
                            // breaks in the note become "\n" for the label.
                            element.LabelElement.Text = element.LabelElement.Text + "\n\n" + note.Replace("\r\n", "\n");
                        }
                    }

                    // The colored marker next to the label is hidden.
                    element.LabelElement.MarkerSize = Size.Empty;
                    element.LabelElement.MarkerVisible = false;
                }
            }
        }

        /// <summary>
        /// This override only calls the base implementation.
        /// </summary>
        protected override void OnCustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e)
        {
            base.OnCustomDrawSeriesPoint(e);
        }

        /// <summary>
        /// This override and the two mouse overrides below only call the base implementation.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Draws the demo watermark over the finished chart: the application name plus " Demo" in
        /// 40-point text, centered on the control.
        /// </summary>
        private void ZendeLiaChart_CustomPaint(object sender, CustomPaintEventArgs e) 
        {
            // app watermark

            if (!this._designMode && this._isDemo) {
                Font drawFont = new Font("Segoe UI", 40, FontStyle.Regular);
                StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
                string drawString = this._appName + " Demo";
                // The text is measured with NoWrap and NoClip inside the control size, so the
                // width is that of one unbroken line.
                SizeF drawSize = e.Graphics.MeasureString(drawString, drawFont, this.Size, drawFormat);
                // The text is centered by taking half the control width minus half the text width.
                // A width of 800 and text 500 wide gives x = 150. this.Size.Width / 2 is integer
                // division, done before the float subtraction.
                float drawX = this.Size.Width / 2 - drawSize.Width / 2;
                float drawY = this.Height / 2 - drawSize.Height / 2;
                // The color is gray at alpha 100 out of 255, so the chart stays readable through
                // the text. The brush is disposed after drawing.
                using (SolidBrush drawBrush = new SolidBrush(Color.FromArgb(100, 180, 180, 180))) {
                    e.Graphics.DrawString(drawString, drawFont, drawBrush, drawX, drawY, new StringFormat());
                }
            }
        }

        /// <summary>
        /// Builds the two root objects the XML serializer handles, this control and its inner
        /// chart, and refreshes the side lists that carry the extra properties. When storing, every
        /// series is snapshotted. When loading, the series list is left empty for the deserializer
        /// to fill. Line and strip snapshots are rebuilt from the current Y axis in both modes.
        /// </summary>
        private List<DevExpress.Utils.Serializing.XtraObjectInfo> CreateSerializeInfo(bool IsStoring)
        {
            List<DevExpress.Utils.Serializing.XtraObjectInfo> SerializeInfo = new List<DevExpress.Utils.Serializing.XtraObjectInfo>();
            SerializeInfo.Add(new DevExpress.Utils.Serializing.XtraObjectInfo("ZendeLiaChart", this));
            // The inner Chart object from IChartContainer holds the base layout. The root named
            // "ZendeLiaChart" carries this class's XtraSerializableProperty members.
            SerializeInfo.Add(new DevExpress.Utils.Serializing.XtraObjectInfo("Chart", ((DevExpress.XtraCharts.Native.IChartContainer)this).Chart));

            this._seriesList = new List<ZendeLiaSeriesSerializable>();
            if (IsStoring)
            {
                // The foreach casts every series to ZendeLiaSeries, so storing throws
                // InvalidCastException if a plain Series is present.
                foreach (ZendeLiaSeries s in this.Series)
                {
                    this._seriesList.Add(new ZendeLiaSeriesSerializable(s));
                }
            }

            this._zendeliaConstLines = new List<ZendeLiaConstantLineSerializable>();
            this._zendeliaStrips = new List<ZendeLiaStripSerializable>();

            // Only an XYDiagram carries calculated lines and strips; other diagrams leave both
            // lists empty.
            if (this.Diagram is XYDiagram)
            {
                // OfType skips plain constant lines, so snapshot positions count only
                // ZendeLiaConstantLine entries.
                foreach (ZendeLiaConstantLine acl in ((XYDiagram)this.Diagram).AxisY.ConstantLines.OfType<ZendeLiaConstantLine>())
                {
                    this._zendeliaConstLines.Add(new ZendeLiaConstantLineSerializable(acl));
                }

                foreach (ZendeLiaStrip acs in ((XYDiagram)this.Diagram).AxisY.Strips.OfType<ZendeLiaStrip>())
                {
                    this._zendeliaStrips.Add(new ZendeLiaStripSerializable(acs));
                }
            }

            return SerializeInfo;
        }

        /// <summary>
        /// Writes the layout as XML to a stream the caller owns. CreateSerializeInfo(true) runs
        /// first so the snapshot lists the serializer reads are current.
        /// </summary>
        public void CustomSaveLayout(System.IO.Stream stream)
        {
            List<DevExpress.Utils.Serializing.XtraObjectInfo> SerializeInfo = CreateSerializeInfo(true);

            new DevExpress.XtraCharts.Native.ChartXmlSerializer().SerializeObjects(this, SerializeInfo.ToArray(), stream, "", null);
        }

        /// <summary>
        /// Reads an XML layout, then turns what the deserializer produced into the custom types.
        /// Point annotations move into _annotations and the points are dropped, because
        /// RefreshChart rebuilds them. Each series is copied into a ZendeLiaSeries that takes its
        /// extra settings from _seriesList at the same index, and plain constant lines and strips
        /// on the Y axis are wrapped the same way. Finally, annotations that have left the
        /// repository are added back.
        /// </summary>
        public void CustomLoadLayout(System.IO.Stream stream)
        {
            // Passing false leaves _seriesList empty, so it holds only what the deserializer
            // supplies when it is read below.
            List<DevExpress.Utils.Serializing.XtraObjectInfo> SerializeInfo = CreateSerializeInfo(false);

            new DevExpress.XtraCharts.Native.ChartXmlSerializer().DeserializeObjects(this, SerializeInfo.ToArray(), stream, "", null);

            // following code is mostly a fix for a bug in the control's serializer

            List<Series> seriesList = new List<Series>();
            List<Annotation> annoList;

            // Annotations are collected per series by the point's DateTimeArgument. Dictionary.Add
            // throws if two points in one series share an argument, or if _annotations already
            // holds that series index.
            foreach (Series s in this.Series)
            {
                Dictionary<DateTime, AnnotationCollection> annoDict = new Dictionary<DateTime, AnnotationCollection>();
                foreach (SeriesPoint p in s.Points)
                {
                    if (p.Annotations.Count > 0)
                    {
                        annoDict.Add(p.DateTimeArgument, p.Annotations);
                    }
                }
                this._annotations.Add(this.Series.IndexOf(s), annoDict);
                // Points are cleared because RefreshChart regenerates them from data and
                // reattaches the annotations saved above by argument.
                s.Points.Clear();
                seriesList.Add(s);
            }

            // The repository contents are captured before the series are cleared and replaced. Any
            // annotation no longer present afterwards is added back at the end.
            annoList = new List<Annotation>();
            foreach (Annotation a in this.AnnotationRepository)
            {
                annoList.Add(a);
            }

            // All series are removed and re-added in the same order, so index j matches both the
            // deserialized order and _seriesList.
            this.Series.Clear();
            foreach (Series s in seriesList)
            {
                // Series.Add returns the new index j, which is used with _seriesList[j]. The
                // indexer throws if the layout carried fewer snapshots than series.
                int j = this.Series.Add(new ZendeLiaSeries(s));

                // serializer doesn't set these
                ((ZendeLiaSeries)this.Series[j]).FacDir = this._seriesList[j].FacDir;
                ((ZendeLiaSeries)this.Series[j]).FacName = this._seriesList[j].FacName;
                ((ZendeLiaSeries)this.Series[j]).LocName = this._seriesList[j].LocName;
                ((ZendeLiaSeries)this.Series[j]).ParName = this._seriesList[j].ParName;
                ((ZendeLiaSeries)this.Series[j]).ParDecimal = this._seriesList[j].ParDecimal;
                ((ZendeLiaSeries)this.Series[j]).Units = this._seriesList[j].Units;
                ((ZendeLiaSeries)this.Series[j]).IsHourly = this._seriesList[j].IsHourly;
                ((ZendeLiaSeries)this.Series[j]).UseFormula = this._seriesList[j].UseFormula;
                ((ZendeLiaSeries)this.Series[j]).FormulaNameOrText = this._seriesList[j].FormulaNameOrText;
                ((ZendeLiaSeries)this.Series[j]).UpperLimit = this._seriesList[j].UpperLimit;
                ((ZendeLiaSeries)this.Series[j]).LowerLimit = this._seriesList[j].LowerLimit;
                ((ZendeLiaSeries)this.Series[j]).IsProtectedFLP = this._seriesList[j].IsProtectedFLP;
                ((ZendeLiaSeries)this.Series[j]).LPSecurityType = this._seriesList[j].LPSecurityType;
            }

            if (this.Diagram is XYDiagram)
            {
                // Lines are converted only when the layout carried line snapshots; with none,
                // plain lines stay as they are until an accepted wizard wraps them.
                if (this._zendeliaConstLines.Count > 0)
                {
                    List<ConstantLine> constLineList = new List<ConstantLine>();
                    foreach (ConstantLine cl in ((XYDiagram)this.Diagram).AxisY.ConstantLines)
                    {
                        constLineList.Add(cl);
                    }
                    ((XYDiagram)this.Diagram).AxisY.ConstantLines.Clear();

                    // Each line is wrapped in order, and index i pairs it with the snapshot at the
                    // same position. The snapshot list must be at least as long as the line
                    // collection, or the indexer throws.
                    foreach (ConstantLine cl in constLineList)
                    {
                        int i = ((XYDiagram)this.Diagram).AxisY.ConstantLines.Add(new ZendeLiaConstantLine(cl));
                        ((ZendeLiaConstantLine)((XYDiagram)this.Diagram).AxisY.ConstantLines[i]).SeriesIndex = this._zendeliaConstLines[i].SeriesIndex;
                        ((ZendeLiaConstantLine)((XYDiagram)this.Diagram).AxisY.ConstantLines[i]).CalcType = this._zendeliaConstLines[i].CalcType;
                    }
                }

                // Strips are wrapped the same way, pairing each one with the strip snapshot at its
                // index.
                if (this._zendeliaStrips.Count > 0)
                {
                    List<Strip> stripList = new List<Strip>();
                    foreach (Strip s in ((XYDiagram)this.Diagram).AxisY.Strips)
                    {
                        stripList.Add(s);
                    }
                    ((XYDiagram)this.Diagram).AxisY.Strips.Clear();

                    foreach (Strip s in stripList)
                    {
                        int i = ((XYDiagram)this.Diagram).AxisY.Strips.Add(new ZendeLiaStrip(s));
                        ((ZendeLiaStrip)((XYDiagram)this.Diagram).AxisY.Strips[i]).SeriesIndex = this._zendeliaStrips[i].SeriesIndex;
                        ((ZendeLiaStrip)((XYDiagram)this.Diagram).AxisY.Strips[i]).CalcType = this._zendeliaStrips[i].CalcType;
                    }
                }
            }

            // readd annotations
            foreach (Annotation a in annoList)
            {
                // The Contains check skips annotations that are still in the repository, so none
                // is added twice.
                if (!this.AnnotationRepository.Contains(a))
                {
                    this.AnnotationRepository.Add(a);
                }
            }
        }

        // private/internal methods

        /// <summary>
        /// Load a chart individually from database
        /// </summary>
        private void LoadChart()
        {
            // hasOwnSQL is true only when no shared connection was given. The Sql created below is
            // then disposed at the end of the method.
            bool hasOwnSQL = this._sql == null;

            Sql sql = this._sql ?? new Sql();

            // The chart's row is looked up with a parameter. When no row exists, nothing is loaded
            // and no message is shown.
            String strSQL = "SELECT ChartName, FacDir FROM Charts WHERE ChartID = @chartID";
            SqlParams prs = new SqlParams("@chartID", this._chartID, SqlDbType.Int);
            DataTable dt = sql.ReadDataTable(strSQL, prs);

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                this.ChartName = dr["ChartName"].ToString();
                // The 'as string' cast leaves FacDir null when the column is DBNull.
                this.FacDir = dr["FacDir"] as string;

                // Crosshair defaults are applied before the layout loads, so any settings stored
                // in the file override them.
                this.SetCrosshairDefaults();

                // read file
                String fileName = GenerateChartFileName(this._chartID);
                // The path joins the charts storage folder with the generated file name, for
                // example Chart12.cht for ID 12.
                string fullPath = System.IO.Path.Combine(userVars.Storage.GetChartsPath(), fileName);

                // The file is opened read-only and closed by the using block after
                // CustomLoadLayout has read it.
                if (System.IO.File.Exists(fullPath))
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        this.CustomLoadLayout(fs);
                    }
                }
                else
                {
                    // A missing file shows a warning and leaves the chart without series, but the
                    // steps below still run.
                    ZendeLiaMessageBox.Show(this.FindForm(), "Cannot open chart because the data file was not found.", "Cannot Open Chart", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
                // these are needed if this function is called by the viewer
                if (!this.NoUI)
                {
                    // Every series gets "{V}" as its crosshair label pattern.
                    // OnCustomDrawCrosshair still replaces the text of the first group.
                    foreach (ZendeLiaSeries s in this.Series)
                    {
                        s.CrosshairLabelPattern = "{V}";
                    }

                    this.SetRuntime3DOptions();
                    
                    DateTime dateStart, dateEnd;
                    // Dates come from the stored range settings applied to today (UseOffset is
                    // true), so a saved chart opens on the current or previous period, or prompts.
                    // The returned status is ignored, so a cancelled custom prompt still applies
                    // the fallback dates.
                    this.GetDateRange(true, out dateStart, out dateEnd);
                    this.StartDate = dateStart;
                    this.EndDate = dateEnd;
                    // No data is queried in this method, so the chart has no points until
                    // RefreshChart runs.
                    this.ResetZoom();
                }
            }

            if (hasOwnSQL)
            {
                sql.Dispose();
            }
        }

        /// <summary>
        /// The crosshair snaps to the nearest argument and shows one common label for all series in
        /// the focused pane. It draws solid one-pixel argument and value lines and no axis labels.
        /// </summary>
        private void SetCrosshairDefaults()
        {
            this.CrosshairEnabled = DefaultBoolean.True;
            this.CrosshairOptions.ArgumentLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
            this.CrosshairOptions.ArgumentLineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            this.CrosshairOptions.ArgumentLineStyle.Thickness = 1;
            this.CrosshairOptions.CrosshairLabelMode = CrosshairLabelMode.ShowCommonForAllSeries;
            this.CrosshairOptions.HighlightPoints = true;
            this.CrosshairOptions.ShowArgumentLabels = false;
            this.CrosshairOptions.ShowArgumentLine = true;
            this.CrosshairOptions.ShowCrosshairLabels = true;
            this.CrosshairOptions.ShowGroupHeaders = true;
            this.CrosshairOptions.ShowOnlyInFocusedPane = true;
            this.CrosshairOptions.ShowValueLabels = false;
            this.CrosshairOptions.ShowValueLine = true;
            this.CrosshairOptions.SnapMode = CrosshairSnapMode.NearestArgument;
            this.CrosshairOptions.ValueLineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
            this.CrosshairOptions.ValueLineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            this.CrosshairOptions.ValueLineStyle.Thickness = 1;
        }

        /// <summary>
        /// Forces zero into the X range and sets fixed side margins of 0.5 axis units on both the
        /// whole and visible ranges, so the first and last points are not drawn on the plot edge.
        /// Diagram kinds other than XY and 3D XY are left alone.
        /// </summary>
        private void SetRuntimePlotRangeMargins()
        {
            if (this.Diagram is XYDiagram)
            {
                ((XYDiagram)this.Diagram).AxisX.WholeRange.AlwaysShowZeroLevel = true;
                ((XYDiagram)this.Diagram).AxisX.WholeRange.AutoSideMargins = false;
                ((XYDiagram)this.Diagram).AxisX.VisualRange.AutoSideMargins = false;
                ((XYDiagram)this.Diagram).AxisX.WholeRange.SideMarginsValue = .5;
                ((XYDiagram)this.Diagram).AxisX.VisualRange.SideMarginsValue = .5;
            }
            else if (this.Diagram is XYDiagram3D)
            {
                ((XYDiagram3D)this.Diagram).AxisX.WholeRange.AlwaysShowZeroLevel = true;
                ((XYDiagram3D)this.Diagram).AxisX.WholeRange.AutoSideMargins = false;
                ((XYDiagram3D)this.Diagram).AxisX.VisualRange.AutoSideMargins = false;
                ((XYDiagram3D)this.Diagram).AxisX.WholeRange.SideMarginsValue = .5;
                ((XYDiagram3D)this.Diagram).AxisX.VisualRange.SideMarginsValue = .5;
            }
        }

        /// <summary>
        /// Reload data from database and refresh chart controls
        /// </summary>
        public void RefreshChart()
        {
            // Rebuilds every series in three passes. First it batches per-series UNION queries for
            // raw values and notes. Then it fills each series' DataArray and NotesDict from those
            // tables or from formulas. Finally it turns the arrays into chart points and
            // recalculates constant lines and strips. It does nothing at design time. It reads
            // StartDate, EndDate, ChartDataType and the undated settings as they stand.
            if (this._designMode)
                return;

            // The whole rebuild runs between BeginInit and EndInit and is followed by Refresh, so
            // the control applies the changes together.
            this.BeginInit();

            bool hasOwnSQL = this._sql == null;

            Sql sql = this._sql ?? new Sql();

            // This is the working state for the batched queries. The builders collect UNION parts,
            // the parameter lists hold the matching values, and paramIndex keeps parameter names
            // unique across parts.
            String strSQL = "";
            StringBuilder dataQuery = new StringBuilder();
            StringBuilder noteQuery = new StringBuilder();
            List<ZendeLiaSqlParam> dataParams = new List<ZendeLiaSqlParam>();
            List<ZendeLiaSqlParam> noteParams = new List<ZendeLiaSqlParam>();
            int paramIndex = 0;
            // Both tables start with no columns. The first series that needs one replaces it with
            // the result of the base query, which gives later batches a schema to merge into.
            DataTable data = new DataTable("Data");
            DataTable noteData = new DataTable("Note");

            // The wait cursor set here is reset to the default near the end of the method.
            Cursor.Current = Cursors.WaitCursor;

            foreach (ZendeLiaSeries ss in this.Series)
            {
                // Series driven by a formula skip the raw queries; they are evaluated in the
                // second pass.
                if (!ss.UseFormula || string.IsNullOrEmpty(ss.FormulaNameOrText))
                {
                    // A series missing its facility, location or parameter name adds nothing to
                    // the queries.
                    if (!string.IsNullOrEmpty(ss.FacDir) && !string.IsNullOrEmpty(ss.LocName) && !string.IsNullOrEmpty(ss.ParName))
                    {
                        // need to build up data and notes queries
                        if (data.Columns.Count == 0)
                        {
                            // The facility directory becomes part of the table name and a literal
                            // FacDir column. Rows from several facilities can then share one
                            // DataTable and be told apart by the Select filter in the second pass.
                            strSQL = "SELECT '" + ss.FacDir + "' AS FacDir, DateTime, LocName, ParName, Value, Type FROM " + ss.FacDir + "_Data";
                            // The Columns.Count check makes this base query run once per refresh,
                            // for the first series that needs it.
                            data = sql.ReadDataTable(strSQL, true);
                        }
                        if (noteData.Columns.Count == 0)
                        {
                            strSQL = "SELECT FacDir, LocName, ParName, DataDateTime, NoteText, UserName FROM DataNotes";
                            // The notes table is loaded once the same way, so later note batches
                            // can be appended into it.
                            noteData = sql.ReadDataTable(strSQL, true);
                        }

                        // The bounds are text in the YYYYMMDDHHMM form that the DateTime columns
                        // are compared against. The lower bound is inclusive; the upper bound is
                        // one day after EndDate and exclusive, so all of EndDate's day is covered.
                        string minDate = DateTimeEx.ToYYYYMMDDHHMM(this.StartDate);
                        // For hourly charts the day after EndDate also passes through
                        // DateTimeEx.ToDateTimeHourly before it is formatted.
                        string maxDate = this.ChartDataType == ChartDataType.Hourly ? DateTimeEx.ToYYYYMMDDHHMM(DateTimeEx.ToDateTimeHourly(this.EndDate.AddDays(1))) : DateTimeEx.ToYYYYMMDDHHMM(this.EndDate.AddDays(1));

                        // Names run @locName0 and @parName0 for the first series, @locName1 for
                        // the next, and so on. The counter is never reset, so names stay unique
                        // after a batch is flushed.
                        string locParam = "@locName" + paramIndex.ToString();
                        string parParam = "@parName" + paramIndex.ToString();
                        paramIndex++;

                        // Parts after the first are joined with UNION, which also drops identical
                        // rows across parts.
                        if (dataQuery.ToString() != "")
                        {
                            dataQuery.Append(" UNION ");
                        }
                        // The last four characters of the stored DateTime text hold the time of
                        // day. Hourly charts keep rows with a time above '0000', and every other
                        // type keeps only rows at '0000'.
                        strSQL = "SELECT '" + ss.FacDir + "' AS FacDir, DateTime, LocName, ParName, Value, Type FROM " + ss.FacDir + "_Data" +
                            " WHERE LocName = " + locParam + " AND ParName = " + parParam + " " + (this.ChartDataType == ChartDataType.Hourly ? "AND RIGHT(DateTime,4) > '0000' " : "AND RIGHT(DateTime,4) = '0000' ") +
                            "AND DateTime >= '" + minDate + "' AND DateTime < '" + maxDate + "'";
                        dataQuery.Append(strSQL);
                        // The same two values go into both parameter lists because the data and
                        // note parts are sent as separate commands.
                        dataParams.Add(new ZendeLiaSqlParam(locParam, ss.LocName, SqlDbType.VarChar, false));
                        dataParams.Add(new ZendeLiaSqlParam(parParam, ss.ParName, SqlDbType.VarChar, false));
                        if (noteQuery.ToString() != "")
                        {
                            noteQuery.Append(" UNION ");
                        }
                        // Note rows get the same time-of-day rule, date bounds and names, applied
                        // to the shared DataNotes table.
                        strSQL = "SELECT FacDir, LocName, ParName, DataDateTime, NoteText, UserName FROM DataNotes " + (this.ChartDataType == ChartDataType.Hourly ? "WHERE RIGHT(DataDateTime,4) > '0000' " : "WHERE RIGHT(DataDateTime,4) = '0000' ") +
                            "AND DataDateTime >= '" + minDate + "' AND DataDateTime < '" + maxDate + "' AND LocName = " + locParam + " AND ParName = " + parParam;
                        noteQuery.Append(strSQL);
                        noteParams.Add(new ZendeLiaSqlParam(locParam, ss.LocName, SqlDbType.VarChar, false));
                        noteParams.Add(new ZendeLiaSqlParam(parParam, ss.ParName, SqlDbType.VarChar, false));
                    }

                    // Once the accumulated query passes 10240 characters, it is sent and its rows
                    // are merged into data. The builder and parameter list then start over, which
                    // keeps each command bounded when a chart has many series.
                    if (dataQuery.ToString().Length > 10240)
                    {
                        // CopyToDataTable appends the returned rows into the existing table, using
                        // LoadOption.PreserveChanges.
                        sql.ReadDataTable(dataQuery.ToString(), new SqlParams(dataParams.ToArray())).AsEnumerable().CopyToDataTable(data, LoadOption.PreserveChanges);
                        dataQuery = new StringBuilder();
                        dataParams.Clear();
                    }
                    // Note batches are flushed the same way, into noteData.
                    if (noteQuery.ToString().Length > 10240)
                    {
                        sql.ReadDataTable(noteQuery.ToString(), new SqlParams(noteParams.ToArray())).AsEnumerable().CopyToDataTable(noteData, LoadOption.PreserveChanges);
                        noteQuery = new StringBuilder();
                        noteParams.Clear();
                    }
                }
            }

            // final
            if (dataQuery.Length > 0)
            {
                // Whatever remains after the last flush is sent here, once for data and once for
                // notes.
                sql.ReadDataTable(dataQuery.ToString(), new SqlParams(dataParams.ToArray())).AsEnumerable().CopyToDataTable(data, LoadOption.PreserveChanges);
            }
            if (noteQuery.Length > 0)
            {
                sql.ReadDataTable(noteQuery.ToString(), new SqlParams(noteParams.ToArray())).AsEnumerable().CopyToDataTable(noteData, LoadOption.PreserveChanges);
            }

            // In the second pass, each series' DataArray and NotesDict are rebuilt from scratch
            // for the current data type.
            foreach (ZendeLiaSeries ss in this.Series)
            {
                ss.DataArray.Clear();
                ss.NotesDict.Clear();

                switch (this.ChartDataType)
                {
                    // Hourly, daily and scatter charts share one path: a formula evaluated over
                    // the range, or raw values pulled from the tables read above.
                    case ChartDataType.Hourly:
                    case ChartDataType.Daily:
                    case ChartDataType.XYScatter:
                        // A series counts as formula-driven only when UseFormula is set and the
                        // formula text is not empty.
                        if (ss.UseFormula && !string.IsNullOrEmpty(ss.FormulaNameOrText))
                        {
                            dataFormula.Context c = new dataFormula.Context(ss.FacName, ss.LocName, ss.ParName, this.StartDate);

                            // A stock formula name picks a text by its position in
                            // GlobalVars.ChartStockFormulaNames. The text comes from the fecal
                            // table when dataParameter.IsFecal accepts the parameter and from the
                            // general table otherwise, and both tables are indexed in step with
                            // the names.
                            if (StringArrayEx.Contains(GlobalVars.ChartStockFormulaNames, ss.FormulaNameOrText))
                            {
                                int i = Array.IndexOf(GlobalVars.ChartStockFormulaNames, ss.FormulaNameOrText);
                                if (dataParameter.IsFecal(ss.ParName))
                                {
                                    c.PreProcess = GlobalVars.ChartStockFormulaFecalText[i];
                                }
                                else
                                {
                                    c.PreProcess = GlobalVars.ChartStockFormulaText[i];
                                }
                            }
                            else
                            {
                                // For a name that is not a stock formula, the facility's saved
                                // formula of that name is used if it exists; otherwise
                                // FormulaNameOrText is used as the formula text itself.
                                DataRow drX = new dataFormula(ss.FacName).GetExistingItem(ss.FacName, ss.FormulaNameOrText);
                                if (drX != null)
                                {
                                    c.PreProcess = drX["FormulaText"] as string;
                                }
                                else
                                {
                                    c.PreProcess = ss.FormulaNameOrText;
                                }
                            }

                            // PriorTo is set to midnight of the day after EndDate, ending the
                            // evaluation window.
                            c.PriorTo = DateTimeEx.FromDateTime(this.EndDate.AddDays(1), 0, 0, 0);
                            // TypedDataArray fills the array itself from the context, with the
                            // daily range.
                            ss.DataArray = new TypedDataArray(dataData.Range.Daily, c, true, false);
                        }
                        else
                        {
                            // The raw path starts from an empty array, so a series without names
                            // ends with no values and plots only empty points, or none when holes
                            // are excluded.
                            ss.DataArray = new TypedDataArray();

                            if (!string.IsNullOrEmpty(ss.FacDir) && !string.IsNullOrEmpty(ss.LocName) && !string.IsNullOrEmpty(ss.ParName))
                            {
                                // Rows are read only when the first pass produced any.
                                if (data.Rows.Count > 0)
                                {
                                    // The in-memory Select doubles each quote in the values because
                                    // DataTable filter expressions use single-quoted literals.
                                    // Results are sorted by DateTime so the array is in date
                                    // order.
                                    foreach (DataRow dr in data.Select("FacDir = '" + ss.FacDir.Replace("'", "''") + "' AND LocName = '" + ss.LocName.Replace("'", "''") + "' AND ParName = '" + ss.ParName.Replace("'", "''") + "'", "DateTime"))
                                    {
                                        // Each row becomes a TypedData built from the Value and
                                        // Type columns, with Type read as a short and cast to the
                                        // data type enum. Only values that IsNumber accepts are
                                        // kept.
                                        TypedData val = new TypedData((double)dr["Value"], (TypedData.DataType)(short)dr["Type"]);
                                        if (val.IsNumber())
                                        {
                                            // Source metadata ties the value to its parsed date
                                            // and its facility, location and parameter names.
                                            // GetElementByDateTime later looks values up by that
                                            // date.
                                            val.Source.DateTime = StringEx.ToDateTime(dr["DateTime"] as string);
                                            val.Source.FacName = ss.FacName;
                                            val.Source.LocName = ss.LocName;
                                            val.Source.ParName = ss.ParName;

                                            // TypedDataArray.ItemExists decides whether an equal
                                            // value is already present; such a value is not added
                                            // again.
                                            if (!ss.DataArray.ItemExists(val))
                                            {
                                                ss.DataArray.Add(val);
                                            }
                                        }
                                    }
                                }

                                if (noteData.Rows.Count > 0)
                                {
                                    // Notes use the same quote-doubled filter and are sorted by
                                    // DataDateTime.
                                    foreach (DataRow dr in noteData.Select("FacDir = '" + ss.FacDir.Replace("'", "''") + "' AND LocName = '" + ss.LocName.Replace("'", "''") + "' AND ParName = '" + ss.ParName.Replace("'", "''") + "'", "DataDateTime"))
                                    {
                                        DateTime argument = StringEx.ToDateTime(dr["DataDateTime"] as string);

                                        // The first note for an argument is kept, and later notes
                                        // with the same DataDateTime are ignored.
                                        if (!ss.NotesDict.ContainsKey(argument))
                                        {
                                            ss.NotesDict.Add(argument, dr["NoteText"] as string);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case ChartDataType.Monthly:
                        // Monthly values always come from formulas, with one evaluation per
                        // calendar month in the range.
                        ss.DataArray = new TypedDataArray();

                        // Month count from the calendar months spanned, inclusive. For example,
                        // 1 Jan to 31 Dec gives 12 months.
                        int months = (this._endDate.Year - this._startDate.Year) * 12 + this._endDate.Month - this._startDate.Month + 1;
                        // A range from the third month of one year through the second month of the
                        // next gives 1*12 + 2 - 3 + 1 = 12 iterations.
                        for (int i = 0; i < months; i++)
                        {
                            // Each step adds i months to StartDate and then snaps to the first of
                            // that month.
                            DateTime dateMonth = DateTimeEx.FirstOfMonth(this.StartDate.AddMonths(i));

                            // The context covers the whole month: DateTime is the month's first
                            // day and PriorTo is the day after its last day.
                            dataFormula.Context c = new dataFormula.Context(ss.FacName, ss.LocName, ss.ParName, dateMonth)
                            {
                                PriorTo = DateTimeEx.LastOfMonth(dateMonth).AddDays(1),
                                DateTime = dateMonth
                            };

                            string strMonthFormulaText = "";
                            // Without a formula name, a fixed entry of the stock formula table is
                            // used. A stock name picks its text as in the daily path, and any
                            // other name is read from the facility's _Formula table.
                            if (string.IsNullOrEmpty(ss.FormulaNameOrText))
                            {
                                strMonthFormulaText = GlobalVars.ChartStockFormulaText[1];
                            }
                            else if (StringArrayEx.Contains(GlobalVars.ChartStockFormulaNames, ss.FormulaNameOrText))
                            {
                                int index = StringArrayEx.IndexOf(GlobalVars.ChartStockFormulaNames, ss.FormulaNameOrText);

                                if (dataParameter.IsFecal(ss.ParName))
                                {
                                    strMonthFormulaText = GlobalVars.ChartStockFormulaFecalText[index];
                                }
                                else
                                {
                                    strMonthFormulaText = GlobalVars.ChartStockFormulaText[index];
                                }
                            }
                            else
                            {
                                // The facility directory is placed in the table name, while the
                                // formula name goes in as a parameter.
                                strSQL = "SELECT FormulaText FROM " + ss.FacDir + "_Formula WHERE FormulaName = @formulaName";
                                strMonthFormulaText = sql.ReadString(strSQL, new SqlParams("@formulaName", ss.FormulaNameOrText, SqlDbType.VarChar));
                            }

                            // An empty or missing formula text leaves that month without a value.
                            if (!string.IsNullOrEmpty(strMonthFormulaText))
                            {
                                // dataFormula.GetValue evaluates the text in the month's context,
                                // and non-numeric results are dropped.
                                TypedData val = dataFormula.GetValue(strMonthFormulaText, c);
                                if (val.IsNumber())
                                {
                                    // The value is dated at the first of the month, which is the
                                    // argument the monthly point loop looks up later.
                                    val.Source.DateTime = dateMonth;
                                    val.Source.FacName = ss.FacName;
                                    val.Source.LocName = ss.LocName;
                                    val.Source.ParName = ss.ParName;

                                    if (!ss.DataArray.ItemExists(val))
                                    {
                                        ss.DataArray.Add(val);
                                    }
                                }
                            }
                        }
                        break;
                    case ChartDataType.Yearly:
                        // Yearly values also come only from formulas, with one evaluation per
                        // year.
                        ss.DataArray = new TypedDataArray();

                        // The year count is the ToJulian day difference plus one, divided by 365
                        // with integer division. A difference of 1094 gives 1095 / 365 = 3
                        // iterations, and a difference below 364 gives 0 and leaves the array
                        // empty.
                        int years = (DateTimeEx.ToJulian(this._endDate) - DateTimeEx.ToJulian(this._startDate) + 1) / 365;
                        for (int i = 0; i < years; i++)
                        {
                            // The stepping matches the monthly loop, in years, snapped to the
                            // first of each year.
                            DateTime dateYear = DateTimeEx.FirstOfYear(this.StartDate.AddYears(i));

                            dataFormula.Context c = new dataFormula.Context(ss.FacName, ss.LocName, ss.ParName, dateYear)
                            {
                                PriorTo = DateTimeEx.LastOfYear(dateYear).AddDays(1),
                                DateTime = dateYear
                            };

                            string strYearFormulaText = "";
                            if (string.IsNullOrEmpty(ss.FormulaNameOrText))
                            {
                                // The default for yearly charts is another fixed entry of the same
                                // stock table.
                                strYearFormulaText = GlobalVars.ChartStockFormulaText[20];
                            }
                            else if (StringArrayEx.Contains(GlobalVars.ChartStockFormulaNames, ss.FormulaNameOrText))
                            {
                                int index = StringArrayEx.IndexOf(GlobalVars.ChartStockFormulaNames, ss.FormulaNameOrText);

                                if (dataParameter.IsFecal(ss.ParName))
                                {
                                    strYearFormulaText = GlobalVars.ChartStockFormulaFecalText[index];
                                }
                                else
                                {
                                    strYearFormulaText = GlobalVars.ChartStockFormulaText[index];
                                }
                            }
                            else
                            {
                                // A non-stock name is read from the facility's _Formula table,
                                // exactly as in the monthly case.
                                strSQL = "SELECT FormulaText FROM " + ss.FacDir + "_Formula WHERE FormulaName = @formulaName";
                                strYearFormulaText = sql.ReadString(strSQL, new SqlParams("@formulaName", ss.FormulaNameOrText, SqlDbType.VarChar));
                            }

                            if (!string.IsNullOrEmpty(strYearFormulaText))
                            {
                                TypedData val = dataFormula.GetValue(strYearFormulaText, c);
                                if (val.IsNumber())
                                {
                                    // The value is dated at the first of the year to match the
                                    // yearly point loop.
                                    val.Source.DateTime = dateYear;
                                    val.Source.FacName = ss.FacName;
                                    val.Source.LocName = ss.LocName;
                                    val.Source.ParName = ss.ParName;

                                    if (!ss.DataArray.ItemExists(val))
                                    {
                                        ss.DataArray.Add(val);
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // custom
            if (this.ChartDataType == ChartDataType.XYScatter && this.Series.Count > 1)
            {
                // Scatter pairs the first two series: the i-th value of series 1 is X and the i-th
                // value of series 2 is Y. Points go only into series 1. Series 2 is cleared and
                // stays empty, and any further series keep whatever points they had.
                ZendeLiaSeries series1 = (ZendeLiaSeries)this.Series[0];
                ZendeLiaSeries series2 = (ZendeLiaSeries)this.Series[1];

                series1.Points.Clear();
                series2.Points.Clear();
                
                // Both series switch to numeric arguments and values, because X now holds a
                // measurement rather than a date.
                series1.ArgumentScaleType = ScaleType.Numerical;
                series1.ValueScaleType = ScaleType.Numerical;
                series2.ArgumentScaleType = ScaleType.Numerical;
                series2.ValueScaleType = ScaleType.Numerical;
                
                // Both plotting branches call this with false; only OnCreateControl passes true.
                this.SetAxesTextPatterns(false);

                if (this._useUndatedValues && this._numUndatedValues > 0)
                {
                    // Pairing runs to the longer of the two arrays, and a missing or blank partner
                    // gives an empty point.
                    int count = Math.Max(series1.DataArray.Count, series2.DataArray.Count);

                    // Undated scatter walks back from the newest index, so points are added newest
                    // first. With a count of 10 and N of 3 it visits i = 9, 8, 7; when N exceeds
                    // the count the lower bound is 0.
                    for (int i = count - 1; i >= Math.Max(count - this._numUndatedValues, 0); i--)
                    {
                        TypedData val1 = TypedData.Blank;
                        TypedData val2 = TypedData.Blank;

                        if (series1.DataArray.Count > i)
                        {
                            val1 = series1.DataArray[i];
                        }
                        if (series2.DataArray.Count > i)
                        {
                            val2 = series2.DataArray[i];
                        }

                        // The point starts empty and is replaced below only when both values
                        // exist.
                        SeriesPoint point = new SeriesPoint();
                        if (val1.IsBlank() || val2.IsBlank())
                        {
                            point.IsEmpty = true;
                        }
                        else
                        {
                            // The new SeriesPoint takes X from series 1 and a single Y from series
                            // 2.
                            point = new SeriesPoint(val1.Value, new double[] { val2.Value });
                        }
                        series1.Points.Add(point);
                    }
                }
                else
                {
                    // Dated scatter pairs every index from 0 up to the longer length, oldest
                    // first.
                    int count = Math.Max(series1.DataArray.Count, series2.DataArray.Count);

                    for (int i = 0; i < count; i++)
                    {
                        TypedData val1 = TypedData.Blank;
                        TypedData val2 = TypedData.Blank;

                        if (series1.DataArray.Count > i)
                        {
                            val1 = series1.DataArray[i];
                        }
                        if (series2.DataArray.Count > i)
                        {
                            val2 = series2.DataArray[i];
                        }

                        SeriesPoint point = new SeriesPoint();
                        if (val1.IsBlank() || val2.IsBlank())
                        {
                            point.IsEmpty = true;
                        }
                        else
                        {
                            point = new SeriesPoint(val1.Value, new double[] { val2.Value });
                        }
                        series1.Points.Add(point);
                    }
                }
            }
            else
            {
                // Every other type plots each series against time, or by position in undated mode.
                this.SetAxesTextPatterns(false);

                // The interval is read for every type but used only by the hourly branches.
                int interval = this.GetHourlyMinuteInterval();
                if (this.ChartDataType == ChartDataType.Hourly)
                {
                    // Below 60 minutes the axis counts in minutes, otherwise in hours.
                    if (this.Diagram is XYDiagram)
                    {
                        // generate scale breaks on X axis to not display zeros for no-values
                        ((XYDiagram)this.Diagram).AxisX.DateTimeScaleOptions.MeasureUnit = interval < 60 ? DevExpress.XtraCharts.DateTimeMeasureUnit.Minute : DevExpress.XtraCharts.DateTimeMeasureUnit.Hour;
                    }
                    else if (this.Diagram is XYDiagram3D)
                    {
                        // generate scale breaks on X axis to not display zeros for no-values
                        ((XYDiagram3D)this.Diagram).AxisX.DateTimeScaleOptions.MeasureUnit = interval < 60 ? DevExpress.XtraCharts.DateTimeMeasureUnit.Minute : DevExpress.XtraCharts.DateTimeMeasureUnit.Hour;
                    }
                    else if (this.Diagram is RadarDiagram)
                    {
                        // generate scale breaks on X axis to not display zeros for no-values
                        ((RadarDiagram)this.Diagram).AxisX.DateTimeScaleOptions.MeasureUnit = interval < 60 ? DevExpress.XtraCharts.DateTimeMeasureUnit.Minute : DevExpress.XtraCharts.DateTimeMeasureUnit.Hour;
                    }
                }

                // Each series' points are rebuilt completely between BeginUpdate and EndUpdate.
                foreach (ZendeLiaSeries s in this.Series)
                {
                    s.Points.Clear();

                    s.Points.BeginUpdate();

                    // In undated mode the last N values are plotted, oldest first, on a
                    // qualitative axis labelled #1, #2 and so on.
                    if (this._useUndatedValues && this._numUndatedValues > 0)
                    {
                        s.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                        s.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;

                        int j = 1;
                        // The start index is Count - N when there are more than N values,
                        // otherwise 0. With a Count of 10 and N of 4 the loop covers i = 6 to 9,
                        // labelled #1 to #4.
                        for (int i = s.DataArray.Count > this._numUndatedValues ? s.DataArray.Count - this._numUndatedValues : 0; i < s.DataArray.Count; i++)
                        {
                            TypedData val = s.DataArray[i];
                            // A null entry is treated as a blank value.
                            if (val == null)
                            {
                                val = TypedData.Blank;
                            }

                            // With ExcludeDataHoles set, blanks are skipped and j does not
                            // advance, so labels stay consecutive. Otherwise a blank becomes an
                            // empty point that still takes a label.
                            if (!(val.IsBlank() && this._excludeDataHoles))
                            {
                                SeriesPoint point = new SeriesPoint("#" + (j++).ToString(), new double[] { val.Value });
                                // An empty point leaves a gap in the drawn line instead of
                                // plotting a zero.
                                point.IsEmpty = val.IsBlank();
                                s.Points.Add(point);
                            }
                        }
                    }
                    else
                    {
                        // Dated mode produces one argument per period of the data type, whether or
                        // not a value exists, unless holes are excluded.
                        s.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
                        s.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;

                        switch (this.ChartDataType)
                        {
                            case ChartDataType.Hourly:
                                {
                                    // The first argument is the start day at 00:00:00.001 plus one
                                    // interval, so with 60 minutes the points run 01:00, 02:00 and
                                    // so on. The day's last period falls on the following
                                    // midnight. Every argument keeps the extra millisecond, so
                                    // value lookups and annotation keys must match that exact
                                    // value.
                                    DateTime date = new DateTime(this._startDate.Year, this._startDate.Month, this._startDate.Day, 0, 0, 0, 1).AddMinutes(interval);
                                    // The loop runs through EndDate plus one minute. With the
                                    // 23:59:59 end that GetDateRange sets for hourly ranges, the
                                    // midnight that closes the last day is included, which gives
                                    // 96 points per day at 15-minute steps.
                                    while (date <= EndDate.AddMinutes(1))
                                    {
                                        // GetElementByDateTime returns null when no value has that
                                        // date, and the code below treats null as blank.
                                        TypedData val = s.DataArray.GetElementByDateTime(date);
                                        if (val == null)
                                        {
                                            val = TypedData.Blank;
                                        }

                                        if (!(val.IsBlank() && this._excludeDataHoles))
                                        {
                                            SeriesPoint point = new SeriesPoint(date, new double[] { val.Value });
                                            point.IsEmpty = val.IsBlank();
                                            // An annotation saved for this series index and this
                                            // exact argument is copied onto the new point with
                                            // Assign.
                                            if (this._annotations.ContainsKey(this.Series.IndexOf(s)) && this._annotations[this.Series.IndexOf(s)].ContainsKey(date))
                                            {
                                                point.Annotations.Assign(this._annotations[this.Series.IndexOf(s)][date]);
                                            }
                                            s.Points.Add(point);
                                        }

                                        // The next argument is one interval later; the millisecond
                                        // offset carries through every step.
                                        date = date.AddMinutes(interval);
                                    }
                                }
                                break;
                            case ChartDataType.Daily:
                                // Daily arguments step one day at a time from StartDate through
                                // EndDate inclusive and keep StartDate's time of day.
                                for (DateTime date = this._startDate; date <= this._endDate; date = date.AddDays(1))
                                {
                                    TypedData val = s.DataArray.GetElementByDateTime(date);
                                    if (val == null)
                                    {
                                        val = TypedData.Blank;
                                    }

                                    if (!(val.IsBlank() && this._excludeDataHoles))
                                    {
                                        SeriesPoint point = new SeriesPoint(date, new double[] { val.Value });
                                        point.IsEmpty = val.IsBlank();
                                        // Annotations reattach only where the saved argument
                                        // equals the day exactly.
                                        if (this._annotations.ContainsKey(this.Series.IndexOf(s)) && this._annotations[this.Series.IndexOf(s)].ContainsKey(date))
                                        {
                                            point.Annotations.Assign(this._annotations[this.Series.IndexOf(s)][date]);
                                        }
                                        s.Points.Add(point);
                                    }
                                }
                                break;
                            case ChartDataType.Monthly:
                                // Monthly arguments are the first of each month, from StartDate's
                                // month through EndDate's month, matching the dates given to
                                // monthly values.
                                for (DateTime date = DateTimeEx.FirstOfMonth(this._startDate); date <= DateTimeEx.LastOfMonth(this._endDate); date = date.AddMonths(1))
                                {
                                    TypedData val = s.DataArray.GetElementByDateTime(date);
                                    if (val == null)
                                    {
                                        val = TypedData.Blank;
                                    }

                                    if (!(val.IsBlank() && this._excludeDataHoles))
                                    {
                                        SeriesPoint point = new SeriesPoint(date, new double[] { val.Value });
                                        point.IsEmpty = val.IsBlank();
                                        if (this._annotations.ContainsKey(this.Series.IndexOf(s)) && this._annotations[this.Series.IndexOf(s)].ContainsKey(date))
                                        {
                                            point.Annotations.Assign(this._annotations[this.Series.IndexOf(s)][date]);
                                        }
                                        s.Points.Add(point);
                                    }
                                }
                                break;
                            case ChartDataType.Yearly:
                                // Yearly arguments are the first of each year from StartDate's
                                // year through EndDate's year.
                                for (DateTime date = DateTimeEx.FirstOfYear(this._startDate); date <= DateTimeEx.LastOfYear(this._endDate); date = date.AddYears(1))
                                {
                                    TypedData val = s.DataArray.GetElementByDateTime(date);
                                    if (val == null)
                                    {
                                        val = TypedData.Blank;
                                    }

                                    if (!(val.IsBlank() && this._excludeDataHoles))
                                    {
                                        SeriesPoint point = new SeriesPoint(date, new double[] { val.Value });
                                        point.IsEmpty = val.IsBlank();
                                        if (this._annotations.ContainsKey(this.Series.IndexOf(s)) && this._annotations[this.Series.IndexOf(s)].ContainsKey(date))
                                        {
                                            point.Annotations.Assign(this._annotations[this.Series.IndexOf(s)][date]);
                                        }
                                        s.Points.Add(point);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    // EndUpdate applies the batched point additions for this series.
                    s.Points.EndUpdate();
                }
            }

            // set x values for strips and stuff
            if (this.Diagram is XYDiagram)
            {
                // Calculated constant lines exist only on an XYDiagram's Y axis. Each line bound
                // to a series (SeriesIndex other than -1) takes its position from that series'
                // DataArray.
                foreach (ZendeLiaConstantLine acl in ((XYDiagram)this.Diagram).AxisY.ConstantLines.OfType<ZendeLiaConstantLine>())
                {
                    if (acl.SeriesIndex != -1)
                    {
                        TypedDataArray array;
                        // In undated mode the statistics use only the last N values, the ones
                        // actually plotted. The array is reversed and N items are taken, so the
                        // copy holds them newest first.
                        if (this._useUndatedValues && this._numUndatedValues > 0)
                        {
                            // SeriesIndex indexes this.Series directly and must be below
                            // Series.Count.
                            array = ((ZendeLiaSeries)this.Series[acl.SeriesIndex]).DataArray.AsEnumerable().Reverse().Take(this._numUndatedValues).ToTypedDataArray();
                        }
                        else
                        {
                            array = ((ZendeLiaSeries)this.Series[acl.SeriesIndex]).DataArray;
                        }

                        // The value starts at 0, so a CalcType not listed below puts the line at
                        // zero.
                        TypedData val = new TypedData(0);
                        switch (acl.CalcType)
                        {
                            case ConstantLineCalcType.Average:
                                val = array.Avg();
                                break;
                            case ConstantLineCalcType.Maximum:
                                val = array.Max();
                                break;
                            case ConstantLineCalcType.Minimum:
                                val = array.Min();
                                break;
                            // QC limits sit two or three standard deviations above or below the
                            // mean. A mean of 10 with StDev 2 gives an upper action limit of 16
                            // and a lower warning limit of 6.
                            case ConstantLineCalcType.QCUpperActionLimit:
                                val = array.Avg() + (3 * array.StDev());
                                break;
                            case ConstantLineCalcType.QCUpperWarningLimit:
                                val = array.Avg() + (2 * array.StDev());
                                break;
                            case ConstantLineCalcType.QCLowerWarningLimit:
                                val = array.Avg() - (2 * array.StDev());
                                break;
                            case ConstantLineCalcType.QCLowerActionLimit:
                                val = array.Avg() - (3 * array.StDev());
                                break;
                            // Duplicate limits are centred on zero, at plus or minus two or three
                            // StDev. StDev 1.5 gives action limits of 4.5 and -4.5.
                            case ConstantLineCalcType.QCDupUpperActionLimit:
                                val = (3 * array.StDev());
                                break;
                            case ConstantLineCalcType.QCDupUpperWarningLimit:
                                val = (2 * array.StDev());
                                break;
                            case ConstantLineCalcType.QCDupLowerWarningLimit:
                                val = (-2 * array.StDev());
                                break;
                            case ConstantLineCalcType.QCDupLowerActionLimit:
                                val = (-3 * array.StDev());
                                break;
                        }

                        // The computed TypedData's Value becomes the line's position on the Y
                        // axis.
                        acl.AxisValue = val.Value;
                    }
                }

                // Strips bound to a series take both limits from its values: the mean plus or
                // minus two or three standard deviations, or the minimum and maximum by default.
                foreach (ZendeLiaStrip acs in ((XYDiagram)this.Diagram).AxisY.Strips.OfType<ZendeLiaStrip>())
                {
                    if (acs.SeriesIndex != -1)
                    {
                        int index = acs.SeriesIndex;
                        TypedData valMax = TypedData.Blank;
                        TypedData valMin = TypedData.Blank;

                        switch (acs.CalcType)
                        {
                            // The standard deviation is computed inline as sqrt((sum of squares -
                            // sum² / count) / (count - (int)userVars.StDevType)). Sum and Count
                            // come from the array, and the loop below skips blank values when
                            // adding squares.
                            case StripCalcType.TwoStdDev:
                                TypedDataArray arrayM2;
                                // In undated mode the last N values are taken, newest first, as
                                // for constant lines.
                                if (this._useUndatedValues && this._numUndatedValues > 0)
                                {
                                    arrayM2 = ((ZendeLiaSeries)this.Series[index]).DataArray.AsEnumerable().Reverse().Take(this._numUndatedValues).ToTypedDataArray();
                                }
                                else
                                {
                                    arrayM2 = ((ZendeLiaSeries)this.Series[index]).DataArray;
                                }
                            
                                TypedData SumM2 = arrayM2.Sum();
                                int CountM2 = arrayM2.Count;

                                TypedData SumSqrsM2 = new TypedData(0);
                                foreach (TypedData val in arrayM2)
                                {
                                    if (!val.IsBlank())
                                    {
                                        SumSqrsM2 = SumSqrsM2 + (val * val);
                                    }
                                }
                                // For example, the values 2, 4 and 6 give a sum of 12, a sum of
                                // squares of 56 and a count of 3, so 56 - 144/3 = 8. With a
                                // StDevType that converts to 1 the divisor is 2, the deviation is
                                // sqrt(4) = 2, and the strip spans 4 plus or minus 4, that is 0 to
                                // 8.
                                TypedData valueM2 = new TypedData(Math.Pow(Convert.ToDouble((double)(SumSqrsM2 - SumM2 * SumM2 / CountM2) / (CountM2 - (int)userVars.StDevType)), .5));

                                // The limits are set only when the deviation is not blank;
                                // otherwise both stay blank and the strip keeps its earlier
                                // limits.
                                if (!valueM2.IsBlank())
                                {
                                    valMax = arrayM2.Avg() + (2 * valueM2);
                                    valMin = arrayM2.Avg() - (2 * valueM2);
                                }
                                break;
                            // This case repeats the two-deviation computation with a half-width of
                            // three deviations.
                            case StripCalcType.ThreeStdDev:
                                TypedDataArray arrayM3;
                                if (this._useUndatedValues && this._numUndatedValues > 0)
                                {
                                    arrayM3 = ((ZendeLiaSeries)this.Series[index]).DataArray.AsEnumerable().Reverse().Take(this._numUndatedValues).ToTypedDataArray();
                                }
                                else
                                {
                                    arrayM3 = ((ZendeLiaSeries)this.Series[index]).DataArray;
                                }

                                TypedData SumM3 = arrayM3.Sum();
                                int CountM3 = arrayM3.Count;

                                TypedData SumSqrsM3 = new TypedData(0);
                                foreach (TypedData val in arrayM3)
                                {
                                    if (!val.IsBlank())
                                    {
                                        SumSqrsM3 = SumSqrsM3 + (val * val);
                                    }
                                }
                                TypedData valueM3 = new TypedData(Math.Pow(Convert.ToDouble((double)(SumSqrsM3 - SumM3 * SumM3 / CountM3) / (CountM3 - (int)userVars.StDevType)), .5));

                                if (!valueM3.IsBlank())
                                {
                                    valMax = arrayM3.Avg() + (3 * valueM3);
                                    valMin = arrayM3.Avg() - (3 * valueM3);
                                }
                                break;
                            // Any other strip type spans the series' minimum to its maximum.
                            default:
                                TypedDataArray arrayMaxMin;
                                if (this._useUndatedValues && this._numUndatedValues > 0)
                                {
                                    arrayMaxMin = ((ZendeLiaSeries)this.Series[index]).DataArray.AsEnumerable().Reverse().Take(this._numUndatedValues).ToTypedDataArray();
                                }
                                else
                                {
                                    arrayMaxMin = ((ZendeLiaSeries)this.Series[index]).DataArray;
                                }

                                valMax = arrayMaxMin.Max();
                                valMin = arrayMaxMin.Min();
                                break;
                        }

                        // set the strip limits
                        // ensure within range? cast to double weird...
                        if (!valMax.IsBlank() && !valMin.IsBlank())
                        {
                            // Both limits are clamped to plus or minus (double)Decimal.MaxValue
                            // before they reach the axis. A blank on either side leaves the
                            // strip's previous limits.
                            acs.MaxLimit.AxisValue = Math.Min((double)Decimal.MaxValue, valMax.Value);
                            acs.MinLimit.AxisValue = Math.Max(-(double)Decimal.MaxValue, valMin.Value);
                        }
                    }
                }
            }

            // The wait cursor set at the start is cleared here.
            Cursor.Current = Cursors.Default;

            // EndInit applies the batched changes, and Refresh repaints immediately.
            this.EndInit();
            this.Refresh();

            // Only a Sql created in this method is disposed; a shared one stays open for the
            // caller.
            if (hasOwnSQL)
            {
                sql.Dispose();
            }
        }

        /// <summary>
        /// Appends a series for one FLP, copying its names, decimals, units, limits and security
        /// flags. The series stays empty until RefreshChart runs.
        /// </summary>
        public void AddSeries(FLP flp)
        {
            // The view type follows the first visible series so a new series matches the chart.
            // With no visible series, scatter charts get points and all others get lines.
            ViewType vt = this.ChartDataType == ChartDataType.XYScatter ? ViewType.Point : ViewType.Line;

            foreach (Series s in this.Series)
            {
                if (s.Visible)
                {
                    vt = DevExpress.XtraCharts.Native.SeriesViewFactory.GetViewType(s.View);
                    break;
                }
            }

            // Series.GenerateName supplies a name not yet used in the collection.
            ZendeLiaSeries zendeliaSeries = new ZendeLiaSeries(this.Series.GenerateName(), vt);
            // The facility directory comes from the facility name via dataFacility.FacilityDir,
            // and RefreshChart uses it as the table prefix.
            zendeliaSeries.FacDir = dataFacility.FacilityDir(flp.FacName);
            zendeliaSeries.FacName = flp.FacName;
            zendeliaSeries.LocName = flp.LocName;
            zendeliaSeries.ParName = flp.ParName;
            zendeliaSeries.ParDecimal = flp.Decimal;
            zendeliaSeries.Units = flp.Units;
            zendeliaSeries.IsHourly = flp.IsHourly;
            // Monthly and yearly values come only from formulas, so the series gets a formula
            // name. RefreshChart looks that name up among the stock formula names and, failing
            // that, in the facility's _Formula table.
            if (this.ChartDataType == ChartDataType.Monthly || this.ChartDataType == ChartDataType.Yearly)
            {
                zendeliaSeries.UseFormula = true;
                zendeliaSeries.FormulaNameOrText = this.ChartDataType == ChartDataType.Monthly ? "Monthly Average" : "Yearly Average";
            }
            zendeliaSeries.UpperLimit = flp.UpperLimit;
            zendeliaSeries.LowerLimit = flp.LowerLimit;
            zendeliaSeries.IsProtectedFLP = flp.Protected;
            zendeliaSeries.LPSecurityType = flp.LPSecurity;

            this.Series.Add(zendeliaSeries);
            // Adding a series marks the chart changed but saves nothing.
            this._dirty = true;
        }

        /// <summary>
        /// Maps HourlyInterval to minutes per period; any value not listed keeps the default of 1.
        /// </summary>
        public int GetHourlyMinuteInterval()
        {
            int interval = 1;
            switch (this.HourlyInterval)
            {
                case ChartHourlyInterval.Hourly:
                    interval = 60;
                    break;
                case ChartHourlyInterval.ThirtyMinute:
                    interval = 30;
                    break;
                case ChartHourlyInterval.FifteenMinute:
                    interval = 15;
                    break;
                case ChartHourlyInterval.TenMinute:
                    interval = 10;
                    break;
                case ChartHourlyInterval.FiveMinute:
                    interval = 5;
                    break;
                case ChartHourlyInterval.OneMinute:
                    interval = 1;
                    break;
                default:
                    break;
            }
            return interval;
        }

        /// <summary>
        /// Returns the number of periods per day for hourly charts, which is 1440 divided by the
        /// minute interval, so 15 minutes gives 96. An unlisted interval, or any non-hourly type,
        /// returns 24.
        /// </summary>
        public int GetHourlyPeriodsPerDay()
        {
            if (this.ChartDataType == ChartDataType.Hourly)
            {
                switch (this.HourlyInterval)
                {
                    case ChartHourlyInterval.Hourly:
                        return 24;
                    case ChartHourlyInterval.ThirtyMinute:
                        return 48;
                    case ChartHourlyInterval.FifteenMinute:
                        return 96;
                    case ChartHourlyInterval.TenMinute:
                        return 144;
                    case ChartHourlyInterval.FiveMinute:
                        return 288;
                    case ChartHourlyInterval.OneMinute:
                        return 1440;
                    default:
                        return 24;
                }
            }
            else
            {
                // non-hourly
                return 24;
            }
        }

        /// <summary>
        /// Calculates start and end date from current date with selected range option
        /// </summary>
        public bool GetDateRange(bool UseOffset, out DateTime dtStart, out DateTime dtEnd)
        {
            // Returns false only when a Custom range prompt is cancelled; every other path returns
            // true with both dates set. With UseOffset, the range is anchored on today and
            // StartupOffset picks the current period, the previous one, or a prompt. Without it,
            // the range keeps its length but is anchored on StartDate. DisplayRangeIndex is cast
            // to the range enum of the current data type.
            bool returnStatus = true;
            // Both outputs stay DateTime.MinValue if no case matches, for example when the index
            // lies outside the enum.
            dtStart = new DateTime();
            dtEnd = new DateTime();

            switch (this.ChartDataType)
            {
                case ChartDataType.Hourly:
                    // Hourly ranges cover whole days, from 00:00:00 to 23:59:59, each built with
                    // DateTimeEx.FromDateTime and a final argument of 1.
                    switch ((ChartHourlyRange)this.DisplayRangeIndex)
                    {
                        case ChartHourlyRange.OneDay:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FromDateTime(DateTime.Today, 0, 0, 0, 1);
                                        dtEnd = DateTimeEx.FromDateTime(dtStart, 23, 59, 59, 1);
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FromDateTime(DateTime.Today.AddDays(-1), 0, 0, 0, 1);
                                        dtEnd = DateTimeEx.FromDateTime(dtStart, 23, 59, 59, 1);
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        // A prompted date picks the day, and the end is the last
                                        // second of that same day.
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FromDateTime(dtStart, 0, 0, 0, 1);
                                            dtEnd = DateTimeEx.FromDateTime(dtStart, 23, 59, 59, 1);
                                        }
                                        else
                                        {
                                            // A cancelled prompt jumps through goto case to the
                                            // CurrentPeriod branch and uses today.
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FromDateTime(this.StartDate, 0, 0, 0, 1);
                                dtEnd = DateTimeEx.FromDateTime(dtStart, 23, 59, 59, 1);
                            }
                            break;
                        case ChartHourlyRange.OneWeek:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        // A week starts on the first day of the week containing
                                        // today, according to FirstDayOfWeek, and ends at 23:59:59
                                        // six days later.
                                        dtStart = DateTimeEx.FromDateTime(DateTimeEx.FirstOfWeek(DateTime.Today, this.FirstDayOfWeek), 0, 0, 0, 1);
                                        dtEnd = DateTimeEx.FromDateTime(dtStart.AddDays(6), 23, 59, 59, 1);
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        // The previous week is that start moved back seven days.
                                        dtStart = DateTimeEx.FromDateTime(DateTimeEx.FirstOfWeek(DateTime.Today, this.FirstDayOfWeek).AddDays(-7), 0, 0, 0, 1);
                                        dtEnd = DateTimeEx.FromDateTime(dtStart.AddDays(6), 23, 59, 59, 1);
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FromDateTime(dtStart, 0, 0, 0, 1);
                                            dtEnd = DateTimeEx.FromDateTime(dtStart.AddDays(6), 23, 59, 59, 1);
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FromDateTime(this.StartDate, 0, 0, 0, 1);
                                dtEnd = DateTimeEx.FromDateTime(dtStart.AddDays(6), 23, 59, 59, 1);
                            }
                            break;
                        case ChartHourlyRange.Custom:
                            // Custom asks for a free range. On cancel it returns false and uses
                            // the whole of today.
                            if (!PromptForDates(true, out dtStart, out dtEnd))
                            {
                                returnStatus = false;
                                dtStart = DateTimeEx.FromDateTime(DateTime.Today, 0, 0, 0, 1);
                                dtEnd = DateTimeEx.FromDateTime(dtStart, 23, 59, 59, 1);
                            }
                            break;
                    }
                    break;
                case ChartDataType.Daily:
                // Scatter charts share Daily's range enum and choices.
                case ChartDataType.XYScatter:
                    switch ((ChartDailyRange)this.DisplayRangeIndex)
                    {
                        case ChartDailyRange.OneDay:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        // Daily dates carry no time. Start and end may be the same
                                        // day because the point loops are inclusive.
                                        dtStart = DateTime.Today;
                                        dtEnd = DateTime.Today;
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTime.Today.AddDays(-1);
                                        dtEnd = dtStart;
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if(!PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = this.StartDate;
                                dtEnd = dtStart;
                            }
                            break;
                        case ChartDailyRange.OneWeek:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        // The week runs from its first day through six days later;
                                        // a week starting on Monday ends on Sunday.
                                        dtStart = DateTimeEx.FirstOfWeek(DateTime.Today, this.FirstDayOfWeek);
                                        dtEnd = dtStart.AddDays(6);
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfWeek(DateTime.Today, this.FirstDayOfWeek).AddDays(-7);
                                        dtEnd = dtStart.AddDays(6);
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            // A prompted date snaps to the start of its week.
                                            dtStart = DateTimeEx.FirstOfWeek(dtStart, this.FirstDayOfWeek);
                                            dtEnd = dtStart.AddDays(6);
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = this.StartDate;
                                dtEnd = dtStart.AddDays(6);
                            }
                            break;
                        case ChartDailyRange.OneMonth:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        // The month runs from its first day through its last.
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart);
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1));
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart);
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfMonth(dtStart);
                                            dtEnd = DateTimeEx.LastOfMonth(dtStart);
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfMonth(this.StartDate);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart);
                            }
                            break;
                        // Twelve months start with the current month, or with the previous month
                        // for PreviousPeriod. A prompted date instead snaps to the whole calendar
                        // year that contains it.
                        case ChartDailyRange.TwelveMonth:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(11));
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1));
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(11));
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfYear(dtStart);
                                            dtEnd = DateTimeEx.LastOfYear(dtStart);
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfMonth(this.StartDate);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(11));
                            }
                            break;
                        // CalendarYear covers the whole current or previous year.
                        case ChartDailyRange.CalendarYear:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfYear(dtStart);
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-1));
                                        dtEnd = DateTimeEx.LastOfYear(dtStart);
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfYear(dtStart);
                                            dtEnd = DateTimeEx.LastOfYear(dtStart);
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfYear(this.StartDate);
                                dtEnd = DateTimeEx.LastOfYear(dtStart);
                            }
                            break;
                        case ChartDailyRange.Custom:
                            if (!PromptForDates(true, out dtStart, out dtEnd))
                            {
                                returnStatus = false;
                                // A cancelled Custom prompt falls back to the current month and
                                // returns false.
                                dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart);
                            }
                            break;
                    }
                    break;
                case ChartDataType.Monthly:
                    switch ((ChartMonthlyRange)this.DisplayRangeIndex)
                    {
                        // The monthly OneMonth range covers one whole month, the same way as the
                        // daily OneMonth case.
                        case ChartMonthlyRange.OneMonth:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart);
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1));
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart);
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfMonth(dtStart);
                                            dtEnd = DateTimeEx.LastOfMonth(dtStart);
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfMonth(this.StartDate);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart);
                            }
                            break;
                        // Three months start with the current month. PreviousPeriod starts three
                        // months back, so it covers the three months before the current one.
                        case ChartMonthlyRange.ThreeMonth:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(2));
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-3));
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(2));
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfMonth(dtStart);
                                            dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(2));
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfMonth(this.StartDate);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(2));
                            }
                            break;
                        // Six months follow the same pattern, with PreviousPeriod covering the six
                        // months before the current one.
                        case ChartMonthlyRange.SixMonth:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(5));
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-6));
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(5));
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfMonth(dtStart);
                                            dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(5));
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfMonth(this.StartDate);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(5));
                            }
                            break;
                        // PreviousPeriod here covers the twelve months before the current one. The
                        // daily TwelveMonth range steps back only one month.
                        case ChartMonthlyRange.TwelveMonth:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(11));
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-12));
                                        dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(11));
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfMonth(dtStart);
                                            dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(11));
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfMonth(this.StartDate);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart.AddMonths(11));
                            }
                            break;
                        case ChartMonthlyRange.Custom:
                            if (!PromptForDates(true, out dtStart, out dtEnd))
                            {
                                returnStatus = false;
                                dtStart = DateTimeEx.FirstOfMonth(DateTime.Today);
                                dtEnd = DateTimeEx.LastOfMonth(dtStart);
                            }
                            break;
                    }
                    break;
                case ChartDataType.Yearly:
                    switch ((ChartYearlyRange)this.DisplayRangeIndex)
                    {
                        // A year runs from its first day through its last.
                        case ChartYearlyRange.OneYear:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfYear(dtStart);
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-1));
                                        dtEnd = DateTimeEx.LastOfYear(dtStart);
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfYear(dtStart);
                                            dtEnd = DateTimeEx.LastOfYear(dtStart);
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfYear(this.StartDate);
                                dtEnd = DateTimeEx.LastOfYear(dtStart);
                            }
                            break;
                        // Three calendar years start with the current one. PreviousPeriod covers
                        // the three years before it.
                        case ChartYearlyRange.ThreeYears:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(2));
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-3));
                                        dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(2));
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfYear(dtStart);
                                            dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(2));
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfYear(this.StartDate);
                                dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(2));
                            }
                            break;
                        // Five calendar years follow the same pattern, stepping back five for
                        // PreviousPeriod.
                        case ChartYearlyRange.FiveYears:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(4));
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-5));
                                        dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(4));
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfYear(dtStart);
                                            dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(4));
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfYear(this.StartDate);
                                dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(4));
                            }
                            break;
                        // A decade is ten calendar years, with PreviousPeriod covering the ten
                        // years before the current one.
                        case ChartYearlyRange.Decade:
                            if (UseOffset)
                            {
                                switch (this.StartupOffset)
                                {
                                    case ChartStartupOffset.CurrentPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today);
                                        dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(9));
                                        break;
                                    case ChartStartupOffset.PreviousPeriod:
                                        dtStart = DateTimeEx.FirstOfYear(DateTime.Today.AddYears(-10));
                                        dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(9));
                                        break;
                                    case ChartStartupOffset.Prompt:
                                        if (this.PromptForDates(false, out dtStart, out dtEnd))
                                        {
                                            dtStart = DateTimeEx.FirstOfYear(dtStart);
                                            dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(9));
                                        }
                                        else
                                        {
                                            goto case ChartStartupOffset.CurrentPeriod;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                dtStart = DateTimeEx.FirstOfYear(this.StartDate);
                                dtEnd = DateTimeEx.LastOfYear(dtStart.AddYears(9));
                            }
                            break;
                        case ChartYearlyRange.Custom:
                            // A cancelled Custom prompt falls back to the current year and returns
                            // false.
                            if (!PromptForDates(true, out dtStart, out dtEnd))
                            {
                                returnStatus = false;
                                dtStart = DateTimeEx.FirstOfYear(DateTime.Today);
                                dtEnd = DateTimeEx.LastOfYear(dtStart);
                            }
                            break;
                    }
                    break;
            }

            return returnStatus;
        }

        /// <summary>
        /// Shows date picker and passes back results
        /// </summary>
        private bool PromptForDates(bool PromptForRange, out DateTime dtStart, out DateTime dtEnd)
        {
            // Opens the calendar form seeded with the current StartDate and EndDate;
            // PromptForRange asks for a range rather than one date. Only OK returns true with the
            // picked dates. Otherwise both outputs stay default and the caller supplies its own
            // range.
            bool returnStatus = false;
            dtStart = new DateTime();
            dtEnd = new DateTime();

            // The form is shown modally with the chart's hosting form as owner and is disposed
            // when the dialog closes.
            using (frmCalendar form = new frmCalendar(PromptForRange, this.StartDate, this.EndDate, new Point(), true))
            {
                if (form.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    dtStart = form.StartDate;
                    dtEnd = form.EndDate;
                    returnStatus = true;
                }
            }

            return returnStatus;
        }

        /// <summary>
        /// Shows either the full DevExpress chart designer or a trimmed wizard with custom General,
        /// Series and Constants/Bands pages, and returns true when the user confirms. On the wizard
        /// path, an OK also rebuilds _annotations from the points and wraps plain constant lines
        /// and strips so RefreshChart can compute them. No data is refreshed here.
        /// </summary>
        public bool ShowProperties(bool Advanced)
        {
            DialogResult result = DialogResult.None;

            if (Advanced)
            {
                // The advanced designer edits this chart directly, and no post-processing follows
                // its result.
                ChartDesigner designer = new ChartDesigner(this);
                result = designer.ShowDialog();
            }
            else
            {
                // backup chart name and directory
                String oldFacDir = this.FacDir;
                // The General page may change the name and facility directory, so both are saved
                // here and restored if the wizard is cancelled.
                String oldChartName = this.ChartName;

                ChartWizard wiz = new ChartWizard(this);
                wiz.Caption = "Chart Properties for '" + this.ChartName + "'";
                wiz.Icon = this.FindForm()?.Icon;
                // The wizard layout is kept under a per-application registry subkey built with
                // ZendeLiaLicense.AppSplit. It is loaded now and saved after the dialog, whatever
                // the result.
                string subKey = "Software\\ZendeLiaSoftware\\Operator10" + ZendeLiaLicense.AppSplit("");
                wiz.LoadLayoutFromRegistry(subKey);

                // The image of the stock page at position 2 is kept for the new Series page before
                // that page is unregistered.
                Image wizImage = wiz.Groups[0].Pages[2].Image;
                // Pages are removed from the highest index down (3, then 2, then 0), so each index
                // still points at the intended page when it is removed.
                wiz.Groups[0].UnregisterPage(wiz.Groups[0].Pages[3]);
                wiz.Groups[0].UnregisterPage(wiz.Groups[0].Pages[2]);
                wiz.Groups[0].UnregisterPage(wiz.Groups[0].Pages[0]);

                WizardPage pageGeneral = wiz.Groups[0].RegisterPage(typeof(GeneralWizardPage), "General", "General Properties", "General settings for the chart control", ZendeLiaImaging.GetColoredImage32("chartyaxissettings"));
                // Wizard pages work on their own chart copy, which lacks this class's properties.
                // Each InitializePage handler copies them over so the preview chart queries and
                // labels like this one. _annotations is shared by reference, not copied.
                pageGeneral.InitializePage += delegate(object s, InitializePageEventArgs e)
                    {
                        ((GeneralWizardPage)e.Control).SplitterPercentage = wiz.SplitterPositionPercentage;

                        // e.Chart becomes the page's chart control, which is then cast to
                        // ZendeLiaChart.
                        e.Chart = ((GeneralWizardPage)e.Control).CurrentChartControl;
                        ((ZendeLiaChart)e.Chart).ChartDataType = this.ChartDataType;
                        ((ZendeLiaChart)e.Chart).HourlyInterval = this.HourlyInterval;
                        ((ZendeLiaChart)e.Chart).DisplayRangeIndex = this.DisplayRangeIndex;
                        ((ZendeLiaChart)e.Chart).StartDate = this.StartDate;
                        ((ZendeLiaChart)e.Chart).EndDate = this.EndDate;
                        ((ZendeLiaChart)e.Chart).FacDir = this.FacDir;
                        ((ZendeLiaChart)e.Chart).ChartName = this.ChartName;

                        ((ZendeLiaChart)e.Chart).ChartDataType = this.ChartDataType;
                        ((ZendeLiaChart)e.Chart).Decimals = this.Decimals;
                        ((ZendeLiaChart)e.Chart).UseUndatedValues = this.UseUndatedValues;
                        ((ZendeLiaChart)e.Chart).NumUndatedValues = this.NumUndatedValues;

                        ((ZendeLiaChart)e.Chart)._annotations = this._annotations;
                    };
                // ApplyChanges writes the General page's values back: facility, name, data type,
                // decimals and the undated settings.
                pageGeneral.ApplyChanges += delegate(object s, ApplyChangesEventArgs e)
                    {
                        GeneralWizardPage page = (GeneralWizardPage)e.Control;

                        wiz.SplitterPositionPercentage = page.SplitterPercentage;

                        // A blank facility leaves FacDir as it is.
                        if (!string.IsNullOrWhiteSpace(page.Facility))
                        {
                            this.FacDir = dataFacility.FacilityDir(page.Facility);
                        }

                        // A new name is applied only when no Charts row already has it. A change
                        // that differs from the current name only in letter case is ignored, and a
                        // taken name is dropped without a message.
                        if (!string.IsNullOrWhiteSpace(page.ChartName) && !StringEx.EqualsNoCase(page.ChartName, this.ChartName))
                        {
                            bool hasOwnSQL = this._sql == null;

                            Sql sql = this._sql ?? new Sql();
                            string strSQL = "SELECT 1 FROM Charts WHERE ChartName = @chartName";
                            // ExecuteScalar returning null means no row matched, so the name is
                            // free.
                            if (sql.ExecuteScalar(strSQL, new SqlParams("@chartName", page.ChartName, SqlDbType.VarChar)) == null)
                            {
                                this.ChartName = page.ChartName;
                            }

                            if (hasOwnSQL)
                            {
                                sql.Dispose();
                            }
                        }

                        // A type change resets DisplayRangeIndex, because the same index means a
                        // different range for each type, and then recomputes the dates. Scatter
                        // charts keep their index.
                        if (page.ChartType != this.ChartDataType)
                        {
                            this.ChartDataType = page.ChartType;

                            switch (this.ChartDataType)
                            {
                                case ChartDataType.Hourly:
                                    // The new indexes are 0 for hourly, 2 for daily, 3 for monthly
                                    // and 2 for yearly.
                                    this.DisplayRangeIndex = 0;
                                    break;
                                case ChartDataType.Daily:
                                    this.DisplayRangeIndex = 2;
                                    break;
                                case ChartDataType.Monthly:
                                    this.DisplayRangeIndex = 3;
                                    break;
                                case ChartDataType.Yearly:
                                    this.DisplayRangeIndex = 2;
                                    break;
                                default:
                                    break;
                            }

                            DateTime dateStart, dateEnd;
                            // With UseOffset false, the new range is anchored on the current
                            // StartDate, so no prompt appears unless the reset index is a Custom
                            // range.
                            this.GetDateRange(false, out dateStart, out dateEnd);
                            this.StartDate = dateStart;
                            this.EndDate = dateEnd;
                        }
                        // Decimals and the undated settings are copied whether or not the type
                        // changed.
                        this.Decimals = page.Decimals;
                        this.UseUndatedValues = page.UseUndatedValues;
                        this.NumUndatedValues = page.NumUndatedValues;
                    };

                // The Series page title includes the description of the data type, and the page
                // uses the stock image saved above.
                WizardPage pageSeries = wiz.Groups[0].RegisterPage(typeof(SeriesWizardPage), "Series", "Series Configuration (" + this.ChartDataType.GetDescription() + " chart type)", "Create series and adjust their properties.\nNote that the view type of the first visible series determines the diagram type and its set of specific options.", wizImage);
                pageSeries.InitializePage += delegate(object s, InitializePageEventArgs e)
                    {
                        ((SeriesWizardPage)e.Control).SplitterPercentage = wiz.SplitterPositionPercentage;

                        // The page's chart gets the same copies as on the General page, minus
                        // name, facility and display options.
                        e.Chart = ((SeriesWizardPage)e.Control).CurrentChartControl;

                        // what ugly hacking for serialization bug!
                        ((ZendeLiaChart)e.Chart).ChartDataType = this.ChartDataType;
                        ((ZendeLiaChart)e.Chart).HourlyInterval = this.HourlyInterval;
                        ((ZendeLiaChart)e.Chart).DisplayRangeIndex = this.DisplayRangeIndex;
                        ((ZendeLiaChart)e.Chart).StartDate = this.StartDate;
                        ((ZendeLiaChart)e.Chart).EndDate = this.EndDate;

                        ((ZendeLiaChart)e.Chart)._annotations = this._annotations;
                    };
                // Only the splitter position is carried back; series edits act on the chart
                // through the wizard.
                pageSeries.ApplyChanges += delegate(object s, ApplyChangesEventArgs e)
                    {
                        wiz.SplitterPositionPercentage = ((SeriesWizardPage)e.Control).SplitterPercentage;
                    };

                // The Constants/Bands page edits the calculated lines and strips whose positions
                // RefreshChart computes from series data.
                WizardPage pageConstants = wiz.Groups[0].RegisterPage(typeof(ConstantsWizardPage), "Constants/Bands", "Calculated Constant Lines and Strips", "Add calculated constant lines and strips and adjust their properties.\nThese are based on the Series (FLP) you add and are separate from the basic chart elements (Strips and Constant Lines).", ZendeLiaImaging.GetColoredImage32("pivotgrid"));
                pageConstants.InitializePage += delegate(object s, InitializePageEventArgs e)
                    {
                        ((ConstantsWizardPage)e.Control).SplitterPercentage = wiz.SplitterPositionPercentage;

                        e.Chart = ((ConstantsWizardPage)e.Control).CurrentChartControl;

                        // what ugly hacking for serialization bug!
                        ((ZendeLiaChart)e.Chart).ChartDataType = this.ChartDataType;
                        ((ZendeLiaChart)e.Chart).HourlyInterval = this.HourlyInterval;
                        ((ZendeLiaChart)e.Chart).DisplayRangeIndex = this.DisplayRangeIndex;
                        ((ZendeLiaChart)e.Chart).StartDate = this.StartDate;
                        ((ZendeLiaChart)e.Chart).EndDate = this.EndDate;

                        ((ZendeLiaChart)e.Chart)._annotations = this._annotations;
                    };
                pageConstants.ApplyChanges += delegate(object s, ApplyChangesEventArgs e)
                    {
                        wiz.SplitterPositionPercentage = ((ConstantsWizardPage)e.Control).SplitterPercentage;
                    };

                // reorder wizard pages to general-series-constants-types-titles
                List<DevExpress.XtraCharts.Wizard.WizardPage> pageList = new List<WizardPage>(wiz.Groups[0].Pages);

                // The page at position 1 moves to the front, giving General, Series and Constants
                // followed by the remaining stock pages.
                WizardPage page = pageList[1];
                pageList.Remove(page);
                pageList.Insert(0, page);

                wiz.Groups[0].Pages = pageList.ToArray();

                result = wiz.ShowDialog();

                // OK marks the chart dirty and post-processes it; nothing is written to disk here.
                if (result == DialogResult.OK)
                {
                    this._dirty = true;

                    // fix constant lines and strips
                    this.SetRuntime3DOptions();
                    
                    // _annotations is rebuilt from the annotations now attached to points, keyed
                    // by series index and argument, so RefreshChart can restore them after
                    // regenerating points.
                    this._annotations.Clear();
                    foreach (Series s in this.Series)
                    {
                        Dictionary<DateTime, AnnotationCollection> annoDict = new Dictionary<DateTime,AnnotationCollection>();
                        foreach (SeriesPoint p in s.Points)
                        {
                            if (p.Annotations.Count > 0)
                            {
                                // Dictionary.Add throws if two points of one series share the same
                                // DateTimeArgument.
                                annoDict.Add(p.DateTimeArgument, p.Annotations);
                            }
                        }
                        this._annotations.Add(this.Series.IndexOf(s), annoDict);
                    }

                    if (this.Diagram is XYDiagram)
                    {
                        // A plain constant line added in the wizard is replaced at the same index
                        // by a ZendeLiaConstantLine copy, so it keeps its place. The OfType
                        // filters in RefreshChart and CreateSerializeInfo then include it.
                        for (int i = 0; i < ((XYDiagram)this.Diagram).AxisY.ConstantLines.Count; i++)
                        {
                            ConstantLine cl = ((XYDiagram)this.Diagram).AxisY.ConstantLines[i] as ConstantLine;
                            if (!(cl is ZendeLiaConstantLine))
                            {
                                ((XYDiagram)this.Diagram).AxisY.ConstantLines.RemoveAt(i);
                                ((XYDiagram)this.Diagram).AxisY.ConstantLines.Insert(i, new ZendeLiaConstantLine(cl));
                            }
                        }

                        // Strips are wrapped the same way, at their own indexes.
                        for (int i = 0; i < ((XYDiagram)this.Diagram).AxisY.Strips.Count; i++)
                        {
                            Strip s = ((XYDiagram)this.Diagram).AxisY.Strips[i] as Strip;
                            if (!(s is ZendeLiaStrip))
                            {
                                ((XYDiagram)this.Diagram).AxisY.Strips.RemoveAt(i);
                                ((XYDiagram)this.Diagram).AxisY.Strips.Insert(i, new ZendeLiaStrip(s));
                            }
                        }
                    }
                }
                else
                {
                    // restore old chart name and directory
                    this.FacDir = oldFacDir;
                    // Cancel restores the saved name and facility directory, undoing any General
                    // page changes to them.
                    this.ChartName = oldChartName;
                }

                // The wizard layout is written back to the registry whatever the dialog result.
                wiz.SaveLayoutToRegistry(subKey);
            }

            // Both the designer and the wizard report true only for DialogResult.OK.
            return result == DialogResult.OK;
        }

        /// <summary>
        /// Compares DisplayRangeIndex with one fixed number per data type: 2 for hourly, 5 for
        /// daily and scatter, 4 for monthly and yearly. Daily and scatter share a number because
        /// GetDateRange reads both through ChartDailyRange.
        /// </summary>
        public bool IsCustomRange()
        {
            if (this.ChartDataType == ChartDataType.Hourly)
            {
                if (this.DisplayRangeIndex.Equals(2)) {
                    return true;
                }
            }

            if (this.ChartDataType == ChartDataType.Daily)
            {
                if (this.DisplayRangeIndex.Equals(5)) {
                    return true;
                }
            }

            if (this.ChartDataType == ChartDataType.Monthly)
            {
                if (this.DisplayRangeIndex.Equals(4)) {
                    return true;
                }
            }

            if (this.ChartDataType == ChartDataType.Yearly)
            {
                if (this.DisplayRangeIndex.Equals(4)) {
                    return true;
                }
            }

            if (this.ChartDataType == ChartDataType.XYScatter)
            {
                if (this.DisplayRangeIndex.Equals(5)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reports true for 3D XY and simple 3D diagrams and false for every other kind.
        /// </summary>
        public bool Is3D()
        {
            return ((this.Diagram is XYDiagram3D) || (this.Diagram is SimpleDiagram3D));
        }

        /// <summary>
        /// This method and Is100Percent always return false.
        /// </summary>
        public bool IsStacked()
        {
            return false;
        }

        public bool Is100Percent()
        {
            return false;
        }

        /// <summary>
        /// Saves an existing chart by rewriting its layout file and updating its Charts row. A
        /// chart without an ID or a name goes through SaveChartAs, which calls back here once it
        /// has both. It returns true only if both the file and the row were written, and Dirty ends
        /// as the opposite.
        /// </summary>
        public bool SaveChart()
        {
            bool returnStatus = true;

            // do a "save as" if this chart has not yet been saved
            if ((this._chartID < 1) || (string.IsNullOrEmpty(this.ChartName)))
            {
                // SaveChartAs assigns a name and an ID, then calls SaveChart again to write the
                // file.
                returnStatus = this.SaveChartAs();
            }
            else
            {
                bool hasOwnSQL = this._sql == null;

                Sql sql = this._sql ?? new Sql();

                // save chart options file
                string fileName = GenerateChartFileName(this._chartID);

                try
                {
                    // FileMode.Create replaces any existing file of the same name.
                    using (System.IO.FileStream fs = new System.IO.FileStream(System.IO.Path.Combine(userVars.Storage.GetChartsPath(), fileName), System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        this.CustomSaveLayout(fs);
                    }
                }
                catch (Exception)
                {
                    // Any exception while writing, such as a missing folder or a serializer error,
                    // makes the save fail and skips the database update.
                    returnStatus = false;
                }
                
                if(returnStatus) {
                    // The row keeps FacDir and ChartName in step with the layout file just
                    // written.
                    string strSQL = "UPDATE Charts SET FacDir = @facDir, ChartName = @chartName WHERE ChartID = @chartID";
                    string strDir = string.IsNullOrWhiteSpace(this.FacDir) ? null : this.FacDir;   // for sql that doesn't like empty strings in varchar fields
                    SqlParams prs = new SqlParams(
                        new ZendeLiaSqlParam("@facDir", strDir, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@chartName", this.ChartName, SqlDbType.VarChar, false),
                        new ZendeLiaSqlParam("@chartID", this._chartID, SqlDbType.Int, false));
                    // The result of Execute decides the final status.
                    returnStatus = returnStatus && sql.Execute(strSQL, prs);
                }

                if (hasOwnSQL)
                {
                    sql.Dispose();
                }
            }

            // Dirty stays true whenever the save failed.
            this._dirty = (!returnStatus);
            return returnStatus;
        }

        /// <summary>
        /// Prompts for a unique chart name, inserts a new Charts row, reads its identity as the
        /// chart ID, and calls SaveChart to write the file and complete the row. Cancelling the
        /// prompt returns false and changes nothing about the chart.
        /// </summary>
        public bool SaveChartAs()
        {
            bool returnStatus = true;

            bool hasOwnSQL = this._sql == null;

            Sql sql = this._sql ?? new Sql();

            Form parent = this.FindForm();

            string strOldName = "";
            string statusText = "Enter a name for this chart";
            // The current name is offered as the default unless it reads "untitled" after
            // underscores, hyphens, asterisks and spaces are trimmed from its ends. "*Untitled*"
            // is therefore not offered.
            if (!string.IsNullOrEmpty(this.ChartName) && !StringEx.EqualsNoCase(this.ChartName.Trim("_-*".ToCharArray()).Trim(), "untitled"))
            {
                strOldName = this.ChartName;
            }

            // rowsFound starts at 1 so the prompt shows at least once. The loop ends when the
            // entered name matches no Charts row.
            int rowsFound = 1;
            while (rowsFound > 0)
            {
                // A new name dialog is created for each attempt and disposed at the end of it.
                using (frmRequestName f = new frmRequestName(parent, 50, false))
                {
                    f.OriginalName = strOldName;
                    f.ShowOriginalName = true;
                    f.StatusText = statusText;

                    if (FormEx.ShowDialog(f, parent) == DialogResult.OK)
                    {
                        // "untitled" in any letter case is refused. The continue statement skips
                        // the duplicate check and prompts again with the refusal message.
                        if (StringEx.EqualsNoCase(f.EnteredName, "untitled"))
                        {
                            statusText = "The name '" + f.EnteredName + "' is not a valid chart name.";
                            continue;
                        }
                        // The entered name's row count is read; a nonzero count keeps the loop
                        // going.
                        rowsFound = sql.ReadInt("SELECT COUNT(*) FROM Charts WHERE ChartName = @chartName", new SqlParams("@chartName", f.EnteredName, SqlDbType.VarChar));
                    }
                    else
                    {
                        // Cancel returns at once without touching the name, the ID or Dirty.
                        return false;
                    }
                    
                    // The next prompt, if there is one, shows the duplicate message with the
                    // rejected name filled in.
                    statusText = "Chart name already exists, enter a different name";
                    strOldName = f.EnteredName;
                }
            }
            // After the loop, strOldName holds the accepted name.
            this.ChartName = strOldName;

            {
                string strSQL = "INSERT INTO Charts (ChartName) VALUES (@chartName)";
                SqlParams prs = new SqlParams("@chartName", this.ChartName, SqlDbType.VarChar);
                // The new row starts with only the name; SaveChart fills FacDir later.
                returnStatus = returnStatus && sql.Execute(strSQL, prs);

                if (returnStatus)
                {
                    // The identity query runs on the same Sql object right after the insert to get
                    // the new row's ID.
                    this._chartID = sql.ReadInt(GlobalVars.IdentitySQL);
                }

                // SaveChart now sees a positive ID and a name, so it writes the file and updates
                // the row instead of prompting again.
                returnStatus = returnStatus && this.SaveChart();
            }

            this._dirty = (!returnStatus);

            if (hasOwnSQL)
            {
                sql.Dispose();
            }

            return returnStatus;
        }

        public void CopyAsImage()
        {
            // The chart is drawn at its display size into a new bitmap, which is placed on the
            // clipboard.
            Bitmap bmp = new Bitmap(this.DisplayBounds.Width, this.DisplayBounds.Height);
            this.DrawToBitmap(bmp, this.DisplayBounds);

            Clipboard.SetImage(bmp);
        }

        /// <summary>
        /// Builds tab-separated text: a header row of series names after a leading empty cell, then
        /// one row per period with each series' value at that argument. Values are read back from
        /// the plotted points, so holes and excluded periods give empty cells. Scatter charts and
        /// unlisted types produce only the header.
        /// </summary>
        public void CopyAsData()
        {
            StringBuilder sb = new StringBuilder();

            foreach (Series s in this.Series)
            {
                sb.Append("\t");
                // The naming rule matches the crosshair header: legend text if it is not blank,
                // otherwise the series name.
                if (string.IsNullOrWhiteSpace(s.LegendText))
                {
                    sb.Append(s.Name);
                }
                else
                {
                    sb.Append(s.LegendText);
                }
            }
            sb.Append("\n");

            switch (this.ChartDataType)
            {
                case ChartDataType.Hourly:
                    {
                        int interval = this.GetHourlyMinuteInterval();
                        // The period sequence matches RefreshChart's hourly loop, so each date
                        // equals a point argument exactly, including the extra millisecond.
                        DateTime date = new DateTime(this.StartDate.Year, this.StartDate.Month, this.StartDate.Day, 0, 0, 0, 1).AddMinutes(interval);
                        while (date <= EndDate.AddMinutes(1))
                        {
                            // DateTimeEx.DateTimeHourly converts the argument for display.
                            DateTime d = DateTimeEx.DateTimeHourly(date);

                            // Midnight periods are written as the converted date plus " 24:00".
                            // Other times use the 24-hour HH:mm form.
                            if (date.Hour == 0 && date.Minute == 0)
                            {
                                sb.Append(d.ToString("M/d/yyyy"));
                                sb.Append(" 24:00");
                            }
                            else
                            {
                                sb.Append(d.ToString("M/d/yyyy HH:mm"));
                            }

                            for (int i = 0; i < this.Series.Count; i++)
                            {
                                sb.Append("\t");
                                // FirstOrDefault scans the series' points for an argument equal to
                                // the period. No match, or an empty value, leaves the cell blank.
                                DevExpress.Charts.Native.ISeriesPoint sp = this.Series[i].Points.FirstOrDefault(p => p.ArgumentX.DateTimeArgument.Equals(date));
                                if (sp != null && !sp.IsEmpty(DevExpress.Charts.Native.Scale.Value))
                                {
                                    // UserValues[0] is the point's first value, written with
                                    // default formatting rather than rounded to Decimals.
                                    sb.Append(sp.UserValues[0]);
                                }
                            }
                            sb.Append("\n");
                            
                            date = date.AddMinutes(interval);
                        }
                    }
                    break;
                case ChartDataType.Daily:
                    // Daily rows are dated with the current culture's short date.
                    for (DateTime date = this.StartDate; date <= this.EndDate; date = date.AddDays(1))
                    {
                        sb.Append(date.ToShortDateString());
                        for (int i = 0; i < this.Series.Count; i++)
                        {
                            sb.Append("\t");
                            DevExpress.Charts.Native.ISeriesPoint sp = this.Series[i].Points.FirstOrDefault(p => p.ArgumentX.DateTimeArgument.Equals(date));
                            if (sp != null && !sp.IsEmpty(DevExpress.Charts.Native.Scale.Value))
                            {
                                sb.Append(sp.UserValues[0]);
                            }
                        }
                        sb.Append("\n");
                    }
                    break;
                case ChartDataType.Monthly:
                    // Monthly rows use the first of each month, the argument RefreshChart gives
                    // monthly points.
                    for (DateTime date = DateTimeEx.FirstOfMonth(this.StartDate); date <= DateTimeEx.LastOfMonth(this.EndDate); date = date.AddMonths(1))
                    {
                        sb.Append(date.ToShortDateString());
                        for (int i = 0; i < this.Series.Count; i++)
                        {
                            sb.Append("\t");
                            DevExpress.Charts.Native.ISeriesPoint sp = this.Series[i].Points.FirstOrDefault(p => p.ArgumentX.DateTimeArgument.Equals(date));
                            if (sp != null && !sp.IsEmpty(DevExpress.Charts.Native.Scale.Value))
                            {
                                sb.Append(sp.UserValues[0]);
                            }
                        }
                        sb.Append("\n");
                    }
                    break;
                case ChartDataType.Yearly:
                    // Yearly rows use the first of each year.
                    for (DateTime date = DateTimeEx.FirstOfYear(this.StartDate); date <= DateTimeEx.LastOfYear(this.EndDate); date = date.AddYears(1))
                    {
                        sb.Append(date.ToShortDateString());
                        for (int i = 0; i < this.Series.Count; i++)
                        {
                            sb.Append("\t");
                            DevExpress.Charts.Native.ISeriesPoint sp = this.Series[i].Points.FirstOrDefault(p => p.ArgumentX.DateTimeArgument.Equals(date));
                            if (sp != null && !sp.IsEmpty(DevExpress.Charts.Native.Scale.Value))
                            {
                                sb.Append(sp.UserValues[0]);
                            }
                        }
                        sb.Append("\n");
                    }
                    break;
                default:
                    break;
            }

            // ClipboardEx.SetTextThreadSafe places the finished text on the clipboard.
            ClipboardEx.SetTextThreadSafe(sb.ToString());
        }

        /// <summary>
        /// Prints or previews the chart, then logs the printed document according to the user's
        /// chart logging setting. Previewing an unsaved chart first offers to save it, because
        /// print-preview settings are stored only for charts that have an ID.
        /// </summary>
        public void PrintChart(bool Preview) {
            if (!this.IsPrintingAvailable) {
                // Without printing support, an error is written and the method returns before any
                // logging.
                ErrorHandler.WriteError("Could not print chart:  XtraPrinting DLL is non-functional or could not be found.");
                return;
            }

            if (Preview) {
                if (this.ChartID == -1) {
                    if (ZendeLiaMessageBox.Show("Save Chart?", "This chart is currently unsaved.\n\nNone of the changes made in the print preview window will\nbe saved if you continue without saving first.\n\nWould you like to save the chart first?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // RequestSaveChart raises SaveChartRequested, and the preview opens
                        // whether or not a save took place.
                        this.RequestSaveChart();
                        this.ShowCustomPrintPreview();
                    } else {
                        this.ShowCustomPrintPreview();
                    }
                } else {
                    this.ShowCustomPrintPreview();
                }
            } else {
                // Direct printing uses landscape and default page settings; stored print
                // preferences apply only to the preview and to logged PDFs.
                PrintableComponentLink pcl = new PrintableComponentLink();
                PrintingSystem printingSystem = new PrintingSystem();
                pcl.Component = this;

                pcl.Landscape = true;

                pcl.PrintingSystem = printingSystem;
                pcl.Print();
            }

            // In Prompt mode the user is asked, and the document is logged with the entered
            // comment on Yes. Always logs with an empty comment, and any other setting logs
            // nothing. This runs after the preview or print without checking whether a page was
            // printed.
            if (userVars.DocumentLogType.Chart == LoggedDocumentsLogType.Prompt)
            {
                string Comments = "";
                using (frmLogDocument form = new frmLogDocument())
                {
                    if (form.ShowDialog() == DialogResult.Yes)
                    {
                        Comments = form.Comment;
                        LogDocumentPrinted(Comments);
                    }
                }
            }

            if (userVars.DocumentLogType.Chart == LoggedDocumentsLogType.Always)
            {
                LogDocumentPrinted("");
            }
        }

        /// <summary>
        /// Resets X and Y axes to full scale (one-click zoom with default scale factor) - use after rereading data
        /// </summary>
        public void ResetZoom()
        {
            // Each diagram kind that has a visual range gets automatic ranges on both axes. Radar
            // and simple diagrams have no zoom and are left alone.
            if (this.Diagram is SwiftPlotDiagram)
            {
                ((SwiftPlotDiagram)this.Diagram).AxisX.VisualRange.Auto = true;
                ((SwiftPlotDiagram)this.Diagram).AxisY.VisualRange.Auto = true;
            }
            else if (this.Diagram is XYDiagram)
            {
                ((XYDiagram)this.Diagram).AxisX.VisualRange.Auto = true;
                ((XYDiagram)this.Diagram).AxisY.VisualRange.Auto = true;
            }
            else if (this.Diagram is GanttDiagram)
            {
                ((GanttDiagram)this.Diagram).AxisX.VisualRange.Auto = true;
                ((GanttDiagram)this.Diagram).AxisY.VisualRange.Auto = true;
            }
            else if (this.Diagram is XYDiagram3D)
            {
                ((XYDiagram3D)this.Diagram).AxisX.VisualRange.Auto = true;
                ((XYDiagram3D)this.Diagram).AxisY.VisualRange.Auto = true;
            }
            else if (this.Diagram is RadarDiagram || this.Diagram is SimpleDiagram || this.Diagram is SimpleDiagram3D) 
            { 
                // do nothing? there is no zoom mechanism
            }
        }

        #region printing

        /// <summary>
        /// Exports the chart to a PDF in the logged documents folder and records it through
        /// dataLoggedDocs.LogDocComplete with the current user name and comment.
        /// </summary>
        private void LogDocumentPrinted(string Comments) 
        {
            string loggedDocsDirectory = userVars.Storage.GetLoggedDocsPath();
            if (!string.IsNullOrEmpty(loggedDocsDirectory))
            {
                // CreateDirectory does nothing when the folder already exists.
                System.IO.Directory.CreateDirectory(loggedDocsDirectory);

                // The file name is the chart name, an underscore, the current time as
                // YYYYMMDDHHMM, and ".pdf". Two logs within the same minute produce the same name.
                string outputFile = this.ChartName + "_" + DateTimeEx.ToYYYYMMDDHHMM(DateTime.Now) + ".pdf";
                string strOutputPath = System.IO.Path.Combine(loggedDocsDirectory, outputFile);

                // The PDF layout includes the stored print preferences when the chart has some.
                PrintableComponentLink pcl = LoggedDocumentsGetPrefs();
                pcl.PrintingSystem.ExportToPdf(strOutputPath);

                dataLoggedDocs.LogDocComplete(this.FacDir, this.ChartName, outputFile, 3, ZendeLiaLicense.UserName, Comments);
            }
            else
            {
                // An empty storage path shows a warning and exports nothing.
                ZendeLiaMessageBox.Show(this.FindForm(), "Cannot save logged document:  storage path not defined.", "Cannot Save Document", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// ID 7 gives "Chart7.cht". LoadChart and SaveChart both build their paths from this, tying
        /// each Charts row to its file.
        /// </summary>
        public static string GenerateChartFileName(int ID) {
            return string.Format("Chart{0}.cht", ID);
        }

        /// <summary>
        /// Opens a print preview on a new printing system. For saved charts it applies the stored
        /// page preferences and writes the final settings back when the preview closes.
        /// </summary>
        private void ShowCustomPrintPreview() {
            PrintableComponentLink pcl = new PrintableComponentLink(new PrintingSystem());
            pcl.Component = this;

            pcl.Landscape = true;
            
            PrintPreviewRibbonFormEx printform = new PrintPreviewRibbonFormEx();
            // On close, orientation, margins, paper, scale, fit-to-pages, header and footer text,
            // fonts and alignment are collected and stored, but only for charts with an ID.
            printform.FormClosing += delegate(object sender, FormClosingEventArgs args)
            {
                Other_Classes.ChartPrintPrefs currentPrefs = new Other_Classes.ChartPrintPrefs();
                currentPrefs.Landscape = pcl.Landscape;
                currentPrefs.Margins = pcl.Margins;
                currentPrefs.PaperKind = pcl.PrintingSystem.PageSettings.PaperKind;
                currentPrefs.ScaleFactor = pcl.PrintingSystem.Document.ScaleFactor;
                currentPrefs.AutoFitToPages = pcl.PrintingSystem.Document.AutoFitToPagesWidth;
                // The cast expects the link's header/footer object to be a PageHeaderFooter.
                PageHeaderFooter phf = (PageHeaderFooter)pcl.PageHeaderFooter;
                currentPrefs.HeaderContent = phf.Header.Content;
                currentPrefs.FooterContent = phf.Footer.Content;
                Other_Classes.SerializableFont hf = new Other_Classes.SerializableFont(phf.Header.Font);
                currentPrefs.HeaderFont = hf;
                Other_Classes.SerializableFont ff = new Other_Classes.SerializableFont(phf.Footer.Font);
                currentPrefs.FooterFont = ff;
                currentPrefs.HeaderLineAlignment = phf.Header.LineAlignment;
                currentPrefs.FooterLineAlignment = phf.Footer.LineAlignment; 
                if (this.ChartID != -1) SavePrintPreviewPrefs(currentPrefs);
            };
            if (this.ChartID != -1)
            {
                // GetPrintPrefs returns an empty string after an error, and an empty result skips
                // the restore.
                string strOriginalPrefs = GetPrintPrefs(this.ChartID);
                
                if (!string.IsNullOrEmpty(strOriginalPrefs))
                {
                    Other_Classes.ChartPrintPrefs originalPrefs = ChartPrefsDeserializeFromXML(strOriginalPrefs);

                    PrintingSystem printingSystem = new PrintingSystem();
                    PageHeaderFooter phf = pcl.PageHeaderFooter as PageHeaderFooter;
                    // The stored header and footer each hold three parts, left, center and right.
                    // ElementAt throws if fewer were saved.
                    string headerLeft = originalPrefs.HeaderContentSerializable.ElementAt(0);
                    string headerCenter = originalPrefs.HeaderContentSerializable.ElementAt(1);
                    string headerRight = originalPrefs.HeaderContentSerializable.ElementAt(2);
                    phf.Header.Content.Clear();
                    phf.Header.Content.AddRange(new string[3] { headerLeft, headerCenter, headerRight });
                    BrickAlignment hBa = originalPrefs.HeaderLineAlignment;
                    phf.Header.LineAlignment = hBa;
                    Font hFnt = originalPrefs.HeaderFont.ToFont();
                    phf.Header.Font = hFnt;
                    string footerLeft = originalPrefs.FooterContentSerializable.ElementAt(0);
                    string footerCenter = originalPrefs.FooterContentSerializable.ElementAt(1);
                    string footerRight = originalPrefs.FooterContentSerializable.ElementAt(2);
                    phf.Footer.Content.Clear();
                    phf.Footer.Content.AddRange(new string[3] { footerLeft, footerCenter, footerRight });
                    BrickAlignment fBa = originalPrefs.FooterLineAlignment;
                    phf.Footer.LineAlignment = fBa;
                    Font fFnt = originalPrefs.FooterFont.ToFont();
                    phf.Footer.Font = fFnt;
                    // Orientation, the four margins and the paper kind come from the stored
                    // preferences.
                    pcl.Landscape = originalPrefs.Landscape;
                    pcl.Margins.Left = originalPrefs.Margins.Left;
                    pcl.Margins.Right = originalPrefs.Margins.Right;
                    pcl.Margins.Top = originalPrefs.Margins.Top;
                    pcl.Margins.Bottom = originalPrefs.Margins.Bottom;
                    pcl.PaperKind = originalPrefs.PaperKind;

                    // The preview is bound to the link's printing system, and the document is
                    // built before scaling so the Document settings act on the built pages.
                    printform.PrintingSystem = pcl.PrintingSystem;
                    pcl.CreateDocument();

                    // A positive fit-to-width page count takes precedence over the stored scale
                    // factor.
                    if (originalPrefs.AutoFitToPages > 0) {
                        pcl.PrintingSystem.Document.AutoFitToPagesWidth = originalPrefs.AutoFitToPages;
                    } else {
                        pcl.PrintingSystem.Document.ScaleFactor = originalPrefs.ScaleFactor;
                    }

                    printform.ShowDialog();
                }
                else
                {
                    // Without stored preferences, the preview uses the landscape default set
                    // above.
                    printform.PrintingSystem = pcl.PrintingSystem;
                    pcl.CreateDocument();
                    printform.ShowDialog();
                }
            }
            else
            {
                printform.PrintingSystem = pcl.PrintingSystem;
                pcl.CreateDocument();
                printform.ShowDialog();
            }
        }

        /// <summary>
        /// Serializes the preferences to XML and stores them in the chart's ChartPrintPrefs column
        /// as an Xml parameter.
        /// </summary>
        private void SavePrintPreviewPrefs(Other_Classes.ChartPrintPrefs prefs)
        {
            string serializedPrefs = ChartPrefsSerializeToXML(prefs);
            if (serializedPrefs != null)
            {
                Sql sql = this._sql ?? new Sql();
                SqlParams prs = new SqlParams(
                    new ZendeLiaSqlParam("@chartPrefs", serializedPrefs, SqlDbType.Xml, false),
                    new ZendeLiaSqlParam("@chartID", this.ChartID, SqlDbType.Int, false));
                string sqlCommand = "UPDATE Charts SET ChartPrintPrefs = @chartPrefs WHERE ChartID = @chartID";
                // C# allows a using statement on a null expression and then disposes nothing, so
                // only a Sql created here is disposed and a shared one stays open.
                using (this._sql == null ? sql : null)
                {
                    try
                    {
                        sql.Execute(sqlCommand, prs);
                    }
                    catch (Exception ex)
                    {
                        // Errors appear as the full exception text in a message box, and the
                        // preview still closes normally.
                        ZendeLiaMessageBox.Show(string.Format("{0}", ex));
                    }
                }
            }
        }

        /// <summary>
        /// Raises SaveChartRequested when at least one handler is attached; with none attached
        /// nothing happens.
        /// </summary>
        public void RequestSaveChart()
        {
            if (this.SaveChartRequested != null)
            {
                this.SaveChartRequested();
            }
        }

        /// <summary>
        /// Returns the XML that XmlSerializer writes to a StringWriter. SavePrintPreviewPrefs
        /// stores it, and ChartPrefsDeserializeFromXML reads it back.
        /// </summary>
        public string ChartPrefsSerializeToXML(Other_Classes.ChartPrintPrefs prefs)
        {
            XmlSerializer prefsSerializer = new XmlSerializer(typeof(Other_Classes.ChartPrintPrefs));
            System.IO.StringWriter writer = new System.IO.StringWriter();
            prefsSerializer.Serialize(writer, prefs);
            return writer.ToString();
        }

        /// <summary>
        /// Parses XML produced by ChartPrefsSerializeToXML. XmlSerializer throws
        /// InvalidOperationException on malformed input.
        /// </summary>
        public Other_Classes.ChartPrintPrefs ChartPrefsDeserializeFromXML(string prefs)
        {
            XmlSerializer prefsSerializer = new XmlSerializer(typeof(Other_Classes.ChartPrintPrefs));
            System.IO.TextReader reader = new System.IO.StringReader(prefs);
            return (Other_Classes.ChartPrintPrefs)prefsSerializer.Deserialize(reader);
        }

        /// <summary>
        /// Reads the stored preferences XML for chartID, using the same own-or-shared connection
        /// pattern as SavePrintPreviewPrefs.
        /// </summary>
        public string GetPrintPrefs(int chartID)
        {
            Sql sql = this._sql ?? new Sql();
            SqlParams prs = new SqlParams(new ZendeLiaSqlParam("@chartID", chartID, SqlDbType.Int, false));
            string sqlCommand = "SELECT ChartPrintPrefs FROM Charts WHERE ChartID = @chartID";
            using (this._sql == null ? sql : null)
            {
                try
                {
                    return sql.ReadString(sqlCommand, prs);
                }
                catch (Exception ex)
                {
                    // Any exception is shown to the user and reported to the caller as an empty
                    // string, which the callers treat as "no preferences".
                    ZendeLiaMessageBox.Show(string.Format("{0}", ex));
                    return "";
                }
            }
        }

        /// <summary>
        /// Builds a landscape printable link for this chart with its document already created.
        /// Stored preferences are applied when the chart has an ID and some are stored.
        /// LogDocumentPrinted exports this link to PDF.
        /// </summary>
        public PrintableComponentLink LoggedDocumentsGetPrefs()
        {
            PrintableComponentLink pcl = new PrintableComponentLink(new PrintingSystem());
            pcl.Landscape = true;
            pcl.Component = this;
            if (this.ChartID != -1)
            {
                string strOriginalPrefs = GetPrintPrefs(this.ChartID);
                // Both null and empty results mean no stored preferences, and the default layout
                // is used.
                if (strOriginalPrefs != null && strOriginalPrefs != "")
                {
                    Other_Classes.ChartPrintPrefs originalPrefs = ChartPrefsDeserializeFromXML(strOriginalPrefs);

                    PrintingSystem printingSystem = new PrintingSystem();
                    PageHeaderFooter phf = pcl.PageHeaderFooter as PageHeaderFooter;
                    string headerLeft = originalPrefs.HeaderContentSerializable.ElementAt(0);
                    string headerCenter = originalPrefs.HeaderContentSerializable.ElementAt(1);
                    string headerRight = originalPrefs.HeaderContentSerializable.ElementAt(2);
                    phf.Header.Content.Clear();
                    phf.Header.Content.AddRange(new string[3] { headerLeft, headerCenter, headerRight });
                    BrickAlignment hBa = originalPrefs.HeaderLineAlignment;
                    phf.Header.LineAlignment = hBa;
                    Font hFnt = originalPrefs.HeaderFont.ToFont();
                    phf.Header.Font = hFnt;
                    string footerLeft = originalPrefs.FooterContentSerializable.ElementAt(0);
                    string footerCenter = originalPrefs.FooterContentSerializable.ElementAt(1);
                    string footerRight = originalPrefs.FooterContentSerializable.ElementAt(2);
                    phf.Footer.Content.Clear();
                    phf.Footer.Content.AddRange(new string[3] { footerLeft, footerCenter, footerRight });
                    BrickAlignment fBa = originalPrefs.FooterLineAlignment;
                    phf.Footer.LineAlignment = fBa;
                    Font fFnt = originalPrefs.FooterFont.ToFont();
                    phf.Footer.Font = fFnt;
                    pcl.Landscape = originalPrefs.Landscape;
                    pcl.Margins.Left = originalPrefs.Margins.Left;
                    pcl.Margins.Right = originalPrefs.Margins.Right;
                    pcl.Margins.Top = originalPrefs.Margins.Top;
                    pcl.Margins.Bottom = originalPrefs.Margins.Bottom;
                    pcl.PaperKind = originalPrefs.PaperKind;
                    // The document is created before the scale settings so they act on the built
                    // pages, as in the preview.
                    pcl.CreateDocument();
                    if (originalPrefs.AutoFitToPages > 0) {
                        pcl.PrintingSystem.Document.AutoFitToPagesWidth = originalPrefs.AutoFitToPages;
                    } else {
                        pcl.PrintingSystem.Document.ScaleFactor = originalPrefs.ScaleFactor;
                    }
                    return pcl;
                }
                else
                {
                    pcl.CreateDocument();
                    return pcl;
                }
            }
            else
            {
                // An unsaved chart gets the landscape default with no stored preferences.
                pcl.CreateDocument();
                return pcl;
            }
        }

        #endregion
    }
}
