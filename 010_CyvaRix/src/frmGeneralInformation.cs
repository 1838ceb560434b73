/*
 * Binds the GeneralInformation section of a report XML document to a borderless form of text
 * boxes. LoadData copies each child element's text into its box, UpdateData writes the boxes back
 * into the same elements, and Clear empties them. Every box's TextChanged goes to OnUpdate, which
 * marks the form dirty unless the shared IsLoadingData flag is set. LoadData raises that flag
 * around its assignments so that a fresh load does not count as an edit. The first three fields
 * sit directly on the form, and the rest sit in the optional group box.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        public frmGeneralInformation()
        {
            InitializeComponent();
            // Eleven boxes share one handler. A box added in the designer must be subscribed here
            // and also read and written in LoadData, UpdateData and Clear, or its edits will
            // neither mark the form dirty nor reach the document.
            txtMonitoringPoint.TextChanged += new System.EventHandler(this.OnUpdate);
            txtPhone.TextChanged += new System.EventHandler(this.OnUpdate);
            txtSignature.TextChanged += new System.EventHandler(this.OnUpdate);

            txtPermittee.TextChanged += new System.EventHandler(this.OnUpdate);
            txtAddress.TextChanged += new System.EventHandler(this.OnUpdate);
            txtFacility.TextChanged += new System.EventHandler(this.OnUpdate);
            txtLocation.TextChanged += new System.EventHandler(this.OnUpdate);
            txtPermitNumber.TextChanged += new System.EventHandler(this.OnUpdate);
            txtDistrict.TextChanged += new System.EventHandler(this.OnUpdate);
            txtCounty.TextChanged += new System.EventHandler(this.OnUpdate);
            txtTitle.TextChanged += new System.EventHandler(this.OnUpdate);

        }

        /// <summary>
        /// ItemID is not used here; the section is found by a fixed path from the document root. If
        /// that path finds no node, nothing is loaded and the boxes keep their previous text.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode ParentNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (ParentNode != null)
            {
                // Assigning Text fires TextChanged, so the flag stays set until every box is
                // filled; without it, loading would set IsDirty.
                IsLoadingData = true;
                txtMonitoringPoint.Text = ParentNode.SelectNodeTextOrReportError("MonitoringPoint");
                txtPhone.Text = ParentNode.SelectNodeTextOrReportError("Phone");
                txtSignature.Text = ParentNode.SelectNodeTextOrReportError("Signature");
                txtPermittee.Text = ParentNode.SelectNodeTextOrReportError("Permittee");
                txtAddress.Text = ParentNode.SelectNodeTextOrReportError("Address");
                txtFacility.Text = ParentNode.SelectNodeTextOrReportError("Facility");
                txtLocation.Text = ParentNode.SelectNodeTextOrReportError("Location");
                txtPermitNumber.Text = ParentNode.SelectNodeTextOrReportError("PermitNumber");
                txtDistrict.Text = ParentNode.SelectNodeTextOrReportError("District");
                txtCounty.Text = ParentNode.SelectNodeTextOrReportError("County");
                txtTitle.Text = ParentNode.SelectNodeTextOrReportError("Title"); 

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Edits the passed document in place and returns that same instance, or null when null was
        /// passed. A child element that is absent is skipped rather than created, so the text of a
        /// box whose element is missing is not saved.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode ParentNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (ParentNode != null)
                {
                    XmlNode childNode = ParentNode.SelectSingleNode("MonitoringPoint");
                    if (childNode != null) childNode.InnerText = txtMonitoringPoint.Text;
                    
                    childNode = ParentNode.SelectSingleNode("Phone");
                    if (childNode != null) childNode.InnerText = txtPhone.Text;

                    childNode = ParentNode.SelectSingleNode("Signature");
                    if (childNode != null) childNode.InnerText = txtSignature.Text;
               
                    //--------------optional reporting--
                 
                    childNode = ParentNode.SelectSingleNode("Permittee");
                    if (childNode != null) childNode.InnerText = txtPermittee.Text;

                    childNode = ParentNode.SelectSingleNode("Address");
                    if (childNode != null) childNode.InnerText = txtAddress.Text;

                    childNode = ParentNode.SelectSingleNode("Facility");
                    if (childNode != null) childNode.InnerText = txtFacility.Text;

                    childNode = ParentNode.SelectSingleNode("Location");
                    if (childNode != null) childNode.InnerText = txtLocation.Text;

                    childNode = ParentNode.SelectSingleNode("PermitNumber");
                    if (childNode != null) childNode.InnerText = txtPermitNumber.Text;

                    childNode = ParentNode.SelectSingleNode("District");
                    if (childNode != null) childNode.InnerText = txtDistrict.Text;

                    childNode = ParentNode.SelectSingleNode("County");
                    if (childNode != null) childNode.InnerText = txtCounty.Text;

                    childNode = ParentNode.SelectSingleNode("Title");
                    if (childNode != null) childNode.InnerText = txtTitle.Text;
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Clear does not raise IsLoadingData, so emptying a box that held text fires
            // TextChanged and OnUpdate sets IsDirty. A box that was already empty raises no event.
            txtMonitoringPoint.Text = null;
            txtPhone.Text = null;
            txtSignature.Text = null;
            //this partial function below
            //no need to be included in  electronic reporting
            txtPermittee.Text = null;
            txtAddress.Text = null;
            txtFacility.Text = null;
            txtLocation.Text = null;
            txtPermitNumber.Text = null;
            txtDistrict.Text = null;
            txtCounty.Text = null;
            txtTitle.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // This handler only ever sets IsDirty to true, never back to false.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

    }
}
