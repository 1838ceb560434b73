/*
 * Edits the GeneralProperties block of the report XML: the page size percent, the X and Y page
 * offsets, and default texts for sample, permit and units rows. LoadData fills the six boxes from
 * CyvaRix/Data/GeneralProperties, UpdateData writes them back into the same child elements, and
 * Clear empties them. TextChanged on each box runs OnUpdate, which sets the inherited IsDirty flag
 * unless IsLoadingData is true during a load. Until a load replaces them, the three default-text
 * boxes show the "****" text set in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmGeneralProperties.
	/// </summary>
	public class frmGeneralProperties : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblGeneralProperties;
		private System.Windows.Forms.GroupBox grpbxAdjustPage;
		private System.Windows.Forms.Label lblAdjustPage_Y;
		private System.Windows.Forms.Label lblAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Y;
		private System.Windows.Forms.TextBox txtAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Size;
		private System.Windows.Forms.Label lblAdjustPage_Size;
		private System.Windows.Forms.GroupBox grpbxDefaultText;
		private System.Windows.Forms.Label lblDefaultText_Units;
		/// <summary>
		/// Multi-line box with MaxLines set to 4 in InitializeComponent. AcceptsReturn is left at
		/// its default here.
		/// </summary>
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtDefaultText_Units;
		private System.Windows.Forms.TextBox txtDefaultText_Permit;
		private System.Windows.Forms.Label lblDefaultText_Permit;
		private System.Windows.Forms.Label lblDefaultText_Sample;
		private System.Windows.Forms.TextBox txtDefaultText_Sample;

		public frmGeneralProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	
			// Attached after InitializeComponent, so the designer's initial "****" text never
			// triggers OnUpdate.
			this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
			this.txtAdjustPage_X.TextChanged    += new EventHandler(OnUpdate);
			this.txtAdjustPage_Y.TextChanged    += new EventHandler(OnUpdate);

			this.txtDefaultText_Sample.TextChanged += new EventHandler(OnUpdate);
			this.txtDefaultText_Permit.TextChanged += new EventHandler(OnUpdate);
			this.txtDefaultText_Units.TextChanged  += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// IsLoadingData is raised before the element lookup, so it is set and cleared even
			// when GeneralProperties is missing. In that case the boxes keep their current text.
			if(ReportSource != null)
			{
				this.IsLoadingData = true;

				// Find the "General Properties" element
				XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if(nodeGeneralProperties != null)
				{
					// These element names must match the ones UpdateData writes, pairing each box
					// with one element.
					this.txtAdjustPage_Size.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageSizePercent");
					this.txtAdjustPage_X.Text    = nodeGeneralProperties.SelectNodeTextOrReportError("PageXOffset");
					this.txtAdjustPage_Y.Text    = nodeGeneralProperties.SelectNodeTextOrReportError("PageYOffset");

					this.txtDefaultText_Sample.Text = nodeGeneralProperties.SelectNodeTextOrReportError("DefaultTextSample");
					this.txtDefaultText_Permit.Text = nodeGeneralProperties.SelectNodeTextOrReportError("DefaultTextPermit");
					this.txtDefaultText_Units.Text  = nodeGeneralProperties.SelectNodeTextOrReportError("DefaultTextUnits");
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Changes the passed document in place and returns the same instance, or null if it was
		/// null. Child elements that are missing are skipped, not created.
		/// </summary>
		public override System.Xml.XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// Find the "General Properties" element
				XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if(nodeGeneralProperties != null)
				{
					// Update the page size
					XmlNode nodeInfo = nodeGeneralProperties.SelectSingleNode("PageSizePercent");
					if(nodeInfo != null)
					{
						// Removes every "%" before storing, so "95%" is saved as "95" and "9%5"
						// also becomes "95". An empty box is stored as empty text.
						nodeInfo.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
					}
				
					nodeInfo = nodeGeneralProperties.SelectSingleNode("PageXOffset");
					if(nodeInfo != null)
					{
						// The offsets and default texts are stored exactly as typed, with no
						// numeric check.
						nodeInfo.InnerText = this.txtAdjustPage_X.Text;
					}

					nodeInfo = nodeGeneralProperties.SelectSingleNode("PageYOffset");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtAdjustPage_Y.Text;
					}

					nodeInfo = nodeGeneralProperties.SelectSingleNode("DefaultTextSample");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtDefaultText_Sample.Text;
					}

					nodeInfo = nodeGeneralProperties.SelectSingleNode("DefaultTextPermit");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtDefaultText_Permit.Text;
					}

					nodeInfo = nodeGeneralProperties.SelectSingleNode("DefaultTextUnits");
					if(nodeInfo != null)
					{
						nodeInfo.InnerText = this.txtDefaultText_Units.Text;
					}
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// Empties all six boxes, including the default-text boxes that began as "****".
		/// IsLoadingData is not set here, so any box that changes raises TextChanged and marks the
		/// form dirty.
		/// </summary>
		public override void Clear()
		{
			this.txtAdjustPage_Size.Text = null;
			this.txtAdjustPage_X.Text    = null;
			this.txtAdjustPage_Y.Text    = null;

			this.txtDefaultText_Sample.Text = null;
			this.txtDefaultText_Permit.Text = null;
			this.txtDefaultText_Units.Text  = null;
		}

		/// <summary>
		/// Only ever sets IsDirty to true and never resets it.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if(this.IsLoadingData == false)
				this.IsDirty = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on the explicit disposing path. base.Dispose runs
			// either way.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblGeneralProperties = new System.Windows.Forms.Label();
			this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
			this.lblAdjustPage_Y = new System.Windows.Forms.Label();
			this.lblAdjustPage_X = new System.Windows.Forms.Label();
			this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
			this.lblAdjustPage_Size = new System.Windows.Forms.Label();
			this.grpbxDefaultText = new System.Windows.Forms.GroupBox();
			this.lblDefaultText_Units = new System.Windows.Forms.Label();
			this.txtDefaultText_Units = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.txtDefaultText_Permit = new System.Windows.Forms.TextBox();
			this.lblDefaultText_Permit = new System.Windows.Forms.Label();
			this.lblDefaultText_Sample = new System.Windows.Forms.Label();
			this.txtDefaultText_Sample = new System.Windows.Forms.TextBox();
			this.grpbxAdjustPage.SuspendLayout();
			this.grpbxDefaultText.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblGeneralProperties
			// 
			this.lblGeneralProperties.AutoSize = true;
			this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
			this.lblGeneralProperties.Name = "lblGeneralProperties";
			this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
			this.lblGeneralProperties.TabIndex = 0;
			this.lblGeneralProperties.Text = "General Properties";
			// 
			// grpbxAdjustPage
			// 
			this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
			this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
			this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
			this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
			this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
			this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
			this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
			this.grpbxAdjustPage.Name = "grpbxAdjustPage";
			this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
			this.grpbxAdjustPage.TabIndex = 1;
			this.grpbxAdjustPage.TabStop = false;
			this.grpbxAdjustPage.Text = "Adjust Page";
			// 
			// lblAdjustPage_Y
			// 
			this.lblAdjustPage_Y.AutoSize = true;
			this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
			this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
			this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
			this.lblAdjustPage_Y.TabIndex = 3;
			this.lblAdjustPage_Y.Text = "Y:";
			// 
			// lblAdjustPage_X
			// 
			this.lblAdjustPage_X.AutoSize = true;
			this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
			this.lblAdjustPage_X.Name = "lblAdjustPage_X";
			this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
			this.lblAdjustPage_X.TabIndex = 2;
			this.lblAdjustPage_X.Text = "X:";
			// 
			// txtAdjustPage_Y
			// 
			this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
			this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
			this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
			this.txtAdjustPage_Y.TabIndex = 3;
			// 
			// txtAdjustPage_X
			// 
			this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
			this.txtAdjustPage_X.Name = "txtAdjustPage_X";
			this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
			this.txtAdjustPage_X.TabIndex = 2;
			// 
			// txtAdjustPage_Size
			// 
			this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
			this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
			this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
			this.txtAdjustPage_Size.TabIndex = 1;
			// 
			// lblAdjustPage_Size
			// 
			this.lblAdjustPage_Size.AutoSize = true;
			this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
			this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
			this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
			this.lblAdjustPage_Size.TabIndex = 1;
			this.lblAdjustPage_Size.Text = "Size:";
			// 
			// grpbxDefaultText
			// 
			this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Units);
			this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Units);
			this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Permit);
			this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Permit);
			this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Sample);
			this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Sample);
			this.grpbxDefaultText.Location = new System.Drawing.Point(15, 151);
			this.grpbxDefaultText.Name = "grpbxDefaultText";
			this.grpbxDefaultText.Size = new System.Drawing.Size(180, 146);
			this.grpbxDefaultText.TabIndex = 4;
			this.grpbxDefaultText.TabStop = false;
			this.grpbxDefaultText.Text = "Default Text for Rows";
			// 
			// lblDefaultText_Units
			// 
			this.lblDefaultText_Units.AutoSize = true;
			this.lblDefaultText_Units.Location = new System.Drawing.Point(6, 77);
			this.lblDefaultText_Units.Name = "lblDefaultText_Units";
			this.lblDefaultText_Units.Size = new System.Drawing.Size(34, 13);
			this.lblDefaultText_Units.TabIndex = 6;
			this.lblDefaultText_Units.Text = "Units:";
			// 
			// txtDefaultText_Units
			// 
			this.txtDefaultText_Units.Location = new System.Drawing.Point(70, 74);
			this.txtDefaultText_Units.MaxLines = 4;
			this.txtDefaultText_Units.Multiline = true;
			this.txtDefaultText_Units.Name = "txtDefaultText_Units";
			this.txtDefaultText_Units.Size = new System.Drawing.Size(77, 60);
			this.txtDefaultText_Units.TabIndex = 6;
			this.txtDefaultText_Units.Text = "****";
			// 
			// txtDefaultText_Permit
			// 
			this.txtDefaultText_Permit.Location = new System.Drawing.Point(70, 48);
			this.txtDefaultText_Permit.Name = "txtDefaultText_Permit";
			this.txtDefaultText_Permit.Size = new System.Drawing.Size(100, 20);
			this.txtDefaultText_Permit.TabIndex = 5;
			this.txtDefaultText_Permit.Text = "****";
			// 
			// lblDefaultText_Permit
			// 
			this.lblDefaultText_Permit.AutoSize = true;
			this.lblDefaultText_Permit.Location = new System.Drawing.Point(6, 51);
			this.lblDefaultText_Permit.Name = "lblDefaultText_Permit";
			this.lblDefaultText_Permit.Size = new System.Drawing.Size(39, 13);
			this.lblDefaultText_Permit.TabIndex = 5;
			this.lblDefaultText_Permit.Text = "Permit:";
			// 
			// lblDefaultText_Sample
			// 
			this.lblDefaultText_Sample.AutoSize = true;
			this.lblDefaultText_Sample.Location = new System.Drawing.Point(6, 25);
			this.lblDefaultText_Sample.Name = "lblDefaultText_Sample";
			this.lblDefaultText_Sample.Size = new System.Drawing.Size(45, 13);
			this.lblDefaultText_Sample.TabIndex = 4;
			this.lblDefaultText_Sample.Text = "Sample:";
			// 
			// txtDefaultText_Sample
			// 
			this.txtDefaultText_Sample.Location = new System.Drawing.Point(70, 22);
			this.txtDefaultText_Sample.Name = "txtDefaultText_Sample";
			this.txtDefaultText_Sample.Size = new System.Drawing.Size(100, 20);
			this.txtDefaultText_Sample.TabIndex = 4;
			this.txtDefaultText_Sample.Text = "****";
			// 
			// frmGeneralProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.grpbxDefaultText);
			this.Controls.Add(this.grpbxAdjustPage);
			this.Controls.Add(this.lblGeneralProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralProperties";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "General Properties";
			this.grpbxAdjustPage.ResumeLayout(false);
			this.grpbxAdjustPage.PerformLayout();
			this.grpbxDefaultText.ResumeLayout(false);
			this.grpbxDefaultText.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
