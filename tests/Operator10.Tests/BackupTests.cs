using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// BackupUtility (100) on a database folder made by the program's own code: the Backup form reads its
    /// source and target from the command line. Mono's Environment.UserInteractive is false, so the form
    /// runs as under the agent: no message boxes, and a refused source ends the process (CheckCancel).
    /// </summary>
    public class BackupTests : IDisposable
    {
        static readonly string Exe = Path.Combine(Path.GetDirectoryName(typeof(Backup).Assembly.Location), "BackupUtility.exe");
        readonly string _zip = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + ".zip");

        public void Dispose() => File.Delete(_zip);

        static string DbFolder => Path.Combine(Database.Folder, Database.Shared.DataDb) + "/";

        static int Run(params string[] args)
        {
            using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false }))
            {
                if (!p.WaitForExit(120000)) { p.Kill(); Assert.True(false, "BackupUtility did not end"); }
                return p.ExitCode;
            }
        }

        static string[] Entries(string zip)
        {
            using (var z = ZipFile.Read(zip)) return z.Entries.Select(e => e.FileName).ToArray();
        }

        // The agent gives the folder ending in a separator, a command line typed by hand often without one:
        // either way the folder itself is zipped, its files at the root, nothing from the folder above it.
        [Fact]
        public void SourceAndTargetGivenWritesTheZip()
        {
            foreach (var source in new[] { DbFolder, DbFolder.TrimEnd('/') })
            {
                Assert.Equal(0, Run(source, _zip));
                var entries = Entries(_zip);
                Assert.Contains(Database.Shared.DataDb + ".mkd", entries);
                Assert.Contains("options.btr", entries);
                Assert.All(entries, e => Assert.True(File.Exists(Path.Combine(DbFolder, e)) || Directory.Exists(Path.Combine(DbFolder, e)), e));
                File.Delete(_zip);
            }
        }

        // Mono keeps the command line the form reads (Environment.CommandLine) in the runtime; the host may set it.
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        // With the target missing the form asks for it (SaveFileDialog, Mono's CommonDialog form), then zips.
        [Fact]
        public void AMissingTargetIsAskedFor()
        {
            var args = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(2, new[] { Exe, DbFolder.TrimEnd('/') });
            try
            {
                var seen = Database.OnSta(() => Ui.Run(() => new Backup().ShowDialog(), (f => f.GetType().Name == "DialogForm", f =>
                {
                    var dialog = Ui.Field(f, "owner");
                    ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = _zip;
                    ((Button)Ui.Field(dialog, "openSaveButton")).PerformClick();
                })));
                Assert.Equal(new[] { "DialogForm" }, seen);
            }
            finally
            {
                mono_runtime_set_main_args(args.Length, args);
            }
            Assert.Contains("options.btr", Entries(_zip));
        }

        // A source that is no database folder is refused before the target is asked for; one that does
        // not exist at all leaves nothing to zip. Either way no zip is written and the process ends.
        [Fact]
        public void ASourceThatIsNoDatabaseWritesNothing()
        {
            string missing = Path.Combine(Database.Folder, "nosuchdb") + "/", notADatabase = Path.GetDirectoryName(DbFolder.TrimEnd('/')) + "/";
            Assert.Equal(0, Run(missing));
            Assert.Equal(0, Run(missing, _zip));
            Assert.Equal(0, Run(notADatabase, _zip));
            Assert.False(File.Exists(_zip));
        }
    }
}
