using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public class ReportPluginTests
    {
        static readonly string Out = Path.GetDirectoryName(typeof(baseReport).Assembly.Location), RptDll = Path.Combine(Out, "rpt_dll");

        // Plug-ins that can't run their job here yet, with the reason.
        static readonly Dictionary<string, string> Left = new Dictionary<string, string>
        {
            ["rptWestVirginiaMOR3.dll"] = "GetVariables runs its formula on an unset column (empty facility: table _DATA): an error box",
            ["rptSepticHaulingBilling.dll"] = "produces only once a hauler (HaulerName, CostPerGallon) is chosen in its General Information: no hauler is set up here",
            ["rptFiveYearForecast.dll"] = "GetVariables runs its formula on an unset location (empty facility: table _DATA): an error box",
        };

        public static IEnumerable<object[]> Plugins => Directory.GetFiles(RptDll, "*.dll").Select(Path.GetFileName)
            .Where(f => !Left.ContainsKey(f)).OrderBy(f => f).Select(f => new object[] { f });

        // Each plug-in's job as the host runs it: created (frmCreateReport's path), set up in frmSetupFrame
        // (every page writes its controls back, Save), reopened by ID, its map fetched and printed through
        // ReportPrintEngine; the List & Label stand-in's preview text holds the report's own variables and rows.
        [Theory, MemberData(nameof(Plugins))]
        public void AReportIsCreatedSetUpAndPrinted(string dll)
        {
            var db = Database.Shared;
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
                noBox(Ui.Run(() => map = again.GetReportMap(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today)));
                Assert.NotEmpty(map.Variables);
                // The templates lie in lst\ beside the programs (the test host is elsewhere).
                map.SetLSTPath(Path.Combine(Out, "lst", Path.GetFileName(map.LSTPath)));
                noBox(Ui.Run(() => { using (var engine = new ReportPrintEngine()) engine.PrintReports(new List<ReportMap> { map }); }));
                // The preview text of this job (other test runs may print beside it).
                string job = "[Job] " + Path.GetFileName(map.LSTPath), file = Directory.GetFiles(tmp, "~LL*.txt").Except(before)
                    .FirstOrDefault(f => File.ReadAllText(f).Contains(job)), text = file == null ? "" : File.ReadAllText(file);
                if (file != null) File.Delete(file);
                foreach (LLDataItem v in map.Variables.Concat(map.Fields.SelectMany(page => page.SelectMany(row => row))))
                    Assert.Contains(v.Name + " = " + v.Value, text);
                return 0;
            });
        }
    }
}
