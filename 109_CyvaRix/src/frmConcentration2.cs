/*
 * Edits the Concentration2 settings of one section row in a report XML document. LoadData reads
 * the row's facility, location and parameter names and its Concentration2 child elements into the
 * controls. UpdateData writes the control text back into that same child element, and Clear blanks
 * the controls. Every edit control routes to OnUpdate, which sets IsDirty. While LoadData fills
 * the controls it holds IsLoadingData true, so its own writes are not counted as user edits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
namespace CyvaRix
{
	/// <summary>
	/// Summary description for frmConcentration2.
	/// </summary>
	public class frmConcentration2 : ZendeLia.baseReportDialog
	{
		#region Member Variables
		private System.ComponentModel.IContainer components;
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
		#endregion 
		#region Public Constructor
		/// <summary>
		/// Both combo lists are filled before any change handler is attached. After that, every
		/// editable control reports to OnUpdate.
		/// </summary>
		public frmConcentration2()
		{
			// This call is required by the Windows Form Designer.
			
			InitializeComponent();
			
			LoadFormulaCombo();
			LoadPermitTextCombo();

			// The formula combo is watched for both a committed list pick and typed text, because
			// either one changes what UpdateData will save.
			cmbFormula.SelectionChangeCommitted += new EventHandler(OnUpdate);
			cmbFormula.TextChanged += new EventHandler(OnUpdate);
			txtPermit.TextChanged += new EventHandler(OnUpdate);
			cmbPermitText.TextChanged += new EventHandler(OnUpdate);
			txtNoData.TextChanged += new EventHandler(OnUpdate);
			txtLessThan.TextChanged += new EventHandler(OnUpdate);
			txtLessThanText.TextChanged += new EventHandler(OnUpdate);
		}
		#endregion 
		#region Public Properties
		public override bool IsListAnchor
		{
			get { return true; }
		}
		/// <summary>
		/// Holds the names read from the current section. btnFormula_Click takes FacName from here.
		/// Until LoadData finds a section, this is a default-constructed FLP.
		/// </summary>
		FLP flp = new FLP();
		#endregion 
		#region Base Class Overrides
		/// <summary>
		/// A negative ItemID disables every top-level control and loads nothing. A null document
		/// leaves the controls enabled or disabled by ItemID but unfilled.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// Disable the controls if we're in the Report Header
			foreach (Control ctl in this.Controls)
				ctl.Enabled = (ItemID >= 0);
			if (ReportSource != null && ItemID >= 0)
			{
				// Set the Busy Flag so events will ignore cascading actions.
				this.IsLoadingData = true;
				// Change the title based on which element is selected.
				this.lblConcentration.Text = string.Format("Concentration 2, Row {0}", (ItemID + 1)); 
				// This is the SectionNode
				XmlNode node = null;
				// XPath positions start at 1, so the item index is shifted by one: ItemID 0
				// selects Section[1], and the title then reads "Row 1".
				node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]"); 
				if (node != null)
				{
					this.flp = new FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
					this.txtLocationParameter.Text = this.flp.ToString();
					// If the row has no Concentration2 element, the edit controls keep whatever
					// text they held before this call.
					node = node.SelectSingleNode("Concentration2");
					if (node != null)
					{
						cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");
						txtPermit.Text = node.SelectNodeTextOrReportError("Permit");
						cmbPermitText.Text = node.SelectNodeTextOrReportError("PermitText");
						txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");
						txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
						txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");
					}
				}
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only child elements that already exist are overwritten, and missing ones are not
		/// created. The same document instance is returned.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null && ItemID >= 0)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration2");
				if (node != null)
				{
					XmlNode child = node.SelectSingleNode("Formula");
					if (child != null) child.InnerText = cmbFormula.Text;
					child = node.SelectSingleNode("Permit");
					if (child != null) child.InnerText =  txtPermit.Text;
					child = node.SelectSingleNode("PermitText");
					if (child != null) child.InnerText = cmbPermitText.Text;
					child = node.SelectSingleNode("NoDataText");
					if (child != null) child.InnerText = txtNoData.Text;
					child = node.SelectSingleNode("LessThan");
					if (child != null) child.InnerText = txtLessThan.Text;
					child = node.SelectSingleNode("LessThanText");
					if (child != null) child.InnerText = txtLessThanText.Text;
				}
			}
			return ReportSource;
		}
	
		/// <summary>
		/// IsLoadingData is not set here, so any control whose text actually changes goes through
		/// OnUpdate and marks the form dirty. flp is left as it was.
		/// </summary>
		public override void Clear()
		{
			txtLocationParameter.Text = null;
			cmbFormula.Text = null;
			txtPermit.Text = null;
			cmbPermitText.Text = null;
			txtNoData.Text = null;
			txtLessThan.Text = null;
			txtLessThanText.Text = null;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// GetSelectedItem is given this form and returns a row or null. On null the combo is left
		/// unchanged. Setting the text fires TextChanged, which marks the form dirty.
		/// </summary>
		private void btnFormula_Click(object sender, System.EventArgs e)
		{
			DataRow item = new ZendeLia.dataFormula(this.flp.FacName).GetSelectedItem(this); 
			if (item != null)
				cmbFormula.Text = item["FormulaName"] as string;
		}

		/// <summary>
		/// The combo text stays editable, so a loaded or typed formula name need not appear in this
		/// list.
		/// </summary>
		private void LoadFormulaCombo()
		{
			cmbFormula.Items.Clear();
			cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
		}
		private void LoadPermitTextCombo()
		{
			cmbPermitText.Items.Clear();
			cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
		}

		/// <summary>
		/// Edits count only outside a load, so filling controls from XML never marks the form
		/// dirty.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
		#endregion 
		#region Windows Form Generated Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it can still be null here.
			if( disposing && components != null)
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
			this.grpbxAlternateText.Location = new System.Drawing.Point(15, 222);
			this.grpbxAlternateText.Name = "grpbxAlternateText";
			this.grpbxAlternateText.Size = new System.Drawing.Size(180, 120);
			this.grpbxAlternateText.TabIndex = 4;
			this.grpbxAlternateText.TabStop = false;
			this.grpbxAlternateText.Text = "Alternate Text";
			// 
			// lblLessThanText
			// 
			this.lblLessThanText.AutoSize = true;
			this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
			this.lblLessThanText.Name = "lblLessThanText";
			this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
			this.lblLessThanText.TabIndex = 6;
			this.lblLessThanText.Text = "Text:";
			// 
			// txtLessThanText
			// 
			this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
			this.txtLessThanText.Name = "txtLessThanText";
			this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
			this.txtLessThanText.TabIndex = 5;
			// 
			// txtLessThan
			// 
			this.txtLessThan.Location = new System.Drawing.Point(78, 61);
			this.txtLessThan.Name = "txtLessThan";
			this.txtLessThan.Size = new System.Drawing.Size(96, 20);
			this.txtLessThan.TabIndex = 4;
			// 
			// lblLessThan
			// 
			this.lblLessThan.AutoSize = true;
			this.lblLessThan.Location = new System.Drawing.Point(11, 64);
			this.lblLessThan.Name = "lblLessThan";
			this.lblLessThan.Size = new System.Drawing.Size(61, 13);
			this.lblLessThan.TabIndex = 3;
			this.lblLessThan.Text = "If less than:";
			// 
			// txtNoData
			// 
			this.txtNoData.Location = new System.Drawing.Point(53, 35);
			this.txtNoData.Name = "txtNoData";
			this.txtNoData.Size = new System.Drawing.Size(121, 20);
			this.txtNoData.TabIndex = 2;
			// 
			// lblNoDataText
			// 
			this.lblNoDataText.AutoSize = true;
			this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
			this.lblNoDataText.Name = "lblNoDataText";
			this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
			this.lblNoDataText.TabIndex = 1;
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
			this.txtPermit.TabIndex = 0;
			// 
			// cmbPermitText
			// 
			this.cmbPermitText.FormattingEnabled = true;
			this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
			this.cmbPermitText.Name = "cmbPermitText";
			this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
			this.cmbPermitText.TabIndex = 1;
			// 
			// grpbxPermit
			// 
			this.grpbxPermit.Controls.Add(this.cmbPermitText);
			this.grpbxPermit.Controls.Add(this.txtPermit);
			this.grpbxPermit.Location = new System.Drawing.Point(15, 136);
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
			this.txtLocationParameter.TabIndex = 1;
			this.txtLocationParameter.TabStop = false;
			// 
			// grpbxCalculation
			// 
			this.grpbxCalculation.Controls.Add(this.btnFormula);
			this.grpbxCalculation.Controls.Add(this.cmbFormula);
			this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
			this.grpbxCalculation.Name = "grpbxCalculation";
			this.grpbxCalculation.Size = new System.Drawing.Size(345, 50);
			this.grpbxCalculation.TabIndex = 2;
			this.grpbxCalculation.TabStop = false;
			this.grpbxCalculation.Text = "Calculation";
			// 
			// btnFormula
			// 
			this.btnFormula.Location = new System.Drawing.Point(314, 17);
			this.btnFormula.Name = "btnFormula";
			this.btnFormula.Size = new System.Drawing.Size(25, 23);
			this.btnFormula.TabIndex = 1;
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
			this.cmbFormula.TabIndex = 0;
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
		#endregion 
	}
}
