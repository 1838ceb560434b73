/*
 * Reloads one link row on a background task, merges it into the table behind the link grid's
 * selected rows, and then calls a callback on the UI thread. IsSameLinkType compares a row's link
 * kind with that of the first selected grid row.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using C1.Win.C1TrueDBGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;

namespace ZendeLia
{
    /// <summary>
    /// OpcDdeInterface main form.
    /// </summary>
    public partial class frmOpcDdeInterface : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Format template with one placeholder that is filled with an argument before use.
        /// </summary>
        private static readonly string _regKey = "Software\\ZendeLiaSoftware\\Operator10_{0}\\OPC_DDE";
        public static readonly string _appName = "OPC/DDE Interface for {0}";

        private bool IsSameLinkType(System.Data.DataRowView drv)
        {
            // Needs at least one selected row, because it indexes the first one. The column values
            // are compared with object.Equals, so two rows match only when their boxed values are
            // equal.
            return drv["IsOpcLink"].Equals(((DataRowView)gridLinks.ZendeLia_SelectedRows[0])["IsOpcLink"]);
        }
        /// <summary>
        /// Reloads the given link and merges it into the data of the selected grid rows.
        /// </summary>
        private Task RefreshLink(Sql sql, int linkID, Action<frmOpcDdeInterface> onRefreshed)
        {
            // The database query runs on a thread-pool task, so the form stays responsive while
            // GetList works.
            return Task.Factory.StartNew(() =>
            {
                DataTable dtbl = dataOpcDde.GetList(sql, linkID);
                // The merge happens only when exactly one row comes back, so an empty result or a
                // multi-row result leaves the grid unchanged.
                if (dtbl.Rows.Count == 1)
                {
                    // Touching the binding source from the worker thread is not allowed, so the
                    // merge is posted to the UI thread.
                    BeginInvoke((MethodInvoker)(() => ((DataTable)gridLinks.ZendeLia_SelectedBindingSource.DataSource).Merge(dtbl)));
                }

            }).ContinueWith(t =>
            {
                // The continuation runs whether the task succeeded or faulted. The merge was
                // queued first, so onRefreshed runs after it on the UI thread.
                BeginInvoke(onRefreshed, new object[1] { this });
            });
        }
    }
}
