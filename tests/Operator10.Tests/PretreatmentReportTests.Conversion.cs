using System.Xml;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class PretreatmentReportTests
    {
        // A report page of the old version, converted as the database update converts it (Init, then ConvertReport with
        // the page's old settings rows): its comment switch and months land in the nodes the report and its pages read.
        [Theory]
        [InlineData("rptPREIndustry.dll", null)]
        [InlineData("rptPRESampling.dll", "3")]
        [InlineData("rptPRELimit.dll", "3")]
        public void AnOldPageKeepsItsCommentAndMonthSettings(string dll, string months)
        {
            var old = new RptSrcRecColl();
            foreach (var (name, value) in new[] { ("tRemark_", "0"), ("tMonths", "3"), ("tSections", "1"), ("_Location.001", "Outfall 1") })
                old.Add(new RptSrcRec(name, "", "", value));
            var report = baseReport.GetReportInstance(dll);
            report.AssignedFacility = Database.Shared.Facility;
            report.Init(int.MinValue);
            Assert.True(report.ConvertReport(Database.Shared.Facility, old));
            XmlNode properties = report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
            Assert.Equal("0", properties.SelectSingleNode("AllowComment").InnerText);
            if (months != null)
                Assert.Equal(months, properties.SelectSingleNode("Months").InnerText);
        }
    }
}
