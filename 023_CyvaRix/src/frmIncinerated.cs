/*
 * Edits the "Incinerated" section under CyvaRix/Data through two facility/location/parameter
 * selections, each with its own decimal-places spinner, plus a free-text conversion factor and a
 * dry-tons decimal spinner. LoadData copies the node's children into the controls while
 * IsLoadingData is raised, so the change handlers wired in the constructor leave IsDirty alone.
 * After loading, any user edit sets IsDirty through OnUpdate. The two selections are held in _flp
 * and _tssflp, and UpdateData saves them from those fields rather than from the read-only text
 * boxes that display them.
 */
using System;
using System.Xml;

using ZendeLia;
using System.Diagnostics.CodeAnalysis;

namespace CyvaRix
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "J.Sample")]
    public class frmIncinerated : baseReportDialog
    {
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblTssDecimal;
		private System.Windows.Forms.Label lblTsslblLocationParameter;
		private ZendeLia.ZendeLiaTextBox atbTsslblLocationParameter;
		/// <summary>
		/// Selection behind atbLocationParameter; UpdateData saves FacName, LocName and ParName
		/// from this object, so the text box only shows its ToString form.
		/// </summary>
		private ZendeLia.FLP _flp = new();
		/// <summary>
		/// Same role for the second selection, shown in atbTsslblLocationParameter and saved to the
		/// Tss-prefixed nodes.
		/// </summary>
		private ZendeLia.FLP _tssflp = new();
		private System.Windows.Forms.TextBox txtConversionFactor;
		private System.Windows.Forms.Label lblConversionFactor;
        private System.Windows.Forms.Label lblDryTonsDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
		private System.Windows.Forms.NumericUpDown nupdnTssDecimal;
		private System.Windows.Forms.NumericUpDown nupdnDryTonsDecimal;

        public frmIncinerated()
        {
            // The handlers can be attached only after InitializeComponent has created the
            // controls; all of them go to OnUpdate.
            InitializeComponent();
            this.atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.atbTsslblLocationParameter.TextChanged += new EventHandler(OnUpdate);
            this.nupdnTssDecimal.ValueChanged += new EventHandler(OnUpdate);
            this.txtConversionFactor.TextChanged += new EventHandler(OnUpdate);
            this.nupdnDryTonsDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument? ReportSource, int ItemID)
        {
            // Use this function to load data from the ReportSource xml document and fill the various inputs on this dialog.

            if (ReportSource != null)
            {
                // Stays raised for the whole load, so OnUpdate ignores the change events fired by
                // the assignments below instead of marking freshly loaded data as edited.
                this.IsLoadingData = true;

                // Don't forget to set label to display the correct column name
                this.lblColumn.Text = "Biosolids Detwatered and Incinerated On-Site";

                XmlNode? myParamNode = null;
                // Without this node only the column label changes, and the inputs keep whatever
                // they held before.
                myParamNode = ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated");
                if (myParamNode != null)
                {
                    // Rebuilds the first selection from its three name nodes; FLP.ToString decides
                    // the display text.
                    this._flp = new ZendeLia.FLP(
                        myParamNode.SelectNodeTextOrReportError("FacName"),
                        myParamNode.SelectNodeTextOrReportError("LocName"),
                        myParamNode.SelectNodeTextOrReportError("ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();


                    // Text that is not an integer, such as "" or "2.5", falls back to 0, while "3"
                    // sets the spinner to 3. The spinner's Maximum is 10, and NumericUpDown throws
                    // ArgumentOutOfRangeException for a Value outside Minimum..Maximum, so a
                    // stored 12 cannot be shown.
                    if (int.TryParse(myParamNode.SelectNodeTextOrReportError("Decimal"), out int decimalResult))
                    {
                        this.nupdnDecimal.Value = decimalResult;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = decimal.Zero;
                    }

                    this._tssflp = new ZendeLia.FLP(
                        myParamNode.SelectNodeTextOrReportError("TssFacName"),
                        myParamNode.SelectNodeTextOrReportError("TssLocName"),
                        myParamNode.SelectNodeTextOrReportError("TssParName"));
                    this.atbTsslblLocationParameter.Text = this._tssflp.ToString();

                    if (int.TryParse(myParamNode.SelectNodeTextOrReportError("TssDecimal"), out int tssDecimalResult))
                    {
                        this.nupdnTssDecimal.Value = tssDecimalResult;
                    }
                    else
                    {
                        this.nupdnTssDecimal.Value = decimal.Zero;
                    }

                    // The conversion factor is kept as raw text; it is not parsed here or when
                    // saving.
                    this.txtConversionFactor.Text = myParamNode.SelectNodeTextOrReportError("ConversionFactor");
                    if (int.TryParse(myParamNode.SelectNodeTextOrReportError("DryTonDecimal"), out int dryTonsDecimalResult))
                    {
                        this.nupdnDryTonsDecimal.Value = dryTonsDecimalResult;
                    }
                    else
                    {
                        this.nupdnDryTonsDecimal.Value = decimal.Zero;
                    }
                }

                // Lowered only after every control is filled, so edits from now on reach IsDirty.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes only into child nodes that already exist; a missing child is skipped, never
        /// created, and the same document instance is returned.
        /// </summary>
        public override XmlDocument? UpdateData(XmlDocument? ReportSource, int ItemID)
        {
            // Use this function to save data from the dialogs into the XML document
            if (ReportSource != null)
            {
                XmlNode? myParamNode;

                myParamNode = ReportSource.SelectSingleNode("CyvaRix/Data/Incinerated");
                if (myParamNode != null)
                {
                    XmlNode? childNode;
                    XmlNode? childNode2;
                    XmlNode? childNode3;
                    XmlNode? childNodetwo;
                    XmlNode? childNode2two;
                    XmlNode? childNode3two;

                    childNode = myParamNode.SelectSingleNode("FacName");
                    childNode2 = myParamNode.SelectSingleNode("LocName");
                    childNode3 = myParamNode.SelectSingleNode("ParName");
                    // The three names of a selection are written together or not at all, so a
                    // partly present triple leaves all three nodes unchanged.
                    if (childNode != null && childNode2 != null && childNode3 != null)
                    {
                        childNode.InnerText = this._flp.FacName;
                        childNode2.InnerText = this._flp.LocName;
                        childNode3.InnerText = this._flp.ParName;
                    }

                    childNode = myParamNode.SelectSingleNode("Decimal");
                    if (childNode != null)
                    {
                        // The spinner holds whole numbers from 0 to 10, so the stored text is, for
                        // example, "3".
                        childNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    childNodetwo = myParamNode.SelectSingleNode("TssFacName");
                    childNode2two = myParamNode.SelectSingleNode("TssLocName");
                    childNode3two = myParamNode.SelectSingleNode("TssParName");
                    if (childNodetwo != null && childNode2two != null && childNode3two != null)
                    {
                        childNodetwo.InnerText = this._tssflp.FacName;
                        childNode2two.InnerText = this._tssflp.LocName;
                        childNode3two.InnerText = this._tssflp.ParName;
                    }

                    childNode = myParamNode.SelectSingleNode("TssDecimal");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.nupdnTssDecimal.Value.ToString();
                    }

                    childNode = myParamNode.SelectSingleNode("ConversionFactor");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.txtConversionFactor.Text;
                    }

                    childNode = myParamNode.SelectSingleNode("DryTonDecimal");
                    if (childNode != null)
                    {
                        childNode.InnerText = this.nupdnDryTonsDecimal.Value.ToString();
                    }
                }

            }
            return (ReportSource);
        }

        /// <summary>
        /// Replaces both selections with empty FLP objects and zeroes every input. IsLoadingData is
        /// not raised here, so each control whose value actually changes fires its event, and
        /// OnUpdate sets IsDirty.
        /// </summary>
        public override void Clear()
        {
            // Use this function to clear out all data fields on the dialog window.
            this._flp = new FLP();
			this._tssflp = new FLP();
			this.atbLocationParameter.Text = null;
			this.nupdnDecimal.Value = decimal.Zero;
			this.atbTsslblLocationParameter.Text = null;
			this.nupdnTssDecimal.Value = decimal.Zero;
			this.txtConversionFactor.Text = null;
            this.nupdnDryTonsDecimal.Value = decimal.Zero;
        }

        private void atbLocationParameter_OnButtonClick(object? sender, EventArgs? e)
        {
            // The current selection is handed to GetFLP; a null result leaves the selection, the
            // text and the spinner untouched.
            FLP? flp = this.GetFLP(this._flp);
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
				// The spinner takes the decimal count carried by the chosen FLP, overwriting the
				// user's value, and that count must lie within 0 to 10.
				this.nupdnDecimal.Value = this._flp.Decimal;
            }
        }

		private void atbTssLocationParameter_OnButtonClick(object? sender, EventArgs? e)
		{
			// Unlike the first picker, GetFLP is called here without passing the current second
			// selection.
			FLP? flp = this.GetFLP();
			if (flp != null)
			{
				this._tssflp = flp;
				this.atbTsslblLocationParameter.Text = this._tssflp.ToString();
				this.nupdnTssDecimal.Value = this._tssflp.Decimal;
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
        {
		    Clear();
	    }

		/// <summary>
		/// Shared handler for every input; it only ever sets IsDirty and never clears it.
		/// </summary>
		private void OnUpdate(object? sender, EventArgs? e)
        {
            // Only update if not loading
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
            // Components are released only on an explicit Dispose (disposing true); base.Dispose
            // runs in both cases.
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
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnTssDecimal = new System.Windows.Forms.NumericUpDown();
            this.nupdnDryTonsDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTssDecimal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDryTonsDecimal)).BeginInit();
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
            // frmIncinerated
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
            this.Name = "frmIncinerated";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnTssDecimal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDryTonsDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
