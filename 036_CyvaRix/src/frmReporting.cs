/*
 * An editor for the single report-wide "Reporting" XML node. It holds the no-discharge flag, the
 * months interval, the officer name and title, and the telephone. LoadData fills the controls from
 * that node and ignores ItemID. UpdateData writes the controls back into child elements that
 * already exist. Any edit marks the dialog dirty through OnUpdate, except while LoadData is
 * running.
 */
namespace CyvaRix
{
    using System;
    using System.Windows.Forms;
    using System.Xml;
    using ZendeLia;

    public partial class frmReporting: baseReportDialog
	{
		public frmReporting()
		{
			InitializeComponent();

            LoadMonthsCombo();

            // Attach event handlers
            this.chkbxNoDischarge.CheckedChanged += new EventHandler( this.OnUpdate );
            this.cmbMonths.SelectionChangeCommitted += new EventHandler( this.OnUpdate );
            this.cmbMonths.TextChanged += new EventHandler( this.OnUpdate );
            this.txtNameTitleOfficer.TextChanged += new EventHandler( this.OnUpdate );
            this.txtAreaCode.TextChanged += new EventHandler( this.OnUpdate );
            this.txtPhoneNumber.TextChanged += new EventHandler( this.OnUpdate );
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;

                XmlNode node;

                node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    string sData;
                    int iData;

                    sData = node.SelectNodeTextOrReportError("NoDischarge");
                    // Only a stored 1 checks the box. Any other number, or text that is not a
                    // number, leaves it unchecked.
                    if (int.TryParse(sData, out iData))
                        this.chkbxNoDischarge.Checked = (iData == 1);
                    else
                        this.chkbxNoDischarge.Checked = false;

                    sData = node.SelectNodeTextOrReportError("Months");
                    // A stored value that matches a preset, such as "6", is selected. Any other
                    // value, such as "4", is kept as free text with no selection.
                    if (this.cmbMonths.Items.Contains(sData))
                        this.cmbMonths.SelectedItem = sData;
                    else
                    {
                        this.cmbMonths.SelectedItem = null;
                        this.cmbMonths.Text = sData;
                    }

                    this.txtNameTitleOfficer.Text = node.SelectNodeTextOrReportError("NameTitleOfficer");
                    this.txtAreaCode.Text = node.SelectNodeTextOrReportError("AreaCode");
                    this.txtPhoneNumber.Text = node.SelectNodeTextOrReportError("Telephone");
                }

                // Reset only after every control is filled, so loading does not mark the dialog
                // dirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the data.
        /// </summary>
        /// <param name="ReportSource">The report source.</param>
        /// <param name="ItemID">The item identifier.</param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                if (node != null)
                {
                    XmlNode data;
                    data = node.SelectSingleNode("NoDischarge");
                    if (data != null)
                        data.InnerText = this.chkbxNoDischarge.Checked ? "1" : "0";

                    data = node.SelectSingleNode("Months");
                    // The text is written rather than the selected item, so free-text month values
                    // are saved exactly as they were loaded.
                    if (data != null)
                        data.InnerText = cmbMonths.Text;

                    data = node.SelectSingleNode("NameTitleOfficer");
                    if (data != null)
                        data.InnerText = this.txtNameTitleOfficer.Text;

                    data = node.SelectSingleNode("AreaCode");
                    if (data != null)
                        data.InnerText = this.txtAreaCode.Text;

                    data = node.SelectSingleNode("Telephone");
                    if (data != null)
                        data.InnerText = this.txtPhoneNumber.Text;

                }

            }

            return ReportSource;
        }

        public override void Clear()
        {
            this.chkbxNoDischarge.Checked = false;
            // Index 0 is "1", the first entry added by LoadMonthsCombo.
            this.cmbMonths.SelectedIndex = 0;
            this.txtNameTitleOfficer.Text = null;
            this.txtAreaCode.Text = null;
            this.txtPhoneNumber.Text = null;
        }

        #region Utilities
        private void LoadMonthsCombo()
        {
            cmbMonths.Items.Clear();
            // These are the only preset intervals. Other values can still be typed in, because the
            // combo's text is saved directly.
            this.cmbMonths.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "6",
            "12"});
        }

        private void OnUpdate(object sender, EventArgs e)
		{
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
		}
        #endregion

    }
}
