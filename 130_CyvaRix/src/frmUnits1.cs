/*
 * Edits the Units1 child of one row's section: a decimal-place count and two unit strings, one for
 * the sample measurement and one for the permit requirement. LoadData fills the controls from
 * Section[ItemID+1]/Units1 and also shows the row's facility/location/parameter as read-only text.
 * UpdateData writes the three values back to existing elements under that path. Both combos offer
 * the same unit list but also accept free text, so a stored unit that is not in the list is still
 * shown and saved. IsLoadingData keeps loading from setting IsDirty.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  public partial class frmUnits1 : baseReportDialog
  {
    #region Data

    public override bool IsListAnchor
    {
      get
      {
        return true;
      }
    }

    #endregion

    #region Constructor

    public frmUnits1() : base()
    {
      InitializeComponent();

      LoadUnitsSampleCombo();
      // The combos are filled before the handlers are attached, so filling them never marks the
      // dialog dirty.
      LoadUnitsPermitCombo();
      
      this.nupdnDecimal.ValueChanged += OnUpdate;
      this.cmbSampleMeasurement.TextChanged += OnUpdate;
      this.cmbPermitRequirement.TextChanged += OnUpdate;
    }

    #endregion

    #region Load / Update / Clear Data

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      foreach (System.Windows.Forms.Control control in this.Controls)
      {
        // A negative ItemID means no row, so the controls are disabled and keep their old values.
        control.Enabled = ItemID >= 0;
      }

      if (ReportSource != null && ItemID >= 0)
      {
        this.IsLoadingData = true;

        if (ItemID >= 0)
        {
          string text = string.Format("Units 1, Row {0}", ItemID + 1);
          this.lblUnits.Text = text;

          string xpath = "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]";
          var SectionNode = ReportSource.SelectSingleNode(xpath);
          if (SectionNode != null)
          {
            // This triple is only for display; UpdateData never writes FacName, LocName or
            // ParName.
            FLP flp = new FLP(SectionNode.SelectNodeTextOrReportError("FacName"), SectionNode.SelectNodeTextOrReportError("LocName"), SectionNode.SelectNodeTextOrReportError("ParName"));
            this.txtLocationParameter.Text = flp.ToString();

            string uText = null;
            var node = SectionNode.SelectSingleNode("Units1");
            if (node != null)
            {
              // The designer leaves Minimum at its default of 0, so "-3" shows 0 and "12" shows
              // 10.
              uText = node.SelectNodeTextOrReportError("Decimal");
              int value;
              // A missing or non-numeric Decimal value falls back to 0; a number above the
              // control's maximum of 10 is limited to it.
              if (Int32.TryParse(uText, out value))
                this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, value));
              else
                this.nupdnDecimal.Value = decimal.Zero;

              uText = node.SelectNodeTextOrReportError("UnitsSample");
              // Contains matches the exact item text. A unit found in the list is selected;
              // otherwise the selection is cleared first and the raw text is placed in the
              // editable box, so it survives to UpdateData.
              if (this.cmbSampleMeasurement.Items.Contains(uText))
                this.cmbSampleMeasurement.SelectedItem = uText;
              else
              {
                this.cmbSampleMeasurement.SelectedIndex= -1;
                this.cmbSampleMeasurement.Text = uText;
              }

              uText = node.SelectNodeTextOrReportError("UnitsPermit");
              if (this.cmbPermitRequirement.Items.Contains(uText))
                this.cmbPermitRequirement.SelectedItem = uText;
              else
              {
                this.cmbPermitRequirement.SelectedIndex = -1;
                this.cmbPermitRequirement.Text = uText;
              }
            }
          }
        }

        this.IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null && ItemID >= 0)
      {
        XmlNode node;
        // The path goes straight to Units1; if either the section or Units1 is missing, nothing is
        // written.
        string xpath = "CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Units1";
        var UnitsNode = ReportSource.SelectSingleNode(xpath);
        if (UnitsNode != null)
        {
          node = UnitsNode.SelectSingleNode("Decimal");
          if (node != null)
          {
            // With the value held to whole numbers between 0 and 10, this writes text such as "3",
            // which LoadData's Int32.TryParse reads back.
            node.InnerText = this.nupdnDecimal.Value.ToString();
          }

          node = UnitsNode.SelectSingleNode("UnitsSample");
          if (node != null)
          {
            // Text is written rather than SelectedItem, so units that are typed in and not in the
            // list are kept.
            node.InnerText = this.cmbSampleMeasurement.Text;
          }

          node = UnitsNode.SelectSingleNode("UnitsPermit");
          if (node != null)
          {
            node.InnerText = this.cmbPermitRequirement.Text;
          }
        }
      }

      return ReportSource;
    }

    public override void Clear()
    {
      this.nupdnDecimal.Value = decimal.Zero;
      // Both combos fall back to the first unit in the list, not to empty text.
      this.cmbSampleMeasurement.SelectedIndex = 0;
      this.cmbPermitRequirement.SelectedIndex = 0;
    }

    #endregion

    #region On Form Load

    private void LoadUnitsSampleCombo()
    {
      this.cmbSampleMeasurement.Items.Clear();
      this.cmbSampleMeasurement.Items.AddRange(ReportingFormula.ReportDMRUnitsText2);
    }

    private void LoadUnitsPermitCombo()
    {
      this.cmbPermitRequirement.Items.Clear();
      // Both combos share the same unit array, so the two lists always offer the same choices.
      this.cmbPermitRequirement.Items.AddRange(ReportingFormula.ReportDMRUnitsText2);
    }

    #endregion

    #region On Update Event Handler

    private void OnUpdate(object sender, EventArgs e)
    {
      // Changes made by LoadData are ignored; only later edits mark the dialog dirty.
      if (!this.IsLoadingData)
        this.IsDirty = true;
    }

    #endregion

  }
}
