/*
 * Edits four values of a report's XML under CyvaRix/Data/Sections: the facility, location and
 * parameter names in C9.FacName, C9.LocName and C9.ParName, and a decimal count in C9.Decimal.
 * LoadData reads these into the flp field and the controls, and UpdateData copies flp and the
 * spinner back. OnUpdate sets IsDirty for any control change made outside LoadData.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumn9 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		
		public frmColumn9()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Changes made by code, such as those from LoadData, Clear or the picker, raise these
			// events just as user edits do.
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Set for the duration of the load so the assignments below do not mark the dialog
				// dirty.
				IsLoadingData = true;

				var sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
				if (sections != null)
				{
					var facName = sections.SelectNodeTextOrReportError("C9.FacName");
					var locName = sections.SelectNodeTextOrReportError("C9.LocName");
					var parName = sections.SelectNodeTextOrReportError("C9.ParName");

					// The names stay in flp for UpdateData, and the text box only shows
					// flp.ToString().
					flp = new FLP(facName, locName, parName);

					atbLocationParameter.Text = flp.ToString();

					// A missing or non-numeric C9.Decimal falls back to zero decimals. A value
					// above the control's maximum of 10 or below zero is held to that range.
					if (int.TryParse(sections.SelectNodeTextOrReportError("C9.Decimal"), out int intRes)) 
					{
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, intRes));
					}
					else
					{
						nupdnDecimal.Value = decimal.Zero;
					}
				}
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only nodes that already exist receive values. Missing nodes are neither created nor
		/// reported, and the document is returned after being edited in place.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				var sections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");
				if (sections != null)
				{
					var node = sections.SelectSingleNode("C9.FacName");
					if (node != null)
					{
						node.InnerText = this.flp.FacName;
					}
					node = sections.SelectSingleNode("C9.LocName");
					if (node != null)
					{
						node.InnerText = this.flp.LocName;
					}
					node = sections.SelectSingleNode("C9.ParName");
					if (node != null)
					{
						node.InnerText = this.flp.ParName;
					}
					node = sections.SelectSingleNode("C9.Decimal");
					if (node != null)
					{
						// A count of 2 is written as "2", matching the integer text LoadData
						// parses.
						node.InnerText = this.nupdnDecimal.Value.ToString();
					}
				}
			}
			return ReportSource;
		}
		#region required code

		private FLP flp = new FLP();
		public override void Clear()
		{
			// Resetting the controls fires their change events when the values differ, so Clear
			// leaves the dialog dirty.
			flp = new FLP();
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = decimal.Zero;
		}
		
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// A null result from GetFLP keeps the old selection. Otherwise the new one replaces
			// flp and the shown text.
			var tempFLP = GetFLP(flp);
			if (tempFLP != null)
			{
				flp = tempFLP;
				atbLocationParameter.Text = flp.ToString();
			}
		}
		
		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
		#endregion
		#region windows form code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
			this.lblRow = new System.Windows.Forms.Label();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.btnReset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRow
			// 
			this.lblRow.AutoSize = true;
			this.lblRow.Location = new System.Drawing.Point(12, 9);
			this.lblRow.Name = "lblRow";
			this.lblRow.Size = new System.Drawing.Size(230, 13);
			this.lblRow.TabIndex = 0;
			this.lblRow.Text = "Parameters at Entry Point to Distribution System";
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(12, 60);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location:Parameter:";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(20, 76);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
			this.atbLocationParameter.TabIndex = 1;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 104);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 2;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(12, 27);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(78, 13);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Fluoride (mg/L)";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 120);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 5;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 13;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// frmColumn9
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.lblRow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumn9";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmRowSetup";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.Label lblLocationParameter;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		private System.Windows.Forms.Button btnReset;
	}
}
