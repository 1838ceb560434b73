/*
 * Edits the Column14 settings of a report XML document through the controls set up in the designer
 * half of the class. LoadData copies each child of CyvaRix/Data/Column14 into a control.
 * UpdateData writes the control values back into child nodes that already exist and returns the
 * same document. The chosen facility, location and parameter live in _flp, which LoadData, the
 * picker button and Clear set and UpdateData reads. Edits made while IsLoadingData is clear set
 * IsDirty through OnUpdate.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
  /// <summary>
  /// User defined column settings.
  /// </summary>
  public partial class frmCol14 : baseReportDialog
  {
    /// <summary>
    /// Holds the current facility/location/parameter selection. UpdateData writes the three name
    /// nodes from this object, not from the read-only text box, which only shows its ToString.
    /// </summary>
    private FLP _flp = new FLP();

    #region Public Methods


    #region Constructors
    public frmCol14()
    {
      InitializeComponent();

      // Every editable control sends its change event to OnUpdate, so any user edit marks the
      // dialog dirty.
      atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
      txtHeader.TextChanged += new EventHandler(OnUpdate);
      txtParamCode.TextChanged += new EventHandler(OnUpdate);
      txtUnits.TextChanged += new EventHandler(OnUpdate);
      txtMonthlyLimit.TextChanged += new EventHandler(OnUpdate);
      nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
      chkbxAverage.CheckedChanged += new EventHandler(OnUpdate);
      chkbxMaximum.CheckedChanged += new EventHandler(OnUpdate);
      chkbxMinimum.CheckedChanged += new EventHandler(OnUpdate);
      rbNone.CheckedChanged += new EventHandler(OnUpdate);
      rbComposite.CheckedChanged += new EventHandler(OnUpdate);
      rbGrab.CheckedChanged += new EventHandler(OnUpdate);
    }
    #endregion


    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Raised before the controls are filled so that the change events fired by these
        // assignments don't set IsDirty. It is lowered again even when no Column14 node is found.
        this.IsLoadingData = true;
        this.lblColumn.Text = "Column 14";
        this.lblColumnDescription.Text = "[user defined]";
        XmlNode col14 = null;

        col14 = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");
        if (col14 != null)
        {
          this._flp = new FLP(col14.SelectNodeTextOrReportError("FacName"),
          col14.SelectNodeTextOrReportError("LocName"),
          col14.SelectNodeTextOrReportError("ParName"));

          atbLocationParameter.Text = this._flp.ToString();
          txtHeader.Text = col14.SelectNodeTextOrReportError("Header");
          txtParamCode.Text = col14.SelectNodeTextOrReportError("ParamCode");
          txtUnits.Text = col14.SelectNodeTextOrReportError("Units");
          txtMonthlyLimit.Text = col14.SelectNodeTextOrReportError("MonthlyLimit");
          Int32 intDecimal;
          if (Int32.TryParse(col14.SelectNodeTextOrReportError("Decimal"), out intDecimal))
          {
            // The value is clamped to the spinner's range, 0 (the default Minimum) to 10 (the
            // designer's Maximum), because a NumericUpDown throws when given a value outside it.
            // For example, a stored "12" shows as 10 and "-3" shows as 0.
            this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, (decimal)intDecimal));
          }
          else
          {
            this.nupdnDecimal.Value = decimal.Zero;
          }

          // Only the exact text "1" checks a box. Other text, such as "0", "true" or an empty
          // string, leaves it unchecked.
          chkbxAverage.Checked = col14.SelectNodeTextOrReportError("ShowAvg").Equals("1");
          chkbxMaximum.Checked = col14.SelectNodeTextOrReportError("ShowMax").Equals("1");
          chkbxMinimum.Checked = col14.SelectNodeTextOrReportError("ShowMin").Equals("1");

          Int32 intType;
          // Codes 0, 1 and 2 select None, Composite and Grab. Any other number, such as 5, or text
          // that isn't a number leaves all three unchecked.
          if (Int32.TryParse(col14.SelectNodeTextOrReportError("SampType"), out intType))
          {
            rbNone.Checked = (intType == 0);
            rbComposite.Checked = (intType == 1);
            rbGrab.Checked = (intType == 2);
          }
          else
          {
            rbNone.Checked = false;
            rbComposite.Checked = false;
            rbGrab.Checked = false;
          }
        }
        this.IsLoadingData = false;
      }
    }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode col14 = ReportSource.SelectSingleNode("CyvaRix/Data/Column14");

        if (col14 != null)
        {
          XmlNode xNode;

          XmlNode fn = col14.SelectSingleNode("FacName");
          XmlNode ln = col14.SelectSingleNode("LocName");
          XmlNode pn = col14.SelectSingleNode("ParName");
          // The three name nodes are written only when all of them exist, so they are never
          // updated partly.
          if (fn != null && ln != null && pn != null)
          {
            fn.InnerText = this._flp.FacName;
            ln.InnerText = this._flp.LocName;
            pn.InnerText = this._flp.ParName;
          }

          xNode = col14.SelectSingleNode("Header");
          if (xNode != null)
          {
            xNode.InnerText = txtHeader.Text;
          }

          xNode = col14.SelectSingleNode("ParamCode");
          if (xNode != null)
          {
            xNode.InnerText = txtParamCode.Text;
          }

          xNode = col14.SelectSingleNode("Units");
          if (xNode != null)
          {
            xNode.InnerText = txtUnits.Text;
          }

          xNode = col14.SelectSingleNode("MonthlyLimit");
          if (xNode != null)
          {
            xNode.InnerText = txtMonthlyLimit.Text;
          }

          xNode = col14.SelectSingleNode("Decimal");
          if (xNode != null)
          {
            // A whole-number value is written as, for example, "3", which LoadData's
            // Int32.TryParse reads back.
            xNode.InnerText = this.nupdnDecimal.Value.ToString();
          }

          xNode = col14.SelectSingleNode("ShowAvg");
          if (xNode != null)
          {
            xNode.InnerText = chkbxAverage.Checked ? "1" : "0";
          }

          xNode = col14.SelectSingleNode("ShowMax");
          if (xNode != null)
          {
            xNode.InnerText = chkbxMaximum.Checked ? "1" : "0";
          }

          xNode = col14.SelectSingleNode("ShowMin");
          if (xNode != null)
          {
            xNode.InnerText = chkbxMinimum.Checked ? "1" : "0";
          }

          xNode = col14.SelectSingleNode("SampType");
          if (xNode != null)
          {
            if (rbNone.Checked)
            {
              xNode.InnerText = "0";
            }
            else if (rbComposite.Checked)
            {
              xNode.InnerText = "1";
            }
            else if (rbGrab.Checked)
            {
              xNode.InnerText = "2";
            }
            else
            {
              // A null InnerText empties the element. When no button is checked, an empty SampType
              // is saved, and LoadData turns it back into no selection.
              xNode.InnerText = null;
            }
          }
        }
      }

      return ReportSource;
    }

    public override void Clear()
    {
      // Unlike LoadData, this doesn't raise IsLoadingData. Unless that flag is already set, these
      // assignments fire OnUpdate and mark the dialog dirty. The sample type resets to None rather
      // than to no selection.
      this._flp = new FLP();
      atbLocationParameter.Text = null;
      txtHeader.Text = null;
      txtParamCode.Text = null;
      txtUnits.Text = null;
      txtMonthlyLimit.Text = null;
      nupdnDecimal.Value = decimal.Zero;
      chkbxAverage.Checked = false;
      chkbxMaximum.Checked = false;
      chkbxMinimum.Checked = false;
      this.rbNone.Checked = true;
      this.rbComposite.Checked = false;
      this.rbGrab.Checked = false;
    }
    #endregion


    #region Event Handlers

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // The current selection is passed to the picker. A null result leaves the selection and all
      // the fields as they were.
      FLP flp = base.GetFLP(this._flp);
      if (flp != null)
      {
        this._flp = flp;
        atbLocationParameter.Text = this._flp.ToString();
        // A new pick overwrites the decimal places and units. The header is filled only when it is
        // empty, so a header the user typed is kept.
        this.nupdnDecimal.Value = (decimal)(this._flp.Decimal);
        this.txtUnits.Text = this._flp.Units;
        if (String.IsNullOrEmpty(this.txtHeader.Text))
        {
          this.txtHeader.Text = this._flp.ParName;
        }
      }
    }

    private void btnReset_Click(Object sender, EventArgs e)
    {
      this.Clear();
    }

    private void OnUpdate(Object sender, EventArgs e)
    {
      // Events raised while data is loading are ignored, so only user changes count as edits.
      if (!base.IsLoadingData)
      {
        base.IsDirty = true;
      }
    }
    #endregion
  }
}
