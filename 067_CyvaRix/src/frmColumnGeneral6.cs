/*
 * Edits one report column under CyvaRix/Data/C11 of the report XML: a FacName/LocName/ParName
 * choice and a single Header2 text, with no Header1. LoadData fills the _flp field, the read-only
 * display box and txtHeader2 from the node. The picker button and typing change them, and
 * UpdateData writes them back into the node's existing children. OnUpdate is hooked to both boxes'
 * TextChanged and sets IsDirty, except while LoadData has IsLoadingData raised.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmColumnGeneral6 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;

		/// <summary>
		/// Holds the chosen names that UpdateData saves; the display box only mirrors it.
		/// </summary>
		private ZendeLia.FLP _flp = new ZendeLia.FLP();
		private System.Windows.Forms.Label lblHeader2;
		private System.Windows.Forms.TextBox txtHeader2;

		#region *** Constructor ***
		public frmColumnGeneral6()
			: base()
		{
			InitializeComponent();

			//Add event handlers for each control here
			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			// Header2 edits must also mark the dialog dirty, so this box shares the OnUpdate
			// handler.
			this.txtHeader2.TextChanged += new EventHandler(OnUpdate);
		}
		#endregion

		#region *** IScriptDialog Implementation ***
		public override void LoadData(XmlDocument ReportSource, System.Int32 ItemID)
		{
			if (ReportSource != null)
			{
				this.IsLoadingData = true;

				lblColumn.Text = "Corrosion Inhibitor";

				XmlNode xnColumn = null;
				xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C11");

				if (xnColumn != null)
				{
					this._flp = new ZendeLia.FLP(
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "FacName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "LocName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "ParName")
						);

					this.atbLocationParameter.Text = this._flp.ToString();
					// Header2 goes to the only header box; the node's Header1, if any, is neither
					// read nor written here.
					this.txtHeader2.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "Header2");
				}

				this.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// A missing C11 node leaves the document untouched and returns it as passed.
				XmlNode xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C11");

				if (xnColumn != null)
				{
					XmlNode xn = null;
					xn = xnColumn.SelectSingleNode("FacName");
					if (xn != null) { xn.InnerText = this._flp.FacName; }
					xn = xnColumn.SelectSingleNode("LocName");
					if (xn != null) { xn.InnerText = this._flp.LocName; }
					xn = xnColumn.SelectSingleNode("ParName");
					if (xn != null) { xn.InnerText = this._flp.ParName; }
					// Only an existing Header2 child receives the box text; none is created.
					xn = xnColumn.SelectSingleNode("Header2");
					if (xn != null) { xn.InnerText = this.txtHeader2.Text; }
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Clears both the choice and Header2; the resulting TextChanged events mark the dialog
			// dirty when either box held text.
			this._flp = new ZendeLia.FLP();
			this.atbLocationParameter.Text = null;
			this.txtHeader2.Text = null;
		}
		#endregion

		#region *** Control Event Handlers ***
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			// Null from GetFLP leaves the current choice in place.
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
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Location = new System.Drawing.Point(12, 134);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(54, 13);
            this.lblHeader2.TabIndex = 2;
            this.lblHeader2.Text = "Header 2:";
            // 
            // txtHeader2
            // 
            this.txtHeader2.Location = new System.Drawing.Point(20, 150);
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new System.Drawing.Size(140, 20);
            this.txtHeader2.TabIndex = 2;
            // 
            // frmColumnGeneral6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.txtHeader2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral6";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral6";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
