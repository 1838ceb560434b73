/*
 * Edits the Loading1 settings of one report section held in an XML report document. LoadData reads
 * the section chosen by ItemID into the controls, and UpdateData writes the control values back
 * into that section's child nodes. Every editable control reports its changes to OnUpdate, which
 * sets IsDirty unless IsLoadingData is set, so values filled in by LoadData do not count as user
 * edits. ValidateFormulaText ties the kg, g and lbs radio buttons to whether the formula text is
 * one of the report formula names.
 */
#pragma warning disable 1591		// disable warnings for XML documentation

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
  public partial class frmLoading1 : baseReportDialog
  {
    /// <summary>
    /// Facility, location and parameter of the loaded section; btnFormula_Click passes its FacName
    /// to the formula picker.
    /// </summary>
    private FLP flp = new FLP();

    public override bool IsListAnchor
    {
      get { return true; }
    }

    public frmLoading1()
      : base()
    {
      InitializeComponent();
      // The combos are filled before any handler is attached below, so filling them cannot reach
      // OnUpdate.
      LoadFormulaCombo();
      LoadPermitTextCombo();

      cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
      // TextChanged goes through cmbFormula_Changed, which marks the form dirty and also re-checks
      // which calculation options are allowed.
      cmbFormula.TextChanged += new EventHandler(cmbFormula_Changed);
      cmbFormula.Validating += new CancelEventHandler(cmbFormula_Validating);
      nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
      txtPermit.TextChanged += new EventHandler(OnUpdate);
      cmbPermitText.SelectionChangeCommitted += new EventHandler(OnUpdate);
      cmbPermitText.TextChanged += new EventHandler(OnUpdate);
      txtNoData.TextChanged += new EventHandler(OnUpdate);
      txtLessThan.TextChanged += new EventHandler(OnUpdate);
      txtLessThanText.TextChanged += new EventHandler(OnUpdate);
      rbValue.CheckedChanged += new EventHandler(OnUpdate);
      rbKGLoading.CheckedChanged += new EventHandler(OnUpdate);
      rbGLoading.CheckedChanged += new EventHandler(OnUpdate);
      rbLBSLoading.CheckedChanged += new EventHandler(OnUpdate);
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // Find all controsl items, disable when ItemID < 0, otherwise enable when ItemID >= 0
      foreach (Control c in Controls)
      {
        c.Enabled = (ItemID >= 0);
      }

      if (ReportSource != null && ItemID >= 0)
      {
        // Stays set until the end of this block so the Text, Checked and Value changes below do
        // not set IsDirty.
        IsLoadingData = true;

        lblLoading.Text = String.Format("Loading 1, Row {0}", ItemID + 1);

        XmlNode xnode = null;
        // ItemID is zero-based but XPath positions start at 1, so row 0 reads Section[1].
        xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
        if (xnode != null)
        {
          string fac = xnode.SelectNodeTextOrReportError("FacName");
          string loc = xnode.SelectNodeTextOrReportError("LocName");
          string par = xnode.SelectNodeTextOrReportError("ParName");
          flp = new FLP(fac, loc, par);
          txtLocationParameter.Text = flp.ToString();

          xnode = xnode.SelectSingleNode("Loading1");
          if (xnode != null)
          {
            int index;

            cmbFormula.Text = xnode.SelectNodeTextOrReportError("Formula");
            // CalcType 0 to 3 checks value, kg, g or lbs; for example "2" checks only g/day, while
            // a number outside 0 to 3 leaves all four unchecked.
            if (int.TryParse(xnode.SelectNodeTextOrReportError("CalcType"), out index))
            {
              rbValue.Checked = (index == 0);
              rbKGLoading.Checked = (index == 1);
              rbGLoading.Checked = (index == 2);
              rbLBSLoading.Checked = (index == 3);
            }
            else
            {
              rbValue.Checked = true;
              rbKGLoading.Checked = false;
              rbGLoading.Checked = false;
              rbLBSLoading.Checked = false;
			}
            // Runs after CalcType is applied, so a formula not in the report list overrides the
            // stored type with value and disables the other three.
            ValidateFormulaText();

            // nupdnDecimal allows 0 to 10, so a stored number outside that range is rejected by
            // the Value setter.
            if (int.TryParse(xnode.SelectNodeTextOrReportError("Decimal"), out index))
            {
              nupdnDecimal.Value = index;
            }
            else
            {
              nupdnDecimal.Value = 0;
            }
            txtPermit.Text = xnode.SelectNodeTextOrReportError("Permit");
            cmbPermitText.Text = xnode.SelectNodeTextOrReportError("PermitText");
            txtNoData.Text = xnode.SelectNodeTextOrReportError("NoDataText");
            txtLessThan.Text = xnode.SelectNodeTextOrReportError("LessThan");
            txtLessThanText.Text = xnode.SelectNodeTextOrReportError("LessThanText");
          }
        }

        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null && ItemID >= 0)
      {
        // Only child nodes that already exist are overwritten; a missing node is not created, and
        // the same document is returned.
        XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading1");
        if (xnode != null)
        {
          XmlNode node = xnode.SelectSingleNode("Formula");
          if (node != null)
          {
            node.InnerText = cmbFormula.Text;
          }
          node = xnode.SelectSingleNode("CalcType");
          if (node != null)
          {
            // Mirrors the LoadData mapping; if no loading option is checked, "0" (value) is
            // written.
            if (rbKGLoading.Checked)
            {
              node.InnerText = "1";
            }
            else if (rbGLoading.Checked)
            {
              node.InnerText = "2";
            }
            else if (rbLBSLoading.Checked)
            {
              node.InnerText = "3";
            }
            else
            {
              node.InnerText = "0";
            }
          }
          node = xnode.SelectSingleNode("Decimal");
          if (node != null)
          {
            node.InnerText = nupdnDecimal.Value.ToString();
          }
          node = xnode.SelectSingleNode("Permit");
          if (node != null)
          {
            node.InnerText = txtPermit.Text;
          }
          node = xnode.SelectSingleNode("PermitText");
          if (node != null)
          {
            node.InnerText = cmbPermitText.Text;
          }
          node = xnode.SelectSingleNode("NoDataText");
          if (node != null)
          {
            node.InnerText = txtNoData.Text;
          }
          node = xnode.SelectSingleNode("LessThan");
          if (node != null)
          {
            node.InnerText = txtLessThan.Text;
          }
          node = xnode.SelectSingleNode("LessThanText");
          if (node != null)
          {
            node.InnerText = txtLessThanText.Text;
          }
        }
      }
      return ReportSource;
    }

    public override void Clear()
    {
      txtLocationParameter.Text = null;
      cmbFormula.Text = null;
      nupdnDecimal.Value = 0;
      txtPermit.Text = null;
      // Setting SelectedIndex to 0 needs the permit text list to hold at least one item; the radio
      // buttons and flp are not reset here.
      cmbPermitText.SelectedIndex = 0;
      txtNoData.Text = null;
      txtLessThan.Text = null;
      txtLessThanText.Text = null;
    }

    private void btnFormula_Click(object sender, EventArgs e)
    {
      dataFormula daFormula = new dataFormula(flp.FacName);
      // A null row means nothing was picked and the formula text stays as it was; validation runs
      // in both cases.
      DataRow drFormula = daFormula.GetSelectedItem(this);
      if (drFormula != null)
      {
        cmbFormula.Text = drFormula["FormulaName"] as string;
      }
      ValidateFormulaText();
    }

    private void cmbFormula_Changed(object sender, EventArgs e)
    {
      OnUpdate(sender, e);
      ValidateFormulaText();
    }

    private void cmbFormula_Validating(object sender, CancelEventArgs e)
    {
      ValidateFormulaText();
    }

    private bool ValidateFormulaText()
    {
      // The text is checked against ReportFormulaNames, the same list that fills cmbFormula, so
      // typed text outside that list counts as not a report formula.
      bool isReportFormula = ReportingFormula.ReportFormulaNames.Contains(cmbFormula.Text, false);

      rbGLoading.Enabled = isReportFormula;
      rbKGLoading.Enabled = isReportFormula;
      rbLBSLoading.Enabled = isReportFormula;
      if (!isReportFormula)
      {
        // Without a report formula only value can be chosen, so the selection is forced back to
        // it.
        rbValue.Checked = true;
		  }
      return isReportFormula;
    }

    private void LoadFormulaCombo()
    {
      cmbFormula.Items.Clear();
      cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
    }

    private void LoadPermitTextCombo()
    {
      cmbPermitText.Items.Clear();
      cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
    }

    private void OnUpdate(object sender, EventArgs e)
    {
      // Only changes made outside LoadData mark the form as dirty.
      if (!IsLoadingData)
      {
        IsDirty = true;
      }
    }
	}
}
