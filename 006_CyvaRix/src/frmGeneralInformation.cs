/*
 * Edits the general report fields kept as child elements of CyvaRix/Data/GeneralInformation, one
 * text box per element. The constructor wires every box's TextChanged to OnUpdate. LoadData fills
 * the boxes with IsLoadingData raised, so those programmatic changes don't mark the page dirty.
 * UpdateData writes each box back as plain inner text and returns the same document instance.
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
            InitializeComponent();

            // All five boxes share OnUpdate, so an edit to any one of them sets IsDirty once
            // loading has finished.
            txtReportName.TextChanged += new EventHandler(OnUpdate);
            txtFacility.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtViolationLabel.TextChanged += new EventHandler(OnUpdate);
            txtBeginningPageNum.TextChanged += new EventHandler(OnUpdate);
        }

        #region baseReportDialog Implementation

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            System.Xml.XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

            // If the GeneralInformation element is absent, the boxes keep their current text and
            // IsLoadingData is never raised.
            if (Node != null)
            {
                // This is raised before the first assignment so the TextChanged events fired below
                // are ignored by OnUpdate. It must be lowered afterwards, or later user edits
                // would not set IsDirty.
                IsLoadingData = true;

                //-------------------------------------------------
                //- G E N E R A L   I N F O R M A T I O N
                //-------------------------------------------------

                txtReportName.Text = Node.SelectNodeTextOrReportError("ReportName");
                txtFacility.Text = Node.SelectNodeTextOrReportError("Facility");
                txtHeader.Text = Node.SelectNodeTextOrReportError("Header");
                txtViolationLabel.Text = Node.SelectNodeTextOrReportError("ViolationLabel");
                txtBeginningPageNum.Text = Node.SelectNodeTextOrReportError("BeginningPageNum");
                IsLoadingData = false;
            }
        }
        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Child elements are only updated here, never created. A missing element, for
                // example no ViolationLabel node, means that box's text is not stored. A missing
                // GeneralInformation element leaves the document unchanged.
                XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (Node != null)
                {
                    //-------------------------------------------------
                    //- G E N E R A L   I N F O R M A T I O N
                    //-------------------------------------------------

                    XmlNode element2 = Node.SelectSingleNode("ReportName");

                    if (element2 != null)
                    {
                        element2.InnerText = txtReportName.Text;
                    }

                    element2 = Node.SelectSingleNode("Facility");

                    if (element2 != null)
                    {
                        element2.InnerText = txtFacility.Text;
                    }

                    element2 = Node.SelectSingleNode("Header");

                    if (element2 != null)
                    {
                        element2.InnerText = txtHeader.Text;
                    }

                    element2 = Node.SelectSingleNode("ViolationLabel");

                    if (element2 != null)
                    {
                        element2.InnerText = txtViolationLabel.Text;
                    }

                    element2 = Node.SelectSingleNode("BeginningPageNum");

                    if (element2 != null)
                    {
                        // The page number is stored exactly as typed; a blank box writes an empty
                        // element.
                        element2.InnerText = txtBeginningPageNum.Text;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Clear runs without IsLoadingData, so each box that held text fires TextChanged and
            // reaches OnUpdate.
            txtReportName.Text = null;
            txtFacility.Text = null;
            txtHeader.Text = null;
            txtViolationLabel.Text = null;
            txtBeginningPageNum.Text = null;
        }

        /// <summary>
        /// This is the single dirty-tracking handler for the page; fills made under IsLoadingData
        /// bypass it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion
    }
}
