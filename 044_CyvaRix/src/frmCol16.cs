/*
 * Edits one report column's settings: a facility/location/parameter selection and a decimal count,
 * stored under CyvaRix/Data/Columns/Col16 of the report XML. LoadData copies the node's children
 * into the read-only text box and the spinner. UpdateData splits the text box back on colons and
 * writes each part into its child element. Every control change runs OnUpdate, which marks the
 * dialog dirty unless LoadData is filling it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
  public partial class frmCol16 : ZendeLia.baseReportDialog
  {
    public frmCol16()
    {
      InitializeComponent();
      this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
      this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Raised while the controls are filled, so that their TextChanged and ValueChanged
        // handlers do not count the load as a user edit.
        IsLoadingData = true;

        XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col16");
        if (Node != null)
        {
          // Load Location, Parameter
          string Facility = XmlNodeEx.SelectNodeTextOrReportError(Node, "FacName");
          string Location = XmlNodeEx.SelectNodeTextOrReportError(Node, "LocName");
          string Parameter = XmlNodeEx.SelectNodeTextOrReportError(Node, "ParName");
          FLP flp = new FLP(Facility, Location, Parameter);
          this.atbLocationParameter.Text = flp.ToString();

          // Load Decimals
          int Decimals;
          // Non-numeric text leaves Decimals at 0. The clamp keeps the spinner within its 0 to 10
          // range, so 15 becomes 10, because assigning an out-of-range Value throws.
          int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(Node, "Decimals"), out Decimals);
          this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, Decimals));

        }
        IsLoadingData = false;
      }
    }
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col16");
        if (Node != null)
        {
          // Update Location, Parameter
          string[] sParts = atbLocationParameter.Text.Split(':');
          // Text such as "A:B:C" gives FacName A, LocName B and ParName C. "A" alone writes empty
          // LocName and ParName, and any parts after a third colon are dropped.
          XmlNode Child = Node.SelectSingleNode("FacName");
          if (Child != null) Child.InnerText = sParts[0];
          Child = Node.SelectSingleNode("LocName");
          if (Child != null) Child.InnerText = sParts.Length > 1 ? sParts[1] : "";
          Child = Node.SelectSingleNode("ParName");
          if (Child != null) Child.InnerText = sParts.Length > 2 ? sParts[2] : "";
          Child = Node.SelectSingleNode("Decimals");
          if (Child != null) Child.InnerText = this.nupdnDecimal.Value.ToString();

        }
      }
      return ReportSource;
    }
    public override void Clear()
    {
      this.atbLocationParameter.Text = "";
      this.nupdnDecimal.Value = 0;
    }

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // A null result from GetFLP leaves both controls unchanged.
      FLP flp = GetFLP(new FLP(atbLocationParameter.Text));
      if (flp != null)
      {
        this.atbLocationParameter.Text = flp.ToString();
        this.nupdnDecimal.Value = flp.Decimal;

      }
    }

    void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
        IsDirty = true;
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }

  }
}
