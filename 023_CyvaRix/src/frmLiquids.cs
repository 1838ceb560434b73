/*
 * Edits the hauled-liquids settings under CyvaRix/Data/Liquids. These are two FLP selections, one
 * for the gallons point and one for the percent solids point, each with a decimal count, plus a
 * conversion factor kept as text and a dry-tons decimal count. The selections live in _flp and
 * _tssflp, and the read-only selector boxes only show their ToString. UpdateData takes the
 * FacName, LocName and ParName it writes from those fields, not from the boxes. LoadData fills the
 * fields and controls with IsLoadingData set, so the change handlers do not raise IsDirty. The
 * selector buttons replace a selection through GetFLP, and Reset goes through Clear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings page for the hauled liquids column: picks the volume and percent solids points,
	/// their decimals, a conversion factor and dry-ton decimals, all stored under
	/// CyvaRix/Data/Liquids.
	/// </summary>
	public class frmLiquids : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		#region Variables
		private Label lblColumn;
		/// <summary>
		/// Current gallons selection. LoadData, the selector button and Clear each replace it as a
		/// whole, and UpdateData writes its three names.
		/// </summary>
		private FLP   _flp		= new FLP();
		/// <summary>
		/// Current percent solids selection, kept apart from _flp and written to the Tss-prefixed
		/// elements.
		/// </summary>
		private FLP   _tssflp	= new FLP();
		private ZendeLiaTextBox atbLocationParameter;
		private Label lblLocationParameter;
		private Button btnReset;
		private Label lblDecimal;
		private Label lblTssDecimal;
		private Label lblTsslblLocationParameter;
		private ZendeLiaTextBox atbTsslblLocationParameter;
		private TextBox txtConversionFactor;
		private Label lblConversionFactor;
		private Label lblDryTonsDecimal;
		private NumericUpDown nupdnDryTonsDecimal;
		private NumericUpDown nupdnTssDecimal;
		private NumericUpDown nupdnDecimal;
		#endregion
		#region Constructor/Destructor
		public frmLiquids()
		{
			InitializeComponent();
			atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
			nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
			atbTsslblLocationParameter.TextChanged += new EventHandler(OnUpdate);
			nupdnTssDecimal.ValueChanged += new EventHandler(OnUpdate);
			txtConversionFactor.TextChanged += new EventHandler(OnUpdate);
			nupdnDryTonsDecimal.ValueChanged += new EventHandler(OnUpdate);
		}
		#endregion
		#region Override Methods
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				IsLoadingData = true;
                // Set on every load, replacing the designer text "Parameter".
                lblColumn.Text = "Liquids Biosolids Hauled Off-Site";
                XmlNode xnNode = null;
				xnNode = ReportSource.SelectSingleNode(@"CyvaRix/Data/Liquids");
				if (xnNode != null)
				{
					_flp = new FLP(xnNode.SelectNodeTextOrReportError("FacName"),
						xnNode.SelectNodeTextOrReportError("LocName"),
						xnNode.SelectNodeTextOrReportError("ParName"));
					atbLocationParameter.Text		= _flp.ToString();
					int iTemp;
					// A missing or non-numeric value falls back to 0: "3" gives 3, "abc" gives 0.
					// A parsed value must lie between 0 and the designer Maximum of 10, because
					// NumericUpDown.Value throws ArgumentOutOfRangeException outside its range.
					if (Int32.TryParse(xnNode.SelectNodeTextOrReportError("Decimal"), out iTemp))
					{
						nupdnDecimal.Value = iTemp;
					}
					else
					{
						nupdnDecimal.Value = 0;
					}
					// The percent solids names come from their own Tss-prefixed elements,
					// independent of the gallons point.
					_tssflp = new FLP(xnNode.SelectNodeTextOrReportError("TssFacName"),
						xnNode.SelectNodeTextOrReportError("TssLocName"),
						xnNode.SelectNodeTextOrReportError("TssParName"));
					atbTsslblLocationParameter.Text		= _tssflp.ToString();
					if (Int32.TryParse(xnNode.SelectNodeTextOrReportError("TssDecimal"), out iTemp))
					{
						nupdnTssDecimal.Value = iTemp;
					}
					else
					{
						nupdnTssDecimal.Value = 0;
					}
					// Kept as raw text; nothing here parses or checks it as a number.
					txtConversionFactor.Text = xnNode.SelectNodeTextOrReportError("ConversionFactor");
					if (Int32.TryParse(xnNode.SelectNodeTextOrReportError("DryTonDecimal"), out iTemp))
					{
						nupdnDryTonsDecimal.Value = iTemp;
					}
					else
					{
						nupdnDryTonsDecimal.Value = 0;
					}
				}
				IsLoadingData = false;
			}
		}
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xnNode;
				XmlNode xnParent = ReportSource.SelectSingleNode(@"CyvaRix/Data/Liquids");
				if (xnParent != null)
				{
					XmlNode xnFacName = xnParent.SelectSingleNode("FacName");
					XmlNode xnLocName = xnParent.SelectSingleNode("LocName");
					XmlNode xnParName = xnParent.SelectSingleNode("ParName");
					// The three name elements are written only as a group: if any one is missing,
					// none of them is updated.
					if ((xnFacName != null) && (xnLocName != null) && (xnParName != null))
					{
						xnFacName.InnerText = _flp.FacName;
						xnLocName.InnerText = _flp.LocName;
						xnParName.InnerText = _flp.ParName;
					}
					xnNode = xnParent.SelectSingleNode("Decimal");
					if (xnNode != null)
					{
						// The spinner value is stored as text, which LoadData reads back with
						// Int32.TryParse.
						xnNode.InnerText = nupdnDecimal.Value.ToString();
					}
					xnFacName = xnParent.SelectSingleNode("TssFacName");
					xnLocName = xnParent.SelectSingleNode("TssLocName");
					xnParName = xnParent.SelectSingleNode("TssParName");
					if ((xnFacName != null) && (xnLocName != null) && (xnParName != null))
					{
						xnFacName.InnerText = _tssflp.FacName;
						xnLocName.InnerText = _tssflp.LocName;
						xnParName.InnerText = _tssflp.ParName;
					}
					xnNode = xnParent.SelectSingleNode("TssDecimal");
					if (xnNode != null)
					{
						xnNode.InnerText = nupdnTssDecimal.Value.ToString();
					}
					xnNode = xnParent.SelectSingleNode("ConversionFactor");
					if (xnNode != null)
					{
						// Saved exactly as typed; the designer's MaxLength of 20 bounds its
						// length.
						xnNode.InnerText = txtConversionFactor.Text;
					}
					xnNode = xnParent.SelectSingleNode("DryTonDecimal");
					if (xnNode != null)
					{
						xnNode.InnerText = nupdnDryTonsDecimal.Value.ToString();
					}
				}
			}
			return ReportSource;
		}
		public override void Clear()
		{
			// Fresh FLP instances replace both selections, so a later UpdateData writes the names
			// those instances carry, not the earlier picks.
			_flp	= new FLP();
			_tssflp	= new FLP();
			atbLocationParameter.Text		= null;
			// Each reset that changes a value fires ValueChanged, so OnUpdate marks the page dirty
			// unless loading is in progress.
			nupdnDecimal.Value = 0;
			atbTsslblLocationParameter.Text	= null;
			nupdnTssDecimal.Value = 0;
			txtConversionFactor.Text = null;
			nupdnDryTonsDecimal.Value = 0;
		}
		#endregion
		#region Private Methods
		private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// The current selection is passed in. A null result leaves the field, box and spinner
			// unchanged.
			FLP flp = GetFLP(_flp);
			if (flp != null)
			{
				_flp = flp;
				atbLocationParameter.Text = _flp.ToString();
				// Choosing a point overwrites any decimal count set by hand with the chosen FLP's
				// Decimal.
				nupdnDecimal.Value = _flp.Decimal;
			}
		}
		private void atbTssLocationParameter_OnButtonClick(object sender, EventArgs e)
		{
			// Unlike the gallons selector, GetFLP is called here without the current _tssflp.
			FLP flp = GetFLP();
			if (flp != null)
			{
				_tssflp = flp;
				atbTsslblLocationParameter.Text = _tssflp.ToString();
				nupdnTssDecimal.Value = _tssflp.Decimal;
			}
		}
		private void btnReset_Click(object sender, EventArgs e)
		{
			// Reset only clears the page; the document keeps its old values until UpdateData runs.
			Clear();
		}
		private void OnUpdate(object sender, EventArgs e)
		{
			// Same guard as the other pages: changes made while LoadData runs are not counted as
			// edits.
			if (!IsLoadingData)
				IsDirty = true;
		}
		#endregion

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
			this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.lblLocationParameter = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblTssDecimal = new System.Windows.Forms.Label();
			this.lblTsslblLocationParameter = new System.Windows.Forms.Label();
			this.atbTsslblLocationParameter = new ZendeLia.ZendeLiaTextBox();
			this.txtConversionFactor = new System.Windows.Forms.TextBox();
			this.lblConversionFactor = new System.Windows.Forms.Label();
			this.lblDryTonsDecimal = new System.Windows.Forms.Label();
			this.nupdnDryTonsDecimal = new System.Windows.Forms.NumericUpDown();
			this.nupdnTssDecimal = new System.Windows.Forms.NumericUpDown();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDryTonsDecimal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupdnTssDecimal)).BeginInit();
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
			this.lblLocationParameter.Size = new System.Drawing.Size(178, 13);
			this.lblLocationParameter.TabIndex = 1;
			this.lblLocationParameter.Text = "Gallons, Facility:Location Parameter:";
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(305, 37);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(55, 23);
			this.btnReset.TabIndex = 99;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 119);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 2;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblTssDecimal
			// 
			this.lblTssDecimal.AutoSize = true;
			this.lblTssDecimal.Location = new System.Drawing.Point(12, 240);
			this.lblTssDecimal.Name = "lblTssDecimal";
			this.lblTssDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblTssDecimal.TabIndex = 4;
			this.lblTssDecimal.Text = "Decimal:";
			// 
			// lblTsslblLocationParameter
			// 
			this.lblTsslblLocationParameter.AutoSize = true;
			this.lblTsslblLocationParameter.Location = new System.Drawing.Point(12, 196);
			this.lblTsslblLocationParameter.Name = "lblTsslblLocationParameter";
			this.lblTsslblLocationParameter.Size = new System.Drawing.Size(182, 13);
			this.lblTsslblLocationParameter.TabIndex = 3;
			this.lblTsslblLocationParameter.Text = "% Solids, Facility:Location Parameter:";
			// 
			// atbTsslblLocationParameter
			// 
			this.atbTsslblLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbTsslblLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbTsslblLocationParameter.Location = new System.Drawing.Point(20, 212);
			this.atbTsslblLocationParameter.Name = "atbTsslblLocationParameter";
			this.atbTsslblLocationParameter.ReadOnly = true;
			this.atbTsslblLocationParameter.Size = new System.Drawing.Size(340, 20);
			this.atbTsslblLocationParameter.TabIndex = 3;
			this.atbTsslblLocationParameter.OnButtonClick += new System.EventHandler(this.atbTssLocationParameter_OnButtonClick);
			// 
			// txtConversionFactor
			// 
			this.txtConversionFactor.Location = new System.Drawing.Point(20, 325);
			this.txtConversionFactor.MaxLength = 20;
			this.txtConversionFactor.Name = "txtConversionFactor";
			this.txtConversionFactor.Size = new System.Drawing.Size(88, 20);
			this.txtConversionFactor.TabIndex = 5;
			// 
			// lblConversionFactor
			// 
			this.lblConversionFactor.AutoSize = true;
			this.lblConversionFactor.Location = new System.Drawing.Point(12, 309);
			this.lblConversionFactor.Name = "lblConversionFactor";
			this.lblConversionFactor.Size = new System.Drawing.Size(96, 13);
			this.lblConversionFactor.TabIndex = 5;
			this.lblConversionFactor.Text = "Conversion Factor:";
			// 
			// lblDryTonsDecimal
			// 
			this.lblDryTonsDecimal.AutoSize = true;
			this.lblDryTonsDecimal.Location = new System.Drawing.Point(12, 358);
			this.lblDryTonsDecimal.Name = "lblDryTonsDecimal";
			this.lblDryTonsDecimal.Size = new System.Drawing.Size(94, 13);
			this.lblDryTonsDecimal.TabIndex = 6;
			this.lblDryTonsDecimal.Text = "Dry Tons Decimal:";
			// 
			// nupdnDryTonsDecimal
			// 
			this.nupdnDryTonsDecimal.Location = new System.Drawing.Point(20, 374);
			this.nupdnDryTonsDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDryTonsDecimal.Name = "nupdnDryTonsDecimal";
			this.nupdnDryTonsDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDryTonsDecimal.TabIndex = 6;
			// 
			// nupdnTssDecimal
			// 
			this.nupdnTssDecimal.Location = new System.Drawing.Point(20, 256);
			this.nupdnTssDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnTssDecimal.Name = "nupdnTssDecimal";
			this.nupdnTssDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnTssDecimal.TabIndex = 4;
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(20, 135);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 2;
			// 
			// frmLiquids
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.nupdnTssDecimal);
			this.Controls.Add(this.nupdnDryTonsDecimal);
			this.Controls.Add(this.lblDryTonsDecimal);
			this.Controls.Add(this.txtConversionFactor);
			this.Controls.Add(this.lblConversionFactor);
			this.Controls.Add(this.lblTssDecimal);
			this.Controls.Add(this.lblTsslblLocationParameter);
			this.Controls.Add(this.atbTsslblLocationParameter);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblLocationParameter);
			this.Controls.Add(this.atbLocationParameter);
			this.Controls.Add(this.lblColumn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmLiquids";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmColumnGeneral1";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDryTonsDecimal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupdnTssDecimal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
