/*
 * Edits the single Reporting node of the document, which is the same whatever ItemID is passed.
 * LoadData fills the check box, months combo, officer and phone fields while IsLoadingData is set.
 * UpdateData writes them back into the child nodes that already exist, and every control change
 * goes through OnUpdate to set IsDirty outside a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmReporting : ZendeLia.baseReportDialog
    {
        public frmReporting()
        {
            InitializeComponent();

            LoadMonthsCombo();

            chkbxNoDataIndicator.CheckedChanged += new EventHandler(OnUpdate);
            cmbMonths.SelectionChangeCommitted += new EventHandler(OnUpdate);
            cmbMonths.TextChanged += new EventHandler(OnUpdate);
            txtNameTitleOfficer.TextChanged += new EventHandler(OnUpdate);
            txtAreaCode.TextChanged += new EventHandler(OnUpdate);
            txtPhoneNumber.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // ItemID is ignored, and unlike the section dialogs no controls are disabled here.
            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

                if (n != null)
                {
                    int n1;
                    string sVal;

                    sVal = n.SelectNodeTextOrReportError("NoDataIndicator");
                    // Only a stored value of 1 checks the box. 0, any other number, or text that
                    // does not parse leaves it unchecked.
                    if (int.TryParse(sVal, out n1))
                    {
                        this.chkbxNoDataIndicator.Checked = n1 == 1;
                    }
                    else
                    {
                        this.chkbxNoDataIndicator.Checked = false;
                    }

                    sVal = n.SelectNodeTextOrReportError("Months");
                    // A stored value in the fixed list is selected. Any other value, such as "4",
                    // is shown as raw text with no selection, so it survives a round trip because
                    // UpdateData saves cmbMonths.Text.
                    if (this.cmbMonths.Items.Contains(sVal))
                    {
                        this.cmbMonths.SelectedItem = sVal;
                    }
                    else
                    {
                        this.cmbMonths.SelectedItem = null;
                        this.cmbMonths.Text = sVal;
                    }

                    this.txtNameTitleOfficer.Text = n.SelectNodeTextOrReportError("NameTitleOfficer");
                    this.txtAreaCode.Text = n.SelectNodeTextOrReportError("AreaCode");
                    this.txtPhoneNumber.Text = n.SelectNodeTextOrReportError("Telephone");
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Existing child nodes are overwritten and missing ones are skipped. The same document
            // is returned.
            if (ReportSource != null)
            {
                XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

                if (n != null)
                {
                    XmlNode n1 = n.SelectSingleNode("NoDataIndicator");
                    if (n1 != null)
                    {
                        // Stored as "1" or "0", matching what LoadData reads back.
                        n1.InnerText = chkbxNoDataIndicator.Checked ? "1" : "0";
                    }

                    n1 = n.SelectSingleNode("Months");
                    if (n1 != null)
                    {
                        n1.InnerText = this.cmbMonths.Text;
                    }

                    n1 = n.SelectSingleNode("NameTitleOfficer");
                    if (n1 != null)
                    {
                        n1.InnerText = this.txtNameTitleOfficer.Text;
                    }

                    n1 = n.SelectSingleNode("AreaCode");
                    if (n1 != null)
                    {
                        n1.InnerText = this.txtAreaCode.Text;
                    }

                    n1 = n.SelectSingleNode("Telephone");
                    if (n1 != null)
                    {
                        n1.InnerText = this.txtPhoneNumber.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Not guarded by IsLoadingData, so clearing can mark the dialog dirty.
            this.chkbxNoDataIndicator.Checked = false;
            // Selects "1" first; setting Text to null on the next line then blanks the shown text.
            this.cmbMonths.SelectedIndex = 0;
            this.cmbMonths.Text = null;
            this.txtNameTitleOfficer.Text = null;
            this.txtAreaCode.Text = null;
            this.txtPhoneNumber.Text = null;
        }

        private void LoadMonthsCombo()
        {
            this.cmbMonths.Items.Clear();
            // Fixed choices of 1, 2, 3, 6 and 12. The combo's default style still accepts typed
            // values.
            this.cmbMonths.Items.AddRange(new string[] { "1", "2", "3", "6", "12" }); 
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Ignores changes made while LoadData fills the controls and marks the dialog dirty
            // for any other change.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
