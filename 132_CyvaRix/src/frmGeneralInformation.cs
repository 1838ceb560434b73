/*
 * Edits the report's general information: mailing address, area code, phone number, chief operator
 * and certification grade. Each of these lives in its own text box tied to one child of
 * CyvaRix/Data/GeneralInformation. LoadData fills the boxes from those children, UpdateData writes
 * the box texts back into the passed document, and Clear empties every box. Any text change sets
 * IsDirty unless IsLoadingData is true, which LoadData sets while it fills the boxes.
 */
using System;
using System.Xml;

using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralInformation : baseReportDialog
    {
        #region Constructors

        public frmGeneralInformation()
        {
            InitializeComponent();

            // All five boxes share one handler, so an edit in any of them marks the dialog dirty.
            this.txtAddress.TextChanged += new EventHandler(OnUpdate);
            this.txtAreaCode.TextChanged += new EventHandler(OnUpdate);
            this.txtPhoneNumber.TextChanged += new EventHandler(OnUpdate);
            this.txtOperator.TextChanged += new EventHandler(OnUpdate);
            this.txtCertGrade.TextChanged += new EventHandler(OnUpdate);
        }

        #endregion Constructors

        #region LoadData Method
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document and a missing GeneralInformation node both give null here, and then
            // nothing is loaded and IsLoadingData is not touched.
            XmlNode nodeDat = (ReportSource != null) ? ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation") : null;

            if (nodeDat != null)
            {
                // Keeps the five Text assignments below from setting IsDirty.
                this.IsLoadingData = true;

                this.txtAddress.Text = nodeDat.SelectNodeTextOrReportError("Address");
                this.txtAreaCode.Text = nodeDat.SelectNodeTextOrReportError("AreaCode");
                this.txtPhoneNumber.Text = nodeDat.SelectNodeTextOrReportError("Phone");
                this.txtOperator.Text = nodeDat.SelectNodeTextOrReportError("Operator");
                this.txtCertGrade.Text = nodeDat.SelectNodeTextOrReportError("CertGrade");

                this.IsLoadingData = false;
            }
        }
        #endregion LoadData Method

        #region UpdateData Method
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeDat = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (nodeDat != null)
                {
                    // Each child is checked on its own, so a missing node is skipped while the
                    // others are still written; for example, with no Phone node, Address,
                    // AreaCode, Operator and CertGrade are still updated.
                    XmlNode nodeChild = nodeDat.SelectSingleNode("Address");
                    if (nodeChild != null)
                    {
                        // Box text is stored exactly as typed, with no trimming or format check,
                        // so an area code holding letters is saved unchanged.
                        nodeChild.InnerText = this.txtAddress.Text;
                    }

                    nodeChild = nodeDat.SelectSingleNode("AreaCode");
                    if (nodeChild != null)
                    {
                        nodeChild.InnerText = this.txtAreaCode.Text;
                    }

                    nodeChild = nodeDat.SelectSingleNode("Phone");
                    if (nodeChild != null)
                    {
                        nodeChild.InnerText = this.txtPhoneNumber.Text;
                    }

                    nodeChild = nodeDat.SelectSingleNode("Operator");
                    if (nodeChild != null)
                    {
                        nodeChild.InnerText = this.txtOperator.Text;
                    }

                    nodeChild = nodeDat.SelectSingleNode("CertGrade");
                    if (nodeChild != null)
                    {
                        nodeChild.InnerText = this.txtCertGrade.Text;
                    }
                }
            }

            // Returns the same document it was given, edited in place; a null document is returned
            // as null.
            return (ReportSource);
        }
        #endregion UpdateData Method

        #region Clear Method

        //-------------------------------------------------------
        public override void Clear()
        {
            // Clear does not set IsLoadingData, so each box that held text raises TextChanged and
            // marks the dialog dirty.
            this.txtAddress.Text = null;
            this.txtAreaCode.Text = null;
            this.txtPhoneNumber.Text = null;
            this.txtOperator.Text = null;
            this.txtCertGrade.Text = null;
        }
        #endregion Clear Method

        #region Control Event Methods

        #region Generic Event Methods
        //-------------------------------------------------------
        // Generic
        private void OnUpdate(object sender, EventArgs e)
        {
            // This handler only ever sets IsDirty and never clears it, and it ignores changes made
            // while IsLoadingData is true.
            if (this.IsLoadingData == false) { this.IsDirty = true; }
        }
        #endregion

        #endregion Control Event Methods
    }
}
