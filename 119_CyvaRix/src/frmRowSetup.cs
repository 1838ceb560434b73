/*
 * Edits one Section row of a report XML document, chosen by a zero-based ItemID that maps to the
 * one-based XPath position Section[ItemID + 1]. LoadData copies the facility, location and
 * parameter names into the _flp field and the header and code fields into text boxes. UpdateData
 * writes _flp and the text boxes back into the same nodes. The location box is read-only and
 * changes only through its button, which calls GetFLP and may also fill the header from
 * ParameterHeaders. Two header buttons either pick a header from frmParameterHeader or cycle the
 * sample-type tail of the header text, and OnUpdate sets IsDirty for edits made outside LoadData.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public class frmRowSetup : ZendeLia.baseReportDialog
    {
		#region Auto Generated Fields

        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblLocationParameter;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblHeader;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private System.Windows.Forms.GroupBox grpbxElectronicReporting;
		private System.Windows.Forms.TextBox txtStageCode;
		private System.Windows.Forms.TextBox txtParameterCode;
		private System.Windows.Forms.Label lblStageCode;
		private System.Windows.Forms.Label lblParameterCode;
        private System.Windows.Forms.Button btnHeaderCycle;
        private System.Windows.Forms.Button btnHeaderBrowse;

        #endregion

        #region Constructor

        public frmRowSetup()
		{
			InitializeComponent();

			atbLocationParameter.TextChanged	+= new EventHandler(OnUpdate);
			txtHeader.TextChanged				+= new EventHandler(OnUpdate);
			txtParameterCode.TextChanged		+= new EventHandler(OnUpdate);
			txtStageCode.TextChanged			+= new EventHandler(OnUpdate);
		}	

		#endregion

        #region Setup Methods

		/// <summary>
		/// A negative ItemID disables every top-level control, which also greys out the codes
		/// inside the group box, and loads nothing. For ItemID 0 the label reads "Parameter, Row 1"
		/// and the XPath is CyvaRix/Data/Sections/Section[1]. If that section is absent, the label
		/// still changes but the fields and _flp keep their previous values.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
            //turn the controls to readonly if ItemID is less than 0
            foreach (Control c in this.Controls)
            {
                c.Enabled = (ItemID >= 0);
            }

			if (ReportSource != null && ItemID >= 0)
			{
				// Set while the fields are assigned, so their TextChanged events reach OnUpdate
				// and are ignored rather than marking the row dirty.
				IsLoadingData = true;

                lblRow.Text = string.Format("Parameter, Row {0}", ItemID + 1);
                XmlNode SectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (SectionNode != null)
				{
					// _flp, not the read-only text box, is the value UpdateData later saves, so it
					// is rebuilt here from the three name nodes.
					_flp = new ZendeLia.FLP(SectionNode.SelectNodeTextOrReportError("FacName"),
                                          SectionNode.SelectNodeTextOrReportError("LocName"),
                                          SectionNode.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();

                    txtHeader.Text			= SectionNode.SelectNodeTextOrReportError("Header");
                    txtParameterCode.Text	= SectionNode.SelectNodeTextOrReportError("ParameterCode");
                    txtStageCode.Text		= SectionNode.SelectNodeTextOrReportError("StageCode");
                }

				IsLoadingData = false;
			}
			return;
		}

		/// <summary>
		/// Writes into the existing child nodes of the same Section[ItemID + 1] and returns the
		/// document changed in place. Absent nodes are not created, and a negative ItemID changes
		/// nothing.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
            if (ReportSource != null && ItemID >= 0)
			{
                XmlNode SectionNode = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (SectionNode != null)
				{
                    XmlNode ModificationNode = SectionNode.SelectSingleNode("FacName");
                    if (ModificationNode != null)
                    {
                        // Saved from _flp, so the displayed text of atbLocationParameter plays no
                        // part in what is written.
                        ModificationNode.InnerText = _flp.FacName;
                    }

                    ModificationNode = SectionNode.SelectSingleNode("LocName");
                    if (ModificationNode != null)
                    {
                        ModificationNode.InnerText = _flp.LocName;
                    }

                    ModificationNode = SectionNode.SelectSingleNode("ParName");
                    if (ModificationNode != null)
                    {
                        ModificationNode.InnerText = _flp.ParName;
                    }

					ModificationNode = SectionNode.SelectSingleNode("Header");
					if (ModificationNode != null)
					{
						ModificationNode.InnerText = txtHeader.Text;
					}

					ModificationNode = SectionNode.SelectSingleNode("ParameterCode");
					if (ModificationNode != null)
					{
						ModificationNode.InnerText = txtParameterCode.Text;
					}

					ModificationNode = SectionNode.SelectSingleNode("StageCode");
					if (ModificationNode != null)
					{
						ModificationNode.InnerText = txtStageCode.Text;
					}
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
            // A fresh FLP replaces the old selection, so a later UpdateData does not write the
            // previous row's names.
            _flp = new ZendeLia.FLP();
            atbLocationParameter.Text       = null;
            txtHeader.Text                  = null;
            txtParameterCode.Text           = null;
            txtStageCode.Text               = null;
		}
		#endregion

		#region Field Event Handlers

        /// <summary>
        /// Opens the picker seeded with the current _flp, and a null result leaves everything as it
        /// was. After a pick, the header is replaced only when ParameterHeaders has an entry for
        /// the new parameter name; otherwise the typed header is kept. Both text assignments fire
        /// OnUpdate and mark the row dirty.
        /// </summary>
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP NewValue = base.GetFLP(_flp);
            if (NewValue != null)
            {
                _flp = NewValue;
                atbLocationParameter.Text = _flp.ToString();

                string Header = "";
                if (ZendeLia.ReportStaticArrays.ParameterHeaders.TryGetValue(_flp.ParName, out Header))
                {
                    txtHeader.Text = Header;
                }
            }
            return;
        }

		/// <summary>
		/// Shared TextChanged handler; it only sets IsDirty and never clears it.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (IsLoadingData == true)
			{
				return;
			}

			IsDirty = true;
		}
		#endregion
        
        #region Auto Generated Methods.

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
		{
            this.lblRow = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.grpbxElectronicReporting = new System.Windows.Forms.GroupBox();
            this.lblStageCode = new System.Windows.Forms.Label();
            this.lblParameterCode = new System.Windows.Forms.Label();
            this.txtStageCode = new System.Windows.Forms.TextBox();
            this.txtParameterCode = new System.Windows.Forms.TextBox();
            this.btnHeaderCycle = new System.Windows.Forms.Button();
            this.btnHeaderBrowse = new System.Windows.Forms.Button();
            this.grpbxElectronicReporting.SuspendLayout();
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
            this.lblLocationParameter.Location = new System.Drawing.Point(15, 40);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(23, 56);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(250, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(15, 84);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(69, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header Text:";
            // 
            // txtHeader
            // 
            this.txtHeader.AcceptsReturn = true;
            this.txtHeader.Location = new System.Drawing.Point(23, 100);
            this.txtHeader.MaxLines = 4;
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(200, 65);
            this.txtHeader.TabIndex = 2;
            // 
            // grpbxElectronicReporting
            // 
            this.grpbxElectronicReporting.Controls.Add(this.lblStageCode);
            this.grpbxElectronicReporting.Controls.Add(this.lblParameterCode);
            this.grpbxElectronicReporting.Controls.Add(this.txtStageCode);
            this.grpbxElectronicReporting.Controls.Add(this.txtParameterCode);
            this.grpbxElectronicReporting.Location = new System.Drawing.Point(18, 181);
            this.grpbxElectronicReporting.Name = "grpbxElectronicReporting";
            this.grpbxElectronicReporting.Size = new System.Drawing.Size(149, 121);
            this.grpbxElectronicReporting.TabIndex = 3;
            this.grpbxElectronicReporting.TabStop = false;
            this.grpbxElectronicReporting.Text = "Electronic Reporting";
            // 
            // lblStageCode
            // 
            this.lblStageCode.AutoSize = true;
            this.lblStageCode.Location = new System.Drawing.Point(6, 75);
            this.lblStageCode.Name = "lblStageCode";
            this.lblStageCode.Size = new System.Drawing.Size(66, 13);
            this.lblStageCode.TabIndex = 2;
            this.lblStageCode.Text = "Stage Code:";
            // 
            // lblParameterCode
            // 
            this.lblParameterCode.AutoSize = true;
            this.lblParameterCode.Location = new System.Drawing.Point(6, 26);
            this.lblParameterCode.Name = "lblParameterCode";
            this.lblParameterCode.Size = new System.Drawing.Size(86, 13);
            this.lblParameterCode.TabIndex = 1;
            this.lblParameterCode.Text = "Parameter Code:";
            // 
            // txtStageCode
            // 
            this.txtStageCode.Location = new System.Drawing.Point(14, 91);
            this.txtStageCode.Name = "txtStageCode";
            this.txtStageCode.Size = new System.Drawing.Size(120, 20);
            this.txtStageCode.TabIndex = 2;
            // 
            // txtParameterCode
            // 
            this.txtParameterCode.Location = new System.Drawing.Point(14, 42);
            this.txtParameterCode.Name = "txtParameterCode";
            this.txtParameterCode.Size = new System.Drawing.Size(120, 20);
            this.txtParameterCode.TabIndex = 1;
            // 
            // btnHeaderCycle
            // 
            this.btnHeaderCycle.Location = new System.Drawing.Point(226, 142);
            this.btnHeaderCycle.Name = "btnHeaderCycle";
            this.btnHeaderCycle.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderCycle.TabIndex = 44;
            this.btnHeaderCycle.Text = "!";
            this.btnHeaderCycle.UseVisualStyleBackColor = true;
            this.btnHeaderCycle.Click += new System.EventHandler(this.btnHeaderCycle_Click);
            // 
            // btnHeaderBrowse
            // 
            this.btnHeaderBrowse.Location = new System.Drawing.Point(226, 100);
            this.btnHeaderBrowse.Name = "btnHeaderBrowse";
            this.btnHeaderBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnHeaderBrowse.TabIndex = 43;
            this.btnHeaderBrowse.Text = "...";
            this.btnHeaderBrowse.UseVisualStyleBackColor = true;
            this.btnHeaderBrowse.Click += new System.EventHandler(this.btnHeaderBrowse_Click);
            // 
            // frmRowSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnHeaderCycle);
            this.Controls.Add(this.btnHeaderBrowse);
            this.Controls.Add(this.grpbxElectronicReporting);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRowSetup";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmRowSetup";
            this.grpbxElectronicReporting.ResumeLayout(false);
            this.grpbxElectronicReporting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		public override bool IsListAnchor
		{
			get
			{
				return true;
			}
		}
        /// <summary>
        /// Starts as an empty FLP, so GetFLP and UpdateData have an object before any row is
        /// loaded. LoadData, Clear and the picker each replace it.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        /// <summary>
        /// The using block disposes the dialog whatever the result, and only an OK result copies
        /// its SelectedHeader into the header.
        /// </summary>
        private void btnHeaderBrowse_Click(object sender, EventArgs e)
        {
            using (frmParameterHeader fph = new frmParameterHeader())
            {
                if (fph.ShowDialog(this) == DialogResult.OK)
                {
                    txtHeader.Text = fph.SelectedHeader;
                }
            }
            return;
        }

        /// <summary>
        /// Cuts the header at the first space after its second line break and replaces the rest
        /// with the next sample type in a loop of three. EFFLUENT GROSS VALUE becomes RAW
        /// SEW/INFLUENT, RAW SEW/INFLUENT becomes PERCENTREMOVAL, and anything else, including
        /// PERCENTREMOVAL, becomes EFFLUENT GROSS VALUE. With fewer than two line breaks, or no
        /// space after the second, the header is left unchanged.
        /// </summary>
        private void btnHeaderCycle_Click(object sender, EventArgs e)
        {
            string strCycled = "";
            string SampleTypeCode = "";

            strCycled = txtHeader.Text;
            // Each search starts past the previous hit, so the value becomes the first line break,
            // then the second, then the first space after it. A result of -1 at any step stops the
            // chain.
            int intCRLFs = strCycled.IndexOf("\r\n");
            if (intCRLFs >= 0)
            {
                intCRLFs = strCycled.IndexOf("\r\n", intCRLFs + 1);
            }

            if (intCRLFs >= 0)
            {
                intCRLFs = strCycled.IndexOf(" ", intCRLFs + 1);
            }

            if (intCRLFs >= 0)
            {
                // For example, in "A\r\nB\r\nX  1  0  0\r\nEFFLUENT GROSS VALUE" the breaks are at
                // 1 and 4 and the space is at 7. The kept part is "A\r\nB\r\nX" and the tail
                // starts with " 1  0  0", so the result ends "X  G  0  0\r\nRAW SEW/INFLUENT".
                strCycled = strCycled.Substring(0, intCRLFs);
                SampleTypeCode = txtHeader.Text.Substring(intCRLFs); // get the remaining characters

                if (SampleTypeCode.IndexOf("EFFLUENT GROSS VALUE") >= 0)
                {
                    strCycled += "  G  0  0" + "\r\n" + "RAW SEW/INFLUENT";
                    txtHeader.Text = strCycled;
                }
                else if (SampleTypeCode.IndexOf("RAW SEW/INFLUENT") >= 0)
                {
                    strCycled += "  K  0  0" + "\r\n" + "PERCENTREMOVAL";
                    txtHeader.Text = strCycled;
                }
                else
                {
                    strCycled += "  1  0  0" + "\r\n" + "EFFLUENT GROSS VALUE";
                    txtHeader.Text = strCycled;
                }
            }

            return;
        }
	}
}
