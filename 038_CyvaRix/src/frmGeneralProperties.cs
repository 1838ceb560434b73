/*
 * Edits the page-adjustment section of a report XML document: text boxes for size, X offset and Y
 * offset map to the PageSizePercent, PageXOffset and PageYOffset children of
 * CyvaRix/Data/GeneralProperties. LoadData fills the boxes with IsLoadingData set so their
 * TextChanged events, routed to OnUpdate, do not mark the dialog dirty, while later edits do.
 * UpdateData writes the boxes back into nodes that already exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the component container on an explicit dispose before the base form cleans up.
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

		/// <summary>
		/// Lays out the three adjustment boxes inside the Adjust Page group box.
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

		/// <summary>
		/// Handlers are attached after InitializeComponent because the boxes are null before it
		/// runs.
		/// </summary>
		public frmGeneralProperties()
		{
			InitializeComponent();
			txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
			txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
			txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// With a null document the flag is never set and nothing changes; when the section is
			// missing the flag is still set and cleared, and the boxes keep their values.
			if (ReportSource != null)
			{
				this.IsLoadingData = true;
				XmlNode xnCyvaRix = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (xnCyvaRix != null)
				{
					txtAdjustPage_Size.Text = xnCyvaRix.SelectNodeTextOrReportError("PageSizePercent");
					txtAdjustPage_X.Text = xnCyvaRix.SelectNodeTextOrReportError("PageXOffset");
					txtAdjustPage_Y.Text = xnCyvaRix.SelectNodeTextOrReportError("PageYOffset");
				}
				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				//Find our node
				XmlNode xnCyvaRix = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");

				//Found node...update
				if (xnCyvaRix != null)
				{
					XmlNode xnFind = xnCyvaRix.SelectSingleNode("PageSizePercent");
					if (xnFind != null)
					{
						// A typed percent sign is removed before saving, so "85%" is stored as
						// "85"; the X and Y offsets are stored exactly as typed.
						xnFind.InnerText = txtAdjustPage_Size.Text.Replace("%", string.Empty);
					}
					xnFind = xnCyvaRix.SelectSingleNode("PageXOffset");
					if (xnFind != null)
					{
						xnFind.InnerText = txtAdjustPage_X.Text;
					}
					xnFind = xnCyvaRix.SelectSingleNode("PageYOffset");
					if (xnFind != null)
					{
						xnFind.InnerText = txtAdjustPage_Y.Text;
					}
				}
			}

			// Returns the same document after in-place changes, or null when null was passed.
			return ReportSource;
		}

		/// <summary>
		/// Empties the three boxes, which are the only values this dialog holds.
		/// </summary>
		public override void Clear()
		{
			//Do any clean up and resetting
			txtAdjustPage_Size.Text = null;
			txtAdjustPage_X.Text = null;
			txtAdjustPage_Y.Text = null;
		}

		/// <summary>
		/// Marks the dialog dirty for any edit made outside LoadData; it never resets IsDirty.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
	}
}
