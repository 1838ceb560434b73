/*
 * Edits the Concentration3 settings of one report section held in an XML document. The constructor
 * fills the combos from static lists and wires every editable control to OnUpdate. LoadData copies
 * values from the Section chosen by ItemID into the controls, UpdateData writes them back into
 * existing child nodes, and Clear resets them. While LoadData runs, IsLoadingData is set so that
 * programmatic changes do not mark the dialog dirty.
 */
namespace CyvaRix
{
  using System;
  using System.Data;
  using System.Xml;
  using System.Windows.Forms;

  using ZendeLia;

  public partial class frmConcentration3 : ZendeLia.baseReportDialog
  {

    public override bool IsListAnchor { get { return true; } }
    /// <summary>
    /// Holds the facility, location and parameter names of the last loaded section;
    /// btnFormula_Click passes its FacName to the formula picker, so before any load it is whatever
    /// a default FLP gives.
    /// </summary>
    ZendeLia.FLP flp = new ZendeLia.FLP();

    public frmConcentration3()
    {
      // Must run first, since the controls it creates are filled and subscribed to below.
      InitializeComponent();

      this.LoadFormulaCombo();
      this.LoadPermitTextCombo();
      this.LoadNonNumericCodeCombo();
      this.LoadSampleNODICombo();

      // Each user-editable value reports changes to OnUpdate; the sample NODI combo listens to
      // both committed selection and text changes.
      this.cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
      this.cmbFormula.TextChanged += new EventHandler(OnUpdate);
      this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
      this.txtPermit.TextChanged += new EventHandler(OnUpdate);
      this.cmbPermitText.TextChanged += new EventHandler(OnUpdate);
      this.txtNoData.TextChanged += new EventHandler(OnUpdate);
      this.txtLessThan.TextChanged += new EventHandler(OnUpdate);
      this.txtLessThanText.TextChanged += new EventHandler(OnUpdate);
      this.cmbNonNumericCode.TextChanged += new EventHandler(OnUpdate);
      this.cmbSampleNODI.SelectionChangeCommitted += new EventHandler(OnUpdate);
      this.cmbSampleNODI.TextChanged += new EventHandler(OnUpdate);
    }
    
    #region virtual method overrides
    #region Data Handling
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // A negative ItemID disables every control and skips loading, so the controls keep their
      // previous values.
      foreach(Control o in this.Controls) { o.Enabled = (ItemID >= 0); }
      if((ReportSource != null) && (ItemID >= 0))
      {
        this.IsLoadingData = true;

        // XPath positions are 1-based, so ItemID 0 selects Section[1] and is shown as "Row 1".
        this.lblConcentration.Text = string.Format("Concentration 3, Row {0}", (ItemID + 1));

        bool bNODICodesExist = false;
        string s = null;
        XmlNode n = null;

        n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
        if(n != null)
        {
          // A non-empty parameter-level NODI code is one of two conditions that later disable the
          // sample NODI combo.
          s = n.SelectNodeTextOrReportError("ParameterNODICode");
          if(!string.IsNullOrEmpty(s))
          {
            bNODICodesExist = true;
          }

          this.flp = new FLP(n.SelectNodeTextOrReportError("FacName"), n.SelectNodeTextOrReportError("LocName"), n.SelectNodeTextOrReportError("ParName"));
          this.txtLocationParameter.Text = this.flp.ToString();

          // If the section has no Concentration3 child, only the location text is refreshed and
          // the other controls keep earlier values.
          n = n.SelectSingleNode("Concentration3");

          if(n != null)
          {
            this.cmbFormula.Text = n.SelectNodeTextOrReportError("Formula");
            s = n.SelectNodeTextOrReportError("Decimal");
            int i;
            // A missing or non-numeric Decimal falls back to 0. The control's Maximum is 10, and a
            // parsed value outside its range is limited to that range.
            if(int.TryParse(s, out i))
            {
              this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, (decimal)i));
            }
            else
            {
              this.nupdnDecimal.Value = decimal.Zero;
            }

            this.txtPermit.Text = n.SelectNodeTextOrReportError("Permit");
            s = n.SelectNodeTextOrReportError("PermitText");
            // A value not in the standard list is still kept, as free text in the editable combo.
            if(cmbPermitText.Items.Contains(s)) this.cmbPermitText.SelectedItem = s;
            else cmbPermitText.Text = s;
            this.txtNoData.Text = n.SelectNodeTextOrReportError("NoDataText");
            this.txtLessThan.Text = n.SelectNodeTextOrReportError("LessThan");
            this.txtLessThanText.Text = n.SelectNodeTextOrReportError("LessThanText");
            s = n.SelectNodeTextOrReportError("NonNumericCode");
            if(cmbNonNumericCode.Items.Contains(s)) this.cmbNonNumericCode.SelectedItem = s;
            else cmbNonNumericCode.Text = s;

            s = n.SelectNodeTextOrReportError("SampleNODICode");
            // Clearing first means a stored code that matches no item leaves nothing selected;
            // otherwise the first item starting with the code wins, and an empty code matches the
            // first item.
            this.cmbSampleNODI.SelectedItem = null;
            foreach(object o in this.cmbSampleNODI.Items)
            {
              if((o as string).StartsWith(s))
              {
                this.cmbSampleNODI.SelectedItem = o;
                break;
              }
            }
          }
        }

