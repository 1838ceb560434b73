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
            ("pretreatment report: its values computed from entered samples are checked in PretreatmentReportTests, on a PRE install of its own (the tests' licence db is WAS)", "PRELimit PREIndustry PRESNC PRESampling PRESurcharge"),
        }.SelectMany(g => g.Item2.Split(' ').Select(r => new { dll = "rpt" + r + ".dll", why = g.Item1 })).ToDictionary(r => r.dll, r => r.why);

        /// <summary>
        /// Prints the map as the host prints it, through `print` (its templates lie in lst\ beside the programs, the test host
        /// being elsewhere), and returns this job's preview text from the List &amp; Label stand-in ("" when none was written).
        /// </summary>
        internal static string Preview(ReportMap map, Action<Action> print)
        {
            var before = Directory.GetFiles(Path.GetTempPath(), "~LL*.txt");
            map.SetLSTPath(Path.Combine(Out, "lst", Path.GetFileName(map.LSTPath)));
            print(() => { using (var engine = new ReportPrintEngine()) engine.PrintReports(new List<ReportMap> { map }); });
            // The preview text of this job (other test runs may print beside it).
            string job = "[Job] " + Path.GetFileName(map.LSTPath), file = Directory.GetFiles(Path.GetTempPath(), "~LL*.txt").Except(before)
                .FirstOrDefault(f => { try { return File.ReadAllText(f).Contains(job); } catch (IOException) { return false; } }), text = file == null ? "" : File.ReadAllText(file);
            if (file != null) File.Delete(file);
            return text;
        }

        // A map whose rows come in two field groups, as a plug-in adds them page by page (AddFieldsRow): the host
        // prints every row of each group, the second group's from its first row.
        [Fact]
        public void EveryRowOfEveryFieldGroupIsPrinted()
        {
            _ = Database.Shared;
            string text = Database.OnSta(() =>
            {
                var map = new ReportMap("Field groups");
                map.SetLSTPath("rptAlabamaDMR.lst");
                var variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
                variables.Add(new LLDataItem("Title", "Field groups"));
                map.AddVariables(variables);
                foreach (int page in new[] { 1, 2 })
                    foreach (int row in new[] { 1, 2 })
                    {
                        var fields = new LLDataItemCollection(LLDataItemCollectionType.Fields);
                        fields.Add(new LLDataItem("Cell", $"group {page} row {row}"));
                        map.AddFieldsRow(page, fields);
                    }
                return Preview(map, print => print());
            });
            foreach (string cell in new[] { "group 1 row 1", "group 1 row 2", "group 2 row 1", "group 2 row 2" })
                Assert.Contains("Cell = " + cell, text);
        }

        // Two reports sent to the printer (PRN in the output dialog), the first of which prints nothing, its template
        // missing: the printer gets the pages the second report added, whatever the first added.
        [Fact]
        public void AReportAfterOneThatPrintedNothingReachesThePrinter()
        {
            _ = Database.Shared;
            var before = Directory.GetFiles(Path.GetTempPath(), "~LL*.prn");
            var seen = Database.OnSta(() =>
            {
                using (var owner = new Form())
                {
                    var maps = new[] { "rptMissing.lst", "rptAlabamaDMR.lst" }.Select(lst =>
                    {
                        var map = new ReportMap(lst);
                        map.SetLSTPath(Path.Combine(Out, "lst", lst));
                        var variables = new LLDataItemCollection(LLDataItemCollectionType.Variables);
                        variables.Add(new LLDataItem("Title", lst));
                        map.AddVariables(variables);
                        map.SetWindowHandle(owner.Handle);
                        return map;
                    }).ToList();
                    return Ui.Run(() => { using (var engine = new ReportPrintEngine()) engine.PrintReports(maps); },
                        (f => f.Text == "Output Options", f => { f.Controls.OfType<ComboBox>().Single().SelectedItem = "PRN"; f.DialogResult = DialogResult.OK; }),
                        (Ui.IsMessage, f => f.Close()));
                }
            });
            Assert.Contains(seen, s => s.Contains("Cannot find the template file"));
            string file = Directory.GetFiles(Path.GetTempPath(), "~LL*.prn").Except(before).Single(), printed = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains("Title = rptAlabamaDMR.lst", printed);
        }

        // Plug-ins whose verify forms (NotVerified) or export (NotExported) this test can't run, with the reason.
        static readonly Dictionary<string, string> NotVerified = "rptKentuckyMOR_Page10ChloriteChlorine.dll rptKentuckyMOR_SummarySheet.dll".Split(' ').ToDictionary(r => r, r =>
            "its verify form reads its ReportSource in Shown, which frmReportVerify's LoadFromReportMap fills after StripVerifyForms sets Visible; Mono raises Shown right there (.NET queues it), so the form finds an empty source"),
            NotExported = new Dictionary<string, string>();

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
                // Its verify forms, as frmReportVerify shows them (each loaded from the map) and OK saves them back.
                if (!NotVerified.ContainsKey(dll)) noBox(Ui.Run(() => { using (var verify = new frmReportVerify(again, map)) { verify.Show(); Ui.Click(verify, "btnOK_Click"); } }));
                string text = Preview(map, print => noBox(Ui.Run(print)));
                foreach (LLDataItem v in map.Variables.Concat(map.Fields.SelectMany(page => page.SelectMany(row => row))))
                    Assert.Contains(v.Name + " = " + v.Value, text);
                // Values computed from the entered month: its average, total, maximum or minimum.
                var days = Enumerable.Range(1, 31).Select(Database.Value).ToList();
                var printed = new HashSet<double>(text.Split(new[] { "\n", " | " }, StringSplitOptions.None).Select(l => l.Split(new[] { " = " }, 2, StringSplitOptions.None).Last().Replace(",", "").Trim())
                    .Select(v => double.TryParse(v, out double d) ? d : double.NaN));
                if (domain != null) domain(text);
                else if (pointed && !CheckedChoice(dll, text, days)) Assert.True(new[] { days.Average(), days.Sum(), days.Max(), days.Min() }.Any(printed.Contains), text);
                // Its export for the month, as frmProduceReports runs it (fetch, export ticked, Export): the written file holds
                // a value of the map.
                if (!again.CanExport || NotExported.ContainsKey(dll)) return 0;
                userVars.dbName = db.DataDb;
                userVars.StoragePath = Path.Combine(Database.Folder, "storage");
                string folder = null;
                DateTime start = DateTime.Now;
                using (var produce = new frmProduceReports(new[] { id }))
                    noBox(Ui.Run(() => produce.ShowDialog(),
                        (f => f is frmProduceReports, f => { ((Control)Ui.Field(f, "atbReportDate")).Text = Database.Month.ToShortDateString(); Ui.Click(f, "atbReportDate_Validated"); Ui.Click(f, "btnFetchData_Click"); }),
                        (f => f is frmProduceReports && ((List<ReportPrintItem>)Ui.Field(f, "_reports")).Single().ReportMap != null, f =>
                        {
                            map = ((List<ReportPrintItem>)Ui.Field(f, "_reports")).Single().ReportMap;
                            ((CheckBox)Ui.Field(f, "chkExportAll")).Checked = true;
                            Ui.Click(f, "chkExportAll_Click");
                            Ui.Click(f, "btnExport_Click");
                        }),
                        (f => f is CyvaRix.frmReportExport, f => { folder = ((CyvaRix.frmReportExport)f).lnkReportExportLocation.Text; f.Close(); }),
                        (f => f is frmProduceReports && folder != null, f => f.Close())));
                string written = string.Concat(Directory.GetFiles(folder).Where(f => File.GetLastWriteTime(f) >= start).Select(File.ReadAllText));
                Assert.True(map.Variables.Concat(map.Fields.SelectMany(page => page.SelectMany(row => row))).Any(v => $"{v.Value}".Trim().Length > 2 && written.Contains($"{v.Value}".Trim())), folder + "\n" + written);
                // Wisconsin's, the contact address its setup entered (SetUpChoices).
                if (dll == "rptWisconsin_WasteDischLongForm.dll") Assert.Contains("<Address>" + ContactAddress + "</Address>", written);
                return 0;
            });
        }
    }
}
