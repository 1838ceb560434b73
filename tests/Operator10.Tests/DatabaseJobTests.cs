using System;
using System.Data;
using System.IO;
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
    }
}
