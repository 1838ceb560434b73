/*
 * Edits the report-wide general settings kept as child elements of the
 * CyvaRix/Data/GeneralProperties node. LoadData copies each element's text into its control and
 * UpdateData writes the control values back into the same elements of the passed document. Every
 * control's change event runs OnUpdate, which sets IsDirty unless IsLoadingData is set. LoadData
 * sets that flag around its own writes so that loading does not count as an edit. The
 * less-than-type combo must be filled before LoadData or Clear selects from it, and the
 * constructor does that first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmGeneralProperties : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Settings page for the report's general options, bound to the single
        /// CyvaRix/Data/GeneralProperties node.
        /// </summary>
        public frmGeneralProperties()
        {
            InitializeComponent();
            // Fills the combo before any handler is attached and before LoadData or Clear select
            // in it. Clear's SelectedIndex = 0 needs at least one item.
            LoadLessThanTypeCombo();
            txtAdjustPage_Size.TextChanged += OnUpdate;
            txtAdjustPage_X.TextChanged += OnUpdate;
            txtAdjustPage_Y.TextChanged += OnUpdate;
            chkbxAllowComments.CheckedChanged += OnUpdate;
            txtPageNum.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtFacility.TextChanged += OnUpdate;
            cmbLessThanType.TextChanged += OnUpdate;
            txtAdjustPage_Size.Focus();
        }


        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set so that the change events fired by the assignments below reach OnUpdate
                // without marking the page dirty.
                IsLoadingData = true;

                XmlNode nodeProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                // With no GeneralProperties node, the controls keep whatever they showed before.
                if (nodeProperties != null)
                {
                    string strType = null;

                    txtAdjustPage_Size.Text = nodeProperties.SelectNodeTextOrReportError("PageSizePercent");
                    txtAdjustPage_X.Text = nodeProperties.SelectNodeTextOrReportError("PageXOffset");
                    txtAdjustPage_Y.Text = nodeProperties.SelectNodeTextOrReportError("PageYOffset");
                    // Only the exact text "1" checks the box. "0", "true" or any other text leaves
                    // it unchecked.
                    chkbxAllowComments.Checked = nodeProperties.SelectNodeTextOrReportError("AllowComments").Equals("1");
                    txtPageNum.Text = nodeProperties.SelectNodeTextOrReportError("PageNumber");
                    txtHeader.Text = nodeProperties.SelectNodeTextOrReportError("Header");
                    txtFacility.Text = nodeProperties.SelectNodeTextOrReportError("Facility");
                    strType = nodeProperties.SelectNodeTextOrReportError("LessThanType");
                    // A stored value that is not one of the combo's items, such as an empty
                    // string, falls back to the first entry of ReportLessThanType.
                    cmbLessThanType.SelectedItem = cmbLessThanType.Items.Contains(strType) ? strType : ReportingFormula.ReportLessThanType[0];


                }
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (nodeProperties != null)
                {
                    // Each element is written only if it already exists. Missing elements are not
                    // created, so the values of their controls are not stored.
                    XmlNode nodeAttrib = nodeProperties.SelectSingleNode("PageSizePercent");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = txtAdjustPage_Size.Text; }
                    nodeAttrib = nodeProperties.SelectSingleNode("PageXOffset");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = txtAdjustPage_X.Text; }
                    nodeAttrib = nodeProperties.SelectSingleNode("PageYOffset");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = txtAdjustPage_Y.Text; }
                    nodeAttrib = nodeProperties.SelectSingleNode("AllowComments");
                    // Stored as "1" or "0", which is the form LoadData reads back.
                    if (nodeAttrib != null) { nodeAttrib.InnerText = (chkbxAllowComments.Checked ? "1" : "0"); }
                    nodeAttrib = nodeProperties.SelectSingleNode("PageNumber");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = txtPageNum.Text; }
                    nodeAttrib = nodeProperties.SelectSingleNode("Header");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = txtHeader.Text; }
                    nodeAttrib = nodeProperties.SelectSingleNode("Facility");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = txtFacility.Text; }
                    nodeAttrib = nodeProperties.SelectSingleNode("LessThanType");
                    if (nodeAttrib != null) { nodeAttrib.InnerText = cmbLessThanType.Text; }
                }
            }

            // Returns the same document that was passed in, changed in place, or null when null
            // was passed.
            return ReportSource;
        }


        public override void Clear()
        {
            // Clear does not set IsLoadingData, so these assignments reach OnUpdate with the flag
            // as the caller left it.
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;
            chkbxAllowComments.Checked = false;
            txtPageNum.Text = null;
            txtHeader.Text = null;
            txtFacility.Text = null;
            cmbLessThanType.SelectedIndex = 0;
        }

        private void LoadLessThanTypeCombo()
        {
            cmbLessThanType.Items.Clear();
            cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Any edit made outside LoadData marks the page dirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
    }
}
