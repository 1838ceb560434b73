/*
 * Edits the Column21 node of a report XML document through a read-only picker box and a decimal
 * spinner. LoadData fills _flp and the spinner from the node's FacName, LocName, ParName and
 * Decimal children, and UpdateData writes them back to the same children. Changes to either
 * control mark the form dirty through OnUpdate, except during LoadData, which sets IsLoadingData
 * around its updates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmCol21 : baseReportDialog
	{
		/// <summary>
		/// Selection read by UpdateData; replaced by LoadData, the picker handler and Clear.
		/// </summary>
		private ZendeLia.FLP _flp;
		private IContainer components;
		private Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblLocationParameter;
		private Button btnReset;
		private Label lblDecimal;
		private Label lblColumn2;
		private NumericUpDown nupdnDecimal;

		public frmCol21()
		{
			InitializeComponent();
			// The box is read-only, so its text changes only when LoadData, Clear or the picker
			// sets it.
			atbLocationParameter.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
		{
			XmlNode objNode = null;

			if (ReportSource != null)
			{
				// Set first so that filling the controls below does not set IsDirty.
				IsLoadingData = true;

				lblColumn.Text = "Distribution - Lowest";
				lblColumn2.Text = $"\"Chlorine Residual (Combined)\"";

				objNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column21");

				if (objNode != null)
				{
					_flp = new ZendeLia.FLP
					(
						XmlNodeEx.SelectNodeTextOrReportError(objNode, "FacName"),
						XmlNodeEx.SelectNodeTextOrReportError(objNode, "LocName"),
						XmlNodeEx.SelectNodeTextOrReportError(objNode, "ParName")
					);

					atbLocationParameter.Text = _flp.ToString();

					// Unparseable Decimal text falls back to 0; for example "" gives 0 while "4"
					// gives 4, and a parsed value must lie within the spinner's 0 to 10 range.
					if (int.TryParse(XmlNodeEx.SelectNodeTextOrReportError(objNode, "Decimal"), out int result))
					{
						nupdnDecimal.Value = result;
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
				}

				IsLoadingData = false;
			}
			return;
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
		{
			XmlNode objNode = null;
			XmlNode objChild = null;

			if (ReportSource != null)
			{
				objNode = ReportSource.SelectSingleNode("CyvaRix/Data/Column21");

				// Each write below happens only when that child node already exists.
				if (objNode != null)
				{
					objChild = objNode.SelectSingleNode("FacName");
					if (objChild != null)
					{
						objChild.InnerText = _flp.FacName;
					}

					objChild = objNode.SelectSingleNode("LocName");
					if (objChild != null)
					{
						objChild.InnerText = _flp.LocName;
					}

					objChild = objNode.SelectSingleNode("ParName");
					if (objChild != null)
					{
						objChild.InnerText = _flp.ParName;
					}

					objChild = objNode.SelectSingleNode("Decimal");
					if (objChild != null)
					{
						// A spinner value of 3 is stored as "3", which int.TryParse in LoadData
						// reads back as 3.
						objChild.InnerText = nupdnDecimal.Value.ToString();
					}
				}
			}
			return ReportSource;
		}

		public override void Clear()
		{
			_flp = new ZendeLia.FLP();

			atbLocationParameter.Text = null;
			nupdnDecimal.Value = 0;
		}

		private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
		{
			var result = GetFLP(_flp);
			// A null result from GetFLP keeps the previous selection and text.
			if (result != null)
			{
				_flp = result;

				atbLocationParameter.Text = _flp.ToString();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			Clear();
		}

		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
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
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 123);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 2;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblColumn2
			// 
			this.lblColumn2.AutoSize = true;
			this.lblColumn2.Location = new System.Drawing.Point(22, 24);
			this.lblColumn2.Name = "lblColumn2";
			this.lblColumn2.Size = new System.Drawing.Size(55, 13);
			this.lblColumn2.TabIndex = 7;
			this.lblColumn2.Text = "Parameter";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 139);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 2;
			// 
			// frmCol21
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.lblColumn2);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmCol21";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
