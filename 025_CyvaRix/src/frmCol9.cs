/*
 * Edits the Column9 part of a report held as XML. LoadData copies the child values of
 * CyvaRix/Data/Column9 into the controls. The user then edits them or picks a facility, location
 * and parameter through GetFLP, and UpdateData writes the control values back into the same nodes.
 * The chosen names live in _flp, not in the read-only text box, and both the picker and Clear
 * replace it. Every input control's change event goes to OnUpdate, which marks the dialog dirty
 * unless IsLoadingData is set, so LoadData raises that flag around its assignments.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmCol9 : baseReportDialog
    {
        #region Private Variables

        /// <summary>
        /// Current facility, location and parameter selection; UpdateData writes its three names,
        /// not the text shown in atbLocationParameter.
        /// </summary>
        private FLP _flp = new FLP();
        #endregion

        public frmCol9()
        {
            InitializeComponent();
            // Hooked only after InitializeComponent, so the designer's own property settings never
            // reach OnUpdate.
            atbLocationParameter.TextChanged += OnUpdate;
            txtHeader.TextChanged += OnUpdate;
            txtParamCode.TextChanged += OnUpdate;
            txtUnits.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkbxAverage.CheckedChanged += OnUpdate;
            chkbxMaximum.CheckedChanged += OnUpdate;
            chkbxMinimum.CheckedChanged += OnUpdate;
        }

        #region Public Methods

        /// <summary>
        /// loads the variables for the report
        /// </summary>
        /// <param name="ReportSource">existing variables for report</param>
        /// <param name="ItemID">cmbxItems ItemID</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before the assignments below so OnUpdate does not count loaded values as
                // user edits; lowered again at the end of the block.
                IsLoadingData = true;
                lblColumn.Text = "Column 9";
                lblColumnDescription.Text = "[user defined]";
                XmlNode column9 = null;

                // When the node is absent only the two labels change, and the controls keep
                // whatever values they held before.
                column9 = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
                if (column9 != null)
                {
                    _flp = new FLP(column9.SelectNodeTextOrReportError("FacName"), column9.SelectNodeTextOrReportError("LocName"), column9.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtHeader.Text = column9.SelectNodeTextOrReportError("Header");
                    txtParamCode.Text = column9.SelectNodeTextOrReportError("ParamCode");
                    txtUnits.Text = column9.SelectNodeTextOrReportError("Units");
                    // Text that does not parse as an int gives 0; a parsed value is clamped, e.g.
                    // "15" becomes 10 and "-2" becomes 0.
                    if (int.TryParse(column9.SelectNodeTextOrReportError("Decimal"), out int intVal))
                    {
                        // NumericUpDown throws if the stored value falls outside its range, which
                        // is 0 to 10 here as set in the designer; the stored value is held within
                        // that range.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, intVal));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks a box; "0", "true" or any other text leaves
                    // it unchecked.
                    chkbxAverage.Checked = column9.SelectNodeTextOrReportError("ShowAvg").Equals("1");
                    chkbxMaximum.Checked = column9.SelectNodeTextOrReportError("ShowMax").Equals("1");
                    chkbxMinimum.Checked = column9.SelectNodeTextOrReportError("ShowMin").Equals("1");
                }
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// updates the ReportSource
        /// </summary>
        /// <param name="ReportSource">existing variables for report</param>
        /// <param name="ItemID">cmbxItems ItemID</param>
        /// <returns>updated variables for report</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode column9;
                XmlNode node;

                column9 = ReportSource.SelectSingleNode("CyvaRix/Data/Column9");
                if (column9 != null)
                {
                    XmlNode facNameNode = column9.SelectSingleNode("FacName");
                    XmlNode locNameNode = column9.SelectSingleNode("LocName");
                    XmlNode parNameNode = column9.SelectSingleNode("ParName");
                    // The three names are written together or not at all, so the XML never holds a
                    // mix of old and new parts of a selection.
                    if (facNameNode != null && locNameNode != null && parNameNode != null)
                    {
                        facNameNode.InnerText = _flp.FacName;
                        locNameNode.InnerText = _flp.LocName;
                        parNameNode.InnerText = _flp.ParName;
                    }
                    // Each value is written only if its node already exists; UpdateData never
                    // creates a node, so a missing element silently drops that setting.
                    node = column9.SelectSingleNode("Header");
                    if (node != null)
                    {
                        node.InnerText = txtHeader.Text;
                    }
                    node = column9.SelectSingleNode("ParamCode");
                    if (node != null)
                    {
                        node.InnerText = txtParamCode.Text;
                    }
                    node = column9.SelectSingleNode("Units");
                    if (node != null)
                    {
                        node.InnerText = txtUnits.Text;
                    }
                    node = column9.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        // Written as text that LoadData later reads back with int.TryParse.
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }
                    node = column9.SelectSingleNode("ShowAvg");
                    if (node != null)
                    {
                        node.InnerText = chkbxAverage.Checked ? "1" : "0";
                    }
                    node = column9.SelectSingleNode("ShowMax");
                    if (node != null)
                    {
                        node.InnerText = chkbxMaximum.Checked ? "1" : "0";
                    }
                    node = column9.SelectSingleNode("ShowMin");
                    if (node != null)
                    {
                        node.InnerText = chkbxMinimum.Checked ? "1" : "0";
                    }
                }
            }
            // The same document is returned, changed in place; a null input comes back as null.
            return ReportSource;
        }

        /// <summary>
        /// Clears any input controls
        /// </summary>
        public override void Clear()
        {
            // Resetting _flp means a later UpdateData writes the names of a fresh FLP instead of
            // the previous selection. These assignments fire OnUpdate, so a reset marks the dialog
            // dirty.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            txtHeader.Text = null;
            txtParamCode.Text = null;
            txtUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkbxAverage.Checked = false;
            chkbxMaximum.Checked = false;
            chkbxMinimum.Checked = false;
        }
        #endregion

        #region Event Handlers

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection; a null result leaves every control and _flp
            // as they were.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbLocationParameter.Text = _flp.ToString();
                // Decimal places and units are always replaced by the chosen parameter's; the
                // header is filled from ParDesc only when empty, so text the user typed is kept.
                nupdnDecimal.Value = _flp.Decimal;
                txtUnits.Text = _flp.Units;
                if (string.IsNullOrEmpty(txtHeader.Text))
                {
                    txtHeader.Text = _flp.ParDesc;
                }
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Shared handler for all eight input controls.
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
