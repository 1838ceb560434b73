/*
 * Connects six text boxes to the child elements of CyvaRix/Data/GeneralProperties in a report XML
 * document. LoadData copies element text into the boxes, UpdateData writes box text back into
 * elements that already exist, and Clear blanks the boxes. Every box's TextChanged event goes to
 * OnUpdate, which sets IsDirty. IsLoadingData is true only while LoadData fills the boxes, so
 * loading a report does not count as an edit.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : baseReportDialog
    {
        #region Construction
        public frmGeneralProperties()
        {
            // The handlers are attached after InitializeComponent because that call creates the
            // text boxes; before it the fields are still null.
            InitializeComponent();
            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
            txtDefaultText_Sample.TextChanged += OnUpdate;
            txtDefaultText_Permit.TextChanged += OnUpdate;
            txtDefaultText_Units.TextChanged += OnUpdate;
        }

        #endregion Construction

        #region Data
        /// <summary>
        /// If the document is null, or it has no GeneralProperties node, the boxes keep whatever
        /// text they already had.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Filling the boxes below raises TextChanged; this flag stops OnUpdate from
                // marking the dialog dirty for those changes.
                IsLoadingData = true;
                XmlNode generalPropertiesXnode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (generalPropertiesXnode != null)
                {
                    txtAdjustPage_Size.Text = generalPropertiesXnode.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = generalPropertiesXnode.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = generalPropertiesXnode.SelectNodeTextOrReportError("PageYOffset");
                    txtDefaultText_Sample.Text = generalPropertiesXnode.SelectNodeTextOrReportError("DefaultTextSample");
                    txtDefaultText_Permit.Text = generalPropertiesXnode.SelectNodeTextOrReportError("DefaultTextPermit");
                    txtDefaultText_Units.Text = generalPropertiesXnode.SelectNodeTextOrReportError("DefaultTextUnits");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes the given document in place and returns that same instance, or null if null was
        /// passed in. Elements that are missing are skipped, not created.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode generalPropertiesXnode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (generalPropertiesXnode != null)
                {
                    XmlNode xnode = generalPropertiesXnode.SelectSingleNode("PageSizePercent");
                    if (xnode != null)
                    {
                        // Removes every percent sign before storing the size, so a typed "85%" is
                        // saved as "85". The other boxes are stored exactly as typed.
                        xnode.InnerText = txtAdjustPage_Size.Text.Replace("%", String.Empty);
                    }

                    xnode = generalPropertiesXnode.SelectSingleNode("PageXOffset");
                    if (xnode != null)
                    {
                        xnode.InnerText = txtAdjustPage_X.Text;
                    }

                    xnode = generalPropertiesXnode.SelectSingleNode("PageYOffset");
                    if (xnode != null)
                    {
                        xnode.InnerText = txtAdjustPage_Y.Text;
                    }

                    xnode = generalPropertiesXnode.SelectSingleNode("DefaultTextSample");
                    if (xnode != null)
                    {
                        xnode.InnerText = txtDefaultText_Sample.Text;
                    }

                    xnode = generalPropertiesXnode.SelectSingleNode("DefaultTextPermit");
                    if (xnode != null)
                    {
                        xnode.InnerText = txtDefaultText_Permit.Text;
                    }

                    xnode = generalPropertiesXnode.SelectSingleNode("DefaultTextUnits");
                    if (xnode != null)
                    {
                        xnode.InnerText = txtDefaultText_Units.Text;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// IsLoadingData is not set here, so clearing a box that had text raises TextChanged and
        /// sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            txtDefaultText_Sample.Text = null;
            txtDefaultText_Permit.Text = null;
            txtDefaultText_Units.Text = null;
        }

        #endregion Data

        #region Handlers
        /// <summary>
        /// Shared by all six boxes. It only ever sets IsDirty to true; nothing in this class resets
        /// it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion Handlers
    }
}
