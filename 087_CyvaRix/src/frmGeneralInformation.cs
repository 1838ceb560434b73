/*
 * Edits the nine fields of the report's general information, kept as same-named child elements
 * under CyvaRix/Data/GeneralInformation. LoadData copies each element's text into its box while
 * IsLoadingData is raised. UpdateData writes each box back into its element when that element
 * exists, and Clear empties all nine boxes. Every box shares OnUpdate, which sets IsDirty for
 * changes made outside a load.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
  public partial class frmGeneralInformation : baseReportDialog
  {    
    public frmGeneralInformation()
    {
      InitializeComponent();

			// Adding a field means subscribing it here and adding matching lines to LoadData,
			// UpdateData and Clear.
			txtPWSID.TextChanged += OnUpdate;
			txtPWSName.TextChanged += OnUpdate;
			txtSourceID.TextChanged += OnUpdate;
			txtSourceName.TextChanged += OnUpdate;
			txtPlantID.TextChanged += OnUpdate;
			txtCounty.TextChanged += OnUpdate;
			txtSubmittedBy.TextChanged += OnUpdate;
			txtCertificationNumber.TextChanged += OnUpdate;
			txtTelephoneNumber.TextChanged += OnUpdate;

      txtPWSID.Focus();
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // Keeps OnUpdate from treating the assignments below as user edits; it is lowered once all
        // nine are set.
        IsLoadingData = true;

        // GeneralInformation
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
        // Without a GeneralInformation node the boxes keep whatever they held before.
        if (node != null)
        {
          txtPWSID.Text = node.SelectNodeTextOrReportError("PWSID");
          txtPWSName.Text = node.SelectNodeTextOrReportError("PWSName");
          txtSourceID.Text = node.SelectNodeTextOrReportError("SourceID");
          txtSourceName.Text = node.SelectNodeTextOrReportError("SourceName");
          txtPlantID.Text = node.SelectNodeTextOrReportError("PlantID");
          txtCounty.Text = node.SelectNodeTextOrReportError("County");
          txtSubmittedBy.Text = node.SelectNodeTextOrReportError("SubmittedBy");
          txtCertificationNumber.Text = node.SelectNodeTextOrReportError("CertificationNumber");
          txtTelephoneNumber.Text = node.SelectNodeTextOrReportError("TelephoneNumber");
        }

        IsLoadingData = false;
      }
    }

    /// <summary>
    /// The document is modified in place and returned; a box whose element is absent is not saved,
    /// because no element is created.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // GeneralInformation
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
        if (node != null)
        {
          XmlNode n = node.SelectSingleNode("PWSID");
          if (n != null)
            n.InnerText = txtPWSID.Text;

          n = node.SelectSingleNode("PWSName");
          if (n != null)
            n.InnerText = txtPWSName.Text;

          n = node.SelectSingleNode("SourceID");
          if (n != null)
            n.InnerText = txtSourceID.Text;

          n = node.SelectSingleNode("SourceName");
          if (n != null)
            n.InnerText = txtSourceName.Text;

          n = node.SelectSingleNode("PlantID");
          if (n != null)
            n.InnerText = txtPlantID.Text;

          n = node.SelectSingleNode("County");
          if (n != null)
            n.InnerText = txtCounty.Text;

          n = node.SelectSingleNode("SubmittedBy");
          if (n != null)
            n.InnerText = txtSubmittedBy.Text;

          n = node.SelectSingleNode("CertificationNumber");
          if (n != null)
            n.InnerText = txtCertificationNumber.Text;

          n = node.SelectSingleNode("TelephoneNumber");
          if (n != null)
            n.InnerText = txtTelephoneNumber.Text;
        }
      }

      return ReportSource;
    }

    /// <summary>
    /// Emptying a box that had text fires TextChanged, and since no load is running this marks the
    /// form dirty.
    /// </summary>
    public override void Clear()
    {
			txtPWSID.Text = "";
			txtPWSName.Text = "";
			txtSourceID.Text = "";
			txtSourceName.Text = "";
			txtPlantID.Text = "";
			txtCounty.Text = "";
			txtSubmittedBy.Text = "";
			txtCertificationNumber.Text = "";
			txtTelephoneNumber.Text = "";
    }

    private void OnUpdate(object sender, EventArgs e)
    {
      // IsDirty is only ever set here, never cleared, so it stays true until code outside this
      // form resets it.
      if (!IsLoadingData)
        IsDirty = true;
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }
  }
}
