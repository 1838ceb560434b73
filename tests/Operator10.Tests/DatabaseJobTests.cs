using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public class DatabaseJobTests
    {
        // On a database the program makes, a location and a parameter go in through their data classes
        // (as their grids add a row), a value is stored for them as DataView stores it, and all of it reads
        // back through Sql. Adding the location again breaks the table's key: Sql reports the failed insert
        // through ErrorHandler, which writes it to its log here (Mono's Environment.UserInteractive is false,
        // where Windows shows ErrorHandler's box).
        [Fact]
        public void ALocationAndAParameterTakeAValue()
        {
            string dbName = userVars.dbName;
            try
            {
                Database.OnSta(() =>
                {
                    var db = new Database("job");
                    var loc = new dataLocation(db.Facility);
                    DataRow location = loc.FetchRawData().NewRow();
                    location["LocName"] = "Influent";
                    location["Description"] = "Plant influent";
                    Assert.True(loc.AddItem(location));
                    var par = new dataParameter(db.Facility);
                    DataRow parameter = par.FetchRawData().NewRow();
                    parameter["ParName"] = "Flow";
                    parameter["Units"] = "MGD";
                    Assert.True(par.AddItem(parameter));
                    var day = new DateTime(2026, 3, 2);
                    Assert.True(dataData.UpdateItem(db.Facility, "Influent", "Flow", day, new TypedData(1.25)));

                    var keys = new SqlParams(new ZendeLiaSqlParam("@loc", "Influent", SqlDbType.VarChar), new ZendeLiaSqlParam("@par", "Flow", SqlDbType.VarChar));
                    using (var sql = new Sql(Database.Server, db.DataDb, false))
                    {
                        Assert.Equal("Plant influent", sql.ReadString("SELECT Description FROM \"" + db.FacDir + "_Location\" WHERE LocName = @loc", keys));
                        Assert.Equal("MGD", sql.ReadString("SELECT Units FROM Parameter WHERE ParName = @par", keys));
                        Assert.Equal(1.25, Convert.ToDouble(sql.ReadObject("SELECT Value FROM \"" + db.FacDir + "_Data\" WHERE LocName = @loc AND ParName = @par", keys)));
                        Assert.Equal(1.25, dataData.GetSingleValue(db.Facility, "Influent", "Flow", day, sql).Value);
                    }

                    long logged = File.Exists(ErrorHandler.ErrorLog) ? new FileInfo(ErrorHandler.ErrorLog).Length : 0;
                    Assert.False(loc.AddItem(location));
                    Assert.Contains("INSERT INTO \"" + db.FacDir + "_Location\"", File.ReadAllText(ErrorHandler.ErrorLog).Substring((int)logged));
                    return 0;
                });
            }
            finally
            {
                userVars.dbName = dbName;
            }
        }

        // A user whose name holds a brace (a Windows name may) gets the locations of the facilities they have rights to in a
        // list of every facility's (a location list with no facility chosen): those facilities were looked up with the user
        // name after SqlSafe, which doubles the brace for SQL text, in a query that nothing undid it in.
        [Fact]
        public void AUserNamedWithABraceGetsTheLocationsOfEveryFacility()
        {
            string dbName = userVars.dbName;
            try
            {
                var db = new Database("braceuser").EnterMonth();
                // The facility's rights handed to the user "Ops{2}", who then lists the locations.
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                    Assert.True(sql.Execute("UPDATE UserSecurity SET UserName = @user", new SqlParams("@user", "Ops{2}", SqlDbType.VarChar)));
                ZendeLiaLicense.UserName = "Ops{2}";
                Assert.Equal(new[] { Database.Loc }, new dataLocation(null).FetchRawData().Rows.Cast<DataRow>().Select(r => (string)r["LocName"]));
            }
            finally
            {
                ZendeLiaLicense.UserName = null;
                userVars.dbName = dbName;
            }
        }

        // DB Utilities > Rename a formula (frmDbUtilities: dataFormula.Rename): the facility's L:Ps follow the new name,
        // another facility's L:Ps linked to its own formula of the same name keep theirs.
        [Fact]
        public void AFormulaRenameRelinksTheLpsOfItsFacilityOnly()
        {
            string dbName = userVars.dbName;
            try
            {
                var db = new Database("formularename");
                Assert.True(new dataFacility().AddItem("Other Plant"));
                string otherDir = dataFacility.FacilityDir("Other Plant");
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    foreach (var facDir in new[] { db.FacDir, otherDir })
                        Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Formula, FormulaName) VALUES (@facDir, 'Plant', 'Total', 1, 'Total')",
                            new SqlParams("@facDir", facDir, SqlDbType.VarChar)));
                    Assert.True(new dataFormula(db.Facility).Rename(sql, db.FacDir, "Total", "Plant Total"));
                    Assert.Equal("Plant Total", sql.ReadString("SELECT FormulaName FROM LP WHERE FacDir = @facDir", new SqlParams("@facDir", db.FacDir, SqlDbType.VarChar)));
                    Assert.Equal("Total", sql.ReadString("SELECT FormulaName FROM LP WHERE FacDir = @facDir", new SqlParams("@facDir", otherDir, SqlDbType.VarChar)));
                }
            }
            finally
            {
                userVars.dbName = dbName;
            }
        }

        // A formula renamed to a name holding a semicolon keeps that name: the names went to the UPDATEs as parameters after
        // SqlSafe, which doubles ' { } ; for SQL text, so the L:P was relinked to "Total;; East".
        [Fact]
        public void AFormulaRenameKeepsASemicolonInTheNewName()
        {
            string dbName = userVars.dbName;
            try
            {
                var db = new Database("formulasemicolon");
                var facDir = new SqlParams("@facDir", db.FacDir, SqlDbType.VarChar);
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Formula, FormulaName) VALUES (@facDir, 'Plant', 'Total', 1, 'Total')", facDir));
                    Assert.True(new dataFormula(db.Facility).Rename(sql, db.FacDir, "Total", "Total; East"));
                    Assert.Equal("Total; East", sql.ReadString("SELECT FormulaName FROM LP WHERE FacDir = @facDir", facDir));
                }
            }
            finally
            {
                userVars.dbName = dbName;
            }
        }

        // The XML backup (Sql.BackupDatabaseXML) writes each text value through XmlSafe: it drops control characters,
        // and keeps every character XML allows, a dash, a micro sign or a CJK name among them.
        [Fact]
        public void XmlSafeKeepsTextXmlAllows()
        {
            Assert.Equal("Tank \u2013 5 \u00B5g/L \u6C34", "Tank \u2013 5 \u00B5g/L \u6C34\u0001".XmlSafe());
        }

        // A new database's folder check (frmCreateDatabase) names its test file by GetUniqueFileName: the first six
        // characters count, in base 36, the seconds since 1 January 2000, so names sort by the time they were made.
        [Fact]
        public void AUniqueFileNameStartsWithTheTimeItWasMade()
        {
            var epoch = new DateTime(2000, 1, 1);
            long before = (long)(DateTime.Now - epoch).TotalSeconds;
            string name = ZendeLiaFile.GetUniqueFileName(null, ".tmp");
            long after = (long)(DateTime.Now - epoch).TotalSeconds;
            long counted = 0;
            foreach (char c in name.Substring(0, 6))
                counted = counted * 36 + "0123456789abcdefghijklmnopqrstuvwxyz".IndexOf(c);
            Assert.InRange(counted, before, after);
        }
    }
}
