using System;
using System.Data;
using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class PretreatmentReportTests
    {
        // The samples of EnterSamples under a Zinc limit entered as the limit grid enters it: daily maximum 1.2, daily
        // minimum 1.0, monthly average 1.3. Over the six months from March the SNC report prints each exceedance (the
        // 1.5s above 1.2, the 0.9 below 1.0, the month's average 6.9/5 = 1.38 above 1.3), whether it passes the technical
        // review criteria (the limit times 1.2, Zinc not being conventional: 1.44 and 1.56; the minimum divided by 1.2:
        // 0.833...), and counts them per line type, or, with the general properties page's CJP method, over all line types.
        [Fact]
        public void TheSNCReportCountsTheExceedancesOfTheSixMonths() => OnSamples("presnc", fac =>
        {
            EnterLimit(fac, Point, Par, dataPreLimit.LimitType.PreLimit, r => { r["Limit"] = 1.2; r["LowLimit"] = 1.0; r["MonthLimit"] = 1.3; });

            foreach (bool cjp in new[] { false, true })
            {
                string text = Print("rptPRESNC.dll", fac, report =>
                {
                    report.AddFLPToReportSource(new FLP(fac, Point, ""), -1);
                    report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/CJP").InnerText = cjp ? "1" : "0";
                });
                var rows = Rows(text);
                // Per line type: one row per month without an exceedance (April to August), one per exceedance in March.
                Assert.Equal(9 + 6 + 6, rows.Count);
                Assert.All(rows, r => Assert.Equal("Acme Plating|5|1|6|1.44|0.833333333333333|1.56", string.Join("|", r["Industry"], r["DailyCount"], r["MonthAvgCount"], r["TotalMonthCount"], r["TRCLimit"], r["TRCLowLimit"], r["TRCMonLimit"])));
                string max = cjp ? "6 4" : "4 4", min = cjp ? "6 4" : "1 0";
                Assert.Equal(new[] { "0 20260308 1.5 " + max + " True", "0 20260315 1.5 " + max + " True", "0 20260322 1.5 " + max + " True",
                        "0 20260329 1.5 " + max + " True", "1 20260301 0.9 " + min + " False", "2 20260301 1.38 " + min + " False" },
                    rows.Where(r => r["IsViolation"] == "True").Select(r => string.Join(" ", r["LineType"], r["ExDate"], r["Ex"], r["ExCount"], r["TRCCount"], r["IsTRC"])));
            }
        });

        // The same limit entered three times, effective 1 January, 1 May and 1 July: each limit covers its months up to the
        // next one's, so the six months still print once each, as with one limit.
        [Fact]
        public void TheSNCReportPrintsEachMonthOnceUnderChangedLimits() => OnSamples("presnc3", fac =>
        {
            foreach (int month in new[] { 1, 5, 7 })
                EnterLimit(fac, Point, Par, dataPreLimit.LimitType.PreLimit, r => { r["Limit"] = 1.2; r["LowLimit"] = 1.0; r["MonthLimit"] = 1.3; r["EffectiveDate"] = new TypedDate(new DateTime(2026, month, 1)); });

            string text = Print("rptPRESNC.dll", fac, report => report.AddFLPToReportSource(new FLP(fac, Point, ""), -1));
            var rows = Rows(text);
            Assert.Equal(9 + 6 + 6, rows.Count);
            // Per line type, April to August without an exceedance, each under the limit then in force.
            Assert.Equal(new[] { "0", "1", "2" }.SelectMany(t => new[] { "1 20260101", "2 20260501", "3 20260501", "4 20260701", "5 20260701" }.Select(m => t + " " + m)),
                rows.Where(r => r["IsViolation"] == "False").Select(r => string.Join(" ", r["LineType"], r["Offset"], r["EffDate"])));
        });

        // A daily minimum of 1.2 alone: its technical review criteria limit lies below it (1.2 / 1.2 = 1, Zinc not being
        // conventional), so the 0.9 of 1 March, below both, is the one minimum exceedance and passes the criteria.
        [Fact]
        public void TheSNCReportCountsASampleFarBelowTheMinimumUnderTheCriteria() => OnSamples("presnc4", fac =>
        {
            EnterLimit(fac, Point, Par, dataPreLimit.LimitType.PreLimit, r => { r["LowLimit"] = 1.2; });

            string text = Print("rptPRESNC.dll", fac, report => report.AddFLPToReportSource(new FLP(fac, Point, ""), -1));
            var rows = Rows(text);
            Assert.Equal(new[] { "1 20260301 0.9 1 1 True 1" },
                rows.Where(r => r["IsViolation"] == "True").Select(r => string.Join(" ", r["LineType"], r["ExDate"], r["Ex"], r["ExCount"], r["TRCCount"], r["IsTRC"], r["TRCLowLimit"])));
        });
    }
}
