/*
 * Edits the page adjustment values, the size percent and the X and Y offsets, held in
 * CyvaRix/Data/GeneralProperties. LoadData shows the stored text unchanged while IsLoadingData
 * keeps the dirty flag down. UpdateData writes the text boxes back into the existing child nodes,
 * and Clear empties them. None of the values is parsed or validated here.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
  public partial class frmGeneralProperties : baseReportDialog
  {
    public frmGeneralProperties()
    {
      InitializeComponent();

      txtAdjustPage_Size.TextChanged += new EventHandler(this.OnUpdate);
      txtAdjustPage_X.TextChanged += new EventHandler(this.OnUpdate);
      txtAdjustPage_Y.TextChanged += new EventHandler(this.OnUpdate);
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
            if (ReportSource != null)
            {
                // Raised even when the GeneralProperties node is absent. In that case no control
                // changes and the flag is simply reset.
                IsLoadingData = true;

                XmlNode GeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GeneralProperties != null)
                {
                    txtAdjustPage_Size.Text = XmlNodeEx.SelectNodeTextOrReportError(GeneralProperties, "PageSizePercent");
                    txtAdjustPage_X.Text = XmlNodeEx.SelectNodeTextOrReportError(GeneralProperties, "PageXOffset");
                    txtAdjustPage_Y.Text = XmlNodeEx.SelectNodeTextOrReportError(GeneralProperties, "PageYOffset");
                }

                IsLoadingData = false;
            }
            
        }

    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
            if (ReportSource != null)
            {
                XmlNode GeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (GeneralProperties != null)
                {
                    XmlNode PageSizePercent = GeneralProperties.SelectSingleNode("PageSizePercent");
                    if (PageSizePercent != null)
                    {
                        // Percent signs are stripped, so 95% is stored as 95 and reloads without
                        // the sign. The offsets below are written exactly as typed.
                        PageSizePercent.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }

                    XmlNode PageXOffset = GeneralProperties.SelectSingleNode("PageXOffset");
                    if (PageXOffset != null)
                    {
                        PageXOffset.InnerText = txtAdjustPage_X.Text;
                    }

                    XmlNode PageYOffset = GeneralProperties.SelectSingleNode("PageYOffset");
                    if (PageYOffset != null)
                    {
                        PageYOffset.InnerText = txtAdjustPage_Y.Text;
                    }
                }
            }

            return ReportSource;
        }

    public override void Clear()
    {
      // These assignments fire TextChanged, so clearing outside a load sets IsDirty through
      // OnUpdate.
      txtAdjustPage_Size.Text = null;
      txtAdjustPage_X.Text = null;
      txtAdjustPage_Y.Text = null;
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
