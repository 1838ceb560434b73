/*
 * Edits one report column under CyvaRix/Data/C13 of the report XML, captioned as user defined: a
 * FacName/LocName/ParName choice, a multi-line Header1 and a single-line Header2. LoadData copies
 * the node's children into _flp and the boxes, and the picker button and typing change them.
 * UpdateData writes each value back only where the matching child exists. OnUpdate is hooked to
 * all three boxes' TextChanged and sets IsDirty, while the IsLoadingData flag raised by LoadData
 * keeps loading from counting as an edit.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmColumnGeneral7 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;

		private ZendeLia.FLP _flp = new ZendeLia.FLP();
		private System.Windows.Forms.Label lblHeader1;
		/// <summary>
		/// Multiline with AcceptsReturn, so Enter can put line breaks into Header1; the text,
		/// breaks included, is stored as the node's InnerText. Its MaxLines is set to 2 in
		/// InitializeComponent.
		/// </summary>
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader1;
		private System.Windows.Forms.Label lblHeader2;
		private System.Windows.Forms.TextBox txtHeader2;

		#region *** Constructor ***
		public frmColumnGeneral7()
			: base()
		{
			InitializeComponent();

			//Add event handlers for each control here
			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			this.txtHeader1.TextChanged += new EventHandler(OnUpdate);
			this.txtHeader2.TextChanged += new EventHandler(OnUpdate);
		}
		#endregion

		#region *** IScriptDialog Implementation ***
		public override void LoadData(XmlDocument ReportSource, System.Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// Set before any control text changes so the TextChanged events below leave
				// IsDirty alone.
				this.IsLoadingData = true;

				lblColumn.Text = "[User Defined]";

				XmlNode xnColumn = null;
				xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C13");

				// Without a C13 node only the caption changes; the previous choice and headers
				// stay.
				if (xnColumn != null)
				{
					this._flp = new ZendeLia.FLP(
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "FacName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "LocName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "ParName")
						);

					this.atbLocationParameter.Text = this._flp.ToString();
					this.txtHeader1.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "Header1");
					this.txtHeader2.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "Header2");
				}

				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// The same document is changed in place and returned; with a null document or no
				// C13 node nothing is written.
				XmlNode xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C13");

				if (xnColumn != null)
				{
					// Children absent from the node are skipped, not created, so those values are
					// dropped on save.
					XmlNode xn = null;
					xn = xnColumn.SelectSingleNode("FacName");
					if (xn != null) { xn.InnerText = this._flp.FacName; }
					xn = xnColumn.SelectSingleNode("LocName");
					if (xn != null) { xn.InnerText = this._flp.LocName; }
					xn = xnColumn.SelectSingleNode("ParName");
					if (xn != null) { xn.InnerText = this._flp.ParName; }
					xn = xnColumn.SelectSingleNode("Header1");
					if (xn != null) { xn.InnerText = this.txtHeader1.Text; }
					xn = xnColumn.SelectSingleNode("Header2");
					if (xn != null) { xn.InnerText = this.txtHeader2.Text; }
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Because IsLoadingData stays false, blanking boxes that held text marks the dialog
			// dirty.
			this._flp = new ZendeLia.FLP();
			this.atbLocationParameter.Text = null;
			this.txtHeader1.Text = null;
			this.txtHeader2.Text = null;
		}
		#endregion

		#region *** Control Event Handlers ***
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			// A null from GetFLP keeps the current choice; otherwise the new one replaces _flp
			// before the box is refreshed from it.
			ZendeLia.FLP flpTempFLP = this.GetFLP(this._flp);
			if (flpTempFLP != null)
			{
				this._flp = flpTempFLP;
				this.atbLocationParameter.Text = this._flp.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
		}

		//Any control change should raise this event to make the save/preview buttons enabled
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}
		#endregion

		#region *** Windows Forms Designer Generated Code ***
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.txtHeader1 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Location = new System.Drawing.Point(12, 134);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(54, 13);
            this.lblHeader1.TabIndex = 2;
            this.lblHeader1.Text = "Header 1:";
            // 
            // txtHeader1
            // 
            this.txtHeader1.AcceptsReturn = true;
            this.txtHeader1.Location = new System.Drawing.Point(20, 150);
            this.txtHeader1.MaxLines = 2;
            this.txtHeader1.Multiline = true;
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new System.Drawing.Size(180, 40);
            this.txtHeader1.TabIndex = 2;
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Location = new System.Drawing.Point(12, 213);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(54, 13);
            this.lblHeader2.TabIndex = 3;
            this.lblHeader2.Text = "Header 2:";
            // 
            // txtHeader2
            // 
            this.txtHeader2.Location = new System.Drawing.Point(20, 229);
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new System.Drawing.Size(140, 20);
            this.txtHeader2.TabIndex = 3;
            // 
            // frmColumnGeneral7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.txtHeader2);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.txtHeader1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral7";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral7";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
