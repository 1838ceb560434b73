/*
 * Edits the GeneralInformation section of a report's XML in nine text boxes. LoadData copies each
 * child element's text into its box while IsLoadingData is raised, so the TextChanged handlers
 * wired in the constructor leave IsDirty alone. Any later edit by the user goes through OnUpdate
 * and sets IsDirty. UpdateData writes the box text back into the same elements of the document it
 * is given, and Clear empties every box.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        public frmGeneralInformation()
        {
            // InitializeComponent must run first, because it creates the text boxes that the
            // handlers below are attached to.
            this.InitializeComponent();

            //Wire up the textbox events
            this.txtPWSID.TextChanged += new EventHandler(OnUpdate);
            this.txtPlantID.TextChanged += new EventHandler(OnUpdate);
            this.txtAgencyInterest.TextChanged += new EventHandler(OnUpdate);
            this.txtPWSName.TextChanged += new EventHandler(OnUpdate);
            this.txtSourceName.TextChanged += new EventHandler(OnUpdate);
            this.txtPlantName.TextChanged += new EventHandler(OnUpdate);
            this.txtPlantClass.TextChanged += new EventHandler(OnUpdate);
            this.txtDistClass.TextChanged += new EventHandler(OnUpdate);
            this.txtCounty.TextChanged += new EventHandler(OnUpdate);
        }
        #region Event Handlers

        /// <summary>
        /// All nine boxes share this handler and the sender is ignored, so a change in any box
        /// marks the whole section out of date, unless the change came from LoadData.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            //Change the flag showing the report is out of date.
            if (!IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        #endregion

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // The path is relative to the document root, so the section is found only under a
            // CyvaRix root with a Data child; if it is absent, the boxes keep whatever text they
            // already had.
            XmlNode objRoot = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (objRoot != null)
            {
                // Raised before the first assignment so that OnUpdate ignores the nine TextChanged
                // events fired below, and loading a saved report does not mark it dirty.
                this.IsLoadingData = true;

                this.txtPWSID.Text = objRoot.SelectNodeTextOrReportError("PWSID");
                this.txtPlantID.Text = objRoot.SelectNodeTextOrReportError("PlantID");            
                this.txtPWSName.Text = objRoot.SelectNodeTextOrReportError("PWSName");
                // The element name AgencyInt is paired with txtAgencyInterest, and UpdateData must
                // use the same pair for this value to round-trip.
                this.txtAgencyInterest.Text = objRoot.SelectNodeTextOrReportError("AgencyInt");
                this.txtSourceName.Text = objRoot.SelectNodeTextOrReportError("SourceName");
                this.txtPlantName.Text = objRoot.SelectNodeTextOrReportError("PlantName");
                this.txtPlantClass.Text = objRoot.SelectNodeTextOrReportError("PlantClass");
                this.txtDistClass.Text = objRoot.SelectNodeTextOrReportError("DistClass");
                this.txtCounty.Text = objRoot.SelectNodeTextOrReportError("County");

                // Lowered again so that edits made by the user after loading set IsDirty.
                this.IsLoadingData = false;
            }            
        }

        /// <summary>
        /// Edits ReportSource in place and returns the same instance, and a null document comes
        /// back as null. No element is ever created, so a child missing from GeneralInformation
        /// means its box's text is not saved anywhere.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            //Get the GeneralInformation node
            if (ReportSource != null)
            {
                XmlNode objRoot = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (objRoot != null)
                {
                    XmlNode objNode = objRoot.SelectSingleNode("PWSID");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtPWSID.Text;
                    }

                    objNode = objRoot.SelectSingleNode("PlantID");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtPlantID.Text;
                    }

                    objNode = objRoot.SelectSingleNode("PWSName");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtPWSName.Text;
                    }

                    objNode = objRoot.SelectSingleNode("AgencyInt");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtAgencyInterest.Text;
                    }

                    objNode = objRoot.SelectSingleNode("SourceName");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtSourceName.Text;
                    }

                    objNode = objRoot.SelectSingleNode("PlantName");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtPlantName.Text;
                    }

                    objNode = objRoot.SelectSingleNode("PlantClass");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtPlantClass.Text;
                    }

                    objNode = objRoot.SelectSingleNode("DistClass");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtDistClass.Text;
                    }

                    objNode = objRoot.SelectSingleNode("County");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtCounty.Text;
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // IsLoadingData is not raised here, so each box whose text actually changes fires
            // OnUpdate and sets IsDirty.
            this.txtPWSID.Text = null;
            this.txtPlantID.Text = null;
            this.txtPWSName.Text = null;
            this.txtAgencyInterest.Text = null;
            this.txtSourceName.Text = null;
            this.txtPlantName.Text = null;
            this.txtPlantClass.Text = null;
            this.txtDistClass.Text = null;
            this.txtCounty.Text = null;
        }
    }
}
