/*
 * Extends a chart constant line with a series index and a calculation type. Clones keep both
 * values because CreateObjectForClone makes a bare instance and Assign then copies them after the
 * base state. The converting constructor copies only standard appearance and legend settings from
 * a plain line. Lines order by Name, and a serializable companion holds just the two extra values.
 */
using DevExpress.Utils.Serializing;
using DevExpress.XtraCharts;
using System;

namespace ZendeLia
{
    public class ZendeLiaConstantLine : ConstantLine, IComparable
    {
        public int SeriesIndex
        {
            get { return _seriesIndex; }
            set { _seriesIndex = value; }
        }

        public ConstantLineCalcType CalcType
        {
            get { return _calcType; }
            set { _calcType = value; }
        }

        /// <summary>
        /// -1 is the default until a series is assigned, and lines built with the parameterless or
        /// converting constructor keep it.
        /// </summary>
        private int _seriesIndex = -1;
        private ConstantLineCalcType _calcType;

        public ZendeLiaConstantLine()
            : base()
        {
        }

        /// <summary>
        /// Copies settings one by one, setting LineStyle and Title members individually, while
        /// SeriesIndex stays -1 and CalcType keeps its default.
        /// </summary>
        public ZendeLiaConstantLine(ConstantLine line)
        {
            AxisValue = line.AxisValue;
            CheckableInLegend = line.CheckableInLegend;
            CheckedInLegend = line.CheckedInLegend;
            Color = line.Color;
            Legend = line.Legend;
            LegendText = line.LegendText;
            LineStyle.DashStyle = line.LineStyle.DashStyle;
            LineStyle.LineJoin = line.LineStyle.LineJoin;
            LineStyle.Thickness = line.LineStyle.Thickness;
            Name = line.Name;
            ShowBehind = line.ShowBehind;
            ShowInLegend = line.ShowInLegend;
            Title.Alignment = line.Title.Alignment;
            Title.EnableAntialiasing = line.Title.EnableAntialiasing;
            Title.Font = line.Title.Font;
            Title.ShowBelowLine = line.Title.ShowBelowLine;
            Title.Text = line.Title.Text;
            Title.TextColor = line.Title.TextColor;
            Title.Visible = line.Title.Visible;
            Visible = line.Visible;
        }

        public ZendeLiaConstantLine(int seriesIndex, ConstantLineCalcType calcType)
            : base()
        {
            _seriesIndex = seriesIndex;
            _calcType = calcType;
        }

        protected override ChartElement CreateObjectForClone()
        {
            return new ZendeLiaConstantLine();
        }

        public override void Assign(ChartElement obj)
        {
            base.Assign(obj);
            // When the source is a plain ConstantLine, only base state is copied and this line
            // keeps its own SeriesIndex and CalcType.
            if (obj is ZendeLiaConstantLine)
            {
                _seriesIndex = ((ZendeLiaConstantLine)obj).SeriesIndex;
                _calcType = ((ZendeLiaConstantLine)obj).CalcType;
            }
        }

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            // String.Compare is culture-sensitive and sorts a null Name first, so "Average" orders
            // before "Max". An argument that is not a ConstantLine throws InvalidCastException.
            return String.Compare(Name, ((ConstantLine)obj).Name);
        }

        #endregion IComparable Members
    }

    [Serializable()]
    public class ZendeLiaConstantLineSerializable
    {
        [XtraSerializableProperty]
        public int SeriesIndex
        {
            get { return _seriesIndex; }
            set { _seriesIndex = value; }
        }

        [XtraSerializableProperty]
        public ConstantLineCalcType CalcType
        {
            get { return _calcType; }
            set { _calcType = value; }
        }

        private int _seriesIndex = -1;
        private ConstantLineCalcType _calcType;

        public ZendeLiaConstantLineSerializable(ZendeLiaConstantLine line)
        {
            // Snapshots only the two extra values, and a null line throws NullReferenceException
            // here.
            _seriesIndex = line.SeriesIndex;
            _calcType = line.CalcType;
        }
    }
}
