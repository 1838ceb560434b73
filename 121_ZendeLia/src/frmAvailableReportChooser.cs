/*
 * Lets the user pick reports by category and edits the caller's list of report descriptions in
 * place. The constructor keeps the caller's list itself rather than a copy. Load adds a save
 * button and fills the category combo. Committing a category calls FillListBox, which asks
 * FindAvailableReports to scan report DLLs beside the running assembly and instantiate their
 * report types. Each check or uncheck changes the shared list at once, so the caller sees those
 * edits however the dialog closes; the save button only sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmAvailableReportChooser : ZendeLiaForm
    {
        /// <summary>
        /// Values 1 to 3 match combo indexes 1 to 3, because index 0 is a blank entry; the cast in
        /// FillListBox depends on this order.
        /// </summary>
        private enum ReportType
        {
            Stock = 1,
            State = 2,
            Custom = 3
        }

        #region "Properties"

        /// <summary>
        /// Same List instance the caller passed in; checkedListBox_ItemCheck adds and removes
        /// entries on it directly.
        /// </summary>
        private System.Collections.Generic.List<string> _returnList = null;
        public System.Collections.Generic.List<string> ReturnedList
        {
            get { return _returnList; }
        }

        #endregion

        #region "Construction"
        public frmAvailableReportChooser(System.Collections.Generic.List<string> CurrentList)
        {
            InitializeComponent();
            this.DialogResult = DialogResult.None;
            // With no ParentForm the dialog centres on its parent, otherwise on the screen.
            this.StartPosition = (this.ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);

            _returnList = CurrentList;
        }
        #endregion

        #region "Form"

        private void frmAvailableReportChooser_Load(object sender, EventArgs e)
        {
            this.help.SetHelpKeyword(this, "Reporting_AvailableReportChooser.htm");

            System.Windows.Forms.ToolStripButton btnSave = new ToolStripButton();
            btnSave.Name = "btnSave";
            btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.statusBar_Main.Items.Add(btnSave);
            // The designer sets Table layout; the stack layout lets the Right alignment of btnSave
            // take effect.
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // The blank first entry takes index 0 so the other three line up with the ReportType
            // values.
            cmbReportType.Items.AddRange(new string[] { "", "ZendeLia Stock Reports", "State-Specific Reports", "Custom Reports" });
            cmbReportType.SelectedIndex = -1;
        }

        private void cmbReportType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // GetNames gives 3, so only indexes 1 to 3 refill the list; picking the blank entry
            // leaves the current list shown.
            if (this.cmbReportType.SelectedIndex > 0 && this.cmbReportType.SelectedIndex <= Enum.GetNames(typeof(ReportType)).Length)
            {
                FillListBox();
            }
        }

        /// <summary>
        /// ItemCheck is raised before the check state changes, so e.NewValue decides; adds skip
        /// names already present, and removes skip names not present.
        /// </summary>
        private void checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                if (!_returnList.Contains(this.checkedListBox.GetItemText(this.checkedListBox.Items[e.Index])))
                    _returnList.Add(this.checkedListBox.GetItemText(this.checkedListBox.Items[e.Index]));
            }
            else
            {
                if (_returnList.Contains(this.checkedListBox.GetItemText(this.checkedListBox.Items[e.Index])))
                {
                    int loc = _returnList.IndexOf(this.checkedListBox.GetItemText(this.checkedListBox.Items[e.Index]));
                    if (loc >= 0)
                        _returnList.RemoveAt(loc);
                }
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FillListBox()
        {
            // Sorted is true, so Add returns the item's sorted position, not the loop count; that
            // index is used to set its check.
            this.checkedListBox.Items.Clear();
            var found = FindAvailableReports((ReportType)this.cmbReportType.SelectedIndex);

            foreach (string rptName in found)
            {
                var loc = this.checkedListBox.Items.Add(rptName);
                // SetItemChecked raises ItemCheck too, but it only checks names already in the
                // list, so the list is left unchanged.
                checkedListBox.SetItemChecked(loc, this._returnList.Contains(rptName));
            }
        }

        private string[] FindAvailableReports(ReportType RptType)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Collections.Generic.List<string> reportList = new System.Collections.Generic.List<string>();
            // reportList is captured by the callback and filled there, then returned as an array.
            ZendeLiaProgress.ShowDialog(this, null, (progress) =>
            {
                progress.Status = "Detecting reports...";
                // Only top-level DLLs in rpt_dll are scanned, and names starting with rpt_, rpt~
                // or _ in any case are skipped; for example Rpt_Common.dll is skipped and
                // Sales.dll is scanned.
                var reportAssemblies = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "rpt_dll"), "*.dll", SearchOption.TopDirectoryOnly)
                                           .Where(x => !Path.GetFileName(x).ToLower().StartsWith("rpt_") && 
                                                       !Path.GetFileName(x).ToLower().StartsWith("rpt~") && 
                                                       !Path.GetFileName(x).ToLower().StartsWith("_")).ToArray();
                // Increment runs after each file, outside the try, so the bar reaches the file
                // count even when files fail.
                progress.MaxBarSize = reportAssemblies.Length;
                foreach (string rptAssembly in reportAssemblies)
                {
                    try
                    {
                        if (NativeMethods.FileIsCLRAssembly(rptAssembly))
                        {
                            Assembly asm = null;
                            byte[] bBytes = File.ReadAllBytes(rptAssembly);
                            if (bBytes.Length > 0) // Ignore zero byte files
                                asm = Assembly.Load(bBytes);

                            if (asm != null)
                            {
                                foreach (Type t in asm.GetTypes())
                                {
                                    // Only the first type assignable to baseReport in each
                                    // assembly is used; the break leaves the type loop. If
                                    // creating it throws, for example for an abstract type, the
                                    // empty catch skips the rest of that file.
                                    if (typeof(baseReport).IsAssignableFrom(t))
                                    {
                                        using (baseReport br = (baseReport)Activator.CreateInstance(t))
                                        { 
                                            if (br != null)
                                            {
                                                // Stock means not custom with an empty ReportState,
                                                // State means not custom with a ReportState set, and
                                                // Custom takes any IsCustom report whatever its
                                                // state.
                                                switch (RptType)
                                                {
                                                    case (ReportType.Stock):
                                                        if (!br.IsCustom && String.IsNullOrEmpty(br.ReportState))
                                                            reportList.Add(br.ReportDesc);
                                                        break;
                                                    case (ReportType.State):
                                                        if (!br.IsCustom && !String.IsNullOrEmpty(br.ReportState))
                                                            reportList.Add(br.ReportDesc);
                                                        break;
                                                    case (ReportType.Custom):
                                                        if (br.IsCustom)
                                                            reportList.Add(br.ReportDesc);
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    progress.Increment();
                }
            });
            this.Cursor = System.Windows.Forms.Cursors.Default;
            return reportList.ToArray();
        }
        #endregion
    }
}
