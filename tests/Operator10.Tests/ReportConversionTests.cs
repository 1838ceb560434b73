using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// A report page of the old version, converted as the database update (Update_2400) converts it: a new source (Init), then
    /// ConvertReport with the page's old settings rows. Each case: the old rows ("name=value;..."), the node of the new source
    /// the report and its setup pages read the setting from, and the value that must land there.
    /// </summary>
    public class ReportConversionTests
    {
        [Theory]
        // 001-045
        [InlineData("rptBioApp.dll", "nOrderBy=2", "CyvaRix/Data/GeneralInformation/GroupBy", "2")]
        [InlineData("rptBioApp.dll", "tMonths=3", "CyvaRix/Data/GeneralInformation/MonthsReported", "3")]
        [InlineData("rptBioApp.dll", "_Format=%.2f", "CyvaRix/Data/GeneralInformation/DecimalPrecision", "2")]
        [InlineData("rptBioApp.dll", "tName=Land Application", "CyvaRix/Data/GeneralProperties/ReportTitle", "Land Application")]
        [InlineData("rptBioApp.dll", "tNumPage=5", "CyvaRix/Data/GeneralProperties/BeginningPageNum", "5")]
        [InlineData("rptBioApp.dll", "_Remark=Hauled by truck", "CyvaRix/Data/GeneralProperties/Comment", "Hauled by truck")]
        // 046-090
        [InlineData("rptBioLimit.dll", "tName=Sludge Sites;tSections=0", "CyvaRix/Data/GeneralProperties/ReportTitle", "Sludge Sites")]
        [InlineData("rptBioLimit.dll", "_Remark=Limed;tSections=0", "CyvaRix/Data/GeneralProperties/Comment", "Limed")]
        [InlineData("rptBioLimit.dll", "_Format=%.2f;tSections=0", "CyvaRix/Data/Reporting/DecimalPrecision", "2")]
        [InlineData("rptBioNutrient.dll", "tName=Sludge Sites;tSections=0", "CyvaRix/Data/GeneralProperties/ReportTitle", "Sludge Sites")]
        [InlineData("rptBioNutrient.dll", "_Remark=Limed;tSections=0", "CyvaRix/Data/GeneralProperties/Comment", "Limed")]
        [InlineData("rptBioNutrient.dll", "_Format=%.2f;tSections=0", "CyvaRix/Data/Reporting/DecimalPrecision", "2")]
        [InlineData("rptMichiganMOR_WTP.dll", "tPercent=80", "CyvaRix/Data/GeneralProperties/PageSizePercent", "80")]
        [InlineData("rptTennesseeDMR.dll", "tFormTitle=37243", "CyvaRix/Data/GeneralInformation/DMRZipCode", "37243")]
        [InlineData("rptTennesseeDMR.dll", "tR1.Units1=MGD", "CyvaRix/Data/Sections/Section/Units1/UnitsSample", "MGD")]
        [InlineData("rptIxletec_ChemicalSSR.dll", "tSections=1;_Location.001=Effluent;_Parameter.001=Flow", "CyvaRix/Data/Sections/Section/FacName", "Main Plant")]
        [InlineData("rptPREIndustry.dll", "tRemark_=0;tSections=1;_Location.001=Outfall 1", "CyvaRix/Data/GeneralProperties/AllowComment", "0")]
        // 091-139
        [InlineData("rptNorthCarolina_Effluent.dll", "_C1.Format=F0;_C2.Location=Effluent;_C2.Parameter=Flow;_C2.Format=F2", "CyvaRix/Data/Column1/Decimal", "2")]
        [InlineData("rptPRESampling.dll", "tRemark_=0;tMonths=3;tSections=1;_Location.001=Outfall 1", "CyvaRix/Data/GeneralProperties/AllowComment", "0")]
        [InlineData("rptPRESampling.dll", "tRemark_=0;tMonths=3;tSections=1;_Location.001=Outfall 1", "CyvaRix/Data/GeneralProperties/Months", "3")]
        [InlineData("rptPRELimit.dll", "tRemark_=0;tMonths=3;tSections=1;_Location.001=Outfall 1", "CyvaRix/Data/GeneralProperties/AllowComment", "0")]
        [InlineData("rptPRELimit.dll", "tRemark_=0;tMonths=3;tSections=1;_Location.001=Outfall 1", "CyvaRix/Data/GeneralProperties/Months", "3")]
        public void AnOldPageKeepsItsSetting(string dll, string oldRows, string node, string value)
        {
            var old = new RptSrcRecColl();
            foreach (var pair in oldRows.Split(';').Select(r => r.Split(new[] { '=' }, 2)))
                old.Add(new RptSrcRec(pair[0], "", "", pair[1]));
            var report = baseReport.GetReportInstance(dll);
            report.AssignedFacility = Database.Shared.Facility;
            report.Init(int.MinValue);
            Assert.True(report.ConvertReport(Database.Shared.Facility, old));
            Assert.Equal(value, report.ReportSource.SelectSingleNode(node).InnerText);
        }
    }
}
