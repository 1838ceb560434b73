using DevExpress.XtraCharts;

namespace ZendeLia
{
    public sealed partial class ZendeLiaChart
    {
        /// <summary>
        /// A 3D diagram can be rotated, zoomed and scrolled with the mouse.
        /// </summary>
        private void SetRuntime3DOptions()
        {
            if (this.Diagram is Diagram3D)
            {
                ((Diagram3D)this.Diagram).RuntimeRotation = true;
                ((Diagram3D)this.Diagram).RuntimeZooming = true;
                ((Diagram3D)this.Diagram).RuntimeScrolling = true;
            }
        }

        /// <summary>
        /// An XY chart zooms and scrolls along its argument (X) axis.
        /// </summary>
        private void SetZoomScrollDefaults()
        {
            if (this.Diagram is XYDiagram)
            {
                ((XYDiagram)this.Diagram).EnableAxisXZooming = true;
                ((XYDiagram)this.Diagram).EnableAxisXScrolling = true;
            }
        }

        /// <summary>
        /// Axis label patterns: dated charts label X with the date (with the time on hourly charts),
        /// undated and X-Y charts with the plain number; Y shows the value.
        /// </summary>
        private void SetAxesTextPatterns(bool Dated)
        {
            if (this.Diagram is XYDiagram)
            {
                ((XYDiagram)this.Diagram).AxisX.Label.TextPattern = Dated ? (this.ChartDataType == ChartDataType.Hourly ? "{A:g}" : "{A:d}") : "{A}";
                ((XYDiagram)this.Diagram).AxisY.Label.TextPattern = "{V}";
            }
        }
    }
}
