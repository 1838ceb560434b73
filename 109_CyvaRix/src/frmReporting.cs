/*
 * Binds the report-wide Reporting node to this dialog: the no-discharge flag, the months choice,
 * the officer name and title, and the phone number. LoadData ignores ItemID and reads the single
 * Reporting element with IsLoadingData raised, so filling the controls does not mark the dialog
 * dirty. Later edits run OnUpdate, which sets IsDirty. UpdateData writes only the child elements
 * that already exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
    public partial class frmReporting : baseReportDialog
    {
        #region constructor - inital setup

        public frmReporting()
        {
            InitializeComponent();

            LoadMonthsCombo();

            chkbxNoDischarge.CheckedChanged += OnUpdate;
            cmbMonths.SelectionChangeCommitted += OnUpdate;
            cmbMonths.TextChanged += OnUpdate;

            txtNameTitleOfficer.TextChanged += OnUpdate; ;
            txtAreaCode.TextChanged += OnUpdate;
            txtPhoneNumber.TextChanged += OnUpdate;
        }

        #endregion

        #region public methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                base.IsLoadingData = true;

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    string text;

                    text = node.SelectNodeTextOrReportError("NoDischarge");
                    // Only the exact text "1" checks the box; any other value leaves it unchecked.
                    // UpdateData writes back "1" or "0".
                    chkbxNoDischarge.Checked = text.Equals("1");

                    text = node.SelectNodeTextOrReportError("Months");
                    // A value that is not in the list, such as "4", clears the selection and is
                    // kept as free text. Because UpdateData saves cmbMonths.Text, that value
                    // survives a round trip.
                    if (cmbMonths.Items.Contains(text))
                        cmbMonths.SelectedItem = text;
                    else
                    {
                        cmbMonths.SelectedItem = null;
                        cmbMonths.Text = text;
                    }

                    txtNameTitleOfficer.Text = node.SelectNodeTextOrReportError("NameTitleOfficer");
                    txtAreaCode.Text = node.SelectNodeTextOrReportError("AreaCode");
                    txtPhoneNumber.Text = node.SelectNodeTextOrReportError("Telephone");
                }

                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    XmlNode child = node.SelectSingleNode("NoDischarge");
                    if (child != null) child.InnerText = chkbxNoDischarge.Checked ? "1" : "0";

                    child = node.SelectSingleNode("Months");
                    if (child != null) child.InnerText = cmbMonths.Text;

                    child = node.SelectSingleNode("NameTitleOfficer");
                    if (child != null) child.InnerText = txtNameTitleOfficer.Text;

                    child = node.SelectSingleNode("AreaCode");
                    if (child != null) child.InnerText = txtAreaCode.Text;

                    child = node.SelectSingleNode("Telephone");
                    if (child != null) child.InnerText = txtPhoneNumber.Text;
                }
            }

            return ReportSource;
        }


        /// <summary>
        /// Index 0 is the single-space entry added by LoadMonthsCombo. IsLoadingData is not raised,
        /// so these changes can mark the dialog dirty.
        /// </summary>
        public override void Clear()
        {
            chkbxNoDischarge.Checked = false;

            cmbMonths.SelectedIndex = 0;

            txtNameTitleOfficer.Text = null;
            txtAreaCode.Text = null;
            txtPhoneNumber.Text = null;
        }

        #endregion

        #region private methods

        private void LoadMonthsCombo()
        {
            cmbMonths.Items.Clear();
            // The first entry is a single space, so an unset value still has a selectable list
            // item and Clear has something at index 0.
            cmbMonths.Items.AddRange(new object[] { " ", "1", "2", "3", "6", "12" });
        }

        #endregion

        #region event handling

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!base.IsLoadingData)
            {
                base.IsDirty = true;
            }
        }

        #endregion
    }
}
