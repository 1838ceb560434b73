using System;
using System.Data;
using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// The pretreatment reports on a pretreatment install: op10.dat's App=PRE, which the program reads into userVars.app
    /// (ZendeLiaLicense.AssureInitialized), is what makes sampling points a location type it accepts.
    /// </summary>
    public partial class PretreatmentReportTests : IDisposable
    {
        readonly string app, dbName = userVars.dbName;

        public PretreatmentReportTests()
        {
            ZendeLiaLicense.AssureInitialized();
            app = userVars.app;
            userVars.app = "PRE";
        }

        public void Dispose()
        {
            userVars.app = app;
            userVars.dbName = dbName;
        }

        // An industry, its sampling point, the point's Zinc samples of March 2026 (0.9 on the 1st, 1.5 on the 8th, 15th, 22nd and 29th)
        // and a Zinc maximum limit of 1.2, entered through the data classes as their grids enter them: the limit report
        // lists the month's samples above the limit, each with its value and running count.
        [Fact]
        public void TheLimitReportListsTheSamplesAboveTheLimit() => OnSamples("pretreat", fac =>
        {
            EnterLimit(fac, Point, Par, dataPreLimit.LimitType.PreLimit, r => { r["Limit"] = 1.2; });

            string text = Print("rptPRELimit.dll", fac, report => report.AddFLPToReportSource(new FLP(fac, Point, Par), -1));
            Assert.Contains("Industry = Acme Plating", text);
            Assert.Contains("ExDate = 20260308 | Decimal = 0 | LineType = 0 | Offset = 0 | Ex = 1.5 | ExCount = 1", text);
            Assert.Contains("ExCount = 4", text);   // days 8, 15, 22, 29 above 1.2; day 1's 0.9 is not
            Assert.Contains("ExTotal = 4", text);
            Assert.DoesNotContain("Ex = 0.9", text);
        });

        const string Point = "Outfall 1", Par = "Zinc";

        // On the job's own thread, as the program's UI thread runs it (a message box would be recorded, not wait): a data
        // database of its own, the samples entered (EnterSamples), then the job with the facility's name.
        static void OnSamples(string dbName, Action<string> job) => Database.OnSta(() =>
        {
            Assert.Empty(Ui.Run(() =>
            {
                var db = new Database(dbName);
                EnterSamples(db, Point, Par);
                job(db.Facility);
            }));
            return 0;
        });

        // The industry "Acme Plating" with its sampling point and the point's samples of March 2026 (0.9 on the 1st, 1.5 on
        // the 8th, 15th, 22nd and 29th), entered through the data classes as their grids enter them.
        static void EnterSamples(Database db, string point, string par)
        {
            string fac = db.Facility;
            DataRow Row(dataBaseClass data, DataTable schema, Action<DataRow> fill)
            {
                DataRow row = schema.NewRow();
                DataTableEx.MakeEmpty(row);
                data.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
                row["FacName"] = fac;
                fill(row);
                var save = new RowEventArgs(row, true, false, false, false);
                data.grid_ZendeLia_VerifyDataRow(null, save);
                Assert.True(save.Success);
                return row;
            }
            var industry = new dataPreIndustry(fac);
            Row(industry, industry.GetSchemaPatched(), r => { r["IndustryName"] = "Acme Plating"; r["FullName"] = "Acme Plating Co."; });
            var loc = new dataLocation(fac, dataLocation.LocType.PreSampPoint);
            Row(loc, loc.GetSchemaPatched(), r => { r["LocName"] = point; r["PreIndustry"] = "Acme Plating"; });
            var lp = new dataLP(fac);
            DataRow lpRow = lp.GetSchemaPatched().NewRow();
            lp.grid_ZendeLia_VerifyDataRow(lp, new RowEventArgs(lpRow, false, true, false, false));
            lpRow["FacDir"] = db.FacDir;
            lpRow["FacName"] = fac;
            lpRow["LocType"] = dataLocation.LocType.PreSampPoint;
            lpRow["LocName"] = point;
            lpRow["ParName"] = par;
            lpRow["Units"] = "mg/L";
            var parameter = new dataParameter(fac);
            DataRow parRow = parameter.FetchRawData().NewRow();
            parRow["ParName"] = par;
            parRow["Units"] = "mg/L";
            Assert.True(parameter.AddItem(parRow));
            Assert.True(lp.AddItem(fac, lpRow));
            for (int d = 1; d <= 31; d += 7)
                Assert.True(dataData.UpdateItem(fac, point, par, Database.Month.AddDays(d - 1), new TypedData(d == 1 ? 0.9 : 1.5)));
        }

        // A limit of `type` for the point's parameter, effective 1 January 2026, entered and saved as the limit grid saves a new row.
        static void EnterLimit(string fac, string point, string par, dataPreLimit.LimitType type, Action<DataRow> fill)
        {
            var limit = new dataPreLimit(fac, type);
            DataRow row = limit.GetSchemaPatched().NewRow();
            DataTableEx.MakeEmpty(row);
            limit.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
            row["FacName"] = fac;
            row["LocName"] = point;
            row["ParName"] = par;
            row["EffectiveDate"] = new TypedDate(new DateTime(2026, 1, 1));
            fill(row);
            var save = new RowEventArgs(row, true, false, true, false);
            limit.grid_ZendeLia_VerifyDataRow(null, save);
            Assert.True(save.Success);
        }

        // Produced as the report plug-in test produces one: a new source, pointed by `point` as the report's setup pages
        // point it, its map for the month printed through the List & Label stand-in; returns the printed text.
        static string Print(string dll, string fac, Action<baseReport> point)
        {
            var report = baseReport.GetReportInstance(dll);
            report.AssignedFacility = fac;
            report.Init(int.MinValue);
            report.CreateNewFLPNode(new FLP());
            point(report);
            report.SaveReportSource();
            return ReportPluginTests.Preview(report.GetReportMap(Database.Month, DateTime.Today), print => print());
        }

        // The rows of a printed text, each field by its name.
        static System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> Rows(string text) =>
            text.Split('\n').Where(l => l.StartsWith("[Row] ")).Select(l => l.Substring(6).Trim().Split(new[] { " | " }, StringSplitOptions.None)
                .Select(f => f.Split(new[] { " = " }, 2, StringSplitOptions.None)).ToDictionary(f => f[0], f => f[1])).ToList();
    }
}
