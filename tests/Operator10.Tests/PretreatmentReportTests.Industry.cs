using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class PretreatmentReportTests
    {
        // The industry report on "Acme Plating" (EnterSamples: the industry and its sampling point "Outfall 1"), its labor
        // schedules entered in the industry list's Labor dialog: each schedule prints its working days as the template's
        // Monday-to-Sunday cells ("X" a day worked), its shifts with two decimals; the industry's sampling points are listed.
        [Fact]
        public void TheIndustryReportListsTheIndustrysScheduleAndSamplingPoints() => OnSamples("industry", fac =>
        {
            // As the industry grid's Labor button opens it (dataPreIndustry.grid_ZendeLia_OnButtonClick): two schedules added
            // as the grid adds rows, then OK.
            DataRow industry = new dataPreIndustry(fac).FetchPatchedData().Select("IndustryName = 'Acme Plating'").Single();
            using (var labor = new IndustryLabor(industry))
                Assert.Equal(new[] { "IndustryLabor" }, Ui.Run(() => labor.ShowDialog(), (f => f is IndustryLabor, f =>
                {
                    var table = (DataTable)labor.zendeLiaGrid1.ZendeLia_BindingSource.DataSource;
                    foreach (var (name, days, shifts) in new[] { ("Day", "12345", 2.5), ("Weekend", "67", 1.0) })
                    {
                        DataRow row = table.NewRow();
                        Ui.Call(labor, "zendeLiaGrid1_ZendeLia_VerifyDataRow", labor.zendeLiaGrid1, new RowEventArgs(row, false, true, false, false));
                        row["Text1"] = name;
                        row["Double1"] = shifts;
                        foreach (char d in days) row["Day" + d] = true;
                        table.Rows.Add(row);
                    }
                    // OK as a click on the strip raises it (Mono's PerformClick raises only the button's Click).
                    Ui.Call(labor.btnOk.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(labor.btnOk));
                })));

            // The industry chosen as the setup window's Add button chooses one (the report lists industries: their picker).
            string text = Print("rptPREIndustry.dll", fac, report =>
            {
                report.SaveReportSource();
                var reports = new ReportCollection();
                reports.Add(new ReportItem(report.ReportID, fac, report.ReportName, report.ReportDesc, "rptPREIndustry.dll"));
                using (var frame = new frmSetupFrame(fac, reports))
                {
                    frame.Show();
                    Application.DoEvents();
                    Assert.Equal(new[] { "frmPickList" }, Ui.Run(() => Ui.Click(frame, "btnAddSection_Click"), (f => f is frmPickList, f =>
                    {
                        var grid = ((frmPickList)f).c1TrueDBGrid1;
                        for (int i = 0; i < 100 && (grid.ZendeLia_BindingSource?.List == null || !grid.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                        grid.SelectMultiple(new[] { grid.ZendeLia_BindingSource.List.Cast<DataRowView>().ToList().FindIndex(r => (string)r["IndustryName"] == "Acme Plating") });
                        ((frmPickList)f).OK_Click(f, EventArgs.Empty);
                    })));
                    Ui.Click(frame, "btnSave_Click");
                    report.ReportSource.LoadXml(((baseReport)Ui.Field(frame, "_report")).ReportSource.OuterXml);
                }
            });
            Assert.Contains("IndustryHeader = Acme Plating - Acme Plating Co. | FacName = Main Plant", text);
            Assert.Contains("Labor.Days = X,X,X,X,X,, | Labor.Employees = 2.50 | Labor.Schedule = Day", text);
            Assert.Contains("Labor.Days = ,,,,,X,X | Labor.Employees = 1.00 | Labor.Schedule = Weekend", text);
            Assert.Contains("Sampling.Name = Outfall 1", text);
            Assert.DoesNotContain("LineType = 10 ", text);
        });
    }
}
