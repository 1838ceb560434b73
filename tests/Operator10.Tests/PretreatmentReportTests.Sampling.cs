using System;
using System.Data;
using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class PretreatmentReportTests
    {
        // The point's Zinc samples of March 2026 (the 1st, 8th, 10th, 15th, 22nd and 29th) and a Zinc limit asking for two
        // samples a week, entered through the data classes as their grids enter them: the sampling report counts the month's
        // samples and lists each whole week (from the 1st) with fewer samples than asked, with the week's start and count.
        [Fact]
        public void TheSamplingReportCountsTheSamplesAndListsTheWeeksShortOfSamples() => OnSamples("presampling", fac =>
        {
            Assert.True(dataData.UpdateItem(fac, Point, Par, new DateTime(2026, 3, 10), new TypedData(1.1)));
            EnterLimit(fac, Point, Par, dataPreLimit.LimitType.PreLimit, r => { r["SamplingFrequency"] = 2; r["SamplingPeriod"] = dataPreLimit.SamplingPeriod.Weekly; });

            string text = Print("rptPRESampling.dll", fac, report => report.AddFLPToReportSource(new FLP(fac, Point, ""), -1));
            Assert.Contains("Count = 6 | Ex =  | ExCount = 0 | IndDesc = Acme Plating Co. | IndTotal = 3 | Industry = Acme Plating | IsViolation = 0", text);
            // Weeks of the 1st, 15th and 22nd hold one sample each; the week of the 8th holds two; the 29th's week is not whole.
            foreach (string week in new[] { "20260301", "20260315", "20260322" })
                Assert.Contains("ExDate = " + week + " | Decimal = 0 | Offset = 0 | Count =  | Ex = 1 | ExCount = 3", text);
            Assert.DoesNotContain("ExDate = 20260308", text);
            Assert.DoesNotContain("ExDate = 20260329", text);
        });

        // The same two-a-week limit entered twice, effective 1 January and 1 April, over three months from March: the
        // newer limit counts April and May (no samples), the older one March, with its 5 samples.
        [Fact]
        public void TheSamplingReportCountsEachMonthUnderTheLimitThenInForce() => OnSamples("presampling2", fac =>
        {
            foreach (int month in new[] { 1, 4 })
                EnterLimit(fac, Point, Par, dataPreLimit.LimitType.PreLimit, r => { r["SamplingFrequency"] = 2; r["SamplingPeriod"] = dataPreLimit.SamplingPeriod.Weekly; r["EffectiveDate"] = new TypedDate(new DateTime(2026, month, 1)); });

            string text = Print("rptPRESampling.dll", fac, report =>
            {
                report.AddFLPToReportSource(new FLP(fac, Point, ""), -1);
                report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText = "3";
            });
            var rows = Rows(text);
            Assert.Equal(new[] { "20260101 0 5", "20260401 1 0" }, rows.Where(r => r["IsViolation"] == "0").Select(r => string.Join(" ", r["EffDate"], r["Offset"], r["Count"])));
        });
    }
}
