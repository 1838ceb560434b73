using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class ReportPluginTests
    {
        // Septic hauling, biosolids and pretreatment reports print their own lists, not L:P values: each enters, through
        // the program's data classes and forms, what its report reads for the month, points the report at it as its
        // setup pages do, and gives the check of the printed text (null: not one of these reports).
        static Action<string> EnterDomainData(string dll, baseReport report, Database db)
        {
            switch (dll)
            {
                case "rptSepticHaulingBilling.dll":
                    // Two loads of the hauler the report names (set up above) in the month, saved through the load window;
                    // its bill is the month's gallons at the report's cost per gallon.
                    string account = "Mill Creek Dairy", type = "Grease trap";
                    if (!new dataDischargerAccount(db.Facility).CheckIfDuplicate(account, db.FacDir)) Assert.True(new dataDischargerAccount(db.Facility).AddDischargerAccount(account, db.FacDir, "2 Creek Rd"));
                    if (!new dataDischargeType(db.Facility).CheckIfDuplicate(type, db.FacDir)) Assert.True(new dataDischargeType(db.Facility).AddDischargeType(type, db.FacDir));
                    foreach (var (day, gallons) in new[] { (3, 1500m), (17, 2345m) })
                        Assert.Empty(Ui.Run(() =>
                        {
                            using (var add = new frmSepticHaulingAdd(db.Facility, new dataDischargeLoadInfo(db.Facility), MultiEdit.Mode.addMode, new List<dataDischargeLoadInfo.DischargeParameter>(),
                                Database.Month.AddDays(day - 1).AddHours(9), "Valley Septic", account, type, "J. Doe", "Operator", gallons, null, null, -1))
                            {
                                add.Show();
                                ((Button)add.AcceptButton).PerformClick();
                                Assert.Equal(DialogResult.OK, add.DialogResult);
                            }
                        }));
                    return text =>
                    {
                        Assert.Contains("TotalNumLoads = 2", text);
                        Assert.Contains("TotalGallons = 3845", text);
                        Assert.Contains("TotalAmountToBill = $192.25", text);   // 3845 gallons at 0.05
                    };
                case "rptBiosolidsSummary.dll":
                    // The biosolid's month: the wet tons the biosolids calculation makes of its applications (3 trips of
                    // 2 tons, 4 of 2.5), summed by the report.
                    Point(report, "Reporting", db.Facility, EnterBiosolids(db).Cake);
                    return text => Assert.Contains("TotalTonsWet = 16", text);
                case "rptBioSiteSummary.dll":
                    // The site's month: the wet tons the calculation makes of its applications, and the listed applications,
                    // each with its dry tons (trips * tons applied, solids 100%).
                    Point(report, "Reporting", db.Facility, EnterBiosolids(db).Site);
                    report.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting/IncludeAppList").InnerText = "1";
                    return text => { Assert.Contains("TotalAppliedTonsWet = 16", text); Assert.Contains("AppSum.DryTons = 6", text); Assert.Contains("AppSum.DryTons = 10", text); };
                case "rptBioLimit.dll":
                case "rptBioNutrient.dll":
                    // The site's month-sum limit on its dry tons (40, warned at 75%; federal, or the nutrient agency the
                    // nutrient report lists), added as the site limits grid adds one, against the month's 16 tons: 40%.
                    string limitSite = EnterBiosolids(db).Site;
                    var limits = new dataSiteLimit(db.Facility);
                    var limit = limits.GetSchemaPatched().NewRow();
                    DataTableEx.MakeEmpty(limit);
                    limits.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(limit, false, true, false, false));
                    var agency = dll == "rptBioLimit.dll" ? dataSiteLimit.SiteLimitAgency.Federal : dataSiteLimit.SiteLimitAgency.Nutrient;
                    foreach (var (column, value) in new (string, object)[] { ("FacName", db.Facility), ("LocName", limitSite), ("ParName", "~TONS"), ("Description", "Dry tons"),
                        ("Agency", (int)agency), ("CalcType", (int)dataSiteLimit.SiteLimitCalcType.MonthSum), ("LimitType", (int)dataSiteLimit.SiteLimitType.Upper), ("Limit", 40.0), ("WarnPercent", 75.0) })
                        limit[column] = value;
                    var saved = new RowEventArgs(limit, true, false, false, false);
                    Assert.Empty(Ui.Run(() => limits.grid_ZendeLia_VerifyDataRow(null, saved)));
                    Assert.True(saved.Success);
                    report.ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section/LocName").InnerText = limitSite;
                    return text => Assert.Contains(dll == "rptBioLimit.dll" ? "App = 16 | Base =  | Total = 16 | Limit = 40 | WarnLevel = 30 | CurrPerc = 40.00"
                        : "App = 16 | Base =  | Total = 16 | AppValue = 0.00 | Limit = 40 | TargPerc = 40.00", text);
            }
            return null;
        }

        // A biosolids limit report whose section's location is not a biosolids site (a plain location): Produce Reports'
        // fetch of it shows Failed, not OK for a report with none of its rows.
        [Theory, InlineData("rptBioLimit.dll"), InlineData("rptBioNutrient.dll")]
        public void ABiosolidsLimitReportOnALocationNotASiteFailsItsFetch(string dll)
        {
            var db = Database.Shared.EnterMonth();
            ErrorHandler.LastErrorDateTime = DateTime.MinValue;
            object status = null;
            Database.OnSta(() =>
            {
                userVars.dbName = db.DataDb;
                var report = baseReport.GetReportInstance(dll);
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                report.AddFLPToReportSource(new FLP(db.Facility, Database.Loc, Database.Par), -1);
                report.SaveReportSource();
                using (var produce = new frmProduceReports(new[] { report.ReportID }))
                    Ui.Run(() => produce.ShowDialog(), (f => f is frmProduceReports, f => Ui.Click(f, "btnFetchData_Click")),
                        (f => f is frmProduceReports && ((Button)Ui.Field(f, "btnFetchData")).Enabled, f =>
                        {
                            status = ((C1.Win.C1FlexGrid.C1FlexGrid)Ui.Field(f, "flexGrid")).Rows[1]["FetchStatus"];
                            f.Close();
                        }));
                return 0;
            });
            Assert.Equal("Failed", status);
        }

        /// <summary>Points a report's node (FacName, LocName) at a location, as its setup page's picker writes it.</summary>
        static void Point(baseReport report, string node, string facName, string locName)
        {
            var n = report.ReportSource.SelectSingleNode("CyvaRix/Data/" + node);
            n["FacName"].InnerText = facName;
            n["LocName"].InnerText = locName;
        }

        static (string Site, string Cake)? biosolids;

        /// <summary>
        /// A site and a biosolid (locations saved as their add window saves them, with the calculated parameters their
        /// list's "bio calc parameters" adds), two applications of the month saved through the application window,
        /// then the month calculated as Calculate runs the facility's "~ BioSolids ~" entry.
        /// </summary>
        static (string Site, string Cake) EnterBiosolids(Database db)
        {
            if (biosolids != null) return biosolids.Value;
            string site = "South Field", cake = "Belt Cake";
            foreach (var (name, type) in new[] { (site, dataLocation.LocType.BioSite), (cake, dataLocation.LocType.BioSolid) })
            {
                var data = new dataLocation(db.Facility, type);
                var row = data.GetSchemaPatched().NewRow();
                DataTableEx.MakeEmpty(row);
                data.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
                row["FacName"] = db.Facility;
                row["LocName"] = name;
                if (type == dataLocation.LocType.BioSite) row["SiteArea"] = 12.5;
                var save = new RowEventArgs(row, true, false, false, false);
                data.grid_ZendeLia_VerifyDataRow(null, save);
                Assert.True(save.Success);
                new dataLP(db.Facility, type).CreateDefaultBioLPs(row, false, type);
            }
            foreach (var (day, trips, tons) in new[] { (5, "3", "2"), (19, "4", "2.5") })
                Assert.Empty(Ui.Run(() =>
                {
                    using (var add = new frmBioApplicationAdd())
                    {
                        add.Show();
                        ((DateTimePicker)Ui.Field(add, "dtpDate")).Value = Database.Month.AddDays(day - 1);
                        foreach (var (box, item) in new[] { ("cmbSite", site), ("cmbBioSolid", cake) })
                            ((ComboBox)Ui.Field(add, box)).SelectedItem = item;
                        ((TextBox)Ui.Field(add, "txtTrips")).Text = trips;
                        ((TextBox)Ui.Field(add, "txtApplied")).Text = tons;
                        ((Button)add.AcceptButton).PerformClick();
                        Assert.Equal(DialogResult.OK, add.DialogResult);
                    }
                }));
            Assert.True(ZendeLia.Calculation.CalculateClass.CalculateNoProgress(null, new List<string[]> { new[] { db.Facility, "~ BioSolids ~" } }, Database.Month, Database.Month.AddMonths(1)));
            biosolids = (site, cake);
            return biosolids.Value;
        }
    }
}
