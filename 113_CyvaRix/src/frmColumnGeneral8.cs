/*
 * Edits one report column stored under CyvaRix/Data/C8: a facility, location and parameter triple
 * held in _flp, plus a header text. LoadData reads the node into _flp and the two text boxes. The
 * picker button on the read-only box replaces _flp through GetFLP. UpdateData writes _flp's three
 * names and the header back into the same node. Text changes set IsDirty unless IsLoadingData is
 * set, which LoadData does while filling the controls.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public class frmColumnGeneral8 : ZendeLia.baseReportDialog
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.TextBox txtHeader;
		private System.Windows.Forms.Label lblHeader;
		#endregion

		#region "Class Constructor"
		public frmColumnGeneral8()
		{
			InitializeComponent();
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			txtHeader.TextChanged += new EventHandler(OnUpdate);
		}
		#endregion

		#region "Public Event Handlers"
		/// <summary>
		/// Fills the controls from CyvaRix/Data/C8. If that node is missing, the controls and _flp
		/// keep their previous values.
		/// </summary>
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Set before any control is filled so that the TextChanged events fired by the
				// assignments below do not set IsDirty; it is cleared once the node has been read.
				this.IsLoadingData = true;
				lblColumn.Text = "Parameter";
				System.Xml.XmlNode node = null;
				//Get Source From ReportSource XML
				node = ReportSource.SelectSingleNode("CyvaRix/Data/C8");
				if (node != null)
				{
					// The box only shows _flp.ToString(), and UpdateData reads the three names
					// from _flp itself, so the field and the text must change together.
					_flp = new ZendeLia.FLP(ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "FacName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "LocName"), ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "ParName"));
					atbLocationParameter.Text = _flp.ToString();
					txtHeader.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(node, "Header");
				}
				this.IsLoadingData = false;
			}
		}

		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				System.Xml.XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C8");
				if (node != null)
				{
					// Each child is overwritten only if it already exists; a missing child is not
					// created, so an absent Header element stays absent.
					System.Xml.XmlNode subNode = node.SelectSingleNode("FacName");
					if ((subNode != null))
					{
						subNode.InnerText = _flp.FacName;
					}
					subNode = node.SelectSingleNode("LocName");
					if ((subNode != null))
					{
						subNode.InnerText = _flp.LocName;
					}
					subNode = node.SelectSingleNode("ParName");
					if ((subNode != null))
					{
						subNode.InnerText = _flp.ParName;
					}
					subNode = node.SelectSingleNode("Header");
					if ((subNode != null))
					{
						subNode.InnerText = txtHeader.Text;
					}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// Setting the text boxes fires TextChanged, so Reset marks the dialog dirty whenever
			// the shown text actually changes.
			_flp = new ZendeLia.FLP();
			atbLocationParameter.Text = null;
			txtHeader.Text = null;
		}
		#endregion
		#region "Class Level Declarations"
		private ZendeLia.FLP _flp = new ZendeLia.FLP();
		#endregion
		
		#region "Event Handlers"
		private void atbLocationParameter_OnButtonClick(System.Object sender, System.EventArgs e)
		{
			// GetFLP starts from the current selection; a null result leaves _flp and the shown
			// text as they were.
			ZendeLia.FLP flp = this.GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
			}
		}
		private void btnReset_Click(System.Object sender, System.EventArgs e)
		{
			Clear();
		}
		private void OnUpdate(object sender, System.EventArgs e)
			{
			if (!this.IsLoadingData)
				this.IsDirty = true;
			}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// components is released only on explicit disposal, before the base form disposes the
			// rest.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
		this.txtHeader.AcceptsReturn = true;
		this.txtHeader.Location = new System.Drawing.Point(20, 140);
		this.txtHeader.Name = "txtHeader";
		this.txtHeader.Size = new System.Drawing.Size(120, 20);
		this.txtHeader.TabIndex = 2;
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
		// frmColumnGeneral8
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(372, 535);
		this.ControlBox = false;
		this.Controls.Add(this.txtHeader);
		this.Controls.Add(this.lblHeader);
		this.Controls.Add(this.btnReset);
		this.Controls.Add(this.lblLocationParameter);
		this.Controls.Add(this.atbLocationParameter);
		this.Controls.Add(this.lblColumn);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "frmColumnGeneral8";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.Text = "frmColumnGeneral8";
		this.ResumeLayout(false);
		this.PerformLayout();

		}
	}
}
