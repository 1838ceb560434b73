/*
 * Edits the page adjustment settings of a report: a size percentage and X and Y offsets, each held
 * in a text box. LoadData fills the boxes from the CyvaRix/Data/GeneralProperties node, UpdateData
 * writes them back into that same node, and Clear empties them. Text changes go to OnUpdate, which
 * marks the dialog dirty unless IsLoadingData is set. LoadData sets that flag while it copies
 * values in.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using SD = System.Diagnostics;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// This dialog window sets the Page adjustment for the report
	/// </summary>
	public class frmGeneralProperties : ZendeLia.baseReportDialog
    {
		private System.ComponentModel.IContainer components;
		private Label lblGeneralProperties;
		private GroupBox grpbxAdjustPage;
		private Label lblAdjustPage_Y;
		private Label lblAdjustPage_X;
		private TextBox txtAdjustPage_Y;
		private TextBox txtAdjustPage_X;
		private TextBox txtAdjustPage_Size;
		private Label lblAdjustPage_Size;

		/// <summary>
		/// Handlers are attached after InitializeComponent, so the text box fields already exist.
		/// </summary>
		public frmGeneralProperties()
		{
			InitializeComponent();

			this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
			this.txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
			this.txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
		}
		
		/// <summary>
		/// 	Loads the data for this form
		/// </summary>
		/// <param name="ReportSource">The report source we are editing</param>
		/// <param name="ItemID">The item ID of the report being edited</param>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Raised before the node lookup and cleared after it, so it is also reset when the
				// GeneralProperties node is missing and no box is touched.
				this.IsLoadingData = true;

				XmlNode customNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

				if (customNode != null)
				{
					this.txtAdjustPage_Size.Text = customNode.SelectNodeTextOrReportError("PageSizePercent");
					this.txtAdjustPage_X.Text = customNode.SelectNodeTextOrReportError("PageXOffset");
					this.txtAdjustPage_Y.Text = customNode.SelectNodeTextOrReportError("PageYOffset");
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// 	Updates the user data after changes were made to this form
		/// </summary>
		/// <param name="ReportSource">The report source we are editing</param>
		/// <param name="ItemID">The item ID of the report being edited</param>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Save the report document
			if (ReportSource != null)
			{
				// Only existing child nodes are updated; missing ones are not created, and the
				// text is written without checking that it is numeric.
				XmlNode customNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

				if (customNode != null)
				{
					// Any percent sign is stripped before saving, so "95%" is stored as "95"; the
					// X and Y offsets are stored exactly as typed.
					XmlNode subnode = customNode.SelectSingleNode("PageSizePercent");
					if (subnode != null)
					{	subnode.InnerText = this.txtAdjustPage_Size.Text.Replace("%", String.Empty); }

					subnode = customNode.SelectSingleNode("PageXOffset");
					if (subnode != null)
					{	subnode.InnerText = this.txtAdjustPage_X.Text; }

					subnode = customNode.SelectSingleNode("PageYOffset");
					if (subnode != null)
					{	subnode.InnerText = this.txtAdjustPage_Y.Text; }
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Empties the three boxes without setting IsLoadingData, so a box whose text actually
		/// changes here raises OnUpdate.
		/// </summary>
		public override void Clear()
		{
			this.txtAdjustPage_Size.Text = null;
			this.txtAdjustPage_X.Text = null;
			this.txtAdjustPage_Y.Text = null;
		}

		/// <summary>
		/// All update events for this control go through this handler.
		/// </summary>
		/// <param name="sender">The object sender</param>
		/// <param name="e">The event arguments</param>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!this.IsLoadingData)
			{	this.IsDirty = true; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.grpbxAdjustPage.SuspendLayout();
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
			this.lblAdjustPage_Y.TabIndex = 5;
			this.lblAdjustPage_Y.Text = "Y:";
			// 
			// lblAdjustPage_X
			// 
			this.lblAdjustPage_X.AutoSize = true;
			this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
			this.lblAdjustPage_X.Name = "lblAdjustPage_X";
			this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
			this.lblAdjustPage_X.TabIndex = 4;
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
			this.lblAdjustPage_Size.TabIndex = 0;
			this.lblAdjustPage_Size.Text = "Size:";
			// 
			// frmGeneralProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.grpbxAdjustPage);
			this.Controls.Add(this.lblGeneralProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralProperties";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "General Properties";
			this.grpbxAdjustPage.ResumeLayout(false);
			this.grpbxAdjustPage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
