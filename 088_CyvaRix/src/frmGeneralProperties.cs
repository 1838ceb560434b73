/*
 * Edits page placement and content flags stored under CyvaRix/Data/GeneralProperties: a size
 * percentage, X and Y offsets, an allow-comments flag and six include flags, with each flag held
 * as "1" or "0". LoadData fills the boxes and checkboxes with IsLoadingData raised, so their
 * TextChanged and CheckedChanged events do not set IsDirty. After loading, every control routes
 * through OnUpdate to mark the dialog dirty. UpdateData writes the control values back into the
 * existing child elements and returns the same document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
	public class frmGeneralProperties : baseReportDialog
	{
		private IContainer components = null;
		private Label lblGeneralProperties;
		private GroupBox grpbxAdjustPage;
		private Label lblAdjustPage_Y;
		private Label lblAdjustPage_X;
		private TextBox txtAdjustPage_Y;
		private TextBox txtAdjustPage_X;
		private TextBox txtAdjustPage_Size;
		private Label lblAdjustPage_Size;
		private CheckBox chkbxAllowComments;
		private GroupBox groupBox1;
		private CheckBox chkbxLocations;
		private CheckBox chkbxUsage;
		private CheckBox chkbxLabor;
		private CheckBox chkbxProduction;
		private CheckBox chkbxGeneral;
		private CheckBox chkbxAddress;

		/// <summary>
		/// All ten editable controls share OnUpdate, so a change to any one of them marks the
		/// dialog dirty once loading is finished.
		/// </summary>
		public frmGeneralProperties()
		{
			this.InitializeComponent();
			this.txtAdjustPage_Size.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtAdjustPage_X.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtAdjustPage_Y.TextChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxAllowComments.CheckedChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxAddress.CheckedChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxGeneral.CheckedChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxProduction.CheckedChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxLabor.CheckedChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxLocations.CheckedChanged += new System.EventHandler(this.OnUpdate);
			this.chkbxUsage.CheckedChanged += new System.EventHandler(this.OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// The flag is raised before the node lookup and lowered after it, so it is reset
				// even when GeneralProperties is missing. In that case the controls keep their
				// current values.
				IsLoadingData = true;

				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (node != null)
				{
					this.txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
					this.txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
					this.txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");

					// The comparison is exact and case-sensitive: only the text "1" checks a box,
					// while "0", "true", " 1" or any other text leaves it unchecked.
					string allComments = node.SelectNodeTextOrReportError("AllowComment");
					if (allComments.Equals("1"))
					{
						this.chkbxAllowComments.Checked = true;
					}
					else
					{
						this.chkbxAllowComments.Checked = false;
					}

					// The IncContact element drives the Address/Contact checkbox; the element name
					// and the control name differ, so keep this pairing when adding flags.
					if (node.SelectNodeTextOrReportError("IncContact").Equals("1"))
						chkbxAddress.Checked = true;
					else
						chkbxAddress.Checked = false;

					if (node.SelectNodeTextOrReportError("IncGeneral").Equals("1"))
						chkbxGeneral.Checked = true;
					else
						chkbxGeneral.Checked = false;

					if (node.SelectNodeTextOrReportError("IncProduction").Equals("1"))
						chkbxProduction.Checked = true;
					else
						chkbxProduction.Checked = false;

					if (node.SelectNodeTextOrReportError("IncLabor").Equals("1"))
						chkbxLabor.Checked = true;
					else
						chkbxLabor.Checked = false;

					if (node.SelectNodeTextOrReportError("IncUsage").Equals("1"))
						chkbxUsage.Checked = true;
					else
						chkbxUsage.Checked = false;

					if (node.SelectNodeTextOrReportError("IncLocations").Equals("1"))
						chkbxLocations.Checked = true;
					else
						chkbxLocations.Checked = false;
				}
				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// A missing child element is skipped rather than created, so the value of that
				// control is not saved.
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (node != null)
				{
					// The size and both offsets are written as typed, with no numeric check. Only
					// "%" is stripped from the size, so "95 %" is stored as "95 " and "95%" as
					// "95".
					XmlNode nodeAdjustPageSize = node.SelectSingleNode("PageSizePercent");
					if (nodeAdjustPageSize != null)
						nodeAdjustPageSize.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);  // Remove "%" symbol in string before updating

					nodeAdjustPageSize = node.SelectSingleNode("PageXOffset");
					if (nodeAdjustPageSize != null)
						nodeAdjustPageSize.InnerText = txtAdjustPage_X.Text;

					nodeAdjustPageSize = node.SelectSingleNode("PageYOffset");
					if (nodeAdjustPageSize != null)
						nodeAdjustPageSize.InnerText = txtAdjustPage_Y.Text;

					// Every flag is written as "1" when checked and "0" otherwise, which is the
					// same encoding LoadData reads back.
					nodeAdjustPageSize = node.SelectSingleNode("AllowComment");
					if (nodeAdjustPageSize != null)
					{
						if (chkbxAllowComments.Checked)
							nodeAdjustPageSize.InnerText = "1";
						else
							nodeAdjustPageSize.InnerText = "0";
					}

					nodeAdjustPageSize = node.SelectSingleNode("IncContact");
					if (nodeAdjustPageSize != null)
					{
						if (chkbxAddress.Checked)
							nodeAdjustPageSize.InnerText = "1";
						else
							nodeAdjustPageSize.InnerText = "0";
					}

					nodeAdjustPageSize = node.SelectSingleNode("IncGeneral");
					if (nodeAdjustPageSize != null)
					{
						if (chkbxGeneral.Checked)
							nodeAdjustPageSize.InnerText = "1";
						else
							nodeAdjustPageSize.InnerText = "0";
					}

					nodeAdjustPageSize = node.SelectSingleNode("IncProduction");
					if (nodeAdjustPageSize != null)
					{
						if (chkbxProduction.Checked)
							nodeAdjustPageSize.InnerText = "1";
						else
							nodeAdjustPageSize.InnerText = "0";
					}

					nodeAdjustPageSize = node.SelectSingleNode("IncLabor");
					if (nodeAdjustPageSize != null)
					{
						if (chkbxLabor.Checked)
							nodeAdjustPageSize.InnerText = "1";
						else
							nodeAdjustPageSize.InnerText = "0";
					}

					nodeAdjustPageSize = node.SelectSingleNode("IncUsage");
					if (nodeAdjustPageSize != null)
					{
						if (chkbxUsage.Checked)
							nodeAdjustPageSize.InnerText = "1";
						else
							nodeAdjustPageSize.InnerText = "0";
					}

					nodeAdjustPageSize = node.SelectSingleNode("IncLocations");
					if (nodeAdjustPageSize != null)
					{
						if (chkbxLocations.Checked)
							nodeAdjustPageSize.InnerText = "1";
						else
							nodeAdjustPageSize.InnerText = "0";
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// Only the three text boxes and the allow-comments flag are reset. AllowComments is
			// turned on rather than off, and the six include checkboxes keep their state. Because
			// IsLoadingData is not raised, these changes fire OnUpdate and can set IsDirty.
			this.txtAdjustPage_Size.Text = null;
			this.txtAdjustPage_X.Text = null;
			this.txtAdjustPage_Y.Text = null;
			this.chkbxAllowComments.Checked = true;
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (IsLoadingData == false)
			{
				this.IsDirty = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			this.chkbxAllowComments = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkbxAddress = new System.Windows.Forms.CheckBox();
			this.chkbxGeneral = new System.Windows.Forms.CheckBox();
			this.chkbxProduction = new System.Windows.Forms.CheckBox();
			this.chkbxLabor = new System.Windows.Forms.CheckBox();
			this.chkbxUsage = new System.Windows.Forms.CheckBox();
			this.chkbxLocations = new System.Windows.Forms.CheckBox();
			this.grpbxAdjustPage.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			this.lblAdjustPage_Y.Size = new System.Drawing.Size(48, 13);
			this.lblAdjustPage_Y.TabIndex = 5;
			this.lblAdjustPage_Y.Text = "Y Offset:";
			// 
			// lblAdjustPage_X
			// 
			this.lblAdjustPage_X.AutoSize = true;
			this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
			this.lblAdjustPage_X.Name = "lblAdjustPage_X";
			this.lblAdjustPage_X.Size = new System.Drawing.Size(48, 13);
			this.lblAdjustPage_X.TabIndex = 4;
			this.lblAdjustPage_X.Text = "X Offset:";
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
			this.lblAdjustPage_Size.Size = new System.Drawing.Size(47, 13);
			this.lblAdjustPage_Size.TabIndex = 0;
			this.lblAdjustPage_Size.Text = "Size (%):";
			// 
			// chkbxAllowComments
			// 
			this.chkbxAllowComments.AutoSize = true;
			this.chkbxAllowComments.Location = new System.Drawing.Point(205, 46);
			this.chkbxAllowComments.Name = "chkbxAllowComments";
			this.chkbxAllowComments.Size = new System.Drawing.Size(103, 17);
			this.chkbxAllowComments.TabIndex = 10;
			this.chkbxAllowComments.Text = "Allow Comments";
			this.chkbxAllowComments.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkbxLocations);
			this.groupBox1.Controls.Add(this.chkbxUsage);
			this.groupBox1.Controls.Add(this.chkbxLabor);
			this.groupBox1.Controls.Add(this.chkbxProduction);
			this.groupBox1.Controls.Add(this.chkbxGeneral);
			this.groupBox1.Controls.Add(this.chkbxAddress);
			this.groupBox1.Location = new System.Drawing.Point(15, 174);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 133);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Include";
			// 
			// chkbxAddress
			// 
			this.chkbxAddress.AutoSize = true;
			this.chkbxAddress.Location = new System.Drawing.Point(6, 19);
			this.chkbxAddress.Name = "chkbxAddress";
			this.chkbxAddress.Size = new System.Drawing.Size(106, 17);
			this.chkbxAddress.TabIndex = 0;
			this.chkbxAddress.Text = "Address/Contact";
			this.chkbxAddress.UseVisualStyleBackColor = true;
			// 
			// chkbxGeneral
			// 
			this.chkbxGeneral.AutoSize = true;
			this.chkbxGeneral.Location = new System.Drawing.Point(6, 37);
			this.chkbxGeneral.Name = "chkbxGeneral";
			this.chkbxGeneral.Size = new System.Drawing.Size(118, 17);
			this.chkbxGeneral.TabIndex = 1;
			this.chkbxGeneral.Text = "General Information";
			this.chkbxGeneral.UseVisualStyleBackColor = true;
			// 
			// chkbxProduction
			// 
			this.chkbxProduction.AutoSize = true;
			this.chkbxProduction.Location = new System.Drawing.Point(6, 55);
			this.chkbxProduction.Name = "chkbxProduction";
			this.chkbxProduction.Size = new System.Drawing.Size(132, 17);
			this.chkbxProduction.TabIndex = 2;
			this.chkbxProduction.Text = "Production Information";
			this.chkbxProduction.UseVisualStyleBackColor = true;
			// 
			// chkbxLabor
			// 
			this.chkbxLabor.AutoSize = true;
			this.chkbxLabor.Location = new System.Drawing.Point(6, 73);
			this.chkbxLabor.Name = "chkbxLabor";
			this.chkbxLabor.Size = new System.Drawing.Size(111, 17);
			this.chkbxLabor.TabIndex = 3;
			this.chkbxLabor.Text = "Labor/Scheduling";
			this.chkbxLabor.UseVisualStyleBackColor = true;
			// 
			// chkbxUsage
			// 
			this.chkbxUsage.AutoSize = true;
			this.chkbxUsage.Location = new System.Drawing.Point(6, 91);
			this.chkbxUsage.Name = "chkbxUsage";
			this.chkbxUsage.Size = new System.Drawing.Size(151, 17);
			this.chkbxUsage.TabIndex = 4;
			this.chkbxUsage.Text = "Water/Wastewater Usage";
			this.chkbxUsage.UseVisualStyleBackColor = true;
			// 
			// chkbxLocations
			// 
			this.chkbxLocations.AutoSize = true;
			this.chkbxLocations.Location = new System.Drawing.Point(6, 109);
			this.chkbxLocations.Name = "chkbxLocations";
			this.chkbxLocations.Size = new System.Drawing.Size(72, 17);
			this.chkbxLocations.TabIndex = 5;
			this.chkbxLocations.Text = "Locations";
			this.chkbxLocations.UseVisualStyleBackColor = true;
			// 
			// frmGeneralProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chkbxAllowComments);
			this.Controls.Add(this.grpbxAdjustPage);
			this.Controls.Add(this.lblGeneralProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralProperties";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "General Properties";
			this.grpbxAdjustPage.ResumeLayout(false);
			this.grpbxAdjustPage.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