        n = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
        if(n != null)
        {
          s = n.SelectNodeTextOrReportError("FormNODICode");
          if(!string.IsNullOrEmpty(s))
          {
            bNODICodesExist = true;
          }
        }

        // Either a parameter-level or a form-level NODI code disables the per-sample choice; with
        // neither, it stays editable.
        if(bNODICodesExist)
        {
          this.cmbSampleNODI.Enabled = false;
        }
        else
        {
          this.cmbSampleNODI.Enabled = true;
        }

        this.IsLoadingData = false;
      }
    }

    /// <summary>
    /// Only overwrites child nodes that already exist under Concentration3; missing nodes are not
    /// created, and the same document instance is returned.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if((ReportSource != null) && (ItemID >= 0))
      {
        XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration3");

        if(n != null)
        {
          XmlNode c = n.SelectSingleNode("Formula");
          if(c != null) c.InnerText = this.cmbFormula.Text;

          c = n.SelectSingleNode("Decimal");
          if(c != null) c.InnerText = this.nupdnDecimal.Value.ToString();

          c = n.SelectSingleNode("Permit");
          if(c != null) c.InnerText = this.txtPermit.Text;

          c = n.SelectSingleNode("PermitText");
          if(c != null) c.InnerText = this.cmbPermitText.Text;

          c = n.SelectSingleNode("NoDataText");
          if(c != null) c.InnerText = this.txtNoData.Text;
          
          c = n.SelectSingleNode("LessThan");
          if(c != null) c.InnerText = this.txtLessThan.Text;

          c = n.SelectSingleNode("LessThanText");
          if(c != null) c.InnerText = this.txtLessThanText.Text;

          c = n.SelectSingleNode("NonNumericCode");
          if(c != null) c.InnerText = this.cmbNonNumericCode.Text;

          c = n.SelectSingleNode("SampleNODICode");
          // Index 0 or no selection (-1) writes null; any other choice stores only the first
          // character of the item text, which LoadData matches back with StartsWith.
          if(c != null) c.InnerText = (this.cmbSampleNODI.SelectedIndex > 0)? this.cmbSampleNODI.Text.Substring(0, 1) : null;
        }
      }
      return ReportSource;
    }
    
    public override void Clear()
    {
      this.cmbFormula.Text = null;
      this.nupdnDecimal.Value = decimal.Zero;
      this.txtPermit.Text = null;
      this.cmbPermitText.Text = null;
      this.txtNoData.Text = null;
      this.txtLessThan.Text = null;
      this.txtLessThanText.Text = null;
      this.cmbNonNumericCode.Text = null;
      // Index 0 is the entry UpdateData treats the same as no sample code.
      this.cmbSampleNODI.SelectedIndex = 0;
    }
    #endregion Data Handling
    #endregion virtual method overrides

    private void btnFormula_Click(object sender, System.EventArgs e)
    {
      // Opens the formula picker for the current facility; when it returns null the combo text is
      // left unchanged.
      DataRow dr = new dataFormula(this.flp.FacName).GetSelectedItem(this);
      if(dr != null) this.cmbFormula.Text = dr["FormulaName"] as string;
    }

    private void LoadFormulaCombo()
    {
      this.cmbFormula.Items.Clear();
      this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
    }

    private void LoadPermitTextCombo()
    {
      this.cmbPermitText.Items.Clear();
      this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
    }

    private void LoadNonNumericCodeCombo()
    {
      this.cmbNonNumericCode.Items.Clear();
      this.cmbNonNumericCode.Items.AddRange(rptGeorgiaDMR.NonNumericCodes);
    }

    private void LoadSampleNODICombo()
    {
      this.cmbSampleNODI.Items.Clear();
      this.cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
    }

    private void OnUpdate(object sender, System.EventArgs e)
    {
      // Edits made while LoadData fills the controls are ignored, so only user changes set
      // IsDirty.
      if(!this.IsLoadingData) this.IsDirty = true;
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only an explicit Dispose releases the designer components; the base class runs in both
      // cases.
      if( disposing )
      {
        if(components != null)components.Dispose();
      }
      base.Dispose( disposing );
    }
		#endregion Windows Form Designer generated code
	}
}
