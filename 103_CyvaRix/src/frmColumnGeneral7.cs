/*
 * Edits the settings of two report columns held under CyvaRix/Data/C13 and C14. The two columns
 * share one facility/location/parameter selection and one decimal-places value, and each has its
 * own header text. LoadData fills the controls from the XML with IsLoadingData raised, so their
 * change events do not set IsDirty; after that, any edit to the text boxes or the spinner marks
 * the dialog dirty through OnUpdate. UpdateData writes the current state back into the child
 * elements that already exist and returns the same document. The selection lives in _flp, which
 * the picker button replaces and Clear resets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;


namespace CyvaRix
{
	public  class frmColumnGeneral7 : baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLiaTextBox atbLocationParameter;
        /// <summary>
        /// Holds the current facility/location/parameter. The read-only box only shows its
        /// ToString(), so UpdateData writes the names from this field, never from the box text.
        /// </summary>
        private FLP _flp = new FLP();
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblColumnDesc;
        private TextBox txtHeader2;
        private Label lblHeader2;
        private TextBox txtHeader1;
        private Label lblHeader1;
        private Label lblDecimal;
        private NumericUpDown nupdnDecimal;

        public frmColumnGeneral7()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Every editable control sends its change event to OnUpdate, the only place in this
            // form that sets IsDirty.
            this.atbLocationParameter.TextChanged += new EventHandler(this.OnUpdate);
            this.txtHeader1.TextChanged += new EventHandler(this.OnUpdate);
            this.txtHeader2.TextChanged += new EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new EventHandler(this.OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Raised before any control is filled, so the change events fired by these
                // assignments leave IsDirty untouched. It is lowered again only after both column
                // nodes have been read.
                IsLoadingData = true;
                // These label texts replace the ones set in InitializeComponent on every load.
                this.lblColumn.Text = "Parameter, Ammonia";
                this.lblColumnDesc.Text = "\"Ammonia - lbs\"";

                XmlNode nodCol = null;

                nodCol = ReportSource.SelectSingleNode("CyvaRix/Data/C13");
                if (nodCol != null)
                {
                    // The selection is rebuilt from C13's three name elements only; C14's name
                    // elements are never read.
                    this._flp = new FLP(nodCol.SelectNodeTextOrReportError("FacName"),
                                                nodCol.SelectNodeTextOrReportError("LocName"),
                                                nodCol.SelectNodeTextOrReportError("ParName"));

                    this.atbLocationParameter.Text = _flp.ToString();
                    this.txtHeader1.Text = nodCol.SelectNodeTextOrReportError("Header");
                    // For example, a stored "12" parses to 12. Math.Min with the designer Maximum
                    // of 10 gives 10, and Math.Max with the Minimum keeps 10.
                    int val;
                    // A missing or non-numeric Decimal value falls back to 0. A parsed value
                    // outside the control's range is held to its Minimum..Maximum.
                    if (Int32.TryParse(nodCol.SelectNodeTextOrReportError("Decimal"), out val) == true)
                        this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, val));
                    else
                        this.nupdnDecimal.Value = 0;
                }

                // C14 supplies only its header. If C14 is absent, txtHeader2 keeps whatever text
                // it held before.
                nodCol = ReportSource.SelectSingleNode("CyvaRix/Data/C14");
                if (nodCol != null)
                {
                    this.txtHeader2.Text = nodCol.SelectNodeTextOrReportError("Header");
                }

                IsLoadingData = false;
            }
        }

		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
            if (ReportSource != null)
            {
                // Only child elements that already exist are updated; a missing FacName, Header or
                // Decimal element is skipped, never created.
                XmlNode nodCol = ReportSource.SelectSingleNode("CyvaRix/Data/C13");

                XmlNode nod;
                if (nodCol != null)
                {
                    nod = nodCol.SelectSingleNode("FacName");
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
                        nod.InnerText = this.txtHeader1.Text;
                    }

                    nod = nodCol.SelectSingleNode("Decimal");
                    if (nod != null)
                    {
                        // A whole-number spinner value such as 3 is written as "3", which the
                        // Int32.TryParse in LoadData reads back.
                        nod.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                }

                // C14 receives the same names and decimal value as C13, so the two columns save
                // with matching selection and precision and differ only in header text.
                nodCol = ReportSource.SelectSingleNode("CyvaRix/Data/C14");
                if (nodCol != null)
                {
                    nod = nodCol.SelectSingleNode("FacName");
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
                        nod.InnerText = this.txtHeader2.Text;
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
            // Setting the controls here fires their change events. Outside a load, a reset that
            // changes any control therefore marks the dialog dirty.
            _flp = new FLP();

            this.atbLocationParameter.Text = null;
            this.txtHeader1.Text = null;
            this.txtHeader2.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is given the current selection. A null result leaves _flp, the box and the
            // spinner unchanged.
            FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
                // Choosing a new selection also replaces the decimal places with the value carried
                // by the chosen FLP.
                this.nupdnDecimal.Value = _flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // Changes raised while LoadData is filling the controls are ignored.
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
		/// The spinner's Maximum is set to 10 here and its Minimum stays at the default of 0, which
		/// bounds the values LoadData accepts.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblColumnDesc = new System.Windows.Forms.Label();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.txtHeader1 = new System.Windows.Forms.TextBox();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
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
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblColumnDesc
            // 
            this.lblColumnDesc.AutoSize = true;
            this.lblColumnDesc.Location = new System.Drawing.Point(47, 22);
            this.lblColumnDesc.Name = "lblColumnDesc";
            this.lblColumnDesc.Size = new System.Drawing.Size(64, 13);
            this.lblColumnDesc.TabIndex = 0;
            this.lblColumnDesc.Text = "\"BOD mg/l\"";
            // 
            // txtHeader2
            // 
            this.txtHeader2.AcceptsReturn = true;
            this.txtHeader2.Location = new System.Drawing.Point(20, 204);
            this.txtHeader2.Multiline = true;
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new System.Drawing.Size(200, 35);
            this.txtHeader2.TabIndex = 3;
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Location = new System.Drawing.Point(12, 188);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(54, 13);
            this.lblHeader2.TabIndex = 3;
            this.lblHeader2.Text = "Header 2:";
            // 
            // txtHeader1
            // 
            this.txtHeader1.AcceptsReturn = true;
            this.txtHeader1.Location = new System.Drawing.Point(20, 140);
            this.txtHeader1.Multiline = true;
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new System.Drawing.Size(200, 35);
            this.txtHeader1.TabIndex = 2;
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Location = new System.Drawing.Point(12, 124);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(54, 13);
            this.lblHeader1.TabIndex = 2;
            this.lblHeader1.Text = "Header 1:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 252);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 4;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 268);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // frmColumnGeneral7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.txtHeader2);
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.txtHeader1);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblColumnDesc);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral7";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral7";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
