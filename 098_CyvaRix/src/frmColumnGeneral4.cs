/*
 * Edits the C4 column settings of a report XML document. LoadData copies the three names and
 * SmHeader from CyvaRix/Data/C4 into the form, and shows the C3 headers in read-only boxes. The
 * current names are held in _flp, which is replaced by loading or by the picker behind
 * atbLocationParameter. UpdateData writes _flp and SmHeader back into C4. IsLoadingData is true
 * only while LoadData fills the controls, so those changes don't mark the form dirty.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumnGeneral4 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private System.Windows.Forms.Label lblHeader2;
		private System.Windows.Forms.TextBox txtHeader2;
		private System.Windows.Forms.Label lblSmHeader;
		private System.Windows.Forms.TextBox txtSmHeader;
		private ZendeLiaTextBoxMultiLineLimit txtHeader1;
		private System.Windows.Forms.Label lblHeader1;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private ZendeLiaTextBox atbLocationParameter;
		/// <summary>
		/// Holds the selection that gets saved: UpdateData writes FacName, LocName and ParName from
		/// here, and the box only shows _flp.ToString().
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		public frmColumnGeneral4() : base()
		{
			InitializeComponent();

			// Only these two inputs report edits, because the header boxes are read-only and never
			// saved.
			this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtSmHeader.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				this.IsLoadingData = true;
			
				this.lblColumn.Text = "[User Defined]";
			
				XmlNode ndx;
				ndx = ReportSource.SelectSingleNode("CyvaRix/Data/C4");
				if (ndx != null)
				{
					this._flp = new FLP(ndx.SelectNodeTextOrReportError("FacName"), ndx.SelectNodeTextOrReportError("LocName"), ndx.SelectNodeTextOrReportError("ParName"));
					this.atbLocationParameter.Text = this._flp.ToString();
					this.txtSmHeader.Text = ndx.SelectNodeTextOrReportError("SmHeader");
				}

				// Headers come from C3, not C4, and are display only: UpdateData never writes them
				// back.
				this.txtHeader1.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C3/Header1");
				this.txtHeader2.Text = ReportSource.SelectNodeTextOrReportError("CyvaRix/Data/C3/Header2");

				this.IsLoadingData = false;
			}
			
		}
		public override XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode ndx;
				XmlNode ndx1;
	
				ndx = ReportSource.SelectSingleNode("CyvaRix/Data/C4");
				// If C4 or one of its children is missing, that part is skipped, not created. The
				// same document object is returned, modified in place, or null if null was passed.
				if (ndx != null)
				{
					ndx1 = ndx.SelectSingleNode("FacName");
					if (ndx1 != null){ndx1.InnerText = this._flp.FacName;}
					
					ndx1 = ndx.SelectSingleNode("LocName");
					if (ndx1 != null){ndx1.InnerText = this._flp.LocName;}
						
					ndx1 = ndx.SelectSingleNode("ParName");
					if (ndx1 != null){ndx1.InnerText = this._flp.ParName;}

					ndx1 = ndx.SelectSingleNode("SmHeader");
					if (ndx1 != null){ndx1.InnerText = this.txtSmHeader.Text;}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Headers stay as they are, because Reset clears only the values this form saves.
			this._flp = new FLP();
			this.atbLocationParameter.Text = null;
			this.txtSmHeader.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			FLP flp = base.GetFLP(this._flp);
			// A null result keeps the previous selection and box text.
			if (flp != null)
			{
				this._flp = flp;
				this.atbLocationParameter.Text = this._flp.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Ignores text set by LoadData, so loading a report doesn't count as a user edit.
			if (!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblHeader2 = new System.Windows.Forms.Label();
			this.txtHeader2 = new System.Windows.Forms.TextBox();
			this.lblSmHeader = new System.Windows.Forms.Label();
			this.txtSmHeader = new System.Windows.Forms.TextBox();
			this.txtHeader1 = new ZendeLiaTextBoxMultiLineLimit();
			this.lblHeader1 = new System.Windows.Forms.Label();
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
			this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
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
			this.btnReset.TabIndex = 5;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lblHeader2
			// 
			this.lblHeader2.AutoSize = true;
			this.lblHeader2.Location = new System.Drawing.Point(12, 213);
			this.lblHeader2.Name = "lblHeader2";
			this.lblHeader2.Size = new System.Drawing.Size(45, 13);
			this.lblHeader2.TabIndex = 3;
			this.lblHeader2.Text = "Header:";
			// 
			// txtHeader2
			// 
			this.txtHeader2.Location = new System.Drawing.Point(20, 229);
			this.txtHeader2.Name = "txtHeader2";
			this.txtHeader2.ReadOnly = true;
			this.txtHeader2.Size = new System.Drawing.Size(225, 20);
			this.txtHeader2.TabIndex = 3;
			this.txtHeader2.TabStop = false;
			// 
			// lblSmHeader
			// 
			this.lblSmHeader.AutoSize = true;
			this.lblSmHeader.Location = new System.Drawing.Point(12, 272);
			this.lblSmHeader.Name = "lblSmHeader";
			this.lblSmHeader.Size = new System.Drawing.Size(45, 13);
			this.lblSmHeader.TabIndex = 4;
			this.lblSmHeader.Text = "Header:";
			// 
			// txtSmHeader
			// 
			this.txtSmHeader.Location = new System.Drawing.Point(20, 288);
			this.txtSmHeader.Name = "txtSmHeader";
			this.txtSmHeader.Size = new System.Drawing.Size(130, 20);
			this.txtSmHeader.TabIndex = 4;
			// 
			// txtHeader1
			// 
			this.txtHeader1.AcceptsReturn = true;
			this.txtHeader1.Location = new System.Drawing.Point(20, 150);
			this.txtHeader1.MaxLines = 2;
			this.txtHeader1.Multiline = true;
			this.txtHeader1.Name = "txtHeader1";
			this.txtHeader1.ReadOnly = true;
			this.txtHeader1.Size = new System.Drawing.Size(225, 40);
			this.txtHeader1.TabIndex = 2;
			this.txtHeader1.TabStop = false;
			// 
			// lblHeader1
			// 
			this.lblHeader1.AutoSize = true;
			this.lblHeader1.Location = new System.Drawing.Point(12, 134);
			this.lblHeader1.Name = "lblHeader1";
			this.lblHeader1.Size = new System.Drawing.Size(45, 13);
			this.lblHeader1.TabIndex = 2;
			this.lblHeader1.Text = "Header:";
			// 
			// frmColumnGeneral4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.lblHeader2);
			this.Controls.Add(this.txtHeader2);
			this.Controls.Add(this.lblSmHeader);
			this.Controls.Add(this.txtSmHeader);
			this.Controls.Add(this.txtHeader1);
			this.Controls.Add(this.lblHeader1);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmColumnGeneral4";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral4";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
