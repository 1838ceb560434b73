/*
 * Lets the user choose one facility, location and parameter triple, held in _flp, for the Column11
 * node of the report XML. LoadData reads FacName, LocName and ParName from CyvaRix/Data/Column11
 * into _flp and shows it in a read-only text box. The box's button asks the base class's GetFLP
 * for a new choice, and UpdateData writes _flp back to the same three children. IsLoadingData
 * keeps load-time text changes from setting IsDirty.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

using ZendeLia;

namespace CyvaRix
{
	public class frmCol11 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;

		/// <summary>
		/// Starts as a default FLP, so UpdateData has a value to write even before any load or
		/// pick.
		/// </summary>
		private FLP _flp = new FLP();

		public frmCol11()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Attached after InitializeComponent, because the text box exists only once that call
			// has run.
			this.atbLocationParameter.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		/// <summary>
		/// Load Data from XML into Dialog Controls
		/// </summary>
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			// Set before the null check, so the caption replaces the designer's "Parameter" even
			// when no document is passed.
			this.lblColumn.Text = "Settleable Solids, Influent (ml/l)";

			if (ReportSource != null)
			{
				this.IsLoadingData = true;

				XmlNode	xmlColumnNode = null;

				xmlColumnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");

				if (xmlColumnNode != null)
				{
					// A missing Column11 node skips this, so the previous _flp and text stay.
					this._flp = new FLP(xmlColumnNode.SelectNodeTextOrReportError("FacName"),
						xmlColumnNode.SelectNodeTextOrReportError("LocName"),
						xmlColumnNode.SelectNodeTextOrReportError("ParName"));
					this.atbLocationParameter.Text = this._flp.ToString();
				}

				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Update XML from Dialog Controls
		/// </summary>
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode	xmlColumnNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column11");

				if (xmlColumnNode != null)
				{
					XmlNode	xmlFacName = xmlColumnNode.SelectSingleNode("FacName");
					XmlNode	xmlLocName = xmlColumnNode.SelectSingleNode("LocName");
					XmlNode	xmlParName = xmlColumnNode.SelectSingleNode("ParName");

					if (xmlFacName != null && xmlLocName != null && xmlParName != null)
					{
						xmlFacName.InnerText = this._flp.FacName;
						xmlLocName.InnerText = this._flp.LocName;
						xmlParName.InnerText = this._flp.ParName;
					}
				}
			}

			// The same document is changed in place and returned. Nothing is written if any child
			// is missing, and a null input returns null.
			return ReportSource;
		}

		/// <summary>
		/// Clear all values in dialog
		/// </summary>
		public override void Clear()
		{
			this._flp = new FLP();
			// If this raises TextChanged outside a load, OnUpdate marks the dialog dirty, so Reset
			// counts as an edit.
			this.atbLocationParameter.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP aFLP = base.GetFLP(this._flp);
			
			// A null result leaves both the selection and the shown text as they were.
			if (aFLP != null)
			{
				this._flp = new FLP(aFLP);
				this.atbLocationParameter.Text = this._flp.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			this.Clear();
		}

		private void OnUpdate(object sender, EventArgs e)
		{
			if (!this.IsLoadingData)
			{
				this.IsDirty = true;
			}
		}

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
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLiaTextBox();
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
			this.lblLocationParameter.Size = new System.Drawing.Size(179, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location Parameter  (Hourly):";
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 99;
			this.btnReset.TabStop = false;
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
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCol11";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
