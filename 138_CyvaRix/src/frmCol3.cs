/*
 * Binds the report column stored under CyvaRix/Data/Column3 of an XML document to a dialog: an FLP
 * built from its FacName, LocName and ParName nodes, shown read-only in a picker box, and a
 * Decimal node shown in a spinner. LoadData fills the field and controls, the picker and Reset
 * replace them, and UpdateData writes them back. IsLoadingData keeps the loading step from setting
 * IsDirty, so only later changes count as edits.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	public class frmCol3 : baseReportDialog
	{
		private FLP _flp;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblColumn;

		private ZendeLiaTextBox atbLocationParameter;

		private System.Windows.Forms.Label lblLocationParameter;

		private System.Windows.Forms.Button btnReset;

		private System.Windows.Forms.Label lblDecimal;

		private System.Windows.Forms.Label lblColumn2;

		private System.Windows.Forms.NumericUpDown nupdnDecimal;

		public frmCol3()
		{
			InitializeComponent();
			atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Raised before any control is touched because each assignment below fires
				// OnUpdate.
				base.IsLoadingData = true;
				lblColumn.Text = "Fluoride Reporting - Plant Lab Analysis";
				lblColumn2.Text = "\"Raw\"";
				// If this node is missing, _flp is not rebuilt and the controls keep their earlier
				// values.
				XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
				if (xmlNode != null)
				{
					_flp = new FLP(xmlNode.SelectNodeTextOrReportError("FacName"), xmlNode.SelectNodeTextOrReportError("LocName"), xmlNode.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text = _flp.ToString();
					int result;
					// Text that does not parse falls back to 0. A value outside the spinner's
					// range of 0 to 10 is held to that range.
					if (int.TryParse(xmlNode.SelectNodeTextOrReportError("Decimal"), out result))
					{
						// For example "12" gives Min(10, 12) = 10, and "-3" gives Max(0, -3) = 0;
						// "4" stays 4.
						nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, result));
					}
					else
					{
						nupdnDecimal.Value = System.Decimal.Zero;
					}
				}
				base.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Writes only into child nodes that already exist, in the same document it returns.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column3");
				if (xmlNode != null)
				{
					XmlNode xmlNode2 = xmlNode.SelectSingleNode("FacName");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = _flp.FacName;
					}
					xmlNode2 = xmlNode.SelectSingleNode("LocName");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = _flp.LocName;
					}
					xmlNode2 = xmlNode.SelectSingleNode("ParName");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = _flp.ParName;
					}
					xmlNode2 = xmlNode.SelectSingleNode("Decimal");
					if (xmlNode2 != null)
					{
						xmlNode2.InnerText = nupdnDecimal.Value.ToString();
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			// Also reached from the Reset button; because IsLoadingData stays false, changing the
			// text or spinner here sets IsDirty.
			_flp = new FLP();
			atbLocationParameter.Text = null;
			nupdnDecimal.Value = System.Decimal.Zero;
		}

		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			// A null result from GetFLP keeps the current selection.
			FLP fLP = GetFLP(_flp);
			if (fLP != null)
			{
				_flp = fLP;
				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}

		/// <summary>
		/// Every TextChanged and ValueChanged from the two controls lands here; only those outside
		/// LoadData count as edits.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!base.IsLoadingData)
			{
				base.IsDirty = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The spinner allows 0 to 10, the default Minimum with a Maximum of 10.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblColumn = new System.Windows.Forms.Label();
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblColumn2 = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			base.SuspendLayout();
			this.lblColumn.AutoSize = true;
			this.lblColumn.Location = new System.Drawing.Point(12, 9);
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Size = new System.Drawing.Size(55, 13);
			this.lblColumn.TabIndex = 0;
			this.lblColumn.Text = "Parameter";
			this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
			this.atbLocationParameter.Name = "atbLocationParameter";
			this.atbLocationParameter.ReadOnly = true;
			this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
			this.atbLocationParameter.TabIndex = 1;
			this.atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
			this.lblLocationParameter.AutoSize = true;
			this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
			this.lblLocationParameter.Name = "lblLocationParameter";
			this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Facility:Location Parameter:";
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 4;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(btnReset_Click);
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 123);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 2;
			this.lblDecimal.Text = "Decimal:";
			this.lblColumn2.AutoSize = true;
			this.lblColumn2.Location = new System.Drawing.Point(22, 24);
			this.lblColumn2.Name = "lblColumn2";
			this.lblColumn2.Size = new System.Drawing.Size(55, 13);
			this.lblColumn2.TabIndex = 7;
			this.lblColumn2.Text = "Parameter";
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
			this.nupdnDecimal.Maximum = new System.Decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(372, 535);
			base.ControlBox = false;
			base.Controls.Add(this.nupdnDecimal);
			base.Controls.Add(this.lblColumn2);
			base.Controls.Add(this.lblDecimal);
			base.Controls.Add(this.btnReset);
			base.Controls.Add(this.lblLocationParameter);
			base.Controls.Add(this.atbLocationParameter);
			base.Controls.Add(this.lblColumn);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "frmCol3";
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
