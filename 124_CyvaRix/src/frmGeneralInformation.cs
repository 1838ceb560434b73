/*
 * Edits the report's GeneralInformation values: five text fields, a verify-date check box, a
 * calendar-mode pre-print date box and two page-number boxes. LoadData copies each child element
 * of CyvaRix/Data/GeneralInformation into its control with IsLoadingData raised, so the shared
 * OnUpdate handler ignores those changes; after that, any edit sets IsDirty. UpdateData writes the
 * controls back under the same element names, and Clear resets them. The names used in LoadData
 * and UpdateData must match, or a value loads but is never saved, or the reverse.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralInformation : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Each of the nine editable controls is wired to OnUpdate; the check box uses
        /// CheckedChanged instead of TextChanged.
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();
            this.txtFormTitle.TextChanged += new EventHandler(OnUpdate);
            this.txtPINumber.TextChanged += new EventHandler(OnUpdate);
            this.txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
            this.txtMonitoredLocation.TextChanged += new EventHandler(OnUpdate);
            this.txtFacility.TextChanged += new EventHandler(OnUpdate);
            this.chkbxVerifyDate.CheckedChanged += new EventHandler(OnUpdate);
            this.atbPrePrintDate.TextChanged += new EventHandler(OnUpdate);
            this.txtPageNum.TextChanged += new EventHandler(OnUpdate);
            this.txtPageNumOf.TextChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode docNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            // When GeneralInformation is absent, the controls keep whatever they held and
            // IsLoadingData is left untouched.
            if (docNode != null)
            {
                IsLoadingData = true;

                this.txtFormTitle.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "FormTitle");
                this.txtPINumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PINumber");
                this.txtPermitNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PermitNumber");
                this.txtMonitoredLocation.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "MonitoredLocation");
                this.txtFacility.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "Facility");

                int nVerifyDate = 0;
                // The stored flag is read as an integer: "1" checks the box and any other number,
                // such as "0" or "2", clears it. Text that does not parse, such as an empty value,
                // leaves the box as it was.
                if (int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "VerifyDate"), out nVerifyDate))
                    this.chkbxVerifyDate.Checked = nVerifyDate == 1;

                this.atbPrePrintDate.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PrePrintDate");
                this.txtPageNum.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PageNumber");
                this.txtPageNumOf.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(docNode, "PageNumberOf");

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Check for a valid XML document.
            if (ReportSource != null)
            {
                // Only child elements that already exist are written; a missing element is not
                // created, so that field's value is dropped on save.
                XmlNode docNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (docNode != null)
                {
                    XmlNode node = docNode.SelectSingleNode("FormTitle");
                    if (node != null)
                    {
                        node.InnerText = this.txtFormTitle.Text;
                    }
                    node = docNode.SelectSingleNode("PINumber");
                    if (node != null)
                    {
                        node.InnerText = this.txtPINumber.Text;
                    }
                    node = docNode.SelectSingleNode("PermitNumber");
                    if (node != null)
                    {
                        node.InnerText = this.txtPermitNumber.Text;
                    }
                    node = docNode.SelectSingleNode("MonitoredLocation");
                    if (node != null)
                    {
                        node.InnerText = this.txtMonitoredLocation.Text;
                    }
                    node = docNode.SelectSingleNode("Facility");
                    if (node != null)
                    {
                        node.InnerText = this.txtFacility.Text;
                    }
                    node = docNode.SelectSingleNode("VerifyDate");
                    if (node != null)
                    {
                        // Saved as "1" or "0", the form LoadData reads back.
                        node.InnerText = (this.chkbxVerifyDate.Checked ? 1 : 0).ToString();
                    }
                    node = docNode.SelectSingleNode("PrePrintDate");
                    if (node != null)
                    {
                        node.InnerText = this.atbPrePrintDate.Text;
                    }
                    node = docNode.SelectSingleNode("PageNumber");
                    if (node != null)
                    {
                        node.InnerText = this.txtPageNum.Text;
                    }
                    node = docNode.SelectSingleNode("PageNumberOf");
                    if (node != null)
                    {
                        node.InnerText = this.txtPageNumOf.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            this.txtFormTitle.Text = null;
            this.txtPINumber.Text = null;
            this.txtPermitNumber.Text = null;
            this.txtMonitoredLocation.Text = null;
            this.txtFacility.Text = null;
            // The verify-date box clears to checked, while the other fields clear to empty. Clear
            // does not raise IsLoadingData, so these changes pass through OnUpdate and can mark
            // the page dirty.
            this.chkbxVerifyDate.Checked = true;
            this.atbPrePrintDate.Text = null;
            this.txtPageNum.Text = null;
            this.txtPageNumOf.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }

    }
}
