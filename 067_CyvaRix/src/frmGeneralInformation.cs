/*
 * Edits four general report fields, PWSID, PlantID, NumPage and NumPageOf, held under the
 * GeneralInformation element of the report document. Each field maps one-to-one to a plain text
 * box. LoadData copies the element texts into the boxes and UpdateData copies the box texts back.
 * Clear empties all four boxes, and typing in any of them marks the dialog dirty through OnUpdate.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : ZendeLia.baseReportDialog
	{
		private System.Windows.Forms.Label			lblGeneralInformation;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public frmGeneralInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// All four boxes are wired to one handler after InitializeComponent has created them.
			this.txtPWSID.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtPlantID.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtPageNum.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtPageNumOf.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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

		#region DIalog INSTANCES

		private System.Windows.Forms.Label lblPWSID;
		private System.Windows.Forms.TextBox txtPWSID;
		private System.Windows.Forms.TextBox txtPlantID;
		private System.Windows.Forms.Label lblPlantID;
		private System.Windows.Forms.TextBox txtPageNumOf;
		private System.Windows.Forms.Label lblPageNumOf;
		private System.Windows.Forms.TextBox txtPageNum;
		private System.Windows.Forms.Label lblPageNum;
		#endregion

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			// IsLoadingData is set only when the element exists, and only around the four
			// assignments, so their TextChanged events do not set IsDirty.
			if (node!=null)
			{
				this.IsLoadingData = true;

				txtPWSID.Text = node.SelectNodeTextOrReportError("PWSID");
				txtPlantID.Text = node.SelectNodeTextOrReportError("PlantID");
				txtPageNum.Text = node.SelectNodeTextOrReportError("NumPage");
				txtPageNumOf.Text = node.SelectNodeTextOrReportError("NumPageOf");

				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			#region UpdateData
			if( ReportSource == null )
				return ReportSource;


			// Each of the four children is overwritten only if present; missing ones are not
			// created, and the document is returned as passed in.
			XmlNode n = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			
			if (n!=null)
			{
				XmlNode n2=null;
				n2 = n.SelectSingleNode("PWSID");
				if (n2!=null) n2.InnerText = txtPWSID.Text;
				n2 = n.SelectSingleNode("PlantID");
				if (n2!=null) n2.InnerText = txtPlantID.Text;
				n2 = n.SelectSingleNode("NumPage");
				if (n2!=null) n2.InnerText = txtPageNum.Text;
				n2 = n.SelectSingleNode("NumPageOf");
				if (n2!=null) n2.InnerText = txtPageNumOf.Text;
			}

			return ReportSource;

			#endregion
		}

		public override void Clear()
		{
			// IsLoadingData is not set here, so emptying any box that held text marks the dialog
			// dirty.
			txtPWSID.Text = null;
			txtPlantID.Text = null;
			txtPageNum.Text = null;
			txtPageNumOf.Text = null;
		}


		private void OnUpdate(object sender, EventArgs e)
		{
			// Clears nothing itself; IsDirty is only ever set to true here, never back to false.
			if (!this.IsLoadingData) this.IsDirty=true;
		}
	}
}
