/*
 * Edits the settings of report column 3, stored under CyvaRix/Data/Column3 in the report XML.
 * LoadData copies that element's children into the controls and the _flp field, and UpdateData
 * writes them back into the same children. The constructor wires every input control to OnUpdate,
 * which sets IsDirty except while LoadData has IsLoadingData raised. The picker button and Reset
 * change _flp and the controls but not the XML.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol3 : baseReportDialog
    {
        /*
        <Column3>
            <FacName></FacName>
            <LocName>Int 002 (002)</LocName>
            <ParName>Oxygen, Dissolved</ParName>
            <Header>DO
Minimum</Header>
            <Units>mg/L</Units>
            <Decimal>2</Decimal>
            <PLltMDL>0</PLltMDL>
        </Column3>
        */

        FLP _flp = new FLP();

        /// <summary>
        /// Settings page for report column 3; it reads and writes only the CyvaRix/Data/Column3
        /// element of the report XML, and the page for column 4 mirrors it against Column4.
        /// </summary>
        public frmCol3()
        {
            InitializeComponent();

            // update is dirty when any text box is updated.
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.txtHeader.TextChanged += new EventHandler(OnUpdate);
            this.txtUnits.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.chkbxPLltMDL.CheckedChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so that the control changes below, each of which fires OnUpdate, do not
                // mark the page dirty; it is lowered again at the end of the block.
                base.IsLoadingData = true;

                this.lblColumn.Text = "Effluent Parameters - Column 3";

                XmlNode xmlNode = null;

                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
                // If the element is missing, the controls keep their current values and only the
                // title label changes.
                if (xmlNode != null)
                {
                    _flp = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = xmlNode.SelectNodeTextOrReportError("Header");
                    txtUnits.Text = xmlNode.SelectNodeTextOrReportError("Units");

                    int intDecimal;
                    // Text that does not parse, such as an empty string, falls back to 0, while
                    // "2" gives 2; the spinner's designer range is 0 to 10.
                    if (Int32.TryParse(xmlNode.SelectNodeTextOrReportError("Decimal"), out intDecimal))
                    {
                        nupdnDecimal.Value = intDecimal;
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks the box, so "0", "" or "true" all leave it
                    // unchecked; this matches the "1"/"0" that UpdateData writes.
                    chkbxPLltMDL.Checked = xmlNode.SelectNodeTextOrReportError("PLltMDL").Equals("1");
                }

                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xmlNode;
                XmlNode xmlParent;

                xmlParent = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
                // Nodes are only updated, never created, so a missing Column3 element or child
                // leaves that part of the document as it was.
                if (xmlParent != null)
                {
                    XmlNode xmlFacName = xmlParent.SelectSingleNode("FacName");
                    XmlNode xmlLocName = xmlParent.SelectSingleNode("LocName");
                    XmlNode xmlParName = xmlParent.SelectSingleNode("ParName");

                    // The three names are written all or none, so a partial set of nodes keeps its
                    // old text.
                    if (xmlFacName != null && xmlLocName != null && xmlParName != null)
                    {
                        xmlFacName.InnerText = _flp.FacName;
                        xmlLocName.InnerText = _flp.LocName;
                        xmlParName.InnerText = _flp.ParName;
                    }

                    // set header
                    xmlNode = xmlParent.SelectSingleNode("Header");
                    if (xmlNode != null) xmlNode.InnerText = txtHeader.Text;

                    // set units
                    xmlNode = xmlParent.SelectSingleNode("Units");
                    if (xmlNode != null) xmlNode.InnerText = txtUnits.Text;

                    // set decimal
                    xmlNode = xmlParent.SelectSingleNode("Decimal");
                    if (xmlNode != null) xmlNode.InnerText = nupdnDecimal.Value.ToString();

                    // set PLltMDL
                    xmlNode = xmlParent.SelectSingleNode("PLltMDL");
                    if (xmlNode != null) xmlNode.InnerText = (chkbxPLltMDL.Checked ? "1" : "0");
                }
            }

            // The document passed in is changed in place and returned; a null input comes back as
            // null.
            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            // Each assignment that changes a value fires its handler, so a reset outside loading
            // marks the page dirty.
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxPLltMDL.Checked = false;
        }

        #region frmCol3 Events

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP receives the current selection; a null result means no choice was made and
            // nothing changes.
            FLP flp = GetFLP(_flp);

            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // A new pick overwrites the units and decimal places with those from the chosen
                // FLP, but leaves the header as typed.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
            }
        }


        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        #endregion

        #region Update

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes made by LoadData itself are ignored, so loading a report never counts as an
            // edit.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
        #endregion
    }
}
