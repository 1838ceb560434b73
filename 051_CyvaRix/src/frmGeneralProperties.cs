/*
 * Reads and writes the report's general settings under CyvaRix/Data/GeneralProperties in an
 * XmlDocument: page size and X/Y offsets, default row text for sample, permit and units, and an
 * influent facility and location pair. LoadData copies node texts into the boxes, UpdateData
 * writes box contents back into existing child nodes, and Clear empties every box. Each box's
 * TextChanged goes to OnUpdate, which sets the base IsDirty flag unless the base IsLoadingData
 * flag is set. The location box holds a facility/location text chosen through the GetFLP picker.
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
         // The handlers are attached after InitializeComponent so the controls exist, and all
         // seven editable boxes share one handler.
         this.txtAdjustPage_Size.TextChanged += new System.EventHandler(OnUpdate);
         this.txtAdjustPage_X.TextChanged += new System.EventHandler(OnUpdate);
         this.txtAdjustPage_Y.TextChanged += new System.EventHandler(OnUpdate);
         this.txtDefaultText_Sample.TextChanged += new System.EventHandler(OnUpdate);
         this.txtDefaultText_Permit.TextChanged += new System.EventHandler(OnUpdate);
         this.txtDefaultText_Units.TextChanged += new System.EventHandler(OnUpdate);
         this.atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
      }

      public override void LoadData(XmlDocument ReportSource, int ItemID)
      {
         if (ReportSource != null)
         {
            // IsLoadingData stays true while the boxes are filled, so the TextChanged events
            // raised here do not mark the dialog dirty; it is reset afterwards whether or not the
            // node was found.
            base.IsLoadingData = true;
            XmlNode General_Properties_Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (General_Properties_Node != null)
            {
               this.txtAdjustPage_Size.Text = General_Properties_Node.SelectNodeTextOrReportError("PageSizePercent");
               this.txtAdjustPage_X.Text = General_Properties_Node.SelectNodeTextOrReportError("PageXOffset");
               this.txtAdjustPage_Y.Text = General_Properties_Node.SelectNodeTextOrReportError("PageYOffset");
               this.txtDefaultText_Sample.Text = General_Properties_Node.SelectNodeTextOrReportError("DefaultTextSample");
               this.txtDefaultText_Permit.Text = General_Properties_Node.SelectNodeTextOrReportError("DefaultTextPermit");
               this.txtDefaultText_Units.Text = General_Properties_Node.SelectNodeTextOrReportError("DefaultTextUnits");

               string InfluentFacility_Name = General_Properties_Node.SelectNodeTextOrReportError("InfluentFacName");
               string InfluentLocation_Name = General_Properties_Node.SelectNodeTextOrReportError("InfluentLocName");

               // The two names are combined with an empty parameter into an FLP, and UpdateData
               // later recovers them by splitting the box text on ':'.
               FLP flp = new FLP(InfluentFacility_Name, InfluentLocation_Name, string.Empty);

               this.atbLocationParameter.Text = flp.ToString();
            }
            base.IsLoadingData = false;
         }
      }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
      {
         if (ReportSource != null)
         {
            XmlNode General_Properties_Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

            if (General_Properties_Node != null)
            {
               // Only child nodes that already exist are written; a missing node is skipped, not
               // created.
               XmlNode node = General_Properties_Node.SelectSingleNode("PageSizePercent");
               if (node != null)
               {
                  // A percent sign typed into the size box is dropped, so "85%" is stored as "85".
                  node.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
               }

               node = General_Properties_Node.SelectSingleNode("PageXOffset");
               if(node != null)
               {
                  node.InnerText = this.txtAdjustPage_X.Text;
               }

               node = General_Properties_Node.SelectSingleNode("PageYOffset");
               if(node != null)
               {
                  node.InnerText = this.txtAdjustPage_Y.Text;
               }

               node = General_Properties_Node.SelectSingleNode("DefaultTextSample");
               if(node != null)
               {
                  node.InnerText = this.txtDefaultText_Sample.Text;
               }

               node = General_Properties_Node.SelectSingleNode("DefaultTextPermit");
               if(node != null)
               {
                  node.InnerText = this.txtDefaultText_Permit.Text;
               }

               node = General_Properties_Node.SelectSingleNode("DefaultTextUnits");
               if(node != null)
               {
                  node.InnerText = this.txtDefaultText_Units.Text;
               }

               node = General_Properties_Node.SelectSingleNode("InfluentFacName");
               if(node != null)
               {
                  // An empty box stores empty names; otherwise the text before the first ':' is
                  // the facility, so "Plant:Inlet" stores "Plant" here and "Inlet" below.
                  if(string.IsNullOrEmpty(this.atbLocationParameter.Text))
                     node.InnerText = string.Empty;
                  else
                     node.InnerText = this.atbLocationParameter.Text.Split(':')[0];
               }

               node = General_Properties_Node.SelectSingleNode("InfluentLocName");
               if(node != null)
               {
                  // Index 1 needs at least one ':' in the box text, and only the part between the
                  // first and second ':' is kept as the location.
                  if(string.IsNullOrEmpty(this.atbLocationParameter.Text))
                     node.InnerText = string.Empty;
                  else
                     node.InnerText = this.atbLocationParameter.Text.Split(':')[1];
               }
            }
         }

         // The same document object is returned, edited in place, or untouched when it or the
         // GeneralProperties node is null.
         return ReportSource;
      }

      public override void Clear()
      {
         this.txtAdjustPage_Size.Text = null;
         this.txtAdjustPage_X.Text = null;
         this.txtAdjustPage_Y.Text = null;
         this.txtDefaultText_Sample.Text = null;
         this.txtDefaultText_Permit.Text = null;
         this.txtDefaultText_Units.Text = null;
         this.atbLocationParameter.Text = null;
      }

      private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
      {
         // The current box text is parsed so the picker opens on the facility, location and
         // parameter already shown.
         FLP flp = new FLP(this.atbLocationParameter.Text);

         object[] values = new object[] { ZendeLia.dataFacility.FacilityDir(flp.FacName, null, null), flp.LocName, flp.ParName };
         flp = this.GetFLP(null, ZendeLia.dataLocation.LocType.Location, values, true, false);

         // A null result from GetFLP leaves the box and its text unchanged.
         if (flp != null)
         {
            this.atbLocationParameter.Text = flp.ToString();
         }
      }

      private void OnUpdate(object sender, EventArgs e)
      {
         // Edits made while LoadData runs are ignored; any other text change, whether typed or set
         // in code, marks the dialog as changed.
         if (base.IsLoadingData == false)
         {
            base.IsDirty = true;
         }
      }
   }
}
