/*
 * Edits the report's single Parameters block: parameter name, contaminant name, contaminant ID,
 * trans ID, MCL, decimal places and the entry-point/distribution choice. The constructor fills the
 * combo from PAContaminants.Contaminants in list order, so a combo index equals the list index
 * used by LoadData and the selection handler. LoadData takes the facility name from Section[1] for
 * later parameter picks, then loads the Parameters node into _contaminant and the controls under
 * IsLoadingData. UpdateData writes the control values back to existing children of Parameters.
 * EnableRadioButtons uses the contaminant's list index to decide whether the entry/distribution
 * group can be changed.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmParameters : baseReportDialog
    {
        /// <summary>
        /// Facility name from the first section; it is what GetFLP is given when a parameter is
        /// picked.
        /// </summary>
        string _facName = "";
        /// <summary>
        /// Working copy of the chosen contaminant, built from a list entry or from a bare name.
        /// </summary>
        PAContaminant _contaminant;

        public frmParameters()
        {
            InitializeComponent();

            // The combo is filled before its handlers are attached, so filling it raises no
            // selection or dirty events.
            LoadContmainantCombo();

            atbParName.TextChanged += OnUpdate;

            // Choosing a list item copies that contaminant's defaults into the fields, and typing
            // free text disables the radio group.
            cmbContamName.SelectedIndexChanged += cmbContamName_SelectedIndexChanged;
            cmbContamName.TextUpdate += cmbContamName_TextUpdate;
            cmbContamName.TextChanged += OnUpdate;
            txtContamID.TextChanged += OnUpdate;
            txtTransID.TextChanged += OnUpdate;
            txtMCL.TextChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                lblColumn.Text = "Sampling Parameter / Contaminant";

                // Only Section[1] is read, whatever ItemID is; if it is missing, every control is
                // disabled.
                var node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[1]");
                foreach (Control control in Controls)
                    control.Enabled = node != null;
                // The radio group starts disabled and is re-enabled at the end only for an index
                // that EnableRadioButtons accepts.
                EnableRadioButtons(-1);
                if (node != null)
                {
                    _facName = node.SelectNodeTextOrReportError("FacName");

                    node = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");
                    if (node != null)
                    {
                        atbParName.Text = node.SelectNodeTextOrReportError("ParName");

                        string contamName = node.SelectNodeTextOrReportError("ContaminantName");
                        // Exact name match; FindIndex gives -1 when the saved name is not in the
                        // list.
                        int idx = PAContaminants.Contaminants.FindIndex(c => c.Name.Equals(contamName));
                        // An index above 0 copies the list entry; otherwise a contaminant is built
                        // from the name alone.
                        if (idx > 0)
                            _contaminant = new PAContaminant(PAContaminants.Contaminants[idx]);
                        else
                            _contaminant = new PAContaminant(contamName);
                        _contaminant.ContaminentID = node.SelectNodeTextOrReportError("ContaminantID");
                        _contaminant.TransID = node.SelectNodeTextOrReportError("TransID");
                        string decimals = node.SelectNodeTextOrReportError("Decimal");
                        int dec;
                        // A saved Decimal that parses always wins; if it doesn't parse, a name
                        // found in the list keeps the constructed Decimals, and an unlisted name
                        // gets 0.
                        if (int.TryParse(decimals, out dec))
                            _contaminant.Decimals = dec;
                        else if (idx < 0)
                            _contaminant.Decimals = 0;
                        string mcl = node.SelectNodeTextOrReportError("MCL");
                        _contaminant.MCL = new TypedData(mcl);

                        // Setting SelectedIndex raises SelectedIndexChanged, but IsLoadingData
                        // makes that handler return, so the saved ID, trans ID and MCL are not
                        // replaced by list defaults.
                        if (idx >= 0)
                        {
                            cmbContamName.SelectedIndex = idx;
                        }
                        else
                        {
                            // A name that is not in the list is shown as free combo text.
                            cmbContamName.Text = _contaminant.Name;
                        }
                        txtContamID.Text = _contaminant.ContaminentID;
                        txtTransID.Text = _contaminant.TransID;
                        txtMCL.Text = _contaminant.MCL.ToString();
                        // NumericUpDown throws if the value is outside 0–10, so a saved Decimal
                        // is held to the control's range here.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, _contaminant.Decimals));
                        string isDistrib = node.SelectNodeTextOrReportError("IsDistribution");
                        // Only "1" selects Regular Distribution; any other value, including an
                        // empty one, selects Entry Point.
                        if (isDistrib.Equals("1"))
                            rdoDistribution.Checked = true;
                        else
                            rdoEntryPoint.Checked = true;

                        EnableRadioButtons(idx);
                    }
                }

                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Without a Parameters node the document is returned unchanged; missing children
                // are skipped, not created.
                var paramNode = ReportSource.SelectSingleNode("CyvaRix/Data/Parameters");

                if (paramNode != null)
                {

                    var node = paramNode.SelectSingleNode("ParName");
                    if (node != null)
                    {
                        node.InnerText = atbParName.Text;
                    }
                    node = paramNode.SelectSingleNode("ContaminantName");
                    if (node != null)
                    {
                        node.InnerText = cmbContamName.Text;
                    }
                    node = paramNode.SelectSingleNode("ContaminantID");
                    if (node != null)
                    {
                        node.InnerText = txtContamID.Text;
                    }
                    node = paramNode.SelectSingleNode("TransID");
                    if (node != null)
                    {
                        node.InnerText = txtTransID.Text;
                    }
                    node = paramNode.SelectSingleNode("MCL");
                    if (node != null)
                    {
                        node.InnerText = txtMCL.Text;
                    }
                    node = paramNode.SelectSingleNode("Decimal");
                    if (node != null)
                    {
                        // Written as the decimal's text, e.g. "2".
                        node.InnerText = nupdnDecimal.Value.ToString();
                    }
                    node = paramNode.SelectSingleNode("IsDistribution");
                    if (node != null)
                    {
                        node.InnerText = rdoDistribution.Checked ? "1" : "0";
                    }
                }
            }
            return ReportSource;
        }

        public override void Clear()
        {
            // Reset empties the parameter name and sets decimals to 0; the contaminant fields keep
            // their values.
            atbParName.Text = null;
            nupdnDecimal.Value = decimal.Zero;
        }

        private void LoadContmainantCombo()
        {
            cmbContamName.Items.Clear();
            foreach (var contam in PAContaminants.Contaminants)
                cmbContamName.Items.Add(contam.Name);
        }

        private void atbParName_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves the parameter name as it is.
            var newParam = GetFLP(_facName);
            if (newParam != null)
                atbParName.Text = newParam.ParName;
        }

        private void cmbContamName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while LoadData runs, so loading a saved contaminant does not overwrite its
            // saved fields.
            if (!IsLoadingData)
            {
                var test = cmbContamName.SelectedItem;

                int idx = PAContaminants.Contaminants.FindIndex(c => c.Name.Equals(test));
                if (idx >= 0)
                {
                    _contaminant = new PAContaminant(PAContaminants.Contaminants[idx]);
                }
                else
                {
                    // An item not found in the list gives a contaminant with default, empty
                    // values.
                    _contaminant = new PAContaminant();
                }

                txtContamID.Text = _contaminant.ContaminentID;
                txtTransID.Text = _contaminant.TransID;
                txtMCL.Text = _contaminant.MCL.ToString();
                nupdnDecimal.Value = _contaminant.Decimals;

                EnableRadioButtons(idx);
            }
        }

        private void cmbContamName_TextUpdate(object sender, EventArgs e)
        {
            // Typed text is not a list pick, so the group stays disabled until an item is
            // selected.
            EnableRadioButtons(-1);
        }

        private void EnableRadioButtons(int idx)
        {
            // Only indexes 1 to 4 enable the group: idx 3 enables it, while 0, 5 or -1 disable it.
            if (idx > 0 && idx < 5)
            {
                groupBoxIsDistrib.Enabled = true;
            }
            else
            {
                groupBoxIsDistrib.Enabled = false;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Only edits made by the user mark the page dirty; changes during LoadData are
            // ignored.
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
