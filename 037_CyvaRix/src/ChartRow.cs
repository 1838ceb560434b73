using System;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// One point of the forecast charts: its date, value and series name, as GetChartFields hands
    /// them to the Chart.X, Chart.Value and Chart.Series fields.
    /// </summary>
    class ChartRow
    {
        public DateTime X;
        public TypedData Value;
        public string Series;
    }
}
