/*
 * Edits the PWS ID, plant ID, page number and page count held as children of
 * CyvaRix/Data/GeneralInformation. LoadData copies those four children into text boxes while
 * IsLoadingData is set, so the constructor's TextChanged wiring flags IsDirty only for later
 * edits. UpdateData writes the boxes' text back into existing children unchanged, and Clear
 * empties them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Setup page for PWSID, PlantID, page number and page count under
	/// CyvaRix/Data/GeneralInformation.
	/// </summary>
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		private Container components = null;

		private System.Windows.Forms.Label lblGeneralInformation;
		private System.Windows.Forms.Label lblPWSID;
		private System.Windows.Forms.TextBox txtPWSID;
		private System.Windows.Forms.TextBox txtPlantID;
		private System.Windows.Forms.Label lblPlantID;
		private System.Windows.Forms.TextBox txtPageNumOf;
		private System.Windows.Forms.Label lblPageNumOf;
		private System.Windows.Forms.TextBox txtPageNum;
		private System.Windows.Forms.Label lblPageNum;

		public frmGeneralInformation()
		{
			InitializeComponent();

			txtPWSID.TextChanged += new System.EventHandler(OnUpdate);
			txtPlantID.TextChanged += new System.EventHandler(OnUpdate);
			txtPageNum.TextChanged += new System.EventHandler(OnUpdate);
			txtPageNumOf.TextChanged += new System.EventHandler(OnUpdate);
		}


		public override void LoadData(XmlDocument ReportSource, int ItemID) 
		{
			// When GeneralInformation is absent, the boxes keep their earlier text and the loading
			// flag is never raised.
			XmlNode GeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (GeneralInformation!=null)
			{
				// Raised before the four assignments so their TextChanged events do not mark the
				// page dirty.
				IsLoadingData = true; 

				txtPWSID.Text = GeneralInformation.SelectNodeTextOrReportError("PWSID");
				txtPlantID.Text = GeneralInformation.SelectNodeTextOrReportError("PlantID");
				txtPageNum.Text = GeneralInformation.SelectNodeTextOrReportError("NumPage");
				txtPageNumOf.Text = GeneralInformation.SelectNodeTextOrReportError("NumPageOf");

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource!=null)
			{
				XmlNode GeneralInformation = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				// Only existing children are overwritten; a missing node is skipped, not created.
				if (GeneralInformation != null)
				{
					XmlNode node = GeneralInformation.SelectSingleNode("PWSID");
					if (node != null)
						node.InnerText = txtPWSID.Text;

					node = GeneralInformation.SelectSingleNode("PlantID");
					if (node != null)
						node.InnerText = txtPlantID.Text;

					node = GeneralInformation.SelectSingleNode("NumPage");
					// The page fields are stored exactly as typed, so a non-numeric entry such as
					// "two" is written as is.
					if (node != null)
						node.InnerText = txtPageNum.Text;

					node = GeneralInformation.SelectSingleNode("NumPageOf");
					if (node != null)
						node.InnerText = txtPageNumOf.Text;
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Each null assignment that empties a filled box raises TextChanged outside loading
			// and sets IsDirty.
			txtPWSID.Text = null;
			txtPlantID.Text = null;
			txtPageNum.Text = null;
			txtPageNumOf.Text = null;
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			// Edits made while LoadData runs are not counted as user changes.
			if (!IsLoadingData)
			{
				IsDirty = true; 
			}
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblPWSID = new System.Windows.Forms.Label();
			this.txtPWSID = new System.Windows.Forms.TextBox();
			this.txtPlantID = new System.Windows.Forms.TextBox();
			this.lblPlantID = new System.Windows.Forms.Label();
			this.txtPageNumOf = new System.Windows.Forms.TextBox();
			this.lblPageNumOf = new System.Windows.Forms.Label();
			this.txtPageNum = new System.Windows.Forms.TextBox();
			this.lblPageNum = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.AutoSize = true;
			this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
			this.lblGeneralInformation.TabIndex = 0;
			this.lblGeneralInformation.Text = "General Information";
			// 
			// lblPWSID
			// 
			this.lblPWSID.AutoSize = true;
			this.lblPWSID.Location = new System.Drawing.Point(15, 40);
			this.lblPWSID.Name = "lblPWSID";
			this.lblPWSID.Size = new System.Drawing.Size(49, 13);
			this.lblPWSID.TabIndex = 1;
			this.lblPWSID.Text = "PWS ID:";
			// 
			// txtPWSID
			// 
			this.txtPWSID.Location = new System.Drawing.Point(23, 56);
			this.txtPWSID.Name = "txtPWSID";
			this.txtPWSID.Size = new System.Drawing.Size(130, 20);
			this.txtPWSID.TabIndex = 1;
			// 
			// txtPlantID
			// 
			this.txtPlantID.Location = new System.Drawing.Point(23, 105);
			this.txtPlantID.Name = "txtPlantID";
			this.txtPlantID.Size = new System.Drawing.Size(50, 20);
			this.txtPlantID.TabIndex = 2;
			// 
			// lblPlantID
			// 
			this.lblPlantID.AutoSize = true;
			this.lblPlantID.Location = new System.Drawing.Point(15, 89);
			this.lblPlantID.Name = "lblPlantID";
			this.lblPlantID.Size = new System.Drawing.Size(48, 13);
			this.lblPlantID.TabIndex = 2;
			this.lblPlantID.Text = "Plant ID:";
			// 
			// txtPageNumOf
			// 
			this.txtPageNumOf.Location = new System.Drawing.Point(130, 143);
			this.txtPageNumOf.Name = "txtPageNumOf";
			this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
			this.txtPageNumOf.TabIndex = 11;
			// 
			// lblPageNumOf
			// 
			this.lblPageNumOf.AutoSize = true;
			this.lblPageNumOf.Location = new System.Drawing.Point(102, 143);
			this.lblPageNumOf.Name = "lblPageNumOf";
			this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
			this.lblPageNumOf.TabIndex = 11;
			this.lblPageNumOf.Text = "of:";
			// 
			// txtPageNum
			// 
			this.txtPageNum.Location = new System.Drawing.Point(66, 141);
			this.txtPageNum.Name = "txtPageNum";
			this.txtPageNum.Size = new System.Drawing.Size(30, 20);
			this.txtPageNum.TabIndex = 10;
			// 
			// lblPageNum
			// 
			this.lblPageNum.AutoSize = true;
			this.lblPageNum.Location = new System.Drawing.Point(15, 143);
			this.lblPageNum.Name = "lblPageNum";
			this.lblPageNum.Size = new System.Drawing.Size(45, 13);
			this.lblPageNum.TabIndex = 10;
			this.lblPageNum.Text = "Page #:";
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.txtPageNumOf);
			this.Controls.Add(this.lblPageNumOf);
			this.Controls.Add(this.txtPageNum);
			this.Controls.Add(this.lblPageNum);
			this.Controls.Add(this.txtPlantID);
			this.Controls.Add(this.lblPlantID);
			this.Controls.Add(this.txtPWSID);
			this.Controls.Add(this.lblPWSID);
			this.Controls.Add(this.lblGeneralInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
