using System.Data;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public class ReportTests
    {
        // The host's path (frmCreateReport.GetNewReportByEditor): load the plug-in from rpt_dll,
        // give it the facility, start a new source and save it; the saved report opens again by ID.
        [Fact]
        public void AReportPlugInIsCreatedSavedAndReopened()
        {
            var db = Database.Shared;
            int id = Database.OnSta(() =>
            {
                var report = baseReport.GetReportInstance("rptPennsylvania_SDWAS.dll");
                Assert.NotNull(report);
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                report.SaveReportSource();
                return report.ReportID;
            });
            Assert.True(id > 0);
            Database.OnSta(() =>
            {
                var again = baseReport.GetReportInstance("rptPennsylvania_SDWAS.dll");
                again.Init(id);
                Assert.Equal(db.Facility, again.AssignedFacility);
                return 0;
            });
        }
    }
}
