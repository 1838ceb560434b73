/*
 * Binds the fluoride additive and testing page to the CyvaRix/Data/AdditiveTesting element of a
 * report XML document. LoadData copies the Manufacturer, ANSI60Approved, Instrument, SPADNS and
 * Electrode child texts into two text boxes and three check boxes. UpdateData writes the control
 * values back into those same nodes, and Clear empties the controls. Control changes are routed to
 * OnUpdate, which marks the dialog dirty except while LoadData is filling the controls.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
   public partial class frmAdditiveTesting : baseReportDialog
   {
      public frmAdditiveTesting()
      {
         InitializeComponent();
         txtManufacturer.TextChanged += new EventHandler(this.OnUpdate);
         chkbxANSI60Approved.CheckedChanged += new System.EventHandler(OnUpdate);
         txtInstrument.TextChanged += new System.EventHandler(OnUpdate);
         chkbxANSI60Approved.CheckedChanged += new System.EventHandler(OnUpdate);
         chkbxSPADNS.CheckedChanged += new System.EventHandler(OnUpdate);
         chkbxElectrode.CheckedChanged += new System.EventHandler(OnUpdate);
         txtManufacturer.Focus();
      }

      public override void LoadData(XmlDocument ReportSource, int ItemID)
      {
         lblTitle.Text = "Fluoride Additive & Testing And Monitoring";
         if (ReportSource != null)
         {
            // Set before any control is written, because each assignment below raises TextChanged
            // or CheckedChanged; with the flag up, OnUpdate ignores those events instead of
            // marking the page dirty.
            IsLoadingData = true;

            XmlNode source = ReportSource.SelectSingleNode("CyvaRix/Data/AdditiveTesting");
            if (source != null)
            {
               txtManufacturer.Text = source.SelectNodeTextOrReportError("Manufacturer");
               // Only the exact text "1" checks a box; "0", "true", "yes" or an empty text all
               // leave it unchecked, matching the "1"/"0" pair that UpdateData writes.
               chkbxANSI60Approved.Checked = source.SelectNodeTextOrReportError("ANSI60Approved").Equals("1");
               txtInstrument.Text = source.SelectNodeTextOrReportError("Instrument");
               chkbxSPADNS.Checked = source.SelectNodeTextOrReportError("SPADNS").Equals("1");
               chkbxElectrode.Checked = source.SelectNodeTextOrReportError("Electrode").Equals("1");
            }
            IsLoadingData = false;
         }
      }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
      {
         if (ReportSource != null)
         {
            // The document is edited in place and the same object is returned. Each child node is
            // written only if it already exists; a missing node is skipped rather than created, so
            // that field is not stored.
            XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/AdditiveTesting");
            if (Node != null)
            {
               XmlNode source = Node.SelectSingleNode("Manufacturer");
               if (source != null)
               {
                  source.InnerText = txtManufacturer.Text;
               }
               source = Node.SelectSingleNode("ANSI60Approved");
               if (source != null)
               {
                  source.InnerText = chkbxANSI60Approved.Checked ? "1" : "0";
               }
               source = Node.SelectSingleNode("Instrument");
               if (source != null)
               {
                  source.InnerText = txtInstrument.Text;
               }
               source = Node.SelectSingleNode("SPADNS");
               if (source != null)
               {
                  source.InnerText = chkbxSPADNS.Checked ? "1" : "0";
               }
               source = Node.SelectSingleNode("Electrode");
               if (source != null)
               {
                  source.InnerText = chkbxElectrode.Checked ? "1" : "0";
               }
            }
         }
         return ReportSource;
      }

      /// <summary>
      /// Clear does not set IsLoadingData, so each control whose value actually changes here fires
      /// OnUpdate and marks the dialog dirty.
      /// </summary>
      public override void Clear()
      {
         txtManufacturer.Text = "";
         txtInstrument.Text = "";
         chkbxANSI60Approved.Checked = false;
         chkbxSPADNS.Checked = false;
         chkbxElectrode.Checked = false;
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
