using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// CalculateUtility.exe (061 frmCalculateUtil) run as its callers run it, on a database made by the
    /// program's own code: formula "Sum AB" = [Plant:Flow A]+[Plant:Flow B], "Diff AB" = [Plant:Flow A]-[Plant:Flow B].
    /// </summary>
    public class CalculateUtilityTests
    {
        static readonly string Today = DateTime.Today.ToString("yyyyMMdd") + "0000";
        static readonly string Ago10 = DateTime.Today.AddDays(-10).ToString("yyyyMMdd") + "0000";
        static readonly string Ago40 = DateTime.Today.AddDays(-40).ToString("yyyyMMdd") + "0000";

        internal static Database MakeDatabase(string name)
        {
            var db = new Database(name);
            using (var sql = new Sql(Database.Server, name, false))
            {
                string fac = db.FacDir;
                Assert.True(sql.Execute($"INSERT INTO \"{fac}_Location\" (Sort, LocName, InService, LocType, Description) VALUES (2, @loc, 1, 1, @loc)",
                    new SqlParams("@loc", "Plant", SqlDbType.VarChar)));
                foreach (var par in new[] { "Flow A", "Flow B", "Sum AB", "Diff AB" })
                {
                    string formula = par.Contains(" AB") ? par : null;
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, Formula, FormulaName) VALUES (@facDir, @loc, @par, @par, @units, 2, @formula, @formulaName)",
                        new SqlParams(new ZendeLiaSqlParam("@facDir", fac, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@loc", "Plant", SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@units", "MGD", SqlDbType.VarChar, false),
                            new ZendeLiaSqlParam("@formula", formula != null, SqlDbType.Bit, false), new ZendeLiaSqlParam("@formulaName", formula, SqlDbType.VarChar, false))));
                }
                foreach (var (date, a, b) in new[] { (Today, 1.5, 2.25), (Ago10, 3.0, 4.0), (Ago40, 5.0, 6.0) })
                    foreach (var (par, value) in new[] { ("Flow A", a), ("Flow B", b) })
                        Assert.True(sql.Execute($"INSERT INTO \"{fac}_Data\" (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (0, @loc, @par, @dateTime, @value)",
                            new SqlParams(new ZendeLiaSqlParam("@loc", "Plant", SqlDbType.VarChar, false), new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar, false),
                                new ZendeLiaSqlParam("@dateTime", date, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@value", value, SqlDbType.Float, false))));
            }
            // The formulas go in through the program's own formula list, which parses them.
            userVars.dbName = name;
            Assert.True(new dataFormula(db.Facility).AddItem(db.Facility, "Sum AB", "[Plant:Flow A]+[Plant:Flow B]", ""));
            Assert.True(new dataFormula(db.Facility).AddItem(db.Facility, "Diff AB", "[Plant:Flow A]-[Plant:Flow B]", ""));
            return db;
        }

        internal static string Values(Database db, string par)
        {
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                return string.Join(" ", sql.ReadDataTable($"SELECT \"DateTime\", Value FROM \"{db.FacDir}_Data\" WHERE ParName = @par ORDER BY \"DateTime\"",
                    new SqlParams("@par", par, SqlDbType.VarChar)).Rows.Cast<DataRow>().Select(r => $"{r["DateTime"]}={r["Value"]}"));
        }

        /// <summary>Runs CalculateUtility.exe as the callers start it, with the arguments quoted as they quote them.</summary>
        static void Run(string arguments)
        {
            string exe = typeof(frmCalculateUtil).Assembly.Location;
            using (var p = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {arguments}") { UseShellExecute = false, RedirectStandardError = true }))
            {
                string errors = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(120000), "CalculateUtility did not end");
                Assert.True(p.ExitCode == 0, errors);
            }
        }

        [Fact]
        public void FacilityDaysCalculatesEveryFormulaOfThePeriod()
        {
            var db = MakeDatabase("calcfacility");
            Run($"\"{Database.Server},{db.DataDb},{ZendeLiaLicense.UserName}\" Facility 30");
            Assert.Equal($"{Ago10}=7 {Today}=3.75", Values(db, "Sum AB"));
            Assert.Equal($"{Ago10}=-1 {Today}=-0.75", Values(db, "Diff AB"));
        }

        [Fact]
        public void FormulaCalculatesTheFormulaNamedOnly()
        {
            var db = MakeDatabase("calcformula");
            Run($"\"{Database.Server},{db.DataDb},{ZendeLiaLicense.UserName}\" \"Formula 0\" \"{db.Facility},Sum AB\"");
            Assert.Equal($"{Today}=3.75", Values(db, "Sum AB"));
            Assert.Equal("", Values(db, "Diff AB"));
            // "Facility <days>" with a facility, as Calculate MTD builds it.
            Run($"\"{Database.Server},{db.DataDb},{ZendeLiaLicense.UserName}\" \"Facility 10\" \"{db.Facility}\"");
            Assert.Equal($"{Ago10}=-1 {Today}=-0.75", Values(db, "Diff AB"));
        }

        // H_METER(...,0) saves the hours it counts under its own Location:Parameter: at a location named "Smith's Well"
        // they were saved under "Smith''s Well", the name as escaped for SQL text.
        [Fact]
        public void MeterHoursAreSavedUnderTheLocationsOwnName()
        {
            var db = MakeDatabase("calcmeter");
            string well = "Smith's Well", day = DateTime.Today.ToString("yyyyMMdd");
            using (var sql = new Sql(Database.Server, db.DataDb, false))
            {
                Assert.True(sql.Execute($"INSERT INTO \"{db.FacDir}_Location\" (Sort, LocName, InService, LocType, Description) VALUES (4, @loc, 1, 1, @loc)",
                    new SqlParams("@loc", well, SqlDbType.VarChar)));
                Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, Formula, FormulaName) VALUES (@facDir, @loc, 'Pumped', 'Pumped', 'gal', 0, 1, 'Meter')",
                    new SqlParams(new ZendeLiaSqlParam("@facDir", db.FacDir, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@loc", well, SqlDbType.VarChar, false))));
                // Meter readings: the last one of yesterday, then three of today.
                foreach (var (at, value) in new[] { (DateTime.Today.AddDays(-1).ToString("yyyyMMdd") + "2300", 50.0), (day + "0100", 100.0), (day + "0200", 150.0), (day + "0300", 210.0) })
                    Assert.True(sql.Execute($"INSERT INTO \"{db.FacDir}_Data\" (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (0, 'Plant', 'Flow A', @dateTime, @value)",
                        new SqlParams(new ZendeLiaSqlParam("@dateTime", at, SqlDbType.VarChar, false), new ZendeLiaSqlParam("@value", value, SqlDbType.Float, false))));
            }
            Assert.True(new dataFormula(db.Facility).AddItem(db.Facility, "Meter", "H_METER([Plant:Flow A],0,0,1,0)", ""));
            Run($"\"{Database.Server},{db.DataDb},{ZendeLiaLicense.UserName}\" \"Formula 0\" \"{db.Facility},Meter\"");
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                Assert.Equal(new[] { $"{well} {day}0100=50", $"{well} {day}0200=50", $"{well} {day}0300=60" },
                    sql.ReadDataTable($"SELECT LocName, \"DateTime\", Value FROM \"{db.FacDir}_Data\" WHERE ParName = 'Pumped' AND RIGHT(\"DateTime\", 4) <> '0000' ORDER BY \"DateTime\"")
                        .Rows.Cast<DataRow>().Select(r => $"{r["LocName"]} {r["DateTime"]}={r["Value"]}"));
        }

        // V_DLYM over hourly readings above 10: the first event (02:00 12, 03:00 15, 04:00 11) has its maximum 15, and the
        // longest event runs from 22:00 into the next day until 03:00 (11 at 02:00 is still above): 5 hours.
        [Fact]
        public void DailyViolationEventsGiveTheirMaximumAndLength()
        {
            var db = MakeDatabase("calcvdlym");
            DateTime day = DateTime.Today.AddDays(-20);
            using (var sql = new Sql(Database.Server, db.DataDb, false))
                foreach (var (at, value) in new[] { (1, 5.0), (2, 12.0), (3, 15.0), (4, 11.0), (5, 6.0), (22, 12.0), (23, 15.0), (26, 11.0), (27, 6.0) })
                    Assert.True(sql.Execute($"INSERT INTO \"{db.FacDir}_Data\" (\"Type\", LocName, ParName, \"DateTime\", Value) VALUES (0, 'Plant', 'Flow A', @dateTime, @value)",
                        new SqlParams(new ZendeLiaSqlParam("@dateTime", day.AddHours(at).ToString("yyyyMMddHHmm"), SqlDbType.VarChar, false), new ZendeLiaSqlParam("@value", value, SqlDbType.Float, false))));
            var context = new dataFormula.Context(db.Facility, "Plant", "Flow A", day, TypedData.GenericMethod.Default);
            Assert.Equal(15, dataFormula.GetValue("V_DLYM(LP(~,~),0,260,10,2)", context).Value);   // event 1, type 4: max
            Assert.Equal(5, dataFormula.GetValue("V_DLYM(LP(~,~),0,3,10,2)", context).Value);      // event 0, type 3: longest
        }

        // A calc LP kept by SETF is evaluated over one hour of a day (hour 5) as over the whole day, both by the
        // calculation's own H_AVG and by H_SUM: a range shorter than a day counted no day, so the LP gave Blank.
        [Fact]
        public void ACalcLPIsEvaluatedOverASingleHour()
        {
            var db = MakeDatabase("calchourlp");
            var context = new dataFormula.Context(db.Facility, "Plant", "Flow A", DateTime.Today, TypedData.GenericMethod.Default);
            Assert.Equal(1, dataFormula.GetValue("SETF(1,ADD(2,3))", context).Value);
            Assert.Equal(5, dataFormula.GetValue("H_AVG(LP(~CALC_LP,~~1),0,5)", context).Value);
            Assert.Equal(5, dataFormula.GetValue("H_SUM(LP(~CALC_LP,~~1),0,5)", context).Value);
        }

        // A calc LP read on its date by the calculation's own ADD, from a context that gives only the date as a report
        // gives it: the loop stopped at the unset end date before evaluating the LP, so it gave Blank.
        [Fact]
        public void ACalcLPReadOnItsDateNeedsNoEndDate()
        {
            var db = MakeDatabase("calcexactlp");
            var context = new dataFormula.Context(db.Facility, "Plant", "Flow A", DateTime.Today, TypedData.GenericMethod.Default);
            Assert.Equal(1, dataFormula.GetValue("SETF(1,ADD(2,3))", context).Value);
            Assert.Equal(6, dataFormula.GetValue("ADD(LP(~CALC_LP,~~1),1)", context).Value);
        }

        // WOM(x,6), the full-week rule: the month's weeks begin on its first Sunday, so 1 December 2026, a Tuesday before
        // Sunday the 6th, is in no week of the month (Blank), and the 6th begins week 1.
        [Fact]
        public void AFullWeekMonthHasNoWeekBeforeItsFirstSunday()
        {
            var context = new dataFormula.Context(null, null, null, new DateTime(2026, 12, 1), TypedData.GenericMethod.Default);
            Assert.True(dataFormula.GetValue("WOM(0,6)", context).IsBlank());
            Assert.Equal(1, dataFormula.GetValue("WOM(5,6)", context).Value);
        }

        // The calculation's progress window starts its job once it is shown, so the job's updates are made on the window's
        // thread. Started before, the job set its status beside the UI thread laying the window out, and CalculateUtility
        // died now and then by SIGSEGV in libgdiplus (text measured on both threads), storing nothing.
        [Fact]
        public void AProgressJobUpdatesItsWindowOnTheWindowsThread()
        {
            bool? marshalled = null;
            Database.OnSta(() => Ui.Run(() => ZendeLiaProgress.ShowDialog(null, null, progress => { marshalled = progress.InvokeRequired; progress.Status = "Calculating"; })));
            Assert.True(marshalled);
        }

        // M_STAT/D_STAT statistic 6, the population variance: 1, 2, 3 give 2/3, where the sample variance (statistic 4) gives 1.
        [Fact]
        public void PopulationVarianceIsTheMeanSquaredDeviation()
        {
            var values = new TypedDataArray(new[] { new TypedData(1), new TypedData(2), new TypedData(3) });
            Assert.Equal(1, dataFormula.Stat(values, null, dataStat.STAT_FUNCTION_VARIANCE).Value, 9);
            Assert.Equal(2.0 / 3, dataFormula.Stat(values, null, dataStat.STAT_FUNCTION_VARIANCE_POP).Value, 9);
        }

        // M_STAT/D_STAT statistic 10, the population covariance: X 1, 2, 3 with Y 2, 4, 6 give 28/3 - 2*4 = 4/3, not n times it.
        [Fact]
        public void PopulationCovarianceIsTheMeanProductOfDeviations()
        {
            // Paired by day, as M_STAT reads the two series.
            Func<double, int, TypedData> on = (value, day) => { var td = new TypedData(value); td.SetSource(null, null, null, Database.Month.AddDays(day)); return td; };
            var x = new TypedDataArray(new[] { on(1, 0), on(2, 1), on(3, 2) });
            var y = new TypedDataArray(new[] { on(2, 0), on(4, 1), on(6, 2) });
            Assert.Equal(4.0 / 3, dataFormula.Stat(x, y, dataStat.STAT_FUNCTION_COVARIANCE_POP).Value, 9);
        }

        // A formula that ends in a name whose last two characters are a digit and an E (a pump "PUMP1E") parses; the
        // exponent check read one character past the end of the formula.
        [Fact]
        public void AFormulaEndingInADigitAndAnEParses()
        {
            Assert.True(dataFormula.TryParse("2*PUMP1E", false, int.MaxValue, out string parsed), parsed);
            Assert.Equal("MUL(2,PUMP1E)", parsed);
        }

        // A formula whose last call lacks its closing parenthesis is a parse error, not an exception from the pass that
        // keeps the call's argument in its own case.
        [Theory]
        [InlineData("A+B+OPC(x")]
        [InlineData("A+B+OPC_W(x")]
        [InlineData("A+B+VAL(x")]
        [InlineData("A+B+ALPHA(x")]
        [InlineData("A+B+NOTE(x")]
        public void ACallLeftOpenAtTheEndIsAParseError(string formula)
        {
            Assert.False(dataFormula.TryParse(formula, false, int.MaxValue, out string parsed));
            Assert.Equal(ZendeLia.SharedResources.Properties.Resources.err_Parse_LeftParenthesis, parsed);
        }

        [Theory]
        [InlineData(new[] { "localhost" }, "Usage: CalculateUtility")]
        [InlineData(new[] { "localhost,plant,me", "Weekly 3", "Main Plant" }, "Unknown calculation \"Weekly 3\".")]
        [InlineData(new[] { "localhost,plant,me", "Facility x", "Main Plant" }, "\"Facility x\" needs a number of days (0 or more).")]
        [InlineData(new[] { "localhost,plant,me", "Formula 0", "Main Plant" }, "The Formula calculation needs \"facility,formula\" pairs.")]
        [InlineData(new[] { "localhost,nosuchdb,me", "Facility 1" }, "The database \"nosuchdb\" on \"localhost\" can't be opened.")]
        public void AMistakeInTheArgumentsEndsWithItsMessage(string[] args, string message)
        {
            string shown = null;
            using (var form = new frmCalculateUtil(args))
            {
                // The program's own message box (ZendeLiaMessageBox), then the form closes itself.
                Ui.Run(() => form.ShowDialog(), (f => f.Controls.ContainsKey("tsc_top"), f =>
                {
                    shown = f.Controls.Find("txt_Body", true).Single().Text;
                    f.Close();
                }));
                Assert.False(form.Visible);
            }
            Assert.StartsWith(message, shown);
        }
    }
}
