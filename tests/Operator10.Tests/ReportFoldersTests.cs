using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>The report plug-ins of the folders that joined last: 104's septic billing and the reports written for 102, 126, 130, 134.</summary>
    public class ReportFoldersTests
    {
        // 104 and the written reports through the host's path: created and saved, reopened by ID, a row
        // added (list style), then every setup page loads and saves the source; a page size set on
        // General Properties is saved and read again. A node a page reads but the report lacks
        // would show the program's "Item '...' Not Found" box before the closing "done" box.
        [Theory]
        [InlineData("rptSepticHaulingBilling.dll")]
        [InlineData("rptWestVirginia_Turbidity.dll")]
        [InlineData("rptAlabamaDMR.dll")]
        [InlineData("rptPennsylvaniaDMR.dll")]
        [InlineData("rptVirginiaDMR.dll")]
        public void AReportIsCreatedAndEachSetupPageSavesItsSettings(string dll)
        {
            var db = Database.Shared;
            userVars.dbName = db.DataDb;
            int id = Database.OnSta(() =>
            {
                var report = baseReport.GetReportInstance(dll);
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                report.SaveReportSource();
                return report.ReportID;
            });
            var seen = Database.OnSta(() => Ui.Run(() =>
            {
                var report = baseReport.GetReportInstance(dll);
                report.Init(id);
                if (report.IsListStyle)
                    report.ReportSource.SelectSingleNode("CyvaRix/Data/Sections").AppendChild(report.CreateNewFLPNode(new FLP(db.Facility, "Effluent", "Flow")));
                foreach (baseReportDialog page in report.GetSetupDialogs())
                {
                    page.LoadData(report.ReportSource, 0);
                    if (page.GetType().Name == "frmGeneralProperties")
                        ((TextBox)Ui.Field(page, "txtAdjustPage_Size")).Text = "90";
                    page.UpdateData(report.ReportSource, 0);
                    page.Dispose();
                }
                report.SaveReportSource();
                MessageBox.Show("done");
            }, (f => Ui.IsMessage(f) || f is ZendeLiaForm, f => f.Close())));
            Assert.Equal(new[] { "done" }, seen);
            Database.OnSta(() =>
            {
                var again = baseReport.GetReportInstance(dll);
                again.Init(id);
                Assert.Equal("90", again.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/PageSizePercent").InnerText);
                return 0;
            });
        }

        // 104: the month's loads of the hauler named in General Information are billed at its
        // cost per gallon; loads of another month or hauler are left out.
        [Fact]
        public void SepticHaulingBillingTotalsTheHaulersLoadsOfTheMonth()
        {
            var db = Database.OnSta(() => new Database("septic"));
            try { Bill(db); } finally { userVars.dbName = Database.Shared.DataDb; }
        }

        static void Bill(Database db)
        {
            var map = Database.OnSta(() =>
            {
                Assert.True(new dataHauler(db.Facility).AddHauler("Acme Pumping", db.FacDir, "1 Road"));
                Assert.True(new dataHauler(db.Facility).AddHauler("Other Hauler", db.FacDir, "2 Road"));
                Assert.True(new dataDischargerAccount(db.Facility).AddDischargerAccount("Smith", db.FacDir, "12 Elm St"));
                using (var sql = new Sql())
                {
                    int acme = sql.ReadInt("SELECT ID FROM Hauler WHERE Name = @n", new SqlParams("@n", "Acme Pumping", SqlDbType.VarChar));
                    int other = sql.ReadInt("SELECT ID FROM Hauler WHERE Name = @n", new SqlParams("@n", "Other Hauler", SqlDbType.VarChar));
                    int account = sql.ReadInt("SELECT ID FROM DischargerAccount WHERE Name = @n", new SqlParams("@n", "Smith", SqlDbType.VarChar));
                    foreach (var load in new[] { (acme, "2024-03-04 09:00:00", 1000.5m), (acme, "2024-03-20 10:00:00", 234m), (acme, "2024-04-01 08:00:00", 500m), (other, "2024-03-05 08:00:00", 700m) })
                        Assert.True(sql.Execute("INSERT INTO DischargeLoadInfo (FacDir, HaulerID, DischargerAccountID, DischargeTypeID, DateTime, Driver, OperatorName, Gallons) VALUES (@f, @h, @a, 0, @d, 'Joe', 'Ann', @g)",
                            new SqlParams(new ZendeLiaSqlParam("@f", db.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@h", load.Item1, SqlDbType.Int), new ZendeLiaSqlParam("@a", account, SqlDbType.Int),
                                new ZendeLiaSqlParam("@d", DateTime.Parse(load.Item2), SqlDbType.DateTime), new ZendeLiaSqlParam("@g", load.Item3, SqlDbType.Decimal))));
                }
                var report = baseReport.GetReportInstance("rptSepticHaulingBilling.dll");
                report.AssignedFacility = db.Facility;
                report.Init(int.MinValue);
                report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/HaulerName").InnerText = "Acme Pumping";
                report.ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation/CostPerGallon").InnerText = "0.0525";
                return report.GetReportMap(new DateTime(2024, 3, 15), new DateTime(2024, 4, 2));
            });
            Assert.Equal("2", map.Variables["TotalNumLoads"].Value);
            Assert.Equal(1234.5m, decimal.Parse(map.Variables["TotalGallons"].Value));
            Assert.Equal("$64.81", map.Variables["TotalAmountToBill"].Value);
            var rows = map.Fields.SelectMany(page => page).ToList();
            Assert.Equal(2, rows.Count);
            Assert.All(rows, row => Assert.Equal("12 Elm St", row["HaulerData.DischargerAccountAddress"].Value));
        }
    }
}
