/*
 * Edits one report column under CyvaRix/Data/C9 of the report XML, which carries only a
 * FacName/LocName/ParName choice and no header texts. LoadData fills the _flp field and its
 * read-only display box from the node, and the picker button replaces _flp. UpdateData copies _flp
 * back into the node's existing children. The display box's TextChanged drives OnUpdate, which
 * flags IsDirty unless IsLoadingData is set.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmColumnGeneral5 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;

		private ZendeLia.FLP _flp = new ZendeLia.FLP();

		#region *** Constructor ***
		public frmColumnGeneral5()
			: base()
		{
			InitializeComponent();

			//Add event handlers for each control here
			this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
		}
		#endregion

		#region *** IScriptDialog Implementation ***
		public override void LoadData(XmlDocument ReportSource, System.Int32 ItemID)
		{
			if (ReportSource != null)
			{
				// Raised first so the display-box update in this block does not mark the dialog
				// dirty.
				this.IsLoadingData = true;

				// Overrides the designer caption "Parameter" on every load, even when the C9 node
				// is missing.
				lblColumn.Text = "KMnO4";

				XmlNode xnColumn = null;
				xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C9");

				if (xnColumn != null)
				{
					this._flp = new ZendeLia.FLP(
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "FacName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "LocName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnColumn, "ParName")
						);

					this.atbLocationParameter.Text = this._flp.ToString();
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Writes only the three name children, and only those already present; the document passed
		/// in is changed and returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xnColumn = ReportSource.SelectSingleNode("CyvaRix/Data/C9");

				if (xnColumn != null)
				{
					XmlNode xn = null;
					xn = xnColumn.SelectSingleNode("FacName");
					if (xn != null) { xn.InnerText = this._flp.FacName; }
					xn = xnColumn.SelectSingleNode("LocName");
					if (xn != null) { xn.InnerText = this._flp.LocName; }
					xn = xnColumn.SelectSingleNode("ParName");
					if (xn != null) { xn.InnerText = this._flp.ParName; }
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Blanking the display box fires TextChanged, so a reset after loading marks the
			// dialog dirty.
			this._flp = new ZendeLia.FLP();
			this.atbLocationParameter.Text = null;
		}
		#endregion

		#region *** Control Event Handlers ***
		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			// A null result from GetFLP keeps the previous choice. A new one is shown via ToString
			// and, through TextChanged, sets IsDirty.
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
            // frmColumnGeneral5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral5";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral5";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
