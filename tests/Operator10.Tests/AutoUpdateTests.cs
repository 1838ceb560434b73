using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using UpdateServer;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    /// <summary>
    /// The update check (077 AutoUpdater.DoUpdate and its dialogs) against the stand-in update server
    /// (stubs/UpdateServer), pointed at it by the program's Options value UpdateUrl.
    /// </summary>
    public class AutoUpdateTests : IDisposable
    {
        const string Options = @"Software\ZendeLiaSoftware\Operator10_WTR\Options";
        const string UpdateKey = @"Software\ZendeLiaSoftware\Operator10_WTR\AutoUpdater";
        const string Offered = "11.26.2.0";
        readonly string _folder = Path.Combine(Path.GetTempPath(), "upd_" + Guid.NewGuid().ToString("N"));
        readonly FileServer _server;
        readonly string _downloaded = Path.Combine(Path.GetTempPath(), "Operator10SetupTest.exe");

        public AutoUpdateTests()
        {
            Directory.CreateDirectory(_folder);
            WriteInfo(Offered);
            File.WriteAllText(Path.Combine(_folder, "notes.html"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><html xmlns=\"http://www.w3.org/1999/xhtml\"><body><p>Fixed the flow totals.</p></body></html>");
            File.WriteAllBytes(Path.Combine(_folder, "Operator10SetupTest.exe"), Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());
            _server = new FileServer(_folder);
            Registry.CurrentUser.DeleteSubKeyTree(UpdateKey, false);
            using (var key = Registry.CurrentUser.CreateSubKey(Options))
                key.SetValue("UpdateUrl", _server.Url + "AutoUpdate.xml");
        }

        public void Dispose()
        {
            _server.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(UpdateKey, false);
            using (var key = Registry.CurrentUser.CreateSubKey(Options))
                key.DeleteValue("UpdateUrl", false);
            Directory.Delete(_folder, true);
            File.Delete(_downloaded);
        }

        void WriteInfo(string version) => File.WriteAllText(Path.Combine(_folder, "AutoUpdate.xml"),
            $"<AutoUpdate><Item App=\"WAS\"><Title>Operator10 Wastewater</Title><Version>99.0.0.0</Version><ReleaseNotes>notes.html</ReleaseNotes><Download>x.exe</Download></Item>" +
            $"<Item App=\"WTR\"><Title>Operator10 Water</Title><Version>{version}</Version><ReleaseNotes>notes.html</ReleaseNotes><Download>Operator10SetupTest.exe</Download></Item></AutoUpdate>");

        static void Check(bool force) =>
            AutoUpdater.DoUpdate("https://www.updates.example/AutoUpdate.xml", AutoUpdater.AppType.Operator10W, "ABCDEF-123", force, true, 1, AutoUpdater.RemindLaterFormat.Days);

        static bool IsUpdate(Form f) => f is frmUpdate;
        static void Press(Form f, string button) => ((ToolStripButton)Ui.Field(f, button)).PerformClick();

        /// <summary>Whether the check shows frmUpdate (closed at once when it does).</summary>
        static bool Shows(bool force)
        {
            bool shown = false;
            try { Ui.Run(() => Check(force), (IsUpdate, f => { shown = true; f.Close(); })); }
            catch (Xunit.Sdk.EmptyException) { }
            return shown;
        }

        [Fact]
        public void NewerReleaseShowsItsNotes()
        {
            string header = null, notes = null, description = null;
            Ui.Run(() => Check(true), (IsUpdate, f =>
            {
                header = ((Label)Ui.Field(f, "lblHeader")).Text;
                description = ((Label)Ui.Field(f, "lblUpdateDescription")).Text;
                notes = ((Control)Ui.Field(f, "c1Editor")).Text;
                f.Close();
            }));
            Assert.Equal("A new version of Operator10 Water is available!", header);
            Assert.Contains("Operator10 Water 11.26.0002 is now available, but you are currently not in support", description);
            Assert.Equal("Fixed the flow totals.", notes);
        }

        [Fact]
        public void RemindLaterIsStoredAndHoldsTheStartCheck()
        {
            Ui.Run(() => Check(true),
                (IsUpdate, f => Press(f, "tsbtnRemindLater")),
                (f => f is frmRemindLater, f => ((ComboBox)Ui.Field(f, "cboRemindLater")).SelectedIndex = 3),
                (f => f is frmRemindLater, f => ((Button)Ui.Field(f, "btnOK")).PerformClick()));
            using (var key = Registry.CurrentUser.OpenSubKey(UpdateKey))
            {
                Assert.Equal(Offered, key.GetValue("Version").ToString());
                Assert.Equal("0", key.GetValue("Skip").ToString());
                Assert.InRange(DateTime.Parse(key.GetValue("RemindTime").ToString()), DateTime.Now.AddDays(2).AddMinutes(-2), DateTime.Now.AddDays(2));
            }
            // At the next start the reminder is pending: nothing is shown. The Updates button still shows it.
            Assert.False(Shows(false));
            Assert.True(Shows(true));
        }

        [Fact]
        public void SkipIsStoredAndHoldsTheStartCheck()
        {
            var seen = Ui.Run(() => Check(true),
                (IsUpdate, f => Press(f, "tsbtnSkipUpdate")),
                (Ui.IsMessage, f => f.DialogResult = DialogResult.Yes));
            Assert.StartsWith($"This will skip installing the update '{Offered}'", seen[1]);
            using (var key = Registry.CurrentUser.OpenSubKey(UpdateKey))
            {
                Assert.Equal(Offered, key.GetValue("Version").ToString());
                Assert.Equal("1", key.GetValue("Skip").ToString());
            }
            Assert.False(Shows(false));
            // A newer release than the skipped one is offered again.
            WriteInfo("11.27.0.0");
            Assert.True(Shows(false));
        }

        [Fact]
        public void DownloadFetchesTheFileIntoTheTempFolder()
        {
            File.Delete(_downloaded);
            var seen = Ui.Run(() => Check(true),
                (IsUpdate, f => Press(f, "tsbtnRemindLater")),
                (f => f is frmRemindLater, f => ((Button)Ui.Field(f, "btnDownloadNow")).PerformClick()));
            Assert.Equal(new[] { "frmUpdate", "frmRemindLater" }, seen);
            Assert.Equal(File.ReadAllBytes(Path.Combine(_folder, "Operator10SetupTest.exe")), File.ReadAllBytes(_downloaded));
        }

        [Fact]
        public void NoNewerReleaseShowsNothing()
        {
            WriteInfo("11.25.1.0");
            Assert.False(Shows(true));
        }

        [Fact]
        public void ServerDownGivesTheCheckMessage()
        {
            _server.Dispose();
            var seen = Ui.Run(() => Check(true), (Ui.IsMessage, f => f.Close()));
            Assert.StartsWith($"Unable to check for updates at {_server.Url}AutoUpdate.xml.", seen.Single());
            // At program start the check stays quiet.
            Assert.Empty(Ui.Run(() => Check(false)));
        }

        [Fact]
        public void RequestKeycodeGivesTheCodesMessage()
        {
            bool visible = true;
            var seen = Ui.Run(() => Check(true),
                (IsUpdate, f =>
                {
                    visible = ((ToolStripButton)Ui.Field(f, "tsbtnRequestKeycode")).Visible;
                    Ui.Click(f, "tsbtnRequestKeycode_Click");
                }),
                (Ui.IsMessage, f => f.Close()),
                (IsUpdate, f => f.Close()));
            Assert.False(visible);
            Assert.Equal("No valid keycode data was available from the website.", seen[1]);
        }
    }
}
