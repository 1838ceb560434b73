/*
 * Edits the page size and the X and Y offsets stored in the GeneralProperties section of a
 * report's XML. LoadData fills the three boxes with IsLoadingData raised so the TextChanged
 * handlers do not set IsDirty, and after that any edit marks the form dirty through OnUpdate.
 * UpdateData writes the boxes back into the existing elements and strips percent signs from the
 * size.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        public frmGeneralProperties()
        {
            InitializeComponent();

            //Wire up the events
            this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
        }

        #region Event Handlers

        private void OnUpdate(object sender, EventArgs e)
        {
            //Change the flag showing the report is out of date.
            if (!IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        #endregion

        #region Overriden Methods

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;

                //Set up grpbxAdjustPage
                XmlNode objRoot = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (objRoot != null)
                {
                    this.txtAdjustPage_Size.Text = objRoot.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = objRoot.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = objRoot.SelectNodeTextOrReportError("PageYOffset");
                }

                // The flag is lowered outside the inner check, so it is reset even when the
                // GeneralProperties element is missing.
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                //Get the GeneralProperties node
                XmlNode objRoot = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (objRoot != null)
                {
                    XmlNode objNode = objRoot.SelectSingleNode("PageSizePercent");
                    if (objNode != null)
                    {
                        // Only the size has percent signs removed, so a box holding "85%" is
                        // stored as "85" and "8%5" is also stored as "85". The offsets are written
                        // exactly as typed, with no numeric check.
                        objNode.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    objNode = objRoot.SelectSingleNode("PageXOffset");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtAdjustPage_X.Text;
                    }

                    objNode = objRoot.SelectSingleNode("PageYOffset");
                    if (objNode != null)
                    {
                        objNode.InnerText = this.txtAdjustPage_Y.Text;
                    }
                }
            }
            // This is the same document object that was passed in, edited in place, and a null
            // document in gives null out.
            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not raised here, so clearing a box that is not empty sets IsDirty
        /// through OnUpdate.
        /// </summary>
        public override void Clear()
        {
            //Set the objects to their clear value
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
        }

        #endregion
    }
}
