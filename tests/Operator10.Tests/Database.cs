using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// A licence database and a data database with one facility, made through the program's own
    /// code (Sql.CreateDatabase, DatabaseTables, dataFacility) on the Pervasive stand-in.
    /// </summary>
    public sealed class Database
    {
        public const string Server = "localhost";
        public const string License = "WAS123456";
        public static readonly string Folder;
        static readonly object gate = new object();
        static Database made;
        public string DataDb, Facility = "Main Plant", FacDir;
        /// <summary>The month of <see cref="EnterMonth"/>: 31 days, a value a day.</summary>
        public static readonly DateTime Month = new DateTime(2026, 3, 1);
        public const string Loc = "Effluent", Par = "Flow";
        bool entered;

        static Database()
        {
            Folder = Path.Combine(Path.GetTempPath(), "op10tests-" + Guid.NewGuid().ToString("N")).ToLowerInvariant();
            Environment.SetEnvironmentVariable("OP10_DB_FOLDER", Folder);
        }

        /// <summary>The shared database of a test run, made on first use.</summary>
        public static Database Shared
        {
            get { lock (gate) return made ?? (made = OnSta(() => new Database("plant"))); }
        }

        /// <summary>
        /// Runs a job on a thread of its own, as a program's UI thread runs it (STA). Mono's
        /// WindowsFormsSynchronizationContext posts to the first thread that made one, so on a later thread a
        /// BackgroundWorker's completion would never run: the job's thread posts through a control of its own.
        /// </summary>
        public static T OnSta<T>(Func<T> job)
        {
            T result = default(T);
            Exception error = null;
            var thread = new System.Threading.Thread(() =>
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
                using (var marshal = new System.Windows.Forms.Control())
                {
                    marshal.CreateControl();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new ThreadContext(marshal));
                    var before = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList();
                    try { result = job(); } catch (Exception ex) { error = ex; }
                    // A window the job left open would outlive its thread: the program's FormEx.ShowDialog asks every
                    // open form for its owner through Invoke, which then never returns.
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Except(before).Where(f => !f.InvokeRequired).ToList())
                        form.Dispose();
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
            return result;
        }

        public Database(string dataDb)
        {
            DataDb = dataDb;
            userVars.providerType = DBProviderType.Pervasive;
            userVars.serverName = Server;
            if (!Sql.DatabaseExists(Server, License))
            {
                Assert.True(Sql.CreateDatabase(Server, License, Path.Combine(Folder, License), false));
                using (var sql = new Sql(Server, License, false))
                    Assert.True(new DatabaseTables().CreateLicenseTables(sql));
            }
            Assert.True(Sql.CreateDatabase(Server, DataDb, Path.Combine(Folder, DataDb), false));
            Assert.True(new DatabaseTables().RestructureDatabase(Server, License, DataDb));
            using (var sql = new Sql(Server, DataDb, false))
                Assert.True(Sql.SetOption(sql, "LicenseNum", "123456_WAS"));
            userVars.dbName = DataDb;
            Assert.True(new dataFacility().AddItem(Facility));
            FacDir = dataFacility.FacilityDir(Facility);
        }

        /// <summary>Day d of <see cref="Month"/> holds 1000 + d*d at Effluent:Flow.</summary>
        public static double Value(int day) => 1000 + day * day;

        /// <summary>
        /// The location Effluent, the parameter Flow, their L:P and one month of values, entered once through the
        /// data classes as the setup grids and DataView enter them.
        /// </summary>
        public Database EnterMonth()
        {
            lock (gate)
            {
                if (entered) return this;
                entered = true;
                // As the location add window saves one (VerifyDataRow: the empty row's defaults, then Save).
                var loc = new dataLocation(Facility, dataLocation.LocType.Location);
                DataRow row = loc.GetSchemaPatched().NewRow();
                DataTableEx.MakeEmpty(row);
                loc.grid_ZendeLia_VerifyDataRow(null, new RowEventArgs(row, false, true, false, false));
                row["FacName"] = Facility;
                row["LocName"] = Loc;
                var save = new RowEventArgs(row, true, false, false, false);
                loc.grid_ZendeLia_VerifyDataRow(null, save);
                Assert.True(save.Success);
                var par = new dataParameter(Facility);
                row = par.FetchRawData().NewRow();
                row["ParName"] = Par;
                row["Units"] = "MGD";
                Assert.True(par.AddItem(row));
                // As dataLP.CreateBioLP adds one: a patched row with the empty-row defaults.
                var lp = new dataLP(Facility);
                row = lp.GetSchemaPatched().NewRow();
                lp.grid_ZendeLia_VerifyDataRow(lp, new RowEventArgs(row, false, true, false, false));
                row["FacDir"] = FacDir;
                row["FacName"] = Facility;
                row["LocType"] = dataLocation.LocType.Location;
                row["LocName"] = Loc;
                row["ParName"] = Par;
                row["Units"] = "MGD";
                Assert.True(lp.AddItem(Facility, row));
                for (int d = 1; d <= 31; d++)
                    Assert.True(dataData.UpdateItem(Facility, Loc, Par, Month.AddDays(d - 1), new TypedData(Value(d))));
                return this;
            }
        }
    }

    sealed class ThreadContext : System.Threading.SynchronizationContext
    {
        readonly System.Windows.Forms.Control _marshal;
        public ThreadContext(System.Windows.Forms.Control marshal) { _marshal = marshal; }
        public override void Post(System.Threading.SendOrPostCallback d, object state) => _marshal.BeginInvoke(d, state);
        public override void Send(System.Threading.SendOrPostCallback d, object state) => _marshal.Invoke(d, state);
        public override System.Threading.SynchronizationContext CreateCopy() => this;
    }

    public class DatabaseTests
    {
        [Fact]
        public void NewDatabaseTakesAFacilityAndItsTables()
        {
            var db = Database.Shared;
            using (var sql = new Sql(Database.Server, db.DataDb, false))
            {
                Assert.Equal(ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion.ToString(), Sql.GetOptionString("DbVersion", sql));
                var fac = sql.ReadDataTable("SELECT FacName, Directory FROM Facility");
                Assert.Equal(db.Facility, (string)fac.Rows[0]["FacName"]);
                Assert.True(sql.TableExists(db.FacDir + "_Location"));
            }
        }
    
        [Fact]
        public void AFailedQueryFailsWithoutABoxWhenErrorsAreNotShown()
        {
            var db = Database.Shared;
            using (var sql = new Sql(Database.Server, db.DataDb, false))
            {
                Assert.False(sql.Execute("SELECT Value FROM NoSuchTable"));
                Assert.Contains("NoSuchTable", sql.LastError.Message);
                Assert.True(sql.Execute("UPDATE Facility SET FacName = FacName"));
            }
        }
    }
}
