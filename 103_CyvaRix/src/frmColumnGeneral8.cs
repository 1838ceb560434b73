/*
 * LoadData fills the selection, header and decimal controls from C15 with IsLoadingData raised, so
 * only later edits reach OnUpdate and set IsDirty. UpdateData copies _flp's three names, the
 * header text and the spinner value back into whichever of C15's child elements exist, and returns
 * the same document. The picker button replaces _flp and the decimal value, and the Reset button
 * clears all three controls through Clear.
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
	/// Settings panel for one report column stored under CyvaRix/Data/C15:
	/// facility/location/parameter, header text and decimal places.
	/// </summary>
	public  class frmColumnGeneral8 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
        /// <summary>
        /// Holds the chosen names. The read-only box only displays its ToString(), so UpdateData
        /// takes the names from here rather than from the box.
        /// </summary>
        private FLP _flp = new FLP();
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblDecimal;
        private Label lblColumnDesc;
        private TextBox txtHeader;
        private Label lblHeader;
        private NumericUpDown nupdnDecimal;

        public frmColumnGeneral8()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Each editable control routes its change event to OnUpdate, which is the only place
            // this form sets IsDirty.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.txtHeader.TextChanged += new EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);

        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised so the change events fired while filling the controls do not mark the
                // dialog dirty; it is lowered after C15 is read.
                IsLoadingData = true;
                this.lblColumn.Text = "Parameter, Other";
                this.lblColumnDesc.Text = "[user defined]";

                XmlNode nodCol = null;

                // If C15 is missing, only the two labels change and the controls keep their
                // earlier values.
                nodCol = ReportSource.SelectSingleNode("CyvaRix/Data/C15");
                if (nodCol != null)
                {
                    this._flp = new FLP(nodCol.SelectNodeTextOrReportError("FacName"),
                                                nodCol.SelectNodeTextOrReportError("LocName"),
                                                nodCol.SelectNodeTextOrReportError("ParName"));

                    this.atbLocationParameter.Text = _flp.ToString();
                    this.txtHeader.Text = nodCol.SelectNodeTextOrReportError("Header");
                    // For example, a stored "-2" parses, and Math.Max with the default Minimum of
                    // 0 turns it into 0; "abc" fails to parse and also gives 0.
                    int val;
                    // A missing or non-numeric Decimal value falls back to 0. A parsed value
                    // outside the control's range is held to its Minimum..Maximum.
                    if (Int32.TryParse(nodCol.SelectNodeTextOrReportError("Decimal"), out val) == true)
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, val));
                    else
                        this.nupdnDecimal.Value = 0;
                }

                IsLoadingData = false;
            }
        }

		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
            if (ReportSource != null)
            {
                // A child element that does not exist is skipped, not created, so the document's
                // shape is never changed here.
                XmlNode nodCol = ReportSource.SelectSingleNode("CyvaRix/Data/C15");
                if (nodCol != null)
                {
                    XmlNode nod = nodCol.SelectSingleNode("FacName");
                    if (nod != null)
                    {
                        nod.InnerText = _flp.FacName;
                    }
                    nod = nodCol.SelectSingleNode("LocName");
                    if (nod != null)
                    {
                        nod.InnerText = _flp.LocName;
                    }
                    nod = nodCol.SelectSingleNode("ParName");
                    if (nod != null)
                    {
                        nod.InnerText = _flp.ParName;
                    }
                    nod = nodCol.SelectSingleNode("Header");
                    if (nod != null)
                    {
                        nod.InnerText = this.txtHeader.Text;
                    }

                    nod = nodCol.SelectSingleNode("Decimal");
                    if (nod != null)
                    {
                        nod.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                }
            }

            return ReportSource;
		}

        public override void Clear()
        {
            // The control assignments below fire change events, so outside a load a reset that
            // changes anything sets IsDirty.
            _flp = new FLP();

            this.atbLocationParameter.Text = null;
            this.txtHeader.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // A null result from GetFLP leaves the current selection and the decimal value as they
            // are.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                // The decimal places follow the chosen FLP, overriding any value typed earlier.
                this.nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Events raised during LoadData are ignored.
            if (IsLoadingData == false)
            {
                IsDirty = true;
            }
        }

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
		/// The spinner's Maximum of 10 set here is the upper bound LoadData holds stored Decimal
		/// values to.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.lblColumnDesc = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(97, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter. Effluent";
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
            this.lblDecimal.Location = new System.Drawing.Point(12, 188);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "Decimal:";
            // 
            // lblColumnDesc
            // 
            this.lblColumnDesc.AutoSize = true;
            this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
            this.lblColumnDesc.Name = "lblColumnDesc";
            this.lblColumnDesc.Size = new System.Drawing.Size(108, 13);
            this.lblColumnDesc.TabIndex = 0;
            this.lblColumnDesc.Text = "\"SUS. SOLIDS mg/l\"";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(20, 140);
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 35);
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
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 204);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 5;
            // 
            // frmColumnGeneral8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblColumnDesc);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral8";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral8";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
