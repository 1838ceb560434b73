/*
 * Mirrors a facility, location and parameter triple plus header text between the C5 node of the
 * report XML and this page's controls. LoadData fills _flp from the FacName, LocName and ParName
 * texts and fills the header box from Header, and UpdateData writes them back into those same
 * children. The read-only picker box changes only through its button, which asks GetFLP for a new
 * triple. IsLoadingData brackets LoadData so its control writes do not set IsDirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings page for the report's C5 column; it reads and writes only the children of
	/// CyvaRix/Data/C5 in the report definition.
	/// </summary>
	public class frmColumnGeneral5 : baseReportDialog
	{
		#region Form Control Declarations
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.TextBox txtHeader;
		private System.Windows.Forms.Label lblHeader;
		#endregion

		/// <summary>
		/// Current selection. UpdateData writes from this object rather than from the picker box
		/// text, which only displays its ToString.
		/// </summary>
		private FLP _flp = new FLP();

		#region Constructor

		public frmColumnGeneral5()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			txtHeader.TextChanged += new EventHandler(OnUpdate);
		}
		#endregion

		#region Override Interface Members
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// Set before any control text changes so OnUpdate leaves IsDirty alone. It must be
				// cleared at the end, or user edits would stop marking the page dirty.
				IsLoadingData = true;

				lblColumn.Text = "Parameter";

				XmlNode ColumnNode = null;
				ColumnNode = ReportSource.SelectSingleNode("CyvaRix/Data/C5");
				// When C5 is absent, _flp and both boxes keep their previous contents.
				if (ColumnNode != null)
				{
					_flp = new FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ColumnNode, "FacName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ColumnNode, "LocName"),
						ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ColumnNode, "ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(ColumnNode, "Header");
				}
				IsLoadingData = false;
			}

		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if(ReportSource != null)
			{
				// <C5>
				XmlNode lggNode = ReportSource.SelectSingleNode("CyvaRix/Data/C5");
				// Existing children are overwritten and missing ones are not created. Without a C5
				// node, the document is returned untouched. The caller gets back the same instance
				// it passed in.
				if(lggNode != null)
				{
					XmlNode subNode = lggNode.SelectSingleNode("FacName");
					if(subNode != null)
					{
						subNode.InnerText = _flp.FacName;
					}

					subNode = lggNode.SelectSingleNode("LocName");
					if(subNode != null)
					{
						subNode.InnerText = _flp.LocName;
					}

					subNode = lggNode.SelectSingleNode("ParName");
					if(subNode != null)
					{
						subNode.InnerText = _flp.ParName;
					}

					subNode = lggNode.SelectSingleNode("Header");
					if(subNode != null)
					{
						subNode.InnerText = txtHeader.Text;
					}
				}


			}
			return ReportSource;
		}
		#endregion

		public override void Clear()
		{
			// Nulling the boxes raises TextChanged when they held text, so a reset sets IsDirty.
			_flp = new FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
		}

		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			FLP aNewFLP = null;

			aNewFLP = GetFLP(_flp);
			// On a null result, the old selection and box text stay in place.
			if (aNewFLP != null)
			{
				_flp = aNewFLP;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			Clear();
		}

		#region OnUpdate
		private void OnUpdate(object sender, EventArgs e)
		{
			if(!IsLoadingData)
			{
				IsDirty = true;
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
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
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(20, 140);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(120, 20);
            this.txtHeader.TabIndex = 3;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 124);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header Text:";
            // 
            // frmColumnGeneral5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtHeader);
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
	}
}
