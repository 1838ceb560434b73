using System;
using System.Data;
using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class PretreatmentReportTests
    {
        // The industry's Zinc samples of March 2026 (average (0.9 + 4 * 1.5) / 5 = 1.38) and a Zinc surcharge limit of 1
        // (base rate 10, surcharge rate 100 per unit above the limit, on the month's average), entered and saved as the
        // surcharge grid saves a new row: the surcharge report charges 1.38 * 10 + (1.38 - 1) * 100 = 51.8 for the month.
        [Fact]
        public void TheSurchargeReportChargesTheMonthsAverageAboveTheLimit() => OnSamples("surcharge", fac =>
        {
            EnterLimit(fac, Point, Par, dataPreLimit.LimitType.Surcharge, r => { r["SurchargeLimit"] = 1.0; r["BaseRate"] = 10.0; r["SurchargeRate"] = 100.0; });

            string text = Print("rptPRESurcharge.dll", fac, report => report.AddFLPToReportSource(new FLP(fac, Point, ""), -1));
            // One row, March's: the average 1.38 (printed with the L:P's 0 decimals) charged 51.8, also the industry's and report's total.
            Assert.Contains("BaseRate = 10 | ExRate = 100 | FacName = Main Plant | LocName = Outfall 1 |", text);
            Assert.Contains("EffDate = 20260101 | Date = 20260301 | Decimal = 0 | Option = 0 | IndDesc = Acme Plating Co. | IndTotal = 51.8 | Industry = Acme Plating | Limit = 1 | Param = Zinc |", text);
            Assert.Contains("Surch = 51.8 | Units = mg/L | Value = 1", text);
            Assert.Contains("RptTot = 51.8", text);
            Assert.Single(text.Split('\n'), l => l.StartsWith("[Row]"));
        });

        // The same limit entered three times, effective 1 January, 1 March and 1 May, on a three-month report (March to May):
        // each limit covers its months up to the next one's, so each month prints once and March is charged once.
        [Fact]
        public void TheSurchargeReportChargesEachMonthOnceUnderChangedLimits() => OnSamples("surcharge3", fac =>
        {
            foreach (int month in new[] { 1, 3, 5 })
                EnterLimit(fac, Point, Par, dataPreLimit.LimitType.Surcharge, r => { r["SurchargeLimit"] = 1.0; r["BaseRate"] = 10.0; r["SurchargeRate"] = 100.0; r["EffectiveDate"] = new TypedDate(new DateTime(2026, month, 1)); });

            string text = Print("rptPRESurcharge.dll", fac, report =>
            {
                report.AddFLPToReportSource(new FLP(fac, Point, ""), -1);
                report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText = "3";
            });
            Assert.Equal(3, text.Split('\n').Count(l => l.StartsWith("[Row]")));
            Assert.Single(text.Split('\n'), l => l.StartsWith("[Row]") && l.Contains("| Date = 20260301 |"));
            Assert.Contains("RptTot = 51.8", text);
        });
    }
}
