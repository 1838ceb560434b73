/*
 * Binds one Section row of a report XML document to this dialog's controls. LoadData reads the row
 * at position ItemID + 1 into the controls, and UpdateData writes the control values back into
 * that row's existing child elements. Every editing control's change event goes to OnUpdate, which
 * marks the dialog dirty unless LoadData has raised IsLoadingData. The facility, location and
 * parameter names are kept together in _flp, which is replaced through GetFLP when the button on
 * atbFacLocPar is pressed. The constructor fills the four drop-down lists from rptCaliforniaSMR,
 * so they are ready before LoadData matches stored text against them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmFLP : baseReportDialog
    {
        /// <summary>
        /// Holds the facility, location and parameter names. atbFacLocPar shows its ToString, and
        /// UpdateData writes its three names back to the row.
        /// </summary>
        private FLP _flp = new FLP();

        public frmFLP()
        {
            InitializeComponent();
            LoadParameterCombo();
            LoadDataTypeCombo();
            LoadUnitsCombo();
            LoadAnalyticalMethodCombo();

            atbFacLocPar.TextChanged += OnUpdate;
            txtMonitoringLocationID.TextChanged += OnUpdate;
            cmbParameterName.SelectedIndexChanged += OnUpdate;
            cmbDataType.SelectedIndexChanged += OnUpdate;
            txtMethodDetectionLimit.TextChanged += OnUpdate;
            txtMinimumLevel.TextChanged += OnUpdate;
            txtReportingLimit.TextChanged += OnUpdate;
            cmbUnits.SelectedIndexChanged += OnUpdate;
            nupdnDecimal.ValueChanged += OnUpdate;
            chkUseSamplingEvents.CheckedChanged += OnUpdate;
            // A second handler on the same event enables the analytical method label and list only
            // while the box is checked.
            chkUseSamplingEvents.CheckedChanged += chkUseSamplingEvents_CheckedChanged;
            cmbAnalyticalMethod.SelectedIndexChanged += OnUpdate;
        }

        public override bool IsListAnchor => true;

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A negative ItemID disables every control. It also turns into XPath position 0, which
            // matches no Section, so the fields keep their current values.
            foreach (Control c in Controls)
            {
                c.Enabled = ItemID >= 0;
            }

            if (ReportSource != null)
            {
                // Set while loading, so the change events raised by the assignments below do not
                // mark the dialog dirty through OnUpdate.
                IsLoadingData = true;

                lblRowText.Text = $"Facility:Location:Parameter, Row {ItemID + 1}";

                // XPath positions start at 1, so ItemID 0 selects the first Section.
                XmlNode node = ReportSource.SelectSingleNode($"CyvaRix/Data/Sections/Section[{ItemID + 1}]");
                if (node != null)
                {
                    _flp = new FLP(
                        node.SelectNodeTextOrReportError("FacName"),
                        node.SelectNodeTextOrReportError("LocName"),
                        node.SelectNodeTextOrReportError("ParName"));
                    atbFacLocPar.Text = _flp.ToString();

                    txtMonitoringLocationID.Text = node.SelectNodeTextOrReportError("MonitoringLocationID");

                    // FindString does a case-insensitive prefix match and returns -1 when no item
                    // matches. An unknown stored value therefore clears the selection.
                    cmbParameterName.SelectedIndex = cmbParameterName.FindString(node.SelectNodeTextOrReportError("ParameterName"));
                    cmbDataType.SelectedIndex = cmbDataType.FindString(node.SelectNodeTextOrReportError("DataType"));

                    txtMethodDetectionLimit.Text = node.SelectNodeTextOrReportError("MethodDetectionLimit");
                    txtMinimumLevel.Text = node.SelectNodeTextOrReportError("MinimumLevel");
                    txtReportingLimit.Text = node.SelectNodeTextOrReportError("ReportingLimit");

                    cmbUnits.SelectedIndex = cmbUnits.FindString(node.SelectNodeTextOrReportError("Units"));

                    // A missing or non-integer Decimals value falls back to 0. The spinner accepts
                    // 0 to 10, so a value outside it is brought to the nearest end.
                    if (int.TryParse(node.SelectNodeTextOrReportError("Decimals"), out int decimals))
                    {
                        // Clamped to the spinner's 0 to 10 range. For example, a stored "12" shows
                        // as 10 and "-3" shows as 0.
                        nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)decimals));
                    }
                    else
                    {
                        nupdnDecimal.Value = 0;
                    }

                    // Only the exact text "1" checks the box. Any other value, including an empty
                    // one, leaves it unchecked.
                    chkUseSamplingEvents.Checked = node.SelectNodeTextOrReportError("UseSamplingEvents").Equals("1");
                    // List items read "key - description" and only the key is stored, so the
                    // prefix match finds the first item that begins with the stored key.
                    cmbAnalyticalMethod.SelectedIndex = cmbAnalyticalMethod.FindString(node.SelectNodeTextOrReportError("AnalyticalMethod"));
                }

                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Changes the given document in place and returns it. An element that is absent is
        /// skipped, not created, and a list with no selection leaves its element's old text
        /// unchanged.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode($"CyvaRix/Data/Sections/Section[{ItemID + 1}]");
                if (node != null)
                {
                    XmlNode xn = node.SelectSingleNode("FacName");
                    if (xn != null)
                        xn.InnerText = _flp.FacName;

                    xn = node.SelectSingleNode("LocName");
                    if (xn != null)
                        xn.InnerText = _flp.LocName;

                    xn = node.SelectSingleNode("ParName");
                    if (xn != null)
                        xn.InnerText = _flp.ParName;

                    xn = node.SelectSingleNode("MonitoringLocationID");
                    if (xn != null)
                        xn.InnerText = txtMonitoringLocationID.Text;

                    xn = node.SelectSingleNode("ParameterName");
                    if (xn != null && cmbParameterName.SelectedItem != null)
                        xn.InnerText = cmbParameterName.SelectedItem.ToString();

                    xn = node.SelectSingleNode("DataType");
                    if (xn != null && cmbDataType.SelectedItem != null)
                        xn.InnerText = cmbDataType.SelectedItem.ToString();

                    xn = node.SelectSingleNode("MethodDetectionLimit");
                    if (xn != null)
                        xn.InnerText = txtMethodDetectionLimit.Text;

                    xn = node.SelectSingleNode("MinimumLevel");
                    if (xn != null)
                        xn.InnerText = txtMinimumLevel.Text;

                    xn = node.SelectSingleNode("ReportingLimit");
                    if (xn != null)
                        xn.InnerText = txtReportingLimit.Text;

                    xn = node.SelectSingleNode("Units");
                    if (xn != null && cmbUnits.SelectedItem != null)
                        xn.InnerText = cmbUnits.SelectedItem.ToString();

                    xn = node.SelectSingleNode("Decimals");
                    if (xn != null)
                        xn.InnerText = nupdnDecimal.Value.ToString();

                    xn = node.SelectSingleNode("UseSamplingEvents");
                    if (xn != null)
                        xn.InnerText = chkUseSamplingEvents.Checked ? "1" : "0";

                    xn = node.SelectSingleNode("AnalyticalMethod");
                    if (xn != null && cmbAnalyticalMethod.SelectedItem != null)
                    {
                        string analyticalMethod = cmbAnalyticalMethod.SelectedItem.ToString();
                        // Keeps only the text before the first " - ", so "K - Desc" is stored as
                        // "K". An item with no separator, or one that starts with it, writes an
                        // empty string.
                        int dashIndex = analyticalMethod.IndexOf(" - ");
                        xn.InnerText = dashIndex > 0 ? analyticalMethod.Substring(0, dashIndex) : "";
                    }
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Resets the fields to defaults. The sampling events box is left checked, which keeps the
        /// analytical method list enabled.
        /// </summary>
        public override void Clear()
        {
            _flp = new FLP();
            atbFacLocPar.Text = null;
            txtMonitoringLocationID.Text = null;
            cmbParameterName.SelectedIndex = -1;
            cmbParameterName.Text = null;
            cmbDataType.SelectedIndex = -1;
            cmbDataType.Text = null;
            txtMethodDetectionLimit.Text = null;
            txtMinimumLevel.Text = null;
            txtReportingLimit.Text = null;
            cmbUnits.SelectedIndex = -1;
            cmbUnits.Text = null;
            nupdnDecimal.Value = 0;
            chkUseSamplingEvents.Checked = true;
            cmbAnalyticalMethod.SelectedIndex = -1;
            cmbAnalyticalMethod.Text = null;
        }

        /// <summary>
        /// Passes in the current names. A null result leaves _flp and the text box as they were. A
        /// new result updates the text, which raises OnUpdate through TextChanged.
        /// </summary>
        private void atbFacLocPar_OnButtonClick(object sender, EventArgs e)
        {
            FLP id = GetFLP(_flp);

            if (id != null)
            {
                _flp = id;
                atbFacLocPar.Text = _flp.ToString();
            }
        }

        private void LoadParameterCombo()
        {
            cmbParameterName.Items.Clear();
            cmbParameterName.Items.AddRange(rptCaliforniaSMR.ParameterNames);
        }

        private void LoadDataTypeCombo()
        {
            cmbDataType.Items.Clear();
            cmbDataType.Items.AddRange(rptCaliforniaSMR.DataTypes);
        }

        private void LoadUnitsCombo()
        {
            cmbUnits.Items.Clear();
            cmbUnits.Items.AddRange(rptCaliforniaSMR.Units);
        }

        private void LoadAnalyticalMethodCombo()
        {
            cmbAnalyticalMethod.Items.Clear();
            foreach (var kvp in rptCaliforniaSMR.AnalyticalMethods)
            {
                // Shown as "key - description". UpdateData and LoadData depend on this exact
                // separator to split off and match the key.
                cmbAnalyticalMethod.Items.Add($"{kvp.Key} - {kvp.Value}");
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Ignores events raised while LoadData fills the controls, so only user edits set
            // IsDirty.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        private void chkUseSamplingEvents_CheckedChanged(object sender, EventArgs e)
        {
            lblAnalyticalMethod.Enabled = chkUseSamplingEvents.Checked;
            cmbAnalyticalMethod.Enabled = chkUseSamplingEvents.Checked;
        }
    }
}
