using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace ZendeLia
{
    public partial class frmOperator10 : RibbonForm
    {
        /// <summary>
        /// Fills the Views menu with one link per dashboard view, then a link to the full list.
        /// Returns the view to open first: the one last opened, else the first view, else -1.
        /// </summary>
        public int BuildViewsMenu()
        {
            rmenuViews.ClearLinks();
            int initialView = -1;
            string lastView = dataUserInfo.GetItemData(dataUserInfo.Category.System, "LastOpenedView") as string;
            using (Sql sql = new Sql())
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    foreach (DataRow row in sql.ReadDataTable("SELECT ViewID, ViewName FROM Views ORDER BY ViewName").Rows)
                    {
                        BarButtonItem item = new BarButtonItem(ribbon.Manager, row["ViewName"] as string);
                        item.ItemClick += new ItemClickEventHandler(viewLink_ItemClick);
                        rmenuViews.AddItems(new BarItem[] { item });
                        if (initialView == -1 || item.Caption == lastView)
                            initialView = (int)row["ViewID"];
                    }
                }
            }
            BarButtonItem list = new BarButtonItem(ribbon.Manager, "More Views...");
            list.ItemClick += new ItemClickEventHandler(viewList_ItemClick);
            rmenuViews.ItemLinks.Add(list, true);
            return initialView;
        }

        /// <summary>
        /// Opens the database chooser; a new server or database is written to the registry and the
        /// licence startup runs on it. If that fails the previous connection is kept.
        /// </summary>
        private void ShowOpenDatabaseForm()
        {
            DBProviderType saveProviderType = userVars.providerType;
            string saveServerName = userVars.serverName;
            string saveDatabaseName = userVars.dbName;

            using (frmDatabase frm = new frmDatabase())
            {
                if (FormEx.ShowDialog(frm, this, null) == DialogResult.OK &&
                    (userVars.providerType != saveProviderType ||
                    (!string.IsNullOrWhiteSpace(frm.NewServer) && !frm.NewServer.Equals(saveServerName, StringComparison.OrdinalIgnoreCase)) ||
                    (!string.IsNullOrWhiteSpace(frm.NewDatabase) && !frm.NewDatabase.Equals(saveDatabaseName, StringComparison.OrdinalIgnoreCase))))
                {
                    foreach (Form childForm in this.MdiChildren)
                        childForm.Close();

                    userVars.serverName = frm.NewServer;
                    userVars.dbName = frm.NewDatabase;
                    userVars.WriteRegistry();

                    if (!ZendeLiaLicense.AppStartup(this, true))
                    {
                        userVars.providerType = saveProviderType;
                        userVars.serverName = saveServerName;
                        userVars.dbName = saveDatabaseName;
                    }
                    SetServerDBFacStatusLabel();
                    int view = BuildViewsMenu();
                    if (view >= 0)
                        OpenDashboardView(view);
                    ApplyDashboardSecurity();
                }
            }
        }

        /// <summary>Shows an open child form as a button on the status bar; a click activates it.</summary>
        private void ZendeLia_AddFormStatusBarIcon(object sender, EventArgs e)
        {
            Form form = sender as Form;
            if (form == null || ribbonStatusBar.ItemLinks.Cast<BarItemLink>().Any(l => l.Item.Tag == form))
                return;
            BarButtonItem item = new BarButtonItem(ribbon.Manager, form.Text) { Tag = form };
            if (form.Icon != null)
                item.Glyph = form.Icon.ToBitmap();
            item.ItemClick += (s, ea) => { form.Activate(); form.BringToFront(); };
            ribbonStatusBar.ItemLinks.Add(item);
        }

        private void ZendeLia_RemoveFormStatusBarIcon(object sender, EventArgs e)
        {
            BarItemLink link = ribbonStatusBar.ItemLinks.Cast<BarItemLink>().FirstOrDefault(l => l.Item.Tag == sender);
            if (link != null)
            {
                ribbonStatusBar.ItemLinks.Remove(link);
                ribbon.Items.Remove(link.Item);
            }
        }

        #region Tools

        private void rbtnExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmFacilityImportExport frm = new frmFacilityImportExport(Icon, _FacName))
                FormEx.ShowDialog(frm, this, null);
        }

        private void rbtnSetupSchedules_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmServiceScheduler frm = new frmServiceScheduler(_FacName))
                FormEx.ShowDialog(frm, this, null);
        }

        private void rbtnTools_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmTools.Instance.MdiParent = this;
            frmTools.Instance.Show();
            frmTools.Instance.BringToFront();
        }

        private void rbtnLockedData_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmLockedData frm = new frmLockedData(_FacName))
                FormEx.ShowDialog(frm, this, null);
        }

        private void rbtnAuditTrail_ItemClick(object sender, ItemClickEventArgs e)
        {
            dataAudit data = new dataAudit(_FacName);
            data.ShowItems(this, true);
            if (data.AllowFacChange)
                _FacName = data.FacName;
            SetServerDBFacStatusLabel();
        }

        #endregion
    }
}
