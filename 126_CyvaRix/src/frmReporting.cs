/*
 * Edits the single Reporting block of the report XML at CyvaRix/Data/Reporting: a no-discharge
 * flag, a month count, the officer's name and title, a signature and a phone number. LoadData
 * copies node text into the controls while IsLoadingData is raised, so the shared change handler
 * does not mark the form dirty. Once the user edits, OnUpdate sets IsDirty, and UpdateData writes
 * the control values back into the same nodes. The constructor fills the month list before
 * anything can select from it, which Clear relies on.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmReporting : ZendeLia.baseReportDialog
    {
        #region constructor
        public frmReporting()
        {
            InitializeComponent();

            // fill in combobox values
            LoadMonthsCombo();

            // attach IsDirty events
            this.chkbxNoDischarge.CheckedChanged += new EventHandler(OnUpdate);
            // Both combo events are hooked so that picking from the list and typing a value the
            // list lacks each count as an edit.
            this.cmbMonths.SelectionChangeCommitted += new EventHandler(OnUpdate);
            this.cmbMonths.TextChanged += new EventHandler(OnUpdate);
            this.txtNameTitleOfficer.TextChanged += new EventHandler(OnUpdate);
            this.txtSignature.TextChanged += new EventHandler(OnUpdate);
            this.txtAreaCode.TextChanged += new EventHandler(OnUpdate);
            this.txtPhoneNumber.TextChanged += new EventHandler(OnUpdate);
        }
        #endregion

        #region routines

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;
                XmlNode rpt = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (rpt != null)
                {
                    int tmp;

                    // fetch xml data
                    string _noDischarge = rpt.SelectNodeTextOrReportError("NoDischarge");

                    // validate data
                    if (Int32.TryParse(_noDischarge, out tmp))
                    {
                        // Only an integer value of 1 checks the box; "0" or "2" both leave it
                        // unchecked.
                        this.chkbxNoDischarge.Checked = (tmp == 1);
                    }
                    else
                    {
                        // Non-numeric text, such as "yes", also clears the box rather than keeping
                        // its previous state.
                        this.chkbxNoDischarge.Checked = false;
                    }

                    string _months = rpt.SelectNodeTextOrReportError("Months");

                    // Items holds strings, so only an exact match such as "6" is selected; "06" or
                    // "4" falls to the else branch.
                    if (this.cmbMonths.Items.Contains(_months))
                    {
                        this.cmbMonths.SelectedItem = _months;
                    }
                    else
                    {
                        // The selection is cleared before Text is set, so an unlisted value like
                        // "4" stays visible and is what UpdateData later writes back.
                        this.cmbMonths.SelectedItem = null;
                        this.cmbMonths.Text = _months;
                    }

                    this.txtNameTitleOfficer.Text = rpt.SelectNodeTextOrReportError("NameTitleOfficer");
                    this.txtSignature.Text = rpt.SelectNodeTextOrReportError("Signature");
                    this.txtAreaCode.Text = rpt.SelectNodeTextOrReportError("AreaCode");
                    this.txtPhoneNumber.Text = rpt.SelectNodeTextOrReportError("Telephone");
                }
                // It is lowered only after every assignment above, so each TextChanged they raise
                // is ignored by OnUpdate.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Only nodes that already exist are overwritten; a missing child is skipped, not created.
        /// The same document instance is returned.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode node, rpt;
            if (ReportSource != null)
            {
                rpt = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (rpt != null)
                {
                    // insert/update xml data

                    node = rpt.SelectSingleNode("NoDischarge"); if (node != null) node.InnerText = this.chkbxNoDischarge.Checked ? "1" : "0";
                    // Text is used rather than SelectedItem so that a typed or unlisted month
                    // count is saved too.
                    node = rpt.SelectSingleNode("Months"); if (node != null) node.InnerText = this.cmbMonths.Text;
                    node = rpt.SelectSingleNode("NameTitleOfficer"); if (node != null) node.InnerText = this.txtNameTitleOfficer.Text;
                    node = rpt.SelectSingleNode("Signature"); if (node != null) node.InnerText = this.txtSignature.Text;
                    node = rpt.SelectSingleNode("AreaCode"); if (node != null) node.InnerText = this.txtAreaCode.Text;
                    node = rpt.SelectSingleNode("Telephone"); if (node != null) node.InnerText = this.txtPhoneNumber.Text;

                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            this.chkbxNoDischarge.Checked = false;
            // Index 0 is "1" from LoadMonthsCombo. Clear does not raise IsLoadingData, so these
            // resets pass through OnUpdate like user edits.
            this.cmbMonths.SelectedIndex = 0;
            this.txtNameTitleOfficer.Text = null;
            this.txtSignature.Text = null;
            this.txtAreaCode.Text = null;
            this.txtPhoneNumber.Text = null;
        }

        private void LoadMonthsCombo()
        {
            // Clearing first keeps a repeated call from duplicating the five entries.
            this.cmbMonths.Items.Clear();
            this.cmbMonths.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "6",
            "12"});
        }
        #endregion

        #region event handlers
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData) this.IsDirty = true;
        }
        #endregion
    }
}
