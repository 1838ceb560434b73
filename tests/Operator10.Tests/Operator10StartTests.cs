using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public class Operator10StartTests
    {
        const string MainKey = @"Software\ZendeLiaSoftware\Operator10_WAS\Main", OptionsKey = @"Software\ZendeLiaSoftware\Operator10_WAS\Options";

        /// <summary>The main window behind the licence check: its Load, which holds the check, is skipped.</summary>
        class BehindTheCheck : frmOperator10
        {
            public BehindTheCheck() : base(null, null) { }
            protected override void OnLoad(EventArgs e) { }
        }

        // The start reads the database the registry names (as Open Database leaves it), opens the licence
        // database that database names, and ends at the code's licence message: no keycode is stored. The
        // code calls Environment.Exit after the message, so the start's thread is parked (its windows hidden)
        // once the message is read. The message box shows its captions from the shared resources.
        [Fact]
        public void AStartWithoutAKeycodeEndsAtTheLicenceMessage()
        {
            var db = Database.Shared;
            var saved = new[] { (MainKey, "ServerName"), (MainKey, "DbName"), (MainKey, "ProviderType"), (OptionsKey, "CheckForUpdates") }
                .Select(v => (v.Item1, v.Item2, Value: Registry.CurrentUser.CreateSubKey(v.Item1).GetValue(v.Item2))).ToList();
            string server = userVars.serverName, dbName = userVars.dbName;
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(MainKey)) { key.SetValue("ServerName", Database.Server); key.SetValue("DbName", db.DataDb); }
                using (var key = Registry.CurrentUser.CreateSubKey(OptionsKey)) key.SetValue("CheckForUpdates", "0");
                string text = null, title = null;
                List<string> buttons = null;
                var atMessage = new ManualResetEvent(false);
                var start = new Thread(() => Ui.Run(() => new frmOperator10(null, null).Show(), (f => f.Name == "frmMessageBox", box =>
                {
                    text = box.Controls.Find("txt_Body", true)[0].Text;
                    title = box.Text;
                    buttons = ((ToolStrip)box.Controls.Find("ts_top", true)[0]).Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                    box.Hide();
                    box.Owner.Hide();
                    atMessage.Set();
                    Thread.Sleep(Timeout.Infinite);
                }))) { IsBackground = true };
                start.SetApartmentState(ApartmentState.STA);
                start.Start();
                Assert.True(atMessage.WaitOne(TimeSpan.FromMinutes(2)));
                Assert.Equal("The license database 'WAS123456' does not contain a keycode.", text);
                Assert.Equal(PrivateResources.GetString("app_Title_WAS"), title);
                Assert.Contains("&Copy", buttons);
            }
            finally
            {
                frmSplashScreen.CloseForm();
                foreach (var (path, name, value) in saved)
                    using (var key = Registry.CurrentUser.CreateSubKey(path))
                        if (value == null) key.DeleteValue(name, false); else key.SetValue(name, value);
                userVars.serverName = server;
                userVars.dbName = dbName;
            }
        }

        // Behind the check the main window shows its ribbon; New View, Add Page and Data Container build a
        // dashboard page holding a data container, which draws (its tool button image comes from the icon library).
        [Fact]
        public void BehindTheCheckTheRibbonBuildsADashboard()
        {
            var db = Database.Shared;
            Database.OnSta(() =>
            {
                var form = new BehindTheCheck();
                try
                {
                    form.Show();
                    frmSplashScreen.CloseForm();
                    var ribbon = (RibbonControl)Ui.Field(form, "ribbon");
                    Assert.Contains("Dashboard", ribbon.Pages.Cast<RibbonPage>().Select(p => p.Text));
                    foreach (var item in new[] { "rbtnNewView", "rbtnAddViewPage", "rbtnAddDataContainer" })
                        ((BarItem)Ui.Field(form, item)).PerformClick();
                    Assert.Equal("New View", frmDashboard.Instance.Text);
                    var container = frmDashboard.Instance.GetCurrentPage().Panel.Controls.OfType<frmBaseContainer>().Single();
                    using (var bitmap = new Bitmap(container.Width, container.Height))
                        container.DrawToBitmap(bitmap, new Rectangle(Point.Empty, container.Size));
                }
                finally
                {
                    // Closing asks whether to save the new view: No drops it.
                    Ui.Run(() => frmDashboard.Instance.Close(), (f => f.Name == "frmMessageBox", box => box.DialogResult = DialogResult.No));
                    form.Dispose();
                }
                return 0;
            });
        }
    }
}
