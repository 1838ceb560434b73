/*
 * Edits the WSSN, well number and remarks text of the CyvaRix/Data/GeneralInformation node.
 * LoadData fills the three text boxes while IsLoadingData is raised, so OnUpdate does not mark
 * them dirty. UpdateData copies the text back into the existing WSSN, WellNumber and Remarks
 * children, and Clear empties the boxes.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  public partial class frmGeneralInformation : baseReportDialog
  {
    public frmGeneralInformation()
    {
      InitializeComponent();

      txtWSSN.TextChanged += new EventHandler(this.OnUpdate);
      txtWellNumber.TextChanged += new EventHandler(this.OnUpdate);
      txtRemarks.TextChanged += new EventHandler(this.OnUpdate);
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // ReportSource is checked for null here, as in the other dialogs.
      XmlNode ReportHeaderNode = ReportSource != null ? ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation") : null;
      if (ReportHeaderNode != null)
      {
        // Set only after the node is found, so a missing node leaves both the flag and the text
        // boxes unchanged.
        IsLoadingData = true;

        txtWSSN.Text = XmlNodeEx.SelectNodeTextOrReportError(ReportHeaderNode, "WSSN");
        txtWellNumber.Text = XmlNodeEx.SelectNodeTextOrReportError(ReportHeaderNode, "WellNumber");
        txtRemarks.Text = XmlNodeEx.SelectNodeTextOrReportError(ReportHeaderNode, "Remarks");

        IsLoadingData = false;
      }
    }

    /// <summary>
    /// Missing child nodes are skipped rather than created. The document is edited in place and the
    /// same reference is returned.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
            if (ReportSource != null)
            {
                XmlNode GeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (GeneralInformation != null)
                {
                    XmlNode WSSN = GeneralInformation.SelectSingleNode("WSSN");
                    if (WSSN != null)
                    {
                        WSSN.InnerText = txtWSSN.Text;
                    }

                    XmlNode WellNumber = GeneralInformation.SelectSingleNode("WellNumber");
                    if (WellNumber != null)
                    {
                        WellNumber.InnerText = txtWellNumber.Text;
                    }

                    XmlNode Remarks = GeneralInformation.SelectSingleNode("Remarks");
                    if (Remarks != null)
                    {
                        Remarks.InnerText = txtRemarks.Text;
                    }
                }
            }

            return ReportSource;
        }

    public override void Clear()
    {
      // Setting Text to null leaves an empty string. Each change fires TextChanged, so clearing
      // outside a load marks the dialog dirty.
      txtWSSN.Text = null;
      txtWellNumber.Text = null;
      txtRemarks.Text = null;
    }

    private void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
      {
        IsDirty = true;
      }
    }
  }
}
