using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    // Reports that print entered data only once a choice of theirs is made (a statistic, a contaminant, a second L:P,
    // a linked report) or once data of their own kind is entered (hourly readings, N and P, biosolids applications):
    // the choice written into their source as their setup page writes it, the data entered through the data classes,
    // and the printed values checked against the ones computed here.
    public partial class ReportPluginTests
    {
        static readonly object choiceGate = new object();

        /// <summary>A location of the type, saved as the location add window saves one (as EnterMonth adds Effluent).</summary>
        static void AddLocation(Database db, dataLocation.LocType type, string loc)
        {
            var location = new dataLocation(db.Facility, type);
            if (location.ItemExists(db.Facility, loc)) return;
            DataRow row = location.GetSchemaPatched().NewRow();
            DataTableEx.MakeEmpty(row);
            location.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
            row["FacName"] = db.Facility;
            row["LocName"] = loc;
            var save = new RowEventArgs(row, true, false, false, false);
            location.grid_ZendeLia_VerifyDataRow(null, save);
            Assert.True(save.Success, "location " + loc);
        }

        /// <summary>
        /// An L:P with value(d) on each day of the month, its location and parameter added first where missing, entered
        /// as EnterMonth enters Effluent:Flow; with hours, an hourly one (the L:P grid's entry type: 1 + its hourly type)
        /// with value(d) + h / 6 at each hour (an hourly time has a millisecond, as DataView's), its daily values then
        /// calculated (the facility's internal formulas).
        /// </summary>
        static void EnterLP(Database db, string loc, string par, string units, Func<int, double> value, int entryType = 0, params int[] hours)
        {
            lock (choiceGate)
            {
                if (dataLP.IsValidLP(db.Facility, loc, par)) return;
                AddLocation(db, dataLocation.LocType.Location, loc);
                DataRow row;
                if (!new dataParameter(db.Facility).ItemExists(db.Facility, par))
                {
                    row = new dataParameter(db.Facility).FetchRawData().NewRow();
                    row["ParName"] = par;
                    row["Units"] = units;
                    Assert.True(new dataParameter(db.Facility).AddItem(row), "parameter " + par);
                }
                var lp = new dataLP(db.Facility);
                row = lp.GetSchemaPatched().NewRow();
                lp.grid_ZendeLia_VerifyDataRow(lp, new RowEventArgs(row, false, true, false, false));
                row["FacDir"] = db.FacDir;
                row["FacName"] = db.Facility;
                row["LocType"] = dataLocation.LocType.Location;
                row["LocName"] = loc;
                row["ParName"] = par;
                row["Units"] = units;
                row["EntryType"] = entryType;
                Assert.True(lp.AddItem(db.Facility, row), "L:P " + par);
                foreach (int h in hours.DefaultIfEmpty())
                    for (int d = 1; d <= 31; d++)
                        Assert.True(dataData.UpdateItem(db.Facility, loc, par, Database.Month.AddDays(d - 1).AddHours(h).AddMilliseconds(hours.Length > 0 ? 1 : 0), new TypedData(value(d) + h / 6)));
                if (hours.Length > 0)
                    Assert.True(dataFormula.CalculateNoProgress(null, new List<string[]> { new[] { db.FacDir, "~ Internal Formulas ~" } }, Database.Month, Database.Month.AddMonths(1)));
            }
        }

        static double Wash(int d) => d;

        /// <summary>Biosolids applications at one site in the month, entered as the Bio Applications grid saves a row.</summary>
        static readonly (int day, int trips, double applied, dataBioApp.BioApplicationType type, double tons)[] Applications =
            { (5, 3, 10, dataBioApp.BioApplicationType.Tons, 10), (20, 2, 4000, dataBioApp.BioApplicationType.Pounds, 2) };
        const string Site = "North Field";

        static bool applied;

        static void EnterApplications(Database db)
        {
            lock (choiceGate)
            {
                if (applied) return;
                applied = true;
                AddLocation(db, dataLocation.LocType.BioSite, Site);
                AddLocation(db, dataLocation.LocType.BioSolid, "Cake");
                var apps = new dataBioApp(db.Facility);
                foreach (var a in Applications)
                {
                    DataRow row = apps.GetSchemaPatched().NewRow();
                    apps.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
                    row["FacName"] = db.Facility;
                    row["Date"] = new TypedDate(Database.Month.AddDays(a.day - 1));
                    row["BioSiteName"] = Site;
                    row["BioSolid"] = "Cake";
                    row["MethodType"] = dataBioApp.BioMethodType.Surface;
                    row["Trips"] = a.trips;
                    row["Applied"] = a.applied;
                    row["AppliedType"] = a.type;
                    var save = new RowEventArgs(row, true, false, false, false);
                    apps.grid_ZendeLia_VerifyDataRow(null, save);
                    Assert.True(save.Success, "application " + a.day);
                }
            }
        }

        static double OutfallFlow(int d) => 1 + d / 10.0;
        static double Nitrogen(int d) => 2 + d / 100.0;
        static double Phosphorus(int d) => 0.5;
        static double Chlorine(int d) => d / 100.0;
        static double Copper(int d) => d / 40.0;
        const string ContactAddress = "12 River Road";

        /// <summary>
        /// A report another one links, made as frmCreateReport makes it, its F:L:P nodes on Effluent:Flow; its
        /// link written as the linking page writes the report it chose (ID, name, editor).
        /// </summary>
        static void Link(Database db, XmlNode link, string page, string dll, Action<XmlDocument> setUp = null)
        {
            using (var linked = baseReport.GetReportInstance(dll))
            {
                linked.AssignedFacility = db.Facility;
                linked.Init(int.MinValue);
                if (linked.CreateNewFLPNode(new FLP()) != null) linked.AddFLPToReportSource(new FLP(db.Facility, Database.Loc, Database.Par), -1);
                foreach (XmlElement node in linked.ReportSource.SelectNodes("//*[not(*)]"))
                {
                    if (node.LocalName.EndsWith("FacName")) node.InnerText = db.Facility;
                    if (node.LocalName.EndsWith("LocName")) node.InnerText = Database.Loc;
                    if (node.LocalName.EndsWith("ParName")) node.InnerText = Database.Par;
                }
                setUp?.Invoke(linked.ReportSource);
                linked.SaveReportSource();
                link[page + "ReportID"].InnerText = linked.ReportID.ToString();
                link[page + "ReportName"].InnerText = linked.ReportName;
                link[page + "ReportEditor"].InnerText = dll;
            }
        }

        /// <summary>The printed value of a variable (or of the first row's field).</summary>
        static double Printed(string text, string name)
        {
            string item = text.Split(new[] { "\n", " | " }, StringSplitOptions.None).First(l => l.StartsWith(name + " = "));
            return double.Parse(item.Substring(name.Length + 3).Replace(",", ""));
        }

        /// <summary>The report's choices, made before its source is first saved.</summary>
        static void SetUpChoices(string dll, baseReport report, Database db)
        {
            XmlDocument src = report.ReportSource;
            switch (dll)
            {
                case "rptNorthCarolina_Stream.dll":
                    // Each column page's Average/Maximum/Minimum boxes.
                    foreach (XmlNode show in src.SelectNodes("//ShowAvg|//ShowMax|//ShowMin")) show.InnerText = "1";
                    break;
                case "rptMultiYear.dll":
                    // frmSummaryColumns' In Use list (Col1..) and frmParameters' number of years.
                    string[] use = { "Sum Daily", "Avg Daily", "Max Daily", "Min Daily" };
                    for (int i = 0; i < use.Length; i++) src.SelectSingleNode("CyvaRix/Data/SummaryColumns/Col" + (i + 1)).InnerText = use[i];
                    foreach (XmlNode years in src.SelectNodes("CyvaRix/Data/Sections/Section/NumYears")) years.InnerText = "1";
                    break;
                case "rptKentuckyMOR_CoverPage.dll":
                    // frmPlantInfo's wash water L:P, the raw water one being Effluent:Flow.
                    EnterLP(db, Database.Loc, "Backwash", "MG", Wash);
                    src.SelectSingleNode("CyvaRix/Data/PlantInfo/WashParName").InnerText = "Backwash";
                    break;
                case "rptKentuckyMOR_PlantSummarySheet.dll":
                    // frmGeneralInformation's page 1 report: its C1 (treated volume) gives the flow figures.
                    Link(db, src.SelectSingleNode("CyvaRix/Data/GeneralInformation"), "Page1", "rptKentuckyMOR_Page1Chemical.dll");
                    break;
                case "rptKentuckyMOR_SummarySheet.dll":
                    // frmGeneralProperties' page 7 report, its section the location as the setup adds one and
                    // its free chlorine parameter (frmGeneralInformation's CLFree) the entered one.
                    Link(db, src.SelectSingleNode("CyvaRix/Data/GeneralProperties"), "Page7", "rptKentuckyMOR_Page7Distribution.dll",
                        page7 => page7.SelectSingleNode("CyvaRix/Data/GeneralInformation/CLFree").InnerText = Database.Par);
                    break;
                case "rptBioApp.dll":
                    EnterApplications(db);
                    break;
                case "rptLimitReport.dll":
                    // frmLimits' required samples: 8 per week, more than the month's daily values give.
                    src.SelectSingleNode("CyvaRix/Data/Sections/Section/RequiredSamples").InnerText = "8";
                    src.SelectSingleNode("CyvaRix/Data/Sections/Section/SamplePeriods").InnerText = "per week";
                    break;
                case "rptVirginia_NutrientExchAgg.dll":
                    // An outfall with its flow (a flow parameter of the program's options) and its nitrogen and
                    // phosphorus, named in frmParameterSetup; frmGeneralProperties' delivery factors.
                    EnterLP(db, "Outfall", "Flow MGD", "MGD", OutfallFlow);
                    EnterLP(db, "Outfall", "Total Nitrogen", "mg/l", Nitrogen);
                    EnterLP(db, "Outfall", "Total Phosphorus", "mg/l", Phosphorus);
                    userVars.ReadOptions();   // the flow parameter names and concentration units, as the program reads them
                    XmlNode section = src.SelectSingleNode("CyvaRix/Data/Sections/Section");
                    section["NLocName"].InnerText = section["PLocName"].InnerText = "Outfall";
                    section["NParName"].InnerText = "Total Nitrogen";
                    section["PParName"].InnerText = "Total Phosphorus";
                    src.SelectSingleNode("CyvaRix/Data/GeneralProperties/NitrogenFactor").InnerText = "1";
                    src.SelectSingleNode("CyvaRix/Data/GeneralProperties/PhosphorusFactor").InnerText = "1";
                    break;
                case "rptPennsylvania_SDWAS.dll":
                    // frmFLP's contaminant, chosen from its list (PAContaminants): a residual prints the lowest
                    // readings' count and the month's average.
                    XmlNode flp = src.SelectSingleNode("CyvaRix/Data/FLP");
                    flp["ContaminantName"].InnerText = "Chlorine Residual";
                    flp["ContaminantID"].InnerText = "1012";
                    break;
                case "rptPennsylvania_SDWA1.dll":
                    // frmParameters' hourly parameter (its day: the least reading, the L:P grid's hourly type
                    // Minimum) and its contaminant, from its list.
                    EnterLP(db, Database.Loc, "Free Chlorine", "mg/l", Chlorine, 4, 6, 18);
                    XmlNode pars = src.SelectSingleNode("CyvaRix/Data/Parameters");
                    pars["ParName"].InnerText = "Free Chlorine";
                    pars["ContaminantName"].InnerText = "Free Chlorine";
                    pars["ContaminantID"].InnerText = "1012";
                    pars["Decimal"].InnerText = "2";
                    break;
                case "rptPennsylvania_SDWA4.dll":
                    // The sample's date, as its verify page writes it.
                    src.SelectSingleNode("CyvaRix/Data/Location/SampleDate").InnerText = "20260315";
                    break;
                case "rptPennsylvania_SDWA_PbCu.dll":
                    // frmParameters' copper L:P: readings above lead's 0.015 action level, under copper's 1.3.
                    EnterLP(db, Database.Loc, "Copper", "mg/l", Copper);
                    src.SelectSingleNode("CyvaRix/Data/Parameters/CuParName").InnerText = "Copper";
                    break;
                case "rptWisconsin_WasteDischLongForm.dll":
                    // frmColumnSummary1's daily maximum limit, under the month's maximum, its weekly average left off;
                    // frmGeneralInformation's contact address.
                    src.SelectSingleNode("CyvaRix/Data/Column1/DailyMaxLimit").InnerText = "1500";
                    src.SelectSingleNode("CyvaRix/Data/GeneralInformation/ContactAddress").InnerText = ContactAddress;
                    break;
            }
        }

        /// <summary>Checks the printed values of a report set up by SetUpChoices; false for the others.</summary>
        static bool CheckedChoice(string dll, string text, List<double> days)
        {
            switch (dll)
            {
                case "rptKentuckyMOR_CoverPage.dll":
                    // The month's wash water as a percentage of its raw water.
                    double wash = Enumerable.Range(1, 31).Select(Wash).Sum();
                    Assert.Contains("BackwashPercent = " + (wash / days.Sum() * 100).ToString("0.0"), text);
                    return true;
                case "rptGeorgia_MOR_Part3.dll":
                    // The days with data, the ones under 0.3 and over 1.
                    Assert.Contains("Count = " + days.Count, text);
                    Assert.Contains("NumLT = " + days.Count(v => v < 0.3), text);
                    return true;
                case "rptKentuckyMOR_PlantSummarySheet.dll":
                    Assert.Equal(days.Sum(), Printed(text, "FlowTotalGal"));
                    Assert.Equal(days.Max(), Printed(text, "GPDMax"));
                    Assert.Equal(days.Count, Printed(text, "NumDaysOper"));
                    return true;
                case "rptKentuckyMOR_SummarySheet.dll":
                    // Page 7's days with a residual and the month's least free residual.
                    Assert.Equal(days.Count, Printed(text, "NumDays"));
                    Assert.Equal(days.Min(), Printed(text, "MonFreeMin"));
                    return true;
                case "rptLimitReport.dll":
                    // Its maximum, and each whole week of March (Sunday to Saturday) short of the 8 samples, with its 7 days;
                    // its end date the last day of its one month (frmGeneralProperties' Months), the last its rows read.
                    Assert.Contains("Description = Maximum | ShowBegin = 0 | Sample = " + days.Max(), text);
                    Assert.Equal(20260331, Printed(text, "EndDate"));
                    Assert.Equal(new[] { "20260307", "20260314", "20260321", "20260328" }, text.Split('\n').Where(l => l.Contains("CustomEx = ** | Ex = 7 |")).Select(l => Printed(l, "ExDate").ToString()));
                    return true;
                case "rptBioApp.dll":
                    // A row an application at the site: trips x amount, and the wet tons.
                    var rows = text.Split('\n').Where(l => l.Contains("Site = " + Site + " |")).ToList();
                    Assert.Equal(Applications.Length, rows.Count);
                    for (int i = 0; i < rows.Count; i++)
                    {
                        Assert.Equal(Applications[i].trips * Applications[i].applied, Printed(rows[i], "AppSum"));
                        Assert.Equal(Applications[i].trips * Applications[i].tons, Printed(rows[i], "WetTons"));
                    }
                    return true;
                case "rptVirginia_NutrientExchAgg.dll":
                    // The month's loads: each day's concentration (mg/l) x flow (MGD) x 8.3438 lb, rounded, summed.
                    Func<Func<int, double>, double> load = c => Enumerable.Range(1, 31)
                        .Sum(d => Math.Round(Math.Round(c(d), 2) * Math.Round(OutfallFlow(d), 2) * 8.3438, MidpointRounding.AwayFromZero));
                    Assert.Equal(load(Nitrogen), Printed(text, "MonLoadN"));
                    Assert.Equal(load(Phosphorus), Printed(text, "MonLoadP"));
                    return true;
                case "rptPennsylvania_SDWAS.dll":
                    // Samples taken, those under 0.02 and their average.
                    Assert.Equal(days.Count, Printed(text, "RoutineTaken"));
                    Assert.Equal(days.Count(v => v < 0.02), Printed(text, "PosRoutine"));
                    Assert.Equal(days.Average(), Printed(text, "AvgResult"));
                    return true;
                case "rptPennsylvania_SDWA1.dll":
                    // A row a day: its least reading (6 o'clock's).
                    var results = text.Split(new[] { "\n", " | " }, StringSplitOptions.None).Where(i => i.StartsWith("Result = ")).Select(i => i.Substring(9));
                    Assert.Equal(Enumerable.Range(1, 31).Select(d => (Chlorine(d) + 1).ToString("0.00")), results);
                    return true;
                case "rptPennsylvania_SDWA4.dll":
                    // The contaminant's result on the sample date.
                    Assert.Equal(days[14], Printed(text, "Result"));
                    return true;
                case "rptPennsylvania_SDWA_PbCu.dll":
                    // Lead and copper: samples in the period and their 90th percentile (nearest rank); copper's, under
                    // its action level, not flagged.
                    Func<List<double>, double> pct90 = v => v.OrderBy(x => x).ElementAt((int)Math.Ceiling(0.9 * v.Count) - 1);
                    Assert.Equal(days.Count, Printed(text, "CountPb"));
                    Assert.Equal(days.Count, Printed(text, "CountMax"));
                    Assert.Equal(pct90(days), Printed(text, "Pb90"));
                    Assert.Equal(pct90(Enumerable.Range(1, 31).Select(Copper).ToList()), Printed(text, "Cu90"));
                    Assert.Equal("CuEx = ", text.Split('\n').Single(l => l.StartsWith("CuEx = ")));
                    return true;
                case "rptWisconsin_WasteDischLongForm.dll":
                    // The days over its daily maximum limit, flagged with the weekly average off.
                    Assert.Equal("C1.DMaxEx = " + days.Count(v => v > 1500), text.Split('\n').Single(l => l.StartsWith("C1.DMaxEx = ")));
                    return true;
            }
            return false;
        }

        // The limit report over two months (frmGeneralProperties' Months) of an hourly L:P read at 6 and 18 o'clock, with
        // frmLimits' 2 samples "per day (hourly data)": 10 April, read at 6 only, is the one day short, with its 1 sample.
        [Fact]
        public void TheLimitReportNamesTheDayShortOfHourlySamplesInItsSecondMonth()
        {
            var db = Database.Shared.EnterMonth();
            ErrorHandler.LastErrorDateTime = DateTime.MinValue;
            string text = Database.OnSta(() =>
            {
                EnterLP(db, Database.Loc, "Total Chlorine", "mg/l", Chlorine, 4, 6, 18);
                for (int d = 1; d <= 30; d++)
                    foreach (int h in d == 10 ? new[] { 6 } : new[] { 6, 18 })
                        Assert.True(dataData.UpdateItem(db.Facility, Database.Loc, "Total Chlorine", Database.Month.AddMonths(1).AddDays(d - 1).AddHours(h).AddMilliseconds(1), new TypedData(Chlorine(d))));
                var report = baseReport.GetReportInstance("rptLimitReport.dll");
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                report.CreateNewFLPNode(new FLP());
                report.AddFLPToReportSource(new FLP(db.Facility, Database.Loc, "Total Chlorine"), -1);
                report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText = "2";
                report.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section/RequiredSamples").InnerText = "2";
                report.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section/SamplePeriods").InnerText = "per day (hourly data)";
                report.SaveReportSource();
                ReportMap map = null;
                Assert.Empty(Ui.Run(() => map = report.GetReportMap(Database.Month, DateTime.Today)));
                Assert.NotEmpty(map.Variables);
                return Preview(map, print => Assert.Empty(Ui.Run(print)));
            });
            Assert.Equal(new[] { "1 on 20260410" }, text.Split('\n').Where(l => l.Contains("CustomEx = ** | Ex = ")).Select(l => Printed(l, "Ex") + " on " + Printed(l, "ExDate")));
        }

        // The hourly check of one month, May, whose first day is read at 6 only: that day is short, with its 1 sample.
        [Fact]
        public void TheLimitReportNamesItsFirstDayShortOfHourlySamples() =>
            Assert.Equal(new[] { "1 on 20260501" }, ShortPeriods("Residual Day", true, Hours(new DateTime(2026, 5, 1), 31, 1), new DateTime(2026, 5, 1), 1, 2, "per day (hourly data)"));

        // The hourly check of December and January: 10 January, read at 6 only, is the one day short, with its 1 sample.
        [Fact]
        public void TheLimitReportNamesTheDayShortOfHourlySamplesAfterTheYearEnd() =>
            Assert.Equal(new[] { "1 on 20260110" }, ShortPeriods("Residual Year", true, Hours(new DateTime(2025, 12, 1), 31, 0).Concat(Hours(new DateTime(2026, 1, 1), 31, 10)),
                new DateTime(2025, 12, 1), 2, 2, "per day (hourly data)"));

        // Three samples a quarter over six months from April: April to June holds 2 (5 April and 5 May), short, named
        // by its last sample; July to September, the last quarter, is not whole.
        [Fact]
        public void TheLimitReportNamesTheQuarterShortOfSamples() =>
            Assert.Equal(new[] { "2 on 20260505" }, ShortPeriods("Residual Quarter", false, new[] { 4, 5, 7, 8 }.Select(m => new DateTime(2026, m, 5)),
                new DateTime(2026, 4, 1), 6, 3, "per quarter"));

        // Two samples a half year over twelve months from April: April to September holds 1 (5 April), short; October
        // to March, the last, is not whole.
        [Fact]
        public void TheLimitReportNamesTheHalfYearShortOfSamples() =>
            Assert.Equal(new[] { "1 on 20260405" }, ShortPeriods("Residual Half", false, new[] { 4, 10, 11, 12 }.Select(m => new DateTime(2026, m, 5)),
                new DateTime(2026, 4, 1), 12, 2, "per six months"));

        // Four samples a quarter over six months from November: November to January holds 3, short, named by 5 January;
        // February to April, the last quarter, is not whole.
        [Fact]
        public void TheLimitReportNamesTheQuarterShortOfSamplesAcrossTheYearEnd() =>
            Assert.Equal(new[] { "3 on 20270105" }, ShortPeriods("Residual Winter", false, new[] { 11, 12, 13, 14, 15 }.Select(m => new DateTime(2026, 11, 5).AddMonths(m - 11)),
                new DateTime(2026, 11, 1), 6, 4, "per quarter"));

        // The limit report of SetUpChoices (8 samples a week) fetched twice on one plug-in, as Produce Reports fetches again
        // on the report it holds: the second print's ExTotal counts its own four short weeks, not the first fetch's too.
        [Fact]
        public void TheLimitReportCountsItsExceedancesOncePerFetch()
        {
            var db = Database.Shared.EnterMonth();
            ErrorHandler.LastErrorDateTime = DateTime.MinValue;
            string text = Database.OnSta(() =>
            {
                var report = baseReport.GetReportInstance("rptLimitReport.dll");
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                report.CreateNewFLPNode(new FLP());
                report.AddFLPToReportSource(new FLP(db.Facility, Database.Loc, Database.Par), -1);
                SetUpChoices("rptLimitReport.dll", report, db);
                report.SaveReportSource();
                ReportMap map = null;
                Assert.Empty(Ui.Run(() => { report.GetReportMap(Database.Month, DateTime.Today); map = report.GetReportMap(Database.Month, DateTime.Today); }));
                return Preview(map, print => Assert.Empty(Ui.Run(print)));
            });
            Assert.Equal(4, Printed(text, "ExTotal"));
        }

        // Readings at 6 and 18 o'clock on `days` days from `first`, the day `shortDay` at 6 only.
        static IEnumerable<DateTime> Hours(DateTime first, int days, int shortDay) =>
            Enumerable.Range(1, days).SelectMany(d => (d == shortDay ? new[] { 6 } : new[] { 6, 18 }).Select(h => first.AddDays(d - 1).AddHours(h).AddMilliseconds(1)));

        // The limit report over `months` months from `month` (frmGeneralProperties' Months) of an L:P of its own, hourly or
        // daily, holding `readings`, with frmLimits' `required` samples `period`: each period it names short, as "count on date".
        static string[] ShortPeriods(string par, bool hourly, IEnumerable<DateTime> readings, DateTime month, int months, int required, string period)
        {
            var db = Database.Shared.EnterMonth();
            ErrorHandler.LastErrorDateTime = DateTime.MinValue;
            string text = Database.OnSta(() =>
            {
                if (hourly)
                    EnterLP(db, Database.Loc, par, "mg/l", Chlorine, 4, 6, 18);
                else
                    EnterLP(db, Database.Loc, par, "mg/l", Chlorine);
                foreach (DateTime t in readings)
                    Assert.True(dataData.UpdateItem(db.Facility, Database.Loc, par, t, new TypedData(1.0)));
                var report = baseReport.GetReportInstance("rptLimitReport.dll");
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                report.CreateNewFLPNode(new FLP());
                report.AddFLPToReportSource(new FLP(db.Facility, Database.Loc, par), -1);
                report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/Months").InnerText = months.ToString();
                report.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section/RequiredSamples").InnerText = required.ToString();
                report.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section/SamplePeriods").InnerText = period;
                report.SaveReportSource();
                ReportMap map = null;
                Assert.Empty(Ui.Run(() => map = report.GetReportMap(month, DateTime.Today)));
                return Preview(map, print => Assert.Empty(Ui.Run(print)));
            });
            return text.Split('\n').Where(l => l.Contains("CustomEx = ** | Ex = ")).Select(l => Printed(l, "Ex") + " on " + Printed(l, "ExDate")).ToArray();
        }
    }
}
