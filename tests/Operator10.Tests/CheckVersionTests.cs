using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// CheckVersionUtility (114): frmCheckVer scans the suite's files beside the program and its rpt_dll folder,
    /// then saves the list to a file and copies it to the clipboard.
    /// </summary>
    public class CheckVersionTests : IDisposable
    {
        static readonly string Exe = Path.Combine(Path.GetDirectoryName(typeof(frmCheckVer).Assembly.Location), "CheckVersionUtility.exe");
        readonly string _report = Path.Combine(Path.GetTempPath(), "checkver-" + Guid.NewGuid().ToString("N") + ".txt");

        public void Dispose() => File.Delete(_report);

        // The form finds its folder from the program's path (Application.ExecutablePath, the first argument).
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static ToolStripItem Button(Form f, string name) => ((ToolStrip)Ui.Field(f, "toolStrip")).Items[name];

        [Fact]
        public void ListsTheSuiteSavesAndCopies()
        {
            var args = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(1, new[] { Exe });
            string[] shown = null;
            string copied = null;
            try
            {
                var seen = Database.OnSta(() => Ui.Run(() => new frmCheckVer().ShowDialog(),
                    (f => f is frmCheckVer, f =>
                    {
                        var worker = (BackgroundWorker)Ui.Field(f, "_bgWorker");
                        while (worker.IsBusy || !Button(f, "btnSave").Enabled) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                        shown = ((ListView)Ui.Field(f, "listView")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                        Button(f, "btnSave").PerformClick();
                        Button(f, "btnCopy").PerformClick();
                        copied = Clipboard.GetText();
                        f.Close();
                    }),
                    (f => f.GetType().Name == "DialogForm", f =>
                    {
                        var dialog = Ui.Field(f, "owner");
                        ((ComboBox)Ui.Field(dialog, "fileNameComboBox")).Text = _report;
                        ((Button)Ui.Field(dialog, "openSaveButton")).PerformClick();
                    })));
                Assert.Equal(new[] { "frmCheckVer", "DialogForm" }, seen);
            }
            finally
            {
                mono_runtime_set_main_args(args.Length, args);
            }
            // A file some process has loaded is in use, at that process's path (here this one, or another test run's).
            Assert.Contains("Op10_Net.dll (11.25.1.0) (in use)", shown);
            Assert.Contains(shown, s => s.StartsWith("Charts.exe (11.25.1.0)"));
            Assert.Contains("*KeycodeDeliveryPrompt.exe (version N/A)", shown);
            Assert.Contains("--------------------- Report DLLs ---------------------", shown);
            Assert.Contains("rptBellanex_PlantMonReport.dll (11.25.0.0)", shown);
            // Save and copy give the same text: the header, the time, then the list.
            string saved = File.ReadAllText(_report);
            Assert.StartsWith("Version Check Report\n", saved);
            Assert.Equal(shown, saved.Split('\n').Skip(3).Take(shown.Length));
            Assert.Equal(saved.Split('\n').Skip(2), copied.Split('\n').Skip(2));
        }
    }
}
