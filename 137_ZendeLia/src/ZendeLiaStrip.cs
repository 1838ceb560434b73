/*
 * Extends a chart strip with a series index and a calculation type, which survive cloning because
 * CreateObjectForClone builds a bare strip and Assign copies both values after the base state. The
 * converting constructor copies a plain strip's fill, legend, limit and visibility settings member
 * by member but leaves the two extra values at their defaults. Strips compare by Name, and a
 * serializable companion snapshots the two extra values.
 */
using DevExpress.Utils.Serializing;
using DevExpress.XtraCharts;
using System;

namespace ZendeLia
{
    public class ZendeLiaStrip : Strip, IComparable
    {
        public int SeriesIndex
        {
            get { return _seriesIndex; }
            set { _seriesIndex = value; }
        }

        public StripCalcType CalcType
        {
            get { return _calcType; }
            set { _calcType = value; }
        }

        /// <summary>
        /// -1 until a series is assigned, and strips from the parameterless or converting
        /// constructors keep it.
        /// </summary>
        private int _seriesIndex = -1;
        private StripCalcType _calcType;

        public ZendeLiaStrip()
            : base()
        {
        }

        public ZendeLiaStrip(Strip strip)
        {
            AxisLabelText = strip.AxisLabelText;
            CheckableInLegend = strip.CheckableInLegend;
            CheckedInLegend = strip.CheckedInLegend;
            Color = strip.Color;
            FillStyle.FillMode = strip.FillStyle.FillMode;
            // FillMode is copied first so that the target's Options are of the same kind as the
            // source's, which these casts rely on. Only Color2 and the gradient or hatch mode are
            // carried over, and any other Options type is left at its defaults.
            if (strip.FillStyle.Options is RectangleGradientFillOptions)
            {
                ((RectangleGradientFillOptions)FillStyle.Options).Color2 = ((RectangleGradientFillOptions)strip.FillStyle.Options).Color2;
                ((RectangleGradientFillOptions)FillStyle.Options).GradientMode = ((RectangleGradientFillOptions)strip.FillStyle.Options).GradientMode;
            }
            else if (strip.FillStyle.Options is PolygonGradientFillOptions)
            {
                ((PolygonGradientFillOptions)FillStyle.Options).Color2 = ((PolygonGradientFillOptions)strip.FillStyle.Options).Color2;
                ((PolygonGradientFillOptions)FillStyle.Options).GradientMode = ((PolygonGradientFillOptions)strip.FillStyle.Options).GradientMode;
            }
            else if (strip.FillStyle.Options is HatchFillOptions)
            {
                ((HatchFillOptions)FillStyle.Options).Color2 = ((HatchFillOptions)strip.FillStyle.Options).Color2;
                ((HatchFillOptions)FillStyle.Options).HatchStyle = ((HatchFillOptions)strip.FillStyle.Options).HatchStyle;
            }
            Legend = strip.Legend;
            LegendText = strip.LegendText;
            // Each limit is copied as its axis value plus its enabled flag, so a strip from 10 to
            // 20 with MaxLimit disabled keeps that disabled state.
            MaxLimit.AxisValue = strip.MaxLimit.AxisValue;
            MaxLimit.Enabled = strip.MaxLimit.Enabled;
            MinLimit.AxisValue = strip.MinLimit.AxisValue;
            MinLimit.Enabled = strip.MinLimit.Enabled;
            Name = strip.Name;
            ShowAxisLabel = strip.ShowAxisLabel;
            ShowInLegend = strip.ShowInLegend;
            Visible = strip.Visible;
        }

        public ZendeLiaStrip(int seriesIndex, StripCalcType calcType)
            : base()
        {
            _seriesIndex = seriesIndex;
            _calcType = calcType;
        }

        protected override ChartElement CreateObjectForClone()
        {
            return new ZendeLiaStrip();
        }

        public override void Assign(ChartElement obj)
        {
            base.Assign(obj);
            // A plain Strip source leaves this strip's SeriesIndex and CalcType unchanged.
            if (obj is ZendeLiaStrip)
            {
                _seriesIndex = ((ZendeLiaStrip)obj).SeriesIndex;
                _calcType = ((ZendeLiaStrip)obj).CalcType;
            }
        }

        #region IComparable Members

        int IComparable.CompareTo(object obj)
        {
            // Culture-sensitive name comparison in which a null Name sorts first. An argument that
            // is not a Strip throws InvalidCastException.
            return String.Compare(Name, ((Strip)obj).Name);
        }

        #endregion IComparable Members
    }

    [Serializable()]
    public class ZendeLiaStripSerializable
    {
        [XtraSerializableProperty]
        public int SeriesIndex
        {
            get { return _seriesIndex; }
            set { _seriesIndex = value; }
        }

        [XtraSerializableProperty]
        public StripCalcType CalcType
        {
            get { return _calcType; }
            set { _calcType = value; }
        }

        private int _seriesIndex = -1;
        private StripCalcType _calcType;

        public ZendeLiaStripSerializable(ZendeLiaStrip strip)
        {
            // Copies only the two extra values, and a null strip throws NullReferenceException
            // here.
            _seriesIndex = strip.SeriesIndex;
            _calcType = strip.CalcType;
        }
    }
}
