/*
 * Edits the CyvaRix/Data/Columns/Col04 node of a report XML document through a read-only
 * facility:location:parameter text box and a decimal-places spinner. LoadData copies the node's
 * four child values into the controls. The picker button or Reset alters them, and UpdateData
 * writes them back into the same node. Both controls' change events go to OnUpdate, which raises
 * IsDirty except while IsLoadingData is set during LoadData.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using ZendeLia;

namespace CyvaRix
{
	public class frmCol04 : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Label lblDecimal;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;

		public frmCol04()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
		}

		#region Overrides

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Suppresses the dirty flag for the control updates that follow, since they fire
				// the change events.
				IsLoadingData = true;

				XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col04");
				if (columnNode != null)
				{
					string facName = columnNode.SelectNodeTextOrReportError("FacName");
					string locName = columnNode.SelectNodeTextOrReportError("LocName");
					string parName = columnNode.SelectNodeTextOrReportError("ParName");

					atbLocationParameter.Text = new ZendeLia.FLP(facName, locName, parName).ToString();

					int decimals;
					// decimals stays 0 if parsing fails. It is then clamped to the spinner's 0 to
					// 10 range, so "20" becomes 10 and "-1" becomes 0.
					int.TryParse(columnNode.SelectNodeTextOrReportError("Decimals"), out decimals);
					nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, decimals));
				}

				IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode columnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col04");
				if (columnNode != null)
				{
					// For "Plant:Tap:Cl2" the three parts fill FacName, LocName and ParName in
					// order. Fewer parts write empty text to the later nodes, and extra parts are
					// not stored.
					string[] flp = atbLocationParameter.Text.Split(':');

					// A child node that is absent is left absent, with no node created.
					XmlNode node = columnNode.SelectSingleNode("FacName");
					if (node != null) node.InnerText = flp[0];

					node = columnNode.SelectSingleNode("LocName");
					if (node != null) node.InnerText = flp.Length > 1 ? flp[1] : "";

					node = columnNode.SelectSingleNode("ParName");
					if (node != null) node.InnerText = flp.Length > 2 ? flp[2] : "";

					node = columnNode.SelectSingleNode("Decimals");
					if (node != null) node.InnerText = nupdnDecimal.Value.ToString();
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Resetting fires the change events, so the dialog is marked dirty.
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}

		#endregion

		#region Events

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// The chooser starts from the current text, and a null result leaves both controls
			// unchanged.
			ZendeLia.FLP flp = GetFLP(new ZendeLia.FLP(atbLocationParameter.Text));
			if (flp != null)
			{
				atbLocationParameter.Text = flp.ToString();
				nupdnDecimal.Value = flp.Decimal;
			}
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		#endregion

		#region Private Control Handlers

		private System.Windows.Forms.Button btnReset;
		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}
		#endregion

		#region Component Designer generated code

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
			this.lblTitle.Size = new System.Drawing.Size(139, 13);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "Chlorine Residual (C - mg/L)";
			// 
			// lblLocationParameter
			// 
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 0;
			this.lblLocationParameter.Text = "Facility:Location:Parameter:";
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 84);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 3;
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
			this.atbLocationParameter.TabIndex = 0;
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
			this.nupdnDecimal.TabIndex = 4;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(310, 12);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(50, 23);
			this.btnReset.TabIndex = 6;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// frmCol04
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
			this.Name = "frmCol04";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmLimits";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
