/*
 * Edits the GeneralInformation element under CyvaRix/Data as seven free-text fields: PWSID,
 * PWSName, SourceID, SourceName, PlantID, County and SubmittedBy. LoadData fills each text box
 * from the child element of the same name while the inherited IsLoadingData flag is raised, so
 * those writes do not set IsDirty. UpdateData copies each box back into its child element,
 * skipping any child that is absent rather than creating it. Every box's TextChanged goes to
 * OnUpdate, so typing after loading sets IsDirty. Clear blanks all seven boxes, and because it
 * does not raise the loading flag, this also marks the form dirty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblPWSID;
		private System.Windows.Forms.TextBox txtPWSID;
		private System.Windows.Forms.TextBox txtPWSName;
		private System.Windows.Forms.Label lblPWSName;
		private System.Windows.Forms.TextBox txtSourceID;
		private System.Windows.Forms.Label lblSourceID;
		private System.Windows.Forms.TextBox txtSourceName;
		private System.Windows.Forms.Label lblSourceName;
		private System.Windows.Forms.TextBox txtPlantID;
		private System.Windows.Forms.Label lblPlantID;
		private System.Windows.Forms.TextBox txtCounty;
		private System.Windows.Forms.Label lblCounty;
		private System.Windows.Forms.TextBox txtSubmittedBy;
		private System.Windows.Forms.Label lblSubmittedBy;

	

		/// <summary>
		/// Each box's TextChanged event is hooked after InitializeComponent, because the boxes
		/// exist only from then. Focus is then requested for the PWS ID box.
		/// </summary>
		public frmGeneralInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Hook each controls' text changed events up to the OnUpdate Event
			// This will ensure that the dirty flag gets set whenever one of 
			// the controls is changed.
			txtPWSID.TextChanged += new System.EventHandler(this.OnUpdate);
			txtPWSName.TextChanged += new System.EventHandler(this.OnUpdate);
			txtSourceID.TextChanged += new System.EventHandler(this.OnUpdate);
			txtSourceName.TextChanged += new System.EventHandler(this.OnUpdate);
			txtPlantID.TextChanged += new System.EventHandler(this.OnUpdate);
			txtCounty.TextChanged += new System.EventHandler(this.OnUpdate);
			txtSubmittedBy.TextChanged += new System.EventHandler(this.OnUpdate);

			txtPWSID.Focus();
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// called just after the dialog box is created
			if (ReportSource != null)
			{
				// Set a falg to keep OnUpdate Events from 
				// Setting the Dirty Flag to true during loading
				IsLoadingData = true;

				// place the XML/Data node into XmlNode
				XmlNode node;
				// If the document lacks this element, no box is changed, and the flag is still
				// reset below.
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

				if (node != null)
				{
					// stuff the data in the node into the associated controls.
					txtPWSID.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "PWSID");
					txtPWSName.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "PWSName");
					txtSourceID.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "SourceID");
					txtSourceName.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "SourceName");
					txtPlantID.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "PlantID");
					txtCounty.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "County");
					txtSubmittedBy.Text = XmlNodeEx.SelectNodeTextOrReportError(node, "SubmittedBy");
				}
				
				// Turn off the isLoadingData flag
				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// called when the user clicks a button/control that should set
			// the controls data back into the ReportSource xmlDocument
			
		
			if (ReportSource != null)
			{
				// place the XML/Data node into XmlNode
				XmlNode node;
				// Uses the same path as LoadData, so reading and writing touch one element.
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

				if (node != null)
				{
					XmlNode sub_node;
					// A child element missing from the document is not created, so that box's text
					// is simply not saved.
					sub_node = node.SelectSingleNode("PWSID");
					if (sub_node != null)
					{
						sub_node.InnerText = txtPWSID.Text;
					}
					sub_node = node.SelectSingleNode("PWSName");
					if (sub_node != null)
					{
						sub_node.InnerText = txtPWSName.Text;
					}
					sub_node = node.SelectSingleNode("SourceID");
					if (sub_node != null)
					{
						sub_node.InnerText = txtSourceID.Text;
					}
					sub_node = node.SelectSingleNode("SourceName");
					if (sub_node != null)
					{
						sub_node.InnerText = txtSourceName.Text;
					}
					sub_node = node.SelectSingleNode("PlantID");
					if (sub_node != null)
					{
						sub_node.InnerText = txtPlantID.Text;
					}
					sub_node = node.SelectSingleNode("County");
					if (sub_node != null)
					{
						sub_node.InnerText = txtCounty.Text;
					}
					sub_node = node.SelectSingleNode("SubmittedBy");
					if (sub_node != null)
					{
						sub_node.InnerText = txtSubmittedBy.Text;
					}
				}
			}
		
			// Returns the same document it was given, edited in place, or null when given null.
			return ReportSource;		 
		}

		/// <summary>
		/// Setting each box to an empty string raises TextChanged, and outside loading this sets
		/// IsDirty.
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
		}
		

		/// <summary>
		/// All seven TextChanged events share this handler, and it does not inspect the sender.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			//  only indicate that there is new info once loading has finished
			if (IsLoadingData == false )
				IsDirty = true;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	#region Windows Form Designer generated code

		/// <summary>
		/// The tab order follows screen position rather than declaration order. County, at tab
		/// index 10 and y 224, comes before Plant ID, at 12 and y 266. All fields keep the form's
		/// 372 by 535 client size.
		/// </summary>
		private void InitializeComponent()
   {
            lblTitle = new System.Windows.Forms.Label();
            lblPWSID = new System.Windows.Forms.Label();
            txtPWSID = new System.Windows.Forms.TextBox();
            txtPWSName = new System.Windows.Forms.TextBox();
            lblPWSName = new System.Windows.Forms.Label();
            txtSourceID = new System.Windows.Forms.TextBox();
            lblSourceID = new System.Windows.Forms.Label();
            txtSourceName = new System.Windows.Forms.TextBox();
            lblSourceName = new System.Windows.Forms.Label();
            txtPlantID = new System.Windows.Forms.TextBox();
            lblPlantID = new System.Windows.Forms.Label();
            txtCounty = new System.Windows.Forms.TextBox();
            lblCounty = new System.Windows.Forms.Label();
            txtSubmittedBy = new System.Windows.Forms.TextBox();
            lblSubmittedBy = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(12, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(99, 13);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "General Information";
            // 
            // lblPWSID
            // 
            lblPWSID.AutoSize = true;
            lblPWSID.Location = new System.Drawing.Point(15, 40);
            lblPWSID.Name = "lblPWSID";
            lblPWSID.Size = new System.Drawing.Size(49, 13);
            lblPWSID.TabIndex = 1;
            lblPWSID.Text = "PWS ID:";
            // 
            // txtPWSID
            // 
            txtPWSID.Location = new System.Drawing.Point(23, 56);
            txtPWSID.Name = "txtPWSID";
            txtPWSID.Size = new System.Drawing.Size(100, 20);
            txtPWSID.TabIndex = 2;
            // 
            // txtPWSName
            // 
            txtPWSName.Location = new System.Drawing.Point(23, 98);
            txtPWSName.Name = "txtPWSName";
            txtPWSName.Size = new System.Drawing.Size(200, 20);
            txtPWSName.TabIndex = 4;
            // 
            // lblPWSName
            // 
            lblPWSName.AutoSize = true;
            lblPWSName.Location = new System.Drawing.Point(15, 82);
            lblPWSName.Name = "lblPWSName";
            lblPWSName.Size = new System.Drawing.Size(66, 13);
            lblPWSName.TabIndex = 3;
            lblPWSName.Text = "PWS Name:";
            // 
            // txtSourceID
            // 
            txtSourceID.Location = new System.Drawing.Point(23, 140);
            txtSourceID.Name = "txtSourceID";
            txtSourceID.Size = new System.Drawing.Size(100, 20);
            txtSourceID.TabIndex = 6;
            // 
            // lblSourceID
            // 
            lblSourceID.AutoSize = true;
            lblSourceID.Location = new System.Drawing.Point(15, 124);
            lblSourceID.Name = "lblSourceID";
            lblSourceID.Size = new System.Drawing.Size(58, 13);
            lblSourceID.TabIndex = 5;
            lblSourceID.Text = "Source ID:";
            // 
            // txtSourceName
            // 
            txtSourceName.Location = new System.Drawing.Point(23, 182);
            txtSourceName.Name = "txtSourceName";
            txtSourceName.Size = new System.Drawing.Size(200, 20);
            txtSourceName.TabIndex = 8;
            // 
            // lblSourceName
            // 
            lblSourceName.AutoSize = true;
            lblSourceName.Location = new System.Drawing.Point(15, 166);
            lblSourceName.Name = "lblSourceName";
            lblSourceName.Size = new System.Drawing.Size(75, 13);
            lblSourceName.TabIndex = 7;
            lblSourceName.Text = "Source Name:";
            // 
            // txtPlantID
            // 
            txtPlantID.Location = new System.Drawing.Point(28, 266);
            txtPlantID.Name = "txtPlantID";
            txtPlantID.Size = new System.Drawing.Size(100, 20);
            txtPlantID.TabIndex = 12;
            // 
            // lblPlantID
            // 
            lblPlantID.AutoSize = true;
            lblPlantID.Location = new System.Drawing.Point(20, 250);
            lblPlantID.Name = "lblPlantID";
            lblPlantID.Size = new System.Drawing.Size(48, 13);
            lblPlantID.TabIndex = 11;
            lblPlantID.Text = "Plant ID:";
            // 
            // txtCounty
            // 
            txtCounty.Location = new System.Drawing.Point(28, 224);
            txtCounty.Name = "txtCounty";
            txtCounty.Size = new System.Drawing.Size(100, 20);
            txtCounty.TabIndex = 10;
            // 
            // lblCounty
            // 
            lblCounty.AutoSize = true;
            lblCounty.Location = new System.Drawing.Point(20, 208);
            lblCounty.Name = "lblCounty";
            lblCounty.Size = new System.Drawing.Size(43, 13);
            lblCounty.TabIndex = 9;
            lblCounty.Text = "County:";
            // 
            // txtSubmittedBy
            // 
            txtSubmittedBy.Location = new System.Drawing.Point(28, 308);
            txtSubmittedBy.Name = "txtSubmittedBy";
            txtSubmittedBy.Size = new System.Drawing.Size(200, 20);
            txtSubmittedBy.TabIndex = 14;
            // 
            // lblSubmittedBy
            // 
            lblSubmittedBy.AutoSize = true;
            lblSubmittedBy.Location = new System.Drawing.Point(20, 292);
            lblSubmittedBy.Name = "lblSubmittedBy";
            lblSubmittedBy.Size = new System.Drawing.Size(107, 13);
            lblSubmittedBy.TabIndex = 13;
            lblSubmittedBy.Text = "Report Submitted By:";
            // 
            // frmGeneralInformation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(txtSubmittedBy);
            Controls.Add(lblSubmittedBy);
            Controls.Add(txtCounty);
            Controls.Add(lblCounty);
            Controls.Add(txtPlantID);
            Controls.Add(lblPlantID);
            Controls.Add(txtSourceName);
            Controls.Add(lblSourceName);
            Controls.Add(txtSourceID);
            Controls.Add(lblSourceID);
            Controls.Add(txtPWSName);
            Controls.Add(lblPWSName);
            Controls.Add(txtPWSID);
            Controls.Add(lblPWSID);
            Controls.Add(lblTitle);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmGeneralInformation";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmGeneralProperties";
            ResumeLayout(false);
            PerformLayout();
        }
#endregion
	}
}
