/*
 * Shows and edits the general-properties section of a report: the page size, the X/Y page offset
 * and the nitrogen and phosphorus delivery factors, each mapped to a child element of
 * CyvaRix/Data/GeneralProperties. LoadData fills the five boxes while IsLoadingData is raised, and
 * UpdateData writes them back into the existing elements. OnUpdate is wired to every box's
 * TextChanged and sets IsDirty only outside a load. Values are kept as text and none is parsed as
 * a number here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralProperties : baseReportDialog
	{
		#region Components and Fields

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblGeneralProperties;
		/// <summary>
		/// Holds the page size and X/Y offset boxes; the two factor boxes sit in grpbxLoadCalcs
		/// instead.
		/// </summary>
		private System.Windows.Forms.GroupBox grpbxAdjustPage;
		private System.Windows.Forms.Label lblAdjustPage_Y;
		private System.Windows.Forms.Label lblAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Y;
		private System.Windows.Forms.TextBox txtAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Size;
		private System.Windows.Forms.Label lblAdjustPage_Size;
		private System.Windows.Forms.TextBox txtNitrogenFactor;
		private System.Windows.Forms.Label lblNitrogenFactor;
		private System.Windows.Forms.Label lblPhosphorusFactor;
		private System.Windows.Forms.TextBox txtPhosphorusFactor;
		private System.Windows.Forms.GroupBox grpbxLoadCalcs;

		#endregion

		/// <summary>
		/// The handlers are wired after the controls exist, and all five boxes share OnUpdate.
		/// </summary>
		public frmGeneralProperties()
		{
			InitializeComponent();

			// Handle any Text Changed events
			txtAdjustPage_Size.TextChanged			+= new System.EventHandler(OnUpdate);
			txtAdjustPage_X.TextChanged				+= new System.EventHandler(OnUpdate);
			txtAdjustPage_Y.TextChanged				+= new System.EventHandler(OnUpdate);
			txtNitrogenFactor.TextChanged			+= new System.EventHandler(OnUpdate);
			txtPhosphorusFactor.TextChanged			+= new System.EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{

			if (ReportSource != null)
			{
				// so changes aren't tracked when loading up the data we 
				// are setting the property to prevent that here
				IsLoadingData = true;

				// read information from report Source and 
				// populate it into the dialog items
				XmlNode node = null;

				// The flag is set before the Text assignments because each one fires TextChanged
				// and would otherwise mark the report as dirty.
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (node != null)
				{
					// Loaded exactly as stored; because UpdateData strips percent signs, the
					// stored value normally holds only the bare number.
					txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
					txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
					txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");
					txtNitrogenFactor.Text = node.SelectNodeTextOrReportError("NitrogenFactor");
					txtPhosphorusFactor.Text = node.SelectNodeTextOrReportError("PhosphorusFactor");
				}

				IsLoadingData = false; // we done loading data
			}
		}

		/// <summary>
		/// Updates existing child elements in place and returns the same document; a null document
		/// is returned as null, and a missing element is skipped, not created.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = null;

				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (node != null)
				{
					XmlNode newnode = node.SelectSingleNode("PageSizePercent");
					if (newnode != null)
					{
						// Removes every '%' before saving, so a typed "85%" is stored as "85"; no
						// other text is removed.
						newnode.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
					}	
					
					newnode = node.SelectSingleNode("PageXOffset");
					if (newnode != null)
					{
						newnode.InnerText = txtAdjustPage_X.Text;
					}	
					
					newnode = node.SelectSingleNode("PageYOffset");
					if (newnode != null)
					{
						newnode.InnerText = txtAdjustPage_Y.Text;
					}	

					newnode = node.SelectSingleNode("NitrogenFactor");
					if (newnode != null)
					{
						newnode.InnerText = txtNitrogenFactor.Text;
					}

					newnode = node.SelectSingleNode("PhosphorusFactor");
					if (newnode != null)
					{
						newnode.InnerText = txtPhosphorusFactor.Text;
					}					
					
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Empties the five boxes without raising IsLoadingData, so clearing a box that held text
		/// goes through OnUpdate and can set IsDirty.
		/// </summary>
		public override void Clear()
		{
			txtAdjustPage_Size.Text = null;
			txtAdjustPage_X.Text = null;
			txtAdjustPage_Y.Text = null;
			txtNitrogenFactor.Text = null;
			txtPhosphorusFactor.Text = null;
		}

		// ########## EVENT ACTION METHODS (those that start with "On") ##########

		/// <summary>
		/// On provider update
		/// </summary>
		private void OnUpdate(Object sender, System.EventArgs e) 
		{ 
			// make sure we are not loading data, since updating controls may cause 
			// events to get triggered in error
			if (IsLoadingData == false)
			{
				// set the property tells OutWin we have changes that can be saved
				IsDirty = true;
			}
		}

		#region Component Designer Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; base.Dispose takes care of the form
			// and its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a borderless layout with two group boxes. Tab order runs through Size, X and Y in
		/// Adjust Page and then through the nitrogen and phosphorus factors in Total Load
		/// Calculations.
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
			this.txtNitrogenFactor = new System.Windows.Forms.TextBox();
			this.lblNitrogenFactor = new System.Windows.Forms.Label();
			this.lblPhosphorusFactor = new System.Windows.Forms.Label();
			this.txtPhosphorusFactor = new System.Windows.Forms.TextBox();
			this.grpbxLoadCalcs = new System.Windows.Forms.GroupBox();
			this.grpbxAdjustPage.SuspendLayout();
			this.grpbxLoadCalcs.SuspendLayout();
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
			// txtNitrogenFactor
			// 
			this.txtNitrogenFactor.Location = new System.Drawing.Point(19, 41);
			this.txtNitrogenFactor.Name = "txtNitrogenFactor";
			this.txtNitrogenFactor.Size = new System.Drawing.Size(100, 20);
			this.txtNitrogenFactor.TabIndex = 4;
			// 
			// lblNitrogenFactor
			// 
			this.lblNitrogenFactor.AutoSize = true;
			this.lblNitrogenFactor.Location = new System.Drawing.Point(6, 25);
			this.lblNitrogenFactor.Name = "lblNitrogenFactor";
			this.lblNitrogenFactor.Size = new System.Drawing.Size(124, 13);
			this.lblNitrogenFactor.TabIndex = 4;
			this.lblNitrogenFactor.Text = "Nitrogen Delivery Factor:";
			// 
			// lblPhosphorusFactor
			// 
			this.lblPhosphorusFactor.AutoSize = true;
			this.lblPhosphorusFactor.Location = new System.Drawing.Point(6, 74);
			this.lblPhosphorusFactor.Name = "lblPhosphorusFactor";
			this.lblPhosphorusFactor.Size = new System.Drawing.Size(140, 13);
			this.lblPhosphorusFactor.TabIndex = 5;
			this.lblPhosphorusFactor.Text = "Phosphorus Delivery Factor:";
			// 
			// txtPhosphorusFactor
			// 
			this.txtPhosphorusFactor.Location = new System.Drawing.Point(19, 90);
			this.txtPhosphorusFactor.Name = "txtPhosphorusFactor";
			this.txtPhosphorusFactor.Size = new System.Drawing.Size(100, 20);
			this.txtPhosphorusFactor.TabIndex = 5;
			// 
			// grpbxLoadCalcs
			// 
			this.grpbxLoadCalcs.Controls.Add(this.txtPhosphorusFactor);
			this.grpbxLoadCalcs.Controls.Add(this.lblPhosphorusFactor);
			this.grpbxLoadCalcs.Controls.Add(this.lblNitrogenFactor);
			this.grpbxLoadCalcs.Controls.Add(this.txtNitrogenFactor);
			this.grpbxLoadCalcs.Location = new System.Drawing.Point(15, 161);
			this.grpbxLoadCalcs.Name = "grpbxLoadCalcs";
			this.grpbxLoadCalcs.Size = new System.Drawing.Size(180, 130);
			this.grpbxLoadCalcs.TabIndex = 4;
			this.grpbxLoadCalcs.TabStop = false;
			this.grpbxLoadCalcs.Text = "Total Load Calculations";
			// 
			// frmGeneralProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.grpbxLoadCalcs);
			this.Controls.Add(this.grpbxAdjustPage);
			this.Controls.Add(this.lblGeneralProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralProperties";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "General Properties";
			this.grpbxAdjustPage.ResumeLayout(false);
			this.grpbxAdjustPage.PerformLayout();
			this.grpbxLoadCalcs.ResumeLayout(false);
			this.grpbxLoadCalcs.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
