using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// ConversionUtility (118): the Conversion form copies an older installation's data (COMPANY.BTR, op10.cfg and the
    /// facilities' DATA* folders) into a new database folder, makes the database through the program's own code
    /// (PervasiveDti, DatabaseTables) and merges the facilities' lists (ConversionFunctions) into it.
    /// </summary>
    public class ConversionTests : IDisposable
    {
        readonly string _legacy = Path.Combine(Path.GetTempPath(), "legacy-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_legacy)) Directory.Delete(_legacy, true);
        }

        // A data file of the older installation, as the database stand-in reads one: its records in one table.
        void DataFile(string name, string columns, params string[] records)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_legacy, name)));
            using (var c = new SqliteConnection("Data Source=" + Path.Combine(_legacy, name)))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE records (" + columns + ");" + string.Concat(records.Select(r => "INSERT INTO records VALUES (" + r + ");"));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // Runs the conversion from the program's Main, with no keycode, and answers the program's message boxes
        // (ZendeLiaMessageBox); gives the messages shown. The provider is the one a new process starts with
        // (userVars.cs) until Main reads it.
        static string[] Convert(string db, string legacy, int boxes = 1)
        {
            var shown = new System.Collections.Generic.List<string>();
            userVars.providerType = DBProviderType.SqlServer;
            try
            {
                Database.OnSta(() => Ui.Run(() => typeof(Conversion).Assembly.EntryPoint.Invoke(null, new object[] { new[] { db, legacy, Database.Folder + "/", "" } }),
                    Enumerable.Repeat<(Func<Form, bool>, Action<Form>)>((f => f.Controls.ContainsKey("tsc_top"), f => { shown.Add(f.Controls.Find("txt_Body", true)[0].Text); f.Close(); }), boxes).ToArray()));
            }
            finally { userVars.providerType = DBProviderType.Pervasive; userVars.serverName = Database.Server; }
            return shown.ToArray();
        }

        [Fact]
        public void OlderDataIsConvertedIntoANewDatabase()
        {
            var shared = Database.Shared;
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(_legacy).FullName, "COMPANY.BTR"), "");
            File.WriteAllText(Path.Combine(_legacy, "op10.cfg"), "[Options]\nGMeanType=2\n[Fecals]\n1=E.Coli;MPN\n");
            DataFile("facility.btr", "FacName, Directory, Address1, Address2, Address3, City, State, Zip, Country, Type, Sort, BackupType, CalcType, CalcRange, ReportState, ID",
                "'Old Plant', 'data1', '', '', '', 'Springfield', '', '', '', 0, 0, 0, 0, 0, '', 1");
            DataFile("data1/location.btr", "Sort, LocName, InService, LocType, Description, Notes, Detail, reserved1",
                "0, 'INFL', 1, 8, 'Influent', '', 0, 0", "1, 'EFFL', 1, 1, 'Effluent', '', 0, 0");
            DataFile("data1/parlist.btr", "Sort, ParName, Description, Units, reserved1, ParDecimal, reserved2", "0, 'BOD', 'Biochemical oxygen demand', 'mg/l', 0, 1, 0");
            DataFile("data1/alpha.btr", "Sort, AlphaName, Description, reserved1", "0, 'LOST', 'Sample lost in transit', 0");
            DataFile("data1/lp.btr", "LocName, ParName, Hourly, HourlyType, Formula, FormulaName, LowerLimit, UpperLimit", "'EFFL', 'BOD', 0, 0, 0, 'unused', 2.5, 30");
            DataFile("data1/data.btr", "Type, LocName, ParName, DateTime, Value", "0, 'INFL', 'FLOW', '202001010000', 1.5");

            Assert.Equal(new[] { "The conversion utility has successfully completed." }, Convert("converted", _legacy));
            using (var sql = new Sql(Database.Server, "converted", false))
            {
                Assert.Equal("Old Plant", sql.ReadString("SELECT FacName FROM Facility WHERE Directory = 'data1'"));
                Assert.Equal(1.5, System.Convert.ToDouble(sql.ReadObject("SELECT Value FROM data1_Data WHERE LocName = 'INFL' AND ParName = 'FLOW'")));
                // The facility's parameter list becomes the database's; its locations join the standard location list.
                Assert.Equal("Biochemical oxygen demand", sql.ReadString("SELECT Description FROM Parameter WHERE ParName = 'BOD'"));
                Assert.Equal("Effluent", sql.ReadString("SELECT Description FROM StandardLoc WHERE LocName = 'EFFL'"));
                // The alpha code lists become the database's; a facility's Location:Parameters join LP with their parameter's
                // details (a name without a formula number keeps none); the options of op10.cfg become the database's.
                Assert.Equal("Sample lost in transit", sql.ReadString("SELECT Description FROM Alpha WHERE AlphaName = 'LOST'"));
                var lp = sql.ReadDataTable("SELECT * FROM LP WHERE FacDir = 'data1'").Rows.Cast<System.Data.DataRow>()
                    .Select(r => $"{r["LocName"]}:{r["ParName"]} {r["Units"]} [{r["LowerLimit"]}, {r["UpperLimit"]}] '{r["FormulaName"]}'");
                Assert.Equal(new[] { "EFFL:BOD mg/l [2.5, 30] ''" }, lp);
                Assert.Equal("2", Sql.GetOptionString("GMeanType", sql));
                // A listed name keeps its semicolon (SqlSafe, which doubles it for SQL text, doubled it in the option).
                Assert.Equal("E.Coli;MPN", Sql.GetOptionString("FecalParNames", sql));
            }
        }

        // With no older installation at the path, the copy step reports it and the conversion goes on to an empty database.
        [Fact]
        public void APathWithoutOlderDataIsReported()
        {
            var shared = Database.Shared;
            Assert.Equal(new[] { "The conversion utility encountered an unexpected error while trying to\ncopy existing data.  Conversion will continue, but there may be residual effects.",
                "The conversion utility has successfully completed." }, Convert("notolder", _legacy, 2));
            using (var sql = new Sql(Database.Server, "notolder", false))
                Assert.Equal(0, sql.ReadInt("SELECT COUNT(*) FROM Facility"));
        }
    }
}
