/*
 * Edits the Concentration1 settings of one numbered section in a report XML document: the formula,
 * the permit value and text, and alternate texts for no data and less-than values. LoadData
 * selects the section by zero-based ItemID, shows its facility, location and parameter through the
 * FLP kept in flp, and copies the Concentration1 children into the controls. UpdateData writes the
 * controls back into those same children. The formula button opens a lookup by flp.FacName, so it
 * follows whichever section LoadData last read. Edits set IsDirty through OnUpdate, which ignores
 * changes made while IsLoadingData is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	public class frmConcentration1 : ZendeLia.baseReportDialog
	{
		#region . public properties .		
		public override bool IsListAnchor { get { return true; } }
		#endregion

		/// <summary>
		/// Starts as a default FLP and is replaced on each LoadData that finds its section;
		/// btnFormula_Click reads its FacName.
		/// </summary>
		private FLP flp = new FLP();

		#region . public methods .

		public frmConcentration1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//load the combos
			this.LoadFormulaCombo();
			// The combos are filled before the change handlers are attached below, so filling them
			// cannot reach OnUpdate.
			this.LoadPermitTextCombo();

			// cmbFormula reaches OnUpdate both on a committed list choice and on text changes;
			// both only set the flag, so a double call is harmless.
			this.cmbFormula.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
			this.cmbFormula.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtPermit.TextChanged += new System.EventHandler(this.OnUpdate);
			this.cmbPermitText.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtNoData.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLessThan.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLessThanText.TextChanged += new System.EventHandler(this.OnUpdate);
		}

		#endregion

		#region . event handlers .

		#endregion

		#region . CyvaRix.IReportDialog public interface .

		/// <summary>
		/// A negative ItemID disables every control and loads nothing, so the previous values
		/// remain displayed.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			//set the enabled state
			foreach (Control c in this.Controls)
				c.Enabled = (ItemID >= 0);

			//Check if we can load
			if (ReportSource != null && ItemID >= 0)
			{
				//Set the flag indicating its okay to load the data
				this.IsLoadingData = true;

				//Display the item id
				this.lblConcentration.Text = String.Format("Concentration 1, Row {0}", ItemID + 1);

				//Change the itemid to the section id
				XmlNode node = null;

                // XPath positions start at 1, so ItemID 0 selects Section[1], matching the "Row 1"
                // shown in the label.
                node = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

				//Check for null
				if (node != null)
				{
                    String fac = node.SelectNodeTextOrReportError("FacName");
                    String loc = node.SelectNodeTextOrReportError("LocName");
                    String par = node.SelectNodeTextOrReportError("ParName");

                    // flp is rebuilt before Concentration1 is read, so the read-only location box
                    // and the formula lookup follow the section even when Concentration1 is
                    // missing.
                    flp = new FLP(fac, loc, par);

                    this.txtLocationParameter.Text = flp.ToString();

					//Load the data from the xml
					node = node.SelectSingleNode(@"Concentration1");

                    // Without a Concentration1 element, the six edit fields keep the values from
                    // the previously loaded section.
                    if (node != null)
                    {
                        this.cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
                        this.txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
                        this.cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
                        this.txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
                        this.txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
                    }
				}

				//Reset the flag indicating its okay to load the data
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only children that already exist are written. A missing Concentration1 element or a
		/// missing child is skipped rather than created, so that field is not saved. A null
		/// document or a negative ItemID returns the document untouched.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null && ItemID >= 0)
			{
				//Look for this node
				XmlNode node = ReportSource.SelectSingleNode(@"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration1");

				//Check for null
				if (node != null)
				{
                    XmlNode child = node.SelectSingleNode("Formula");
                    if (child != null)
                        child.InnerText = this.cmbFormula.Text;

                    child = node.SelectSingleNode("Permit");
                    if (child != null)
                        child.InnerText = this.txtPermit.Text;

                    child = node.SelectSingleNode("PermitText");
                    if (child != null)
                        child.InnerText = this.cmbPermitText.Text;

                    child = node.SelectSingleNode("NoDataText");
                    if (child != null)
                        child.InnerText = this.txtNoData.Text;

                    child = node.SelectSingleNode("LessThan");
                    if (child != null)
                        child.InnerText = this.txtLessThan.Text;

                    child = node.SelectSingleNode("LessThanText");
                    if (child != null)
                        child.InnerText = this.txtLessThanText.Text;
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// Resets only the six editable fields; txtLocationParameter and flp keep the last
		/// section's values.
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

		#endregion

		#region . private methods .
		/// <summary>
		/// The lookup is scoped by the loaded section's facility. A null row leaves the formula
		/// unchanged. A non-string column value yields null through the cast and clears the combo
		/// text. Setting the text raises TextChanged, which marks the form dirty.
		/// </summary>
		private void btnFormula_Click(object sender, System.EventArgs e)
		{
			//Call the datalayer functions
            dataBaseClass dataLayer = new dataFormula(flp.FacName);

            DataRow r = dataLayer.GetSelectedItem(this, null);

			//Check to see it isn't null
			if (r != null)
				this.cmbFormula.Text = r["FormulaName"] as string;
		}

		/// <summary>
		/// The combo still accepts typed text, so LoadData and the lookup button can set a name
		/// that is not in this list.
		/// </summary>
		private void LoadFormulaCombo()
		{
			//Clear the list
			this.cmbFormula.Items.Clear();

			//Add the formula names
			this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
		}
		
		private void LoadPermitTextCombo()
		{
			//Clear the list
			this.cmbPermitText.Items.Clear();

			//Add the permit texts
            this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
		}

		/// <summary>
		/// Shared by every editable control; IsLoadingData is true only inside LoadData, so only
		/// user edits, the lookup button and Clear can set IsDirty.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			//Check to see if this isn't loading data
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}
		#endregion
		#region . designer generated code .

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// components is never assigned in InitializeComponent, so it stays null and this
				// check skips the call.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region . ignore . Windows Form Designer generated code .

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblConcentration;
		private System.Windows.Forms.TextBox txtLocationParameter;
		private System.Windows.Forms.GroupBox grpbxCalculation;
		private System.Windows.Forms.GroupBox grpbxPermit;
		private System.Windows.Forms.ComboBox cmbPermitText;
		private System.Windows.Forms.TextBox txtPermit;
		private System.Windows.Forms.GroupBox grpbxAlternateText;
		private System.Windows.Forms.Label lblLessThanText;
		private System.Windows.Forms.TextBox txtLessThanText;
		private System.Windows.Forms.TextBox txtLessThan;
		private System.Windows.Forms.Label lblLessThan;
		private System.Windows.Forms.TextBox txtNoData;
		private System.Windows.Forms.Label lblNoDataText;
		private System.Windows.Forms.Label lblNoData;
		private System.Windows.Forms.Button btnFormula;
		private System.Windows.Forms.ComboBox cmbFormula;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
            this.lblConcentration = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            this.SuspendLayout();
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
            this.grpbxCalculation.Text = "Minimum";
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
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 4;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(120, 20);
            this.txtPermit.TabIndex = 3;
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
            // frmConcentration1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblConcentration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
