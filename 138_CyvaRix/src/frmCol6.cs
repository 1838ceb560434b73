/*
 * Edits the Column6 settings of an XML report source: a facility, location and parameter held in
 * an FLP, plus a decimal count. LoadData fills the field and controls from the node's child
 * elements, and UpdateData copies them back into those elements. The picker swaps the FLP, Reset
 * calls Clear, and user edits set IsDirty only while no load is in progress.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using ZendeLia;


namespace CyvaRix {
  public partial class frmCol6 : baseReportDialog {
    /// <summary>
    /// Selection shown in the text box. UpdateData writes its FacName, LocName and ParName, so it
    /// must be set by LoadData, the picker or Clear before saving.
    /// </summary>
    private FLP _flp;

    // *****************************************************************************
    // Constructor(s)
    //
    // *****************************************************************************
    public frmCol6() {
      InitializeComponent();
      atbLocationParameter.TextChanged += OnUpdate;
      // Wired after InitializeComponent, so designer initial values do not trigger OnUpdate.
      nupdnDecimal.ValueChanged += OnUpdate;
    }

    // *****************************************************************************
    // Abstract method implementation(s)
    //
    // *****************************************************************************
    public override void LoadData(XmlDocument ReportSource, int ItemID) {
      if(ReportSource != null) {
        // This guard makes the value changes below leave IsDirty untouched.
        IsLoadingData = true;
        lblColumn.Text = "Plant Tap/Entry Point";
        lblColumn2.Text = "\"pH\"";
        XmlNode xn = null;
        xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
        // With no Column6 node, the previous selection and decimal stay on screen.
        if (xn != null)
        {
            _flp = new ZendeLia.FLP(xn.SelectNodeTextOrReportError("FacName"), xn.SelectNodeTextOrReportError("LocName"), xn.SelectNodeTextOrReportError("ParName"));
            atbLocationParameter.Text = _flp.ToString();
            int nDecimal;
            // Non-numeric or empty text gives 0. For example, "4" shows 4, within the control's
            // range of 0 to 10.
            if (int.TryParse(xn.SelectNodeTextOrReportError("Decimal"), out nDecimal))
            {
                nupdnDecimal.Value = nDecimal;
            }
            else
            {
                nupdnDecimal.Value = 0;
            }
        }


        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
      if(ReportSource != null) {
        XmlNode xn = null;
        xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column6");
        // Existing child elements are updated in place. An absent one is skipped, not added.
        if (xn != null)
        {
            XmlNode xnInnerText = xn.SelectSingleNode("FacName");
            if (xnInnerText != null)
            {
                xnInnerText.InnerText = _flp.FacName;
            }
            xnInnerText = xn.SelectSingleNode("LocName");
            if (xnInnerText != null)
            {
                xnInnerText.InnerText = _flp.LocName;
            }
            xnInnerText = xn.SelectSingleNode("ParName");
            if (xnInnerText != null)
            {
                xnInnerText.InnerText = _flp.ParName;
            }
            xnInnerText = xn.SelectSingleNode("Decimal");
            if (xnInnerText != null)
            {
                // A spinner value of 2 is stored as "2", which parses back as an integer on the
                // next load.
                xnInnerText.InnerText = nupdnDecimal.Value.ToString();
            }
        }
      }
      return ReportSource;
    }

    public override void Clear() {
      // A new empty FLP replaces the selection so UpdateData still has an object to read. The
      // control resets mark the form dirty if they change anything.
      _flp = new FLP();
      atbLocationParameter.Text = null;
      nupdnDecimal.Value = 0;
    }

    // *****************************************************************************
    // Event(s)
    //
    // *****************************************************************************
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e) {
      FLP flp = GetFLP(_flp);
      // When the picker returns null, nothing changes. A new selection updates the text and so
      // sets IsDirty.
      if(flp != null) {
        _flp = flp;
        atbLocationParameter.Text = _flp.ToString();
      }
    }

    private void btnReset_Click(object sender, EventArgs e) {
      Clear();
    }

    private void OnUpdate(object sender, EventArgs e) {
      // Events raised during LoadData are ignored, so only user edits flag the form as changed.
      if(!IsLoadingData) {
        IsDirty = true;
      }
    }
  }
}
