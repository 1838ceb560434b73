/*
 * Lets a user choose two facility/location/parameter triples, the flow to distribution and the
 * distribution disinfection residual, and keeps them in step with the report XML under
 * CyvaRix/Data/SummaryParameters. LoadData reads each triple's FacName, LocName and ParName into
 * an FLP and shows its string form in a read-only box. UpdateData parses that text back into an
 * FLP and writes the three parts into whichever child nodes exist. Box text changes here only in
 * LoadData, Clear and the box button handler. A change made outside a load sets IsDirty.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  public partial class frmDistributionResidual : baseReportDialog
  {
    /// <summary>
    /// Both boxes share one change handler and one button handler, which finds its box from sender,
    /// so a new box needs only these two subscriptions.
    /// </summary>
    public frmDistributionResidual()
    {
      InitializeComponent();

      atbFlowToDistribution.TextChanged += OnUpdate;
      atbDistDisinfectionResidual.TextChanged += OnUpdate;

      atbFlowToDistribution.OnButtonClick += atbLocationParameter_OnButtonClick;
      atbDistDisinfectionResidual.OnButtonClick += atbLocationParameter_OnButtonClick;
    }

    /// <summary>
    /// A missing SummaryParameters or child node leaves the matching box as it was rather than
    /// clearing it.
    /// </summary>
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Raised before any Text assignment so that OnUpdate ignores the TextChanged events the
        // load itself fires.
        IsLoadingData = true;

        // Flow to Distribution
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters");
        if (node != null)
        {
          XmlNode loc = node.SelectSingleNode("FlowToDistribution");
          if (loc != null)
          {
            string FacName = loc.SelectNodeTextOrReportError("FacName");
            string LocName = loc.SelectNodeTextOrReportError("LocName");
            string ParName = loc.SelectNodeTextOrReportError("ParName");
            FLP flp = new FLP(FacName, LocName, ParName);
            atbFlowToDistribution.Text = flp.ToString();
          }

          // Distribution Disinfection Residual
          loc = node.SelectSingleNode("DistDisinfectionResidual");
          if (loc != null)
          {
            string FacName = loc.SelectNodeTextOrReportError("FacName");
            string LocName = loc.SelectNodeTextOrReportError("LocName");
            string ParName = loc.SelectNodeTextOrReportError("ParName");
            FLP flp = new FLP(FacName, LocName, ParName);
            atbDistDisinfectionResidual.Text = flp.ToString();
          }
        }

        IsLoadingData = false;
      }
    }

    /// <summary>
    /// Changes the given document in place and returns that same instance; absent FacName, LocName
    /// or ParName nodes are not created, so that part of the value is not saved.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Flow to Distribution
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters");
        if (node != null)
        {
          XmlNode loc = node.SelectSingleNode("FlowToDistribution");
          if (loc != null)
          {
            // The saved parts depend on the FLP text constructor reading back what ToString
            // produced at load or pick time.
            FLP flp = new FLP(atbFlowToDistribution.Text);
            XmlNode n = loc.SelectSingleNode("FacName");
            if (n != null)
              n.InnerText = flp.FacName;
            n = loc.SelectSingleNode("LocName");
            if (n != null)
              n.InnerText = flp.LocName;
            n = loc.SelectSingleNode("ParName");
            if (n != null)
              n.InnerText = flp.ParName;
          }

          // Distribution Disinfection Residual
          loc = node.SelectSingleNode("DistDisinfectionResidual");
          if (loc != null)
          {
            FLP flp = new FLP(atbDistDisinfectionResidual.Text);
            XmlNode n = loc.SelectSingleNode("FacName");
            if (n != null)
              n.InnerText = flp.FacName;
            n = loc.SelectSingleNode("LocName");
            if (n != null)
              n.InnerText = flp.LocName;
            n = loc.SelectSingleNode("ParName");
            if (n != null)
              n.InnerText = flp.ParName;
          }
        }
      }

      return ReportSource;
    }

    public override void Clear()
    {
      atbFlowToDistribution.Text = "";
      atbDistDisinfectionResidual.Text = "";
    }

    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      if (sender is ZendeLiaTextBox)
      {
        ZendeLiaTextBox atb = (ZendeLiaTextBox)sender;

        // Get the FLP
        FLP flp = this.GetFLP(new FLP(atb.Text));

        // Set the text
        if (flp != null)
          atb.Text = flp.ToString();
      }
    }

    private void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
        IsDirty = true;
    }

    /// <summary>
    /// Going through Clear also marks the form dirty if either box had text.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }
  }
}
