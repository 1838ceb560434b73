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

        // 102, 126, 130, 134: each prints the month's values of its F:L:P. EFF:TURB (mg/L) is 0.1, 0.3, 0.2 on days 1-3,
        // with EFF:FLOW 2 MGD, the flow the loadings (kg/day) take; a value under a column's less-than value prints its text.
        [Fact]
        public void TheWrittenReportsPrintTheMonthsValuesOfTheirFLP()
        {
            var db = Database.OnSta(() => new Database("writtenrpt"));
            DateTime month = new DateTime(2026, 3, 1);
            userVars.FlowParNames["FLOW"] = 1;
            userVars.ConcUnits["mg/L"] = 1;
            try
            {
                Func<string, Action<XmlNode>, ReportMap> map = (dll, setUp) => Database.OnSta(() =>
                {
                    var report = baseReport.GetReportInstance(dll);
                    report.AssignedFacility = db.Facility;
                    report.Init(int.MinValue);
                    XmlNode node = report.ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                    if (report.IsListStyle)
                        node = report.ReportSource.SelectSingleNode("CyvaRix/Data/Sections").AppendChild(report.CreateNewFLPNode(new FLP(db.Facility, "EFF", "TURB")));
                    setUp(node);
                    return report.GetReportMap(month, month.AddDays(40));
                });
                Database.OnSta(() =>
                {
                    using (var sql = new Sql(Database.Server, db.DataDb, false))
                    {
                        Assert.True(sql.Execute(string.Format("INSERT INTO \"{0}_Location\" (LocName, InService, LocType, Description) VALUES ('EFF', 1, 1, 'Effluent')", db.FacDir)));
                        foreach (var p in new[] { "FLOW|MGD", "TURB|mg/L" })
                            Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, Hourly) VALUES (@dir, 'EFF', @par, @par, @units, 0)",
                                new SqlParams(new ZendeLiaSqlParam("@dir", db.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@par", p.Split('|')[0], SqlDbType.VarChar),
                                    new ZendeLiaSqlParam("@units", p.Split('|')[1], SqlDbType.VarChar))));
                    }
                    for (int i = 0; i < 3; i++)
                        Assert.True(dataData.UpdateItem(db.FacDir, "EFF", "TURB", month.AddDays(i), new TypedData(new[] { 0.1, 0.3, 0.2 }[i])) &&
                                    dataData.UpdateItem(db.FacDir, "EFF", "FLOW", month.AddDays(i), new TypedData(2.0)));
                    return 0;
                });

                var turbidity = map("rptWestVirginia_Turbidity.dll", n => { n["FacName"].InnerText = db.Facility; n["LocName"].InnerText = "EFF"; n["ParName"].InnerText = "TURB"; });
                Assert.Equal(new[] { "0.2", "0.3", "0.1" }, new[] { "C1.Avg", "C1.Max", "C1.Min" }.Select(v => turbidity.Variables[v].Value));
                Assert.Equal(new[] { "0.1", "0.3", "0.2", "" }, turbidity.Fields.SelectMany(page => page).Take(4).Select(row => row["C1.Daily"].Value));

                var row1 = map("rptAlabamaDMR.dll", n =>
                {
                    n["Loading1"]["Formula"].InnerText = "Average"; n["Loading1"]["CalcType"].InnerText = "1";
                    n["Concentration1"]["Formula"].InnerText = "Minimum"; n["Concentration2"]["NoDataText"].InnerText = "NODATA";
                    n["Concentration3"]["Formula"].InnerText = "Maximum"; n["Concentration3"]["LessThan"].InnerText = "0.5"; n["Concentration3"]["LessThanText"].InnerText = "<0.5";
                }).Fields[0][0];
                Assert.Equal(new[] { "1.51412", "0.1", "NODATA", "<0.5" }, new[] { "C1", "C3", "C4", "C5" }.Select(c => row1[c + ".Sample"].Value));

                row1 = map("rptPennsylvaniaDMR.dll", n => n["Units1"]["Decimal"].InnerText = "2").Fields[0][0];
                Assert.Equal(new[] { "0.20", "0.30", "0.10" }, new[] { "Average", "Maximum", "Minimum" }.Select(v => row1[v].Value));

                var virginia = map("rptVirginiaDMR.dll", n => { n["Units1"]["Decimal"].InnerText = "2"; n["Units1"]["UnitsSample"].InnerText = "(01)  KG/D"; });
                Assert.Equal(new[] { "1.51", "2.27", "0.10", "0.20", "0.30" }, Enumerable.Range(1, 5).Select(c => virginia.Fields[0][0]["C" + c + ".Sample"].Value));
            }
            finally
            {
                userVars.FlowParNames.Remove("FLOW");
                userVars.ConcUnits.Remove("mg/L");
                userVars.dbName = Database.Shared.DataDb;
            }
        }
    }
}
