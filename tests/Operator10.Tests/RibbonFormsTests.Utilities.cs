using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// Tools (Calculate, Import > Browse, Setup schedules), Biosolids > Owners and the Support page, each from
    /// its ribbon item. The utilities the ribbon starts are looked for beside the program (Application.ExecutablePath).
    /// </summary>
    public partial class RibbonFormsTests
    {
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>Runs a job with the program's path as Application.ExecutablePath: Operator10.exe in out/, beside its utilities.</summary>
        static T AsProgram<T>(Func<T> job)
        {
            var args = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(1, new[] { typeof(frmOperator10).Assembly.Location });
            try { return job(); }
            finally { mono_runtime_set_main_args(args.Length, args); }
        }

        /// <summary>Waits for a utility the ribbon started to have done its work.</summary>
        static string Until(string expected, Func<string> read)
        {
            string now = read();
            for (int i = 0; i < 600 && now != expected; i++) { System.Threading.Thread.Sleep(200); now = read(); }
            return now;
        }

        static string Day(DateTime d) => d.ToString("yyyyMMdd") + "0000";

        // Tools > Calculate Now, Month to Date, Previous Month to Date: CalculateUtility computes the
        // facility's formulas for today, from the 1st, from the previous month's 1st.
        [Fact]
        public void CalculationsStoreTheirValuesFromTheRibbon()
        {
            string plant = Database.Shared.DataDb;
            var db = Database.OnSta(() => CalculateUtilityTests.MakeDatabase("calcribbon"));
            try
            {
                DateTime first = DateTimeEx.FirstOfMonth(DateTime.Today), previous = DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1));
                var sums = new SortedDictionary<string, double> { [Day(DateTime.Today)] = 3.75, [Day(DateTime.Today.AddDays(-10))] = 7, [Day(DateTime.Today.AddDays(-40))] = 11 };
                foreach (var day in new[] { first, previous })
                {
                    Assert.True(dataData.UpdateItem(db.Facility, "Plant", "Flow A", day, new TypedData(1.0)) && dataData.UpdateItem(db.Facility, "Plant", "Flow B", day, new TypedData(2.0)));
                    sums[Day(day)] = 3;
                }
                foreach (var (handler, from) in new[] { ("rbtnCalculateNow_ItemClick", DateTime.Today), ("rbtnCalculateMTD_ItemClick", first), ("rbtnCalculatePMTD_ItemClick", previous) })
                {
                    Assert.Empty(AsProgram(() => Ribbon(handler)));
                    string expected = string.Join(" ", sums.Where(s => string.CompareOrdinal(s.Key, Day(from)) >= 0).Select(s => $"{s.Key}={s.Value}"));
                    Assert.Equal(expected, Until(expected, () => CalculateUtilityTests.Values(db, "Sum AB")));
                }
            }
            finally { userVars.dbName = plant; }
        }

        // Tools > Import > Browse: two files picked in the open dialog are imported by ImportUtility.
        [Fact]
        public void BrowsedFilesAreImported()
        {
            string plant = Database.Shared.DataDb, folder = Path.Combine(Database.Folder, "browse");
            var db = Database.OnSta(() => new Database("importdb"));
            try
            {
                Directory.CreateDirectory(folder);
                using (var sql = new Sql(Database.Server, db.DataDb, false))
                {
                    foreach (var par in new[] { "PH", "DO" })
                        Assert.True(sql.Execute("INSERT INTO LP (FacDir, LocName, ParName, Description) VALUES (@dir, 'INFL', @par, @par)",
                            new SqlParams(new ZendeLiaSqlParam("@dir", db.FacDir, SqlDbType.VarChar), new ZendeLiaSqlParam("@par", par, SqlDbType.VarChar))));
                    Assert.True(Sql.SetOption(sql, "ImportPath", folder) && Sql.SetOption(sql, "DataPortSyncPath", Path.Combine(folder, "sync")));
                }
                string date = DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), fac = db.FacDir.Substring(5);
                string[] files = { Path.Combine(folder, "ph.imp"), Path.Combine(folder, "do.imp") };
                File.WriteAllText(files[0], $"{date}\t{fac}\tINFL\tPH\t7.5\r\n");
                File.WriteAllText(files[1], $"{date}\t{fac}\tINFL\tDO\t4.25\r\n");
                var seen = AsProgram(() => Ribbon("rbtnImportBrowse_ItemClick", (f => f.GetType().Name == "DialogForm", f =>
                {
                    var dialog = Ui.Field(f, "owner");
                    ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = string.Join(" ", files.Select(n => "\"" + n + "\""));
                    Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                })));
                Assert.Equal(new[] { "DialogForm" }, seen);
                Func<string> values = () =>
                {
                    using (var sql = new Sql(Database.Server, db.DataDb, false))
                        return string.Join(" ", sql.ReadDataTable($"SELECT ParName, Value FROM \"{db.FacDir}_Data\" ORDER BY ParName").Rows.Cast<DataRow>().Select(r => $"{r["ParName"]}={r["Value"]}"));
                };
                Assert.Equal("DO=4.25 PH=7.5", Until("DO=4.25 PH=7.5", values));
            }
            finally { userVars.dbName = plant; }
        }
    }
}
