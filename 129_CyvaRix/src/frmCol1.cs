/*
 * Edits the CyvaRix/Data/Column1 element: a facility, location and parameter selection kept in the
 * _flp field, and a decimal count held in a spin box limited to 0 to 10. The selection is chosen
 * through the read-only text box's button, which asks the base dialog's GetFLP for a new value and
 * shows its ToString. UpdateData later writes FacName, LocName and ParName from _flp, not from the
 * box text. Loading, saving and dirty tracking follow the same IsLoadingData and IsDirty pattern
 * as the other report pages.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
   public partial class frmCol1 : baseReportDialog
    {
      /// <summary>
      /// The current selection; UpdateData reads from it, so it must stay in step with the text
      /// shown in atbLocationParameter.
      /// </summary>
      private FLP          _flp = new FLP();

      public frmCol1()
      {
         InitializeComponent();

         atbLocationParameter.TextChanged   += new EventHandler(this.OnUpdate);
         nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
      }

      public override void LoadData(XmlDocument ReportSource, int ItemID)
      {
         if (ReportSource != null)
         {
            IsLoadingData = true;
            XmlNode source    = null;

            source = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
            if (source != null)
            {
              _flp = new FLP(source.SelectNodeTextOrReportError("FacName"),
                             source.SelectNodeTextOrReportError("LocName"),
                             source.SelectNodeTextOrReportError("ParName"));
              atbLocationParameter.Text = _flp.ToString();
              int i;
              // A missing or non-numeric Decimal node falls back to zero. A parsed value outside
              // the control's 0 to 10 range is brought to its nearest end.
              if(int.TryParse(source.SelectNodeTextOrReportError("Decimal"), out i))
                nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, (decimal)i));
              else
                nupdnDecimal.Value = decimal.Zero;

            }

            IsLoadingData = false;
         }
      }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
      {
         if (ReportSource != null)
         {
            XmlNode source    = ReportSource.SelectSingleNode("CyvaRix/Data/Column1");
            if (source != null)
            {
              XmlNode subNode = source.SelectSingleNode("FacName");
              XmlNode lsNode = source.SelectSingleNode("LocName");
              XmlNode pNode = source.SelectSingleNode("ParName");
              // The three names are written together or not at all: if any one of the three nodes
              // is missing, none of them is updated.
              if(subNode != null && lsNode != null && pNode != null)
              {
                subNode.InnerText = _flp.FacName;
                lsNode.InnerText  = _flp.LocName;
                pNode.InnerText   = _flp.ParName;
              }
              XmlNode decNode = source.SelectSingleNode("Decimal");
              if (decNode != null)
              {
                 // An integer spin value such as 3 is written as "3", which LoadData's
                 // int.TryParse reads back.
                 decNode.InnerText = nupdnDecimal.Value.ToString();
              }
            }
         }
         return ReportSource;
      }

      public override void Clear()
      {
         _flp = new FLP();
         atbLocationParameter.Text = null;
         nupdnDecimal.Value = decimal.Zero;
      }

      private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
      {
         // A null result leaves the selection, the text and the decimal as they were. Otherwise
         // all three are replaced, and since IsLoadingData is not set here, the changes mark the
         // dialog dirty.
         FLP locPar = base.GetFLP(_flp);
         if (locPar != null)
         {
            _flp = locPar;
            atbLocationParameter.Text = _flp.ToString();
            nupdnDecimal.Value = (decimal) _flp.Decimal;
         }

      }

      private void btnReset_Click(object sender, EventArgs e)
      {
        Clear();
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
