/*
 * Edits the Column7 settings of an XML report source: an FLP naming facility, location and
 * parameter, and a decimal count. LoadData reads them from the node's child elements into the
 * field and controls, and UpdateData writes them back. Unlike the load path, choosing a new FLP
 * through the picker also copies that FLP's Decimal into the spinner. User changes set IsDirty,
 * but changes made during loading do not.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix {
  public partial class frmCol7 : baseReportDialog {
    /// <summary>
    /// Current selection. UpdateData depends on it having been set by LoadData, the picker or
    /// Clear.
    /// </summary>
    private FLP _flp;

    // *****************************************************************************
    // Constructor(s)
    //
    // *****************************************************************************
    public frmCol7() {
      InitializeComponent();
      atbLocationParameter.TextChanged += OnUpdate;
      // Attached after InitializeComponent, so designer values never mark the form dirty.
      nupdnDecimal.ValueChanged += OnUpdate;
    }

    // *****************************************************************************
    // Abstract method implementation(s)
    //
    // *****************************************************************************
    public override void LoadData(XmlDocument ReportSource, int ItemID) {
      if(ReportSource != null) {
        // Held true while the controls are filled so the resulting events are not taken as edits.
        IsLoadingData = true;
        lblColumn.Text = "Fluoride Reporting - Plant Lab Analysis";
        lblColumn2.Text = "\"Phenol\"";
        XmlNode xn = null;
        xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");
        // A missing Column7 node leaves the earlier values in place and changes only the captions.
        if (xn != null)
        {
            _flp = new ZendeLia.FLP(xn.SelectNodeTextOrReportError("FacName"), xn.SelectNodeTextOrReportError("LocName"), xn.SelectNodeTextOrReportError("ParName"));
            atbLocationParameter.Text = _flp.ToString();
            int nDecimal;
            // Unparseable text sets 0. The spinner accepts 0 to 10.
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
        xn = ReportSource.SelectSingleNode("CyvaRix/Data/Column7");
        // Only elements already present are overwritten. Missing ones are not created.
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
                // For example, 5 is written as "5", which LoadData parses back.
                xnInnerText.InnerText = nupdnDecimal.Value.ToString();
            }
        }
      }
      return ReportSource;
    }

    public override void Clear() {
      // The empty FLP keeps UpdateData supplied with an object. Control changes here set IsDirty.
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
      // A null result keeps the current selection.
      if(flp != null) {
        _flp = flp;
        atbLocationParameter.Text = _flp.ToString();
        // The picked FLP's Decimal replaces the spinner value, so a Decimal of 2 shows 2 and,
        // through ValueChanged, sets IsDirty.
        nupdnDecimal.Value = (decimal)_flp.Decimal;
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
