using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class ReportPluginTests
    {
        static readonly string Out = Path.GetDirectoryName(typeof(baseReport).Assembly.Location), RptDll = Path.Combine(Out, "rpt_dll");

        // Plug-ins whose printed values this test can't tie to the entered month, with the reason: they run their
        // job unpointed.
        static readonly Dictionary<string, string> NotComputed = new[]
        {
            ("a form of typed entries only (its pages and verify page: information, questions, well readings, contacts, checks, exceedances), it reads no L:P, sample or linked report",
                "Bellanex_SWTR_Submittal Bellanex_SWTR_Supplemental Georgia_GroundwaterWithdrawal2 IxletecMOR_5109A IxletecMOR_5109B KentuckyMOR_AnnualData KentuckyMOR_Page9IndividualTurbidity NewJersey_DMR_Submit"),
            ("pretreatment report: prints industries' sampling points (LocType PreSampPoint), their samples and limits; a wastewater (WAS) install, as the tests' licence is, refuses that location type (dataLocationEx: \"PickList type PreSampPoint not supported in Type WAS\"): only a pretreatment (PRE) install holds them", "PREIndustry PRESNC PRESampling PRESurcharge"),
            ("pretreatment report: its values computed from entered samples are checked in PretreatmentReportTests, on a PRE install of its own (the tests' licence db is WAS)", "PRELimit"),
        }.SelectMany(g => g.Item2.Split(' ').Select(r => new { dll = "rpt" + r + ".dll", why = g.Item1 })).ToDictionary(r => r.dll, r => r.why);

        public static IEnumerable<object[]> Plugins => Directory.GetFiles(RptDll, "*.dll").Select(Path.GetFileName).OrderBy(f => f).Select(f => new object[] { f });

        // Each plug-in's job as the host runs it: created (frmCreateReport's path), set up in frmSetupFrame
        // (every page writes its controls back, Save), reopened by ID, its map fetched and printed through
        // ReportPrintEngine; the List & Label stand-in's preview text holds the report's own variables and rows, and,
        // its data pointed at a month entered through the data classes, a value computed from that month.
        [Theory, MemberData(nameof(Plugins))]
        public void AReportIsCreatedSetUpAndPrinted(string dll)
        {
            var db = Database.Shared.EnterMonth();
            // The program drops an error box that follows another within a second: each case sees its own.
            ErrorHandler.LastErrorDateTime = DateTime.MinValue;
            string tmp = Path.GetTempPath();
            var before = Directory.GetFiles(tmp, "~LL*.txt");
            Action<List<string>> noBox = seen => Assert.True(!seen.Any(w => w.StartsWith("unexpected")), string.Join("\n", seen) + "\n" + ErrorHandler.LastError);
            Database.OnSta(() =>
            {
                var report = baseReport.GetReportInstance(dll);
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                // Its data pointed at Effluent:Flow: a list-style report's section added as its setup adds one, every
                // F:L:P node of its source (FLP, C1..Cn, Sections/Section, C1.FacName, TurbidityLocName...) set, and
                // a DMR column's unset statistic made the monthly "Average" (one of ReportingFormula.ReportFormulaNames).
                bool pointed = !NotComputed.ContainsKey(dll);
                if (pointed && report.CreateNewFLPNode(new FLP()) != null) report.AddFLPToReportSource(new FLP(db.Facility, Database.Loc, Database.Par), -1);
                foreach (XmlElement node in report.ReportSource.SelectNodes(pointed ? "//*[not(*)]" : "/.."))
                {
                    string name = node.LocalName.Split('.').Last();
                    if (name.StartsWith("Include")) continue;   // IncludeFacName...: a flag, not a name
                    if (name.EndsWith("FacName")) node.InnerText = db.Facility;
                    if (name.EndsWith("LocName")) node.InnerText = Database.Loc;
                    if (name.EndsWith("ParName")) node.InnerText = Database.Par;
                    if (name == "Formula" && node.InnerText == "") node.InnerText = "Average";
                }
                // 104's General Information names a hauler, set up as its Setup window adds one.
                if (report.ReportSource.SelectSingleNode("//GeneralInformation[HaulerName and CostPerGallon]") is XmlNode info)
                {
                    if (!new dataHauler(db.Facility).CheckIfDuplicate("Valley Septic", db.FacDir)) Assert.True(new dataHauler(db.Facility).AddHauler("Valley Septic", db.FacDir, "1 Mill Road"));
                    info["HaulerName"].InnerText = "Valley Septic";
                    info["CostPerGallon"].InnerText = "0.05";
                }
                var domain = EnterDomainData(dll, report, db);
                if (pointed) SetUpChoices(dll, report, db);
                report.SaveReportSource();
                int id = report.ReportID;
                var reports = new ReportCollection();
                reports.Add(new ReportItem(id, db.Facility, report.ReportName, report.ReportDesc, dll));
                string saved = null;
                noBox(Ui.Run(() =>
                {
                    using (var frame = new frmSetupFrame(db.Facility, reports))
                    {
                        frame.Show();
                        Application.DoEvents();
                        ((List<baseReportDialog>)Ui.Field(frame, "_dialogs")).ForEach(page => page.IsDirty = true);
                        Ui.Click(frame, "btnSave_Click");
                        saved = ((baseReport)Ui.Field(frame, "_report")).ReportSource.OuterXml;
                    }
                }));
                var again = baseReport.GetReportInstance(dll);
                again.Init(id);
                Assert.Equal(saved, again.ReportSource.OuterXml);
                ReportMap map = null;
                noBox(Ui.Run(() => map = again.GetReportMap(Database.Month, DateTime.Today)));
                Assert.NotEmpty(map.Variables);
                // The templates lie in lst\ beside the programs (the test host is elsewhere).
                map.SetLSTPath(Path.Combine(Out, "lst", Path.GetFileName(map.LSTPath)));
                noBox(Ui.Run(() => { using (var engine = new ReportPrintEngine()) engine.PrintReports(new List<ReportMap> { map }); }));
                // The preview text of this job (other test runs may print beside it).
                string job = "[Job] " + Path.GetFileName(map.LSTPath), file = Directory.GetFiles(tmp, "~LL*.txt").Except(before)
                    .FirstOrDefault(f => { try { return File.ReadAllText(f).Contains(job); } catch (IOException) { return false; } }), text = file == null ? "" : File.ReadAllText(file);
                if (file != null) File.Delete(file);
                foreach (LLDataItem v in map.Variables.Concat(map.Fields.SelectMany(page => page.SelectMany(row => row))))
                    Assert.Contains(v.Name + " = " + v.Value, text);
                // Values computed from the entered month: its average, total, maximum or minimum.
                var days = Enumerable.Range(1, 31).Select(Database.Value).ToList();
                var printed = new HashSet<double>(text.Split(new[] { "\n", " | " }, StringSplitOptions.None).Select(l => l.Split(new[] { " = " }, 2, StringSplitOptions.None).Last().Replace(",", "").Trim())
                    .Select(v => double.TryParse(v, out double d) ? d : double.NaN));
                if (domain != null) domain(text);
                else if (pointed && !CheckedChoice(dll, text, days)) Assert.True(new[] { days.Average(), days.Sum(), days.Max(), days.Min() }.Any(printed.Contains), text);
                return 0;
            });
        }
    }
}
