/*
 * Edits one column, the Col11 node under CyvaRix/Data/Columns, as a facility:location:parameter
 * text and a decimal count. LoadData copies the FacName, LocName, ParName and Decimals children
 * into the text box and spinner, and UpdateData splits the text on colons and writes both back.
 * Control changes go to OnUpdate, which sets IsDirty unless LoadData is running with IsLoadingData
 * set.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmCol11.
	/// </summary>
	public class frmCol11 : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Label lblDecimal;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
		private System.Windows.Forms.Button btnReset;

		public frmCol11()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Text and spinner changes share OnUpdate, so any change, by code or user, is seen
			// there.
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// Without this flag, the control writes below would mark newly loaded data as
				// changed.
				IsLoadingData = true;

				XmlNode nodeCol11 = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col11");

				if(nodeCol11 != null)
				{
					string sFacName, sLocName, sParName;

					sFacName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(nodeCol11, "FacName");
					sLocName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(nodeCol11, "LocName");
					sParName = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(nodeCol11, "ParName");

					ZendeLia.FLP flp = new ZendeLia.FLP(sFacName, sLocName, sParName);
					atbLocationParameter.Text = flp.ToString();

					int iDecimal;
					// Non-numeric or missing Decimals text leaves iDecimal at 0.
					int.TryParse(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(nodeCol11, "Decimals"), out iDecimal);
					// NumericUpDown throws on out-of-range values, so this bounds the number to 0
					// through 10; "20" shows 10.
					nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iDecimal));
				}

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				XmlNode nodeCol11 = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col11");

				if(nodeCol11 != null)
				{
					// "Plant" alone gives one part, so LocName and ParName are written empty.
					string[] sFLP = atbLocationParameter.Text.Split(':');

					XmlNode nodeUpdate = nodeCol11.SelectSingleNode("FacName");
					// A child that is absent is skipped, not created.
					if(nodeUpdate != null)
						nodeUpdate.InnerText = sFLP[0];

					nodeUpdate = nodeCol11.SelectSingleNode("LocName");
					if(nodeUpdate != null)
						nodeUpdate.InnerText = (sFLP.Length > 1) ? sFLP[1] : "";

					nodeUpdate = nodeCol11.SelectSingleNode("ParName");
					if(nodeUpdate != null)
						nodeUpdate.InnerText = (sFLP.Length > 2) ? sFLP[2] : "";

					nodeUpdate = nodeCol11.SelectSingleNode("Decimals");
					if(nodeUpdate != null)
						nodeUpdate.InnerText = nupdnDecimal.Value.ToString();
				}
			}

			// Returned as the same document, modified in place.
			return ReportSource;
		}

		public override void Clear()
		{
			// This change fires OnUpdate, marking the dialog dirty.
			atbLocationParameter.Text = "";
			nupdnDecimal.Value = 0;
		}

		#region Internal Methods
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			ZendeLia.FLP flp = base.GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));
			// A null picker result leaves the text and spinner untouched.
			if(flp != null)
			{
				atbLocationParameter.Text = flp.ToString();
				nupdnDecimal.Value = flp.Decimal;
			}
		}

		private void OnUpdate(Object sender, EventArgs e)
		{
			if(!IsLoadingData) { IsDirty = true;}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			this.btnReset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(12, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(145, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Lowest Daily Residual (mg/L)";
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location:Parameter:";
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 84);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 5;
			this.lblDecimal.Text = "Decimal:";
			// 
			// atbLocationParameter
			// 
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
			this.atbLocationParameter.TabIndex = 2;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 6;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(310, 12);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(50, 23);
			this.btnReset.TabIndex = 7;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// frmCol11
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCol11";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmLimits";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
