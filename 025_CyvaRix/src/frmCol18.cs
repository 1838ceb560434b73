/*
 * Edits the settings of one report column held under CyvaRix/Data/Column18 in an XmlDocument.
 * LoadData copies that node's child texts into the controls, UpdateData writes the control values
 * back into child nodes that already exist and never creates new ones, and Clear empties
 * everything. The facility, location and parameter choice is kept in the _flp field rather than
 * read from a control, so the picker button, loading and saving all go through that field. Each
 * edit control raises OnUpdate, which marks the dialog dirty except while a load is filling the
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol18 : ZendeLia.baseReportDialog
    {
        public frmCol18()
            : base()
        {
            // The handlers are attached after InitializeComponent, so the designer's initial
            // property settings raise nothing into OnUpdate.
            InitializeComponent();

            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            txtParamCode.TextChanged += new EventHandler(OnUpdate);
            txtUnits.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            chkbxAverage.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMaximum.CheckedChanged += new EventHandler(OnUpdate);
            chkbxMinimum.CheckedChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// The current facility, location and parameter choice. The text box only shows
        /// _flp.ToString(); UpdateData saves the names from this object, not from the box's text.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                // Filling the controls below raises their change events. This flag keeps those
                // events from setting IsDirty. If the Column18 node is missing, the flag is still
                // reset, but the controls keep whatever values they had before.
                IsLoadingData = true;

                this.lblColumn.Text = "Column 18";
                this.lblColumnDescription.Text = "[user defined]";

                XmlNode root = ReportSource.SelectSingleNode("CyvaRix/Data/Column18");
                if (root != null)
                {
                    _flp = new ZendeLia.FLP(root.SelectNodeTextOrReportError("FacName"),
					                    root.SelectNodeTextOrReportError("LocName"),
					                    root.SelectNodeTextOrReportError("ParName"));

                    atbLocationParameter.Text = _flp.ToString();
                    
                    txtHeader.Text = root.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = root.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = root.SelectNodeTextOrReportError("Units");
                    int parsee;
                    // A missing or non-numeric Decimal falls back to 0. The control only accepts 0
                    // to 10, so a stored value outside that range is held to it.
                    if (int.TryParse(root.SelectNodeTextOrReportError("Decimal"), out parsee))
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, parsee));

                    else
                        nupdnDecimal.Value = 0;
                    // A flag is checked only when its text is exactly "1". Any other text, such as
                    // "true" or "0", leaves the box unchecked.
                    chkbxAverage.Checked = root.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = root.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = root.SelectNodeTextOrReportError("ShowMin").Equals("1");
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = null;

                XmlNode root = ReportSource.SelectSingleNode("CyvaRix/Data/Column18");
                if (root != null)
                {
					XmlNode nodeFac = root.SelectSingleNode("FacName");
					XmlNode nodeLoc = root.SelectSingleNode("LocName");
					XmlNode nodePar = root.SelectSingleNode("ParName");
					// The three names are written only when all three nodes exist, so a node set
					// that is partly missing is left entirely as it was.
					if (nodeFac != null && nodeLoc != null && nodePar != null)
					{
						nodeFac.InnerText = _flp.FacName;
						nodeLoc.InnerText = _flp.LocName;
						nodePar.InnerText = _flp.ParName;
					}
					
					node = root.SelectSingleNode("Header");
                    if (node != null)
                    {
                        node.InnerText = txtHeader.Text;
                    }

                    node = root.SelectSingleNode("ParamCode");
                    if (node != null)
                    {
                        node.InnerText = txtParamCode.Text;
                    }

					node = root.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = txtUnits.Text;
                    }

					node = root.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }

					node = root.SelectSingleNode("ShowAvg");
					if (node != null)
					{
						// Flags are stored as "1" or "0", which matches the exact "1" test in
						// LoadData.
						node.InnerText = chkbxAverage.Checked ? "1" : "0";
					}

					node = root.SelectSingleNode("ShowMax");
					if (node != null)
					{
						node.InnerText = chkbxMaximum.Checked ? "1" : "0";
					}

					node = root.SelectSingleNode("ShowMin");
					if (node != null)
					{
						node.InnerText = chkbxMinimum.Checked ? "1" : "0";
					}
				}
            }

            // The same document that was passed in is changed in place and returned. A null input
            // comes back as null.
            return ReportSource;
        }

        public override void Clear()
        {
            // After a reset, a later UpdateData writes the names of this fresh FLP. Each control
            // change below also goes through OnUpdate, so a reset can mark the dialog dirty.
            _flp = new ZendeLia.FLP();

            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current choice. A null result leaves the form unchanged.
            ZendeLia.FLP tempFLP = GetFLP(_flp);
            if (tempFLP != null)
            {
                _flp = tempFLP;
                atbLocationParameter.Text = _flp.ToString();
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
                // The decimal places and units are always replaced from the new choice. The header
                // is filled from the parameter description only when it is empty, so a header the
                // user typed is kept.
                if (string.IsNullOrEmpty(txtHeader.Text))
                    txtHeader.Text = _flp.ParDesc;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // IsDirty is only ever set here, never cleared, so one real edit keeps the dialog
            // dirty.
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
