/*
 * Binds seven text boxes to the child elements of the GeneralInformation node in an XML report
 * document. LoadData copies element text into the boxes while IsLoadingData is set, so the
 * TextChanged handlers wired in the constructor do not treat the load as a user edit. Any later
 * change sets IsDirty through OnUpdate. UpdateData copies the box text back into the same elements
 * and returns the document it was given, and Clear empties every box.
 */
using System;
using System.Windows.Forms;

using ZendeLia;
using System.Xml;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        /// <summary>
        /// Editor page for the supplier's general details. Each text box maps to one child of
        /// CyvaRix/Data/GeneralInformation, and any edit made after loading marks the page dirty.
        /// </summary>
        public frmGeneralInformation()
        {
            InitializeComponent();

            // All seven boxes share one handler, so a change in any of them has the same effect. A
            // new box needs its own line here as well as in LoadData, UpdateData and Clear.
            this.txtAgencyName.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtCounty.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPhoneArea.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPhone.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtWAPermit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtSFPermit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPreparedBy.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before any Text assignment because each assignment raises TextChanged;
                // without it, loading the stored values would mark the page dirty.
                this.IsLoadingData = true;

                XmlNode tableNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                // When the node is absent the boxes keep whatever text they already held, and the
                // flag is still cleared below.
                if (tableNode != null)
                {
                    this.txtAgencyName.Text = tableNode.SelectNodeTextOrReportError("AgencyName");
                    this.txtCounty.Text = tableNode.SelectNodeTextOrReportError("County");
                    this.txtPhoneArea.Text = tableNode.SelectNodeTextOrReportError("PhoneArea");
                    this.txtPhone.Text = tableNode.SelectNodeTextOrReportError("Phone");
                    this.txtWAPermit.Text = tableNode.SelectNodeTextOrReportError("WAPermit");
                    this.txtSFPermit.Text = tableNode.SelectNodeTextOrReportError("SFPermit");
                    this.txtPreparedBy.Text = tableNode.SelectNodeTextOrReportError("PreparedBy");
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Writes in place into the caller's document: only elements that already exist are
                // updated, a missing child is skipped rather than created, and a null document is
                // returned as null.
                XmlNode tableNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (tableNode != null)
                {
                    XmlNode dataNode = tableNode.SelectSingleNode("AgencyName");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtAgencyName.Text;
                    }
                    dataNode = tableNode.SelectSingleNode("County");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtCounty.Text;
                    }
                    dataNode = tableNode.SelectSingleNode("PhoneArea");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtPhoneArea.Text;
                    }
                    dataNode = tableNode.SelectSingleNode("Phone");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtPhone.Text;
                    }
                    dataNode = tableNode.SelectSingleNode("WAPermit");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtWAPermit.Text;
                    }
                    dataNode = tableNode.SelectSingleNode("SFPermit");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtSFPermit.Text;
                    }
                    dataNode = tableNode.SelectSingleNode("PreparedBy");
                    if (dataNode != null)
                    {
                        dataNode.InnerText = this.txtPreparedBy.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Assigning null leaves an empty box. IsLoadingData is not set here, so clearing a box
            // that held text raises TextChanged and OnUpdate marks the page dirty.
            this.txtAgencyName.Text = null;
            this.txtCounty.Text = null;
            this.txtPhoneArea.Text = null;
            this.txtPhone.Text = null;
            this.txtWAPermit.Text = null;
            this.txtSFPermit.Text = null;
            this.txtPreparedBy.Text = null;
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // IsDirty is only ever set to true here; nothing in this class resets it.
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }
    }
}
