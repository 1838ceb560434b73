/*
 * Embedded borderless panel that edits the Concentration2 settings of one report row inside an XML
 * report document. LoadData finds the Section at 1-based position ItemID+1, shows its facility,
 * location and parameter through an FLP, and copies six text children of Concentration2 into the
 * controls. UpdateData writes those six control values back into the same nodes. The IsLoadingData
 * flag keeps OnUpdate from setting IsDirty while LoadData fills the fields. The formula picker
 * uses the facility name that flp holds from the last successful load.
 */
using System;
using System.Xml;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
	public class frmConcentration2 : ZendeLia.baseReportDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpbxAlternateText;
        private System.Windows.Forms.Label lblLessThanText;
        private System.Windows.Forms.TextBox txtLessThanText;
        private System.Windows.Forms.TextBox txtLessThan;
        private System.Windows.Forms.Label lblLessThan;
        private System.Windows.Forms.TextBox txtNoData;
        private System.Windows.Forms.Label lblNoDataText;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.Label lblConcentration;
        private System.Windows.Forms.TextBox txtPermit;
        private System.Windows.Forms.ComboBox cmbPermitText;
        private System.Windows.Forms.GroupBox grpbxPermit;
        private System.Windows.Forms.TextBox txtLocationParameter;
        private System.Windows.Forms.GroupBox grpbxCalculation;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.ComboBox cmbFormula;

        public override bool IsListAnchor { get { return true; } }
        /// <summary>
        /// Starts as a default FLP so btnFormula_Click has an object before any load; LoadData
        /// replaces it each time the row's Section is found.
        /// </summary>
        private FLP flp = new FLP();

		public frmConcentration2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Handlers are attached only after InitializeComponent and the combo fills, so events
            // raised during setup never reach OnUpdate.
            LoadFormulaCombo();
            LoadPermitTextCombo();

            // The formula combo feeds OnUpdate through two events; repeated calls only set the
            // flag to true again, so this is harmless.
            cmbFormula.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
            cmbFormula.TextChanged += new System.EventHandler(OnUpdate);
            txtPermit.TextChanged += new System.EventHandler(OnUpdate);
            cmbPermitText.TextChanged += new System.EventHandler(OnUpdate);           
            txtNoData.TextChanged += new System.EventHandler(OnUpdate);
            txtLessThan.TextChanged += new System.EventHandler(OnUpdate);            
            txtLessThanText.TextChanged += new System.EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// Only top-level controls are looped, and disabling a group box also disables its
			// children. A negative ItemID disables the panel but leaves the old field values
			// shown.
			foreach (Control c in this.Controls)
				c.Enabled = (ItemID >= 0);

			if ((ReportSource != null) && (ItemID >= 0))
			{
				// Raised before any field is filled so the assignments below do not mark the
				// dialog dirty; lowered at the end of the block.
				IsLoadingData = true;
				// For example, ItemID 0 gives "Concentration 2, Row 1".
				lblConcentration.Text = string.Format("Concentration 2, Row {0}", ItemID + 1);

				XmlNode section = null;
				// XPath positions start at 1, so ItemID 0 selects Section[1].
				section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
				if (section != null)
				{
                    string facName = section.SelectNodeTextOrReportError("FacName");
                    string locName = section.SelectNodeTextOrReportError("LocName");
                    string parName = section.SelectNodeTextOrReportError("ParName");
                    flp = new FLP(facName, locName, parName);
                    txtLocationParameter.Text = flp.ToString();	
				    
				    // If the row has no Concentration2 child, the six fields keep whatever values
				    // they held before.
				    section = section.SelectSingleNode("Concentration2");
				    if (section != null)
					{
                        cmbFormula.Text = section.SelectNodeTextOrReportError("Formula");
						txtPermit.Text = section.SelectNodeTextOrReportError("Permit");
						cmbPermitText.Text = section.SelectNodeTextOrReportError("PermitText");
						txtNoData.Text = section.SelectNodeTextOrReportError("NoDataText");
						txtLessThan.Text = section.SelectNodeTextOrReportError("LessThan");
						txtLessThanText.Text = section.SelectNodeTextOrReportError("LessThanText");
					}
				}

				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Writes only into nodes that already exist; a missing child is skipped, not created. The
		/// same document is changed in place and returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if ((ReportSource != null) && (ItemID >= 0))
			{
				// Goes straight to the Concentration2 child; ItemID 2 gives
				// Section[3]/Concentration2.
				XmlNode section = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration2");
				if (section != null)
				{
                    XmlNode node = section.SelectSingleNode("Formula");
                    if (node != null) node.InnerText = cmbFormula.Text;

					node = section.SelectSingleNode("Permit");
                    if (node != null) node.InnerText = txtPermit.Text;

                    node = section.SelectSingleNode("PermitText");
                    if (node != null) node.InnerText = cmbPermitText.Text;

					node = section.SelectSingleNode("NoDataText");
                    if (node != null) node.InnerText = txtNoData.Text;

					node = section.SelectSingleNode("LessThan");
                    if (node != null) node.InnerText = txtLessThan.Text;

					node = section.SelectSingleNode("LessThanText");
                    if (node != null) node.InnerText = txtLessThanText.Text;
				}
			}

			return ReportSource;
		}

        /// <summary>
        /// Empties the six editable fields but leaves the location text and flp alone. Each
        /// assignment raises TextChanged, so IsDirty is set unless IsLoadingData is true at the
        /// time.
        /// </summary>
        public override void Clear()
        {
            cmbFormula.Text = null;
            txtPermit.Text = null;
            cmbPermitText.Text = null;
            txtNoData.Text = null;
            txtLessThan.Text = null;
            txtLessThanText.Text = null;
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            // The picker is scoped to the facility of the last loaded row; a null row (nothing
            // chosen) leaves the combo unchanged.
            DataRow row = new dataFormula(flp.FacName).GetSelectedItem(this, null);
            if (row != null)
            {
                // The "as string" cast yields null when the column value is not a string; setting
                // Text then marks the dialog dirty through TextChanged.
                cmbFormula.Text = row["FormulaName"] as string;
            }
        }

        private void LoadFormulaCombo()
        {
            // Clearing first keeps repeated calls from duplicating the list.
            cmbFormula.Items.Clear();
            cmbFormula.Items.AddRange(ZendeLia.ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            cmbPermitText.Items.Clear();
            cmbPermitText.Items.AddRange(ZendeLia.ReportingFormula.ReportStandardDMRPermitText);
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // Shared by all seven subscriptions; programmatic fills during LoadData are ignored
            // through IsLoadingData.
            if (!IsLoadingData)
                IsDirty = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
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
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.lblConcentration = new System.Windows.Forms.Label();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.grpbxAlternateText.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            this.grpbxCalculation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 266);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(180, 117);
            this.grpbxAlternateText.TabIndex = 5;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 8;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
            this.txtLessThanText.TabIndex = 8;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(96, 20);
            this.txtLessThan.TabIndex = 7;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 7;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(121, 20);
            this.txtNoData.TabIndex = 6;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 6;
            this.lblNoDataText.Text = "Text:";
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(11, 19);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(111, 13);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "If unused or no data...";
            // 
            // lblConcentration
            // 
            this.lblConcentration.AutoSize = true;
            this.lblConcentration.Location = new System.Drawing.Point(12, 9);
            this.lblConcentration.Name = "lblConcentration";
            this.lblConcentration.Size = new System.Drawing.Size(73, 13);
            this.lblConcentration.TabIndex = 0;
            this.lblConcentration.Text = "Concentration";
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(120, 20);
            this.txtPermit.TabIndex = 3;
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 4;
            // 
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 152);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(180, 80);
            this.grpbxPermit.TabIndex = 3;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 45);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(345, 50);
            this.grpbxCalculation.TabIndex = 1;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Avgerage";
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(314, 17);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(25, 23);
            this.btnFormula.TabIndex = 2;
            this.btnFormula.Text = "...";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // cmbFormula
            // 
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(6, 19);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(302, 21);
            this.cmbFormula.TabIndex = 1;
            // 
            // frmConcentration2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.lblConcentration);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.grpbxCalculation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration2";
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxCalculation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
