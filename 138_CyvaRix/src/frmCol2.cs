/*
 * Edits one report column's settings stored under CyvaRix/Data/Column2 in an XML report source.
 * LoadData copies the node's FacName, LocName, ParName, Decimal and Calc into an FLP field and
 * three controls, and UpdateData writes them back into the same child elements. The picker button
 * replaces the FLP, Reset calls Clear, and any user change to the controls sets IsDirty.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix {
  public partial class frmCol2 : baseReportDialog {
    /// <summary>
    /// Current selection. UpdateData reads its three names, so LoadData, the picker or Clear must
    /// have set it first.
    /// </summary>
    private FLP _flp;

    // *****************************************************************************
    // Constructor(s)
    //
    // *****************************************************************************
    public frmCol2() {
      InitializeComponent();
      // These handlers are attached after InitializeComponent, so designer defaults never reach
      // OnUpdate.
      atbLocationParameter.TextChanged += OnUpdate;
      nupdnDecimal.ValueChanged += OnUpdate;
      chkbxCalculate.CheckedChanged += OnUpdate;
    }

    // *****************************************************************************
    // Abstract method implementation(s)
    //
    // *****************************************************************************
    public override void LoadData(XmlDocument ReportSource, int ItemID) {
      if(ReportSource != null) {
        // The flag stays true while the controls are filled, so the change events this triggers
        // are not counted as edits.
        IsLoadingData = true;
        lblColumn.Text = "Fluoride Reporting";
        lblColumn2.Text = "\"Calculated Fluoride Dosage\"";
        XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
        // If Column2 is absent, only the captions change and the controls keep their earlier
        // values.
        if (xn != null)
        {
            _flp = new ZendeLia.FLP(xn.SelectNodeTextOrReportError("FacName"), xn.SelectNodeTextOrReportError("LocName"), xn.SelectNodeTextOrReportError("ParName"));
            atbLocationParameter.Text = _flp.ToString();
            int nDecimal;
            // Text that is not an integer, such as an empty value, falls back to 0. The control
            // accepts only 0 to 10.
            if (int.TryParse(xn.SelectNodeTextOrReportError("Decimal"), out nDecimal))
            {
                nupdnDecimal.Value = nDecimal;
            }
            else
            {
                nupdnDecimal.Value = 0;
            }
            int nCalc;
            // Only exactly 1 checks the box. A stored "2" loads unchecked and is saved back as
            // "0".
            if (int.TryParse(xn.SelectNodeTextOrReportError("Calc"), out nCalc))
            {
                chkbxCalculate.Checked = nCalc == 1;
            }
            else
            {
                chkbxCalculate.Checked = false;
            }
        }

        IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
      if(ReportSource != null) {
        XmlNode xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column2");
        // Only child elements that already exist are overwritten, and none are created, so a
        // missing Decimal element stays missing.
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
                // A value of 3 is written as "3", which LoadData's int.TryParse reads back.
                xnInnerText.InnerText = nupdnDecimal.Value.ToString();
            }
            xnInnerText = xn.SelectSingleNode("Calc");
            if (xnInnerText != null)
            {
                xnInnerText.InnerText = chkbxCalculate.Checked?"1":"0";
            }
        }
      }
      return ReportSource;
    }

    public override void Clear() {
      // An empty FLP keeps an object for UpdateData to read. Each control that actually changes
      // fires OnUpdate and marks the form dirty.
      _flp = new FLP();
      atbLocationParameter.Text = null;
      nupdnDecimal.Value = 0;
      chkbxCalculate.Checked = false;
      
    }

    // *****************************************************************************
    // Event(s)
    //
    // *****************************************************************************
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e) {
      FLP flp = GetFLP(_flp);
      // A null result leaves the selection and text as they were. Otherwise the new text fires
      // TextChanged, which marks the form dirty.
      if(flp != null) {
        _flp = flp;
        atbLocationParameter.Text = _flp.ToString();
      }
    }

    private void btnReset_Click(object sender, EventArgs e) {
      Clear();
    }

    private void OnUpdate(object sender, EventArgs e) {
      if(!IsLoadingData) {
        IsDirty = true;
      }
    }
  }
}
