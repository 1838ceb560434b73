/*
 * Lets the user pick the facility, location and parameter for one report column and set its
 * decimal count, kept as C1.* elements under CyvaRix/Data/Sections. LoadData fills the controls
 * while IsLoadingData is set, so OnUpdate does not mark the dialog dirty for those changes. Later
 * edits from the picker, the decimal box or Reset set IsDirty. The selection lives in _flp, and
 * the read-only text box only shows its ToString. UpdateData writes the _flp parts and the decimal
 * value back into C1.* nodes that already exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmRowSetup.
	/// </summary>
	public class frmColumn1 : ZendeLia.baseReportDialog
	{
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The selection that UpdateData saves. The text box is a display copy, so save logic must
        /// read _flp and not the box text.
        /// </summary>
        private FLP _flp = new FLP();

		public frmColumn1()
		{
            InitializeComponent();

            ((System.Windows.Forms.TextBox)this.atbLocationParameter).TextChanged += new System.EventHandler(this.OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);
		}

        /// <summary>
        /// Reads the C1.* elements under CyvaRix/Data/Sections. These hold the facility, location
        /// and parameter names and the decimal count for this column.
        /// </summary>
        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // With a null document nothing changes, not even IsLoadingData. A missing Sections
            // node leaves the old values in the controls, but the flag is still cleared.
            if (ReportSource != null)
            {
                // set to loading data
                this.IsLoadingData = true;

                // report specific items
                this.lblRow.Text = "Raw Water Treated (Gallons)";

                XmlNode xndSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (xndSections != null)
                {
                    //Fac
                    this._flp = new FLP(xndSections.SelectNodeTextOrReportError("C1.FacName"), 
                                        xndSections.SelectNodeTextOrReportError("C1.LocName"), 
                                        xndSections.SelectNodeTextOrReportError("C1.ParName"));
                    this.atbLocationParameter.Text = this._flp.ToString();


                    decimal decResult = 0;

                    // Text that does not parse, such as an empty element, falls back to 0. A
                    // parsed value such as 12 lies outside the 0 to 10 range set in
                    // InitializeComponent, and NumericUpDown rejects it with an exception.
                    if (decimal.TryParse(xndSections.SelectNodeTextOrReportError("C1.Decimal"), out decResult))
                    {
                        this.nupdnDecimal.Value = decResult;
                    }
                    else
                    {
                        this.nupdnDecimal.Value = 0;
                    }
                }

                // done loading data
                this.IsLoadingData = false;
            }
        }


        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode xndSections = ReportSource.SelectSingleNode("CyvaRix/Data/Sections");

                if (xndSections != null)
                {
                    // Each C1.* element is updated only if it already exists; a missing one is not
                    // created, so that value is not stored.
                    XmlNode xnCurrent = xndSections.SelectSingleNode("C1.FacName");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this._flp.FacName;
                    }

                    xnCurrent = xndSections.SelectSingleNode("C1.LocName");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this._flp.LocName;
                    }

                    xnCurrent = xndSections.SelectSingleNode("C1.ParName");
                    if (xnCurrent != null)
                    {
                        xnCurrent.InnerText = this._flp.ParName;
                    }

                    xnCurrent = xndSections.SelectSingleNode("C1.Decimal");
                    if (xnCurrent != null)
                    {
                        // The decimal box holds whole numbers from 0 to 10, so this writes text
                        // such as "2", which LoadData's decimal.TryParse reads back.
                        xnCurrent.InnerText = this.nupdnDecimal.Value.ToString();
                    }
                }
            }
            return ReportSource;
        }


        public override void Clear()
        {
            // Resets the selection to an empty FLP. A later UpdateData then writes whatever name
            // values that empty FLP carries.
            this._flp = new FLP();
            this.atbLocationParameter.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // GetFLP starts from the current selection. A null result leaves _flp and the text box
            // as they were; any other result replaces both.
            FLP flp = this.GetFLP(this._flp);

            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            this.Clear();
        }

        /// <summary>
        /// on update handler that sets the dialog to dirty when a value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdate(object sender, System.EventArgs e)
        {
            //only set to dirty if not loading data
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
					components.Dispose();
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
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(12, 9);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(55, 13);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "Parameter";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 65);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 81);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(320, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(15, 109);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(27, 125);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmColumn1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumn1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
