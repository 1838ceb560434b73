/*
 * Edits one report section held in an XML document: two facility/location/parameter selections,
 * subsection, MP-ID, header, units, decimal places, permit, limit and two type indexes. LoadData
 * finds the section by ItemID and fills the controls while IsLoadingData is set, so OnUpdate does
 * not mark the form dirty during the load. UpdateData writes the two FLP fields and the control
 * contents back into the section's existing child nodes. The FLP fields hold the current
 * selections and are replaced by the button handlers. Index 7 in either type combo turns on the
 * second selection box and relabels the first.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZendeLia;

namespace CyvaRix
{
	public class frmParameters : ZendeLia.baseReportDialog
	{
		#region Members
		/// <summary>
		/// First selection, written to FacName, LocName and ParName by UpdateData; LoadData, Clear
		/// and the button handler replace it whole.
		/// </summary>
		private FLP _flp1 = new FLP();
		/// <summary>
		/// Second selection, kept in the nodes ending in 2; the box shows it only while either
		/// combo is at index 7.
		/// </summary>
		private FLP _flp2 = new FLP();
		/// <summary>
		/// Base label text; cmbType_SelectedIndexChanged adds "Influent " in front of it when the
		/// second selection is in use and restores it otherwise.
		/// </summary>
		private string _strFLPLbl = "Facility:Location:Parameter:";
		#endregion

		#region Properties
		/// <summary>
		/// This property is used to specify whether this control is an anchor in the list.
		/// It can only have one anchor in the list.
		/// </summary>
		public override bool IsListAnchor
        {
			get => true;
        }
		#endregion

		#region Constructor/Destructor
		public frmParameters()
		{
			InitializeComponent();
			// Must follow InitializeComponent, since the combos exist only after it; Clear and
			// LoadData set SelectedIndex, which needs these items.
			LoadTypeCombos();

			// These selection events on the combo boxes will trigger off alll updates.
			atbFLP.TextChanged += OnUpdate;
			atbEffluentFLP.TextChanged += OnUpdate;
			txtSubsection.TextChanged += OnUpdate;
			txtMPID.TextChanged += OnUpdate;
			txtHeader.TextChanged += OnUpdate;
			txtUnits.TextChanged += OnUpdate;
			nupdnDecimal.ValueChanged += OnUpdate;
			cmbType1.TextChanged += OnUpdate;
			txtPermit.TextChanged += OnUpdate;
			cmbType2.TextChanged += OnUpdate;
			txtLimit.TextChanged += OnUpdate;

			// Both combos share one handler that checks both indexes, so either combo can turn on
			// the second selection.
			cmbType1.SelectedIndexChanged += cmbType_SelectedIndexChanged;
			cmbType2.SelectedIndexChanged += cmbType_SelectedIndexChanged;
		}
		#endregion

		#region baseReportDialog Implementation
		/// <summary>
		/// Every control is enabled when ItemID is zero or more and disabled otherwise, before the
		/// null check, so a null document still enables them.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			// Enable the controls
			foreach (Control ctl in this.Controls)
				ctl.Enabled = (ItemID >= 0);	// Setting false disables

			// If there is no data, leave everything disabled and cleared.
			if (ReportSource != null && ItemID >= 0)
			{
				// Set before any control is filled, so the change events fired while loading do
				// not set IsDirty; it is reset after the section is read.
				IsLoadingData = true;

				// Get the parameter node
				XmlNode secNode = ReportSource.SelectSingleNode(
					"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

				// XPath positions count from 1, so ItemID 2 reads Section[3]; if that section is
				// absent nothing is filled.
				if (secNode != null)
				{
					// Load the controls from the Xml config file here.
					_flp1 = new FLP(
						secNode.SelectNodeTextOrReportError("FacName"),
						secNode.SelectNodeTextOrReportError("LocName"),
						secNode.SelectNodeTextOrReportError("ParName"));
					atbFLP.Text = _flp1.ToString();

					_flp2 = new FLP(
						secNode.SelectNodeTextOrReportError("FacName2"),
						secNode.SelectNodeTextOrReportError("LocName2"),
						secNode.SelectNodeTextOrReportError("ParName2"));
					atbEffluentFLP.Text = _flp2.ToString();

					txtSubsection.Text = secNode.SelectNodeTextOrReportError("Subsection");
					txtMPID.Text = secNode.SelectNodeTextOrReportError("MPID");

					txtHeader.Text = secNode.SelectNodeTextOrReportError("Header");
					txtUnits.Text = secNode.SelectNodeTextOrReportError("Units");
					// A missing or non-numeric Decimal gives 0, for example "abc" becomes 0 and
					// "3" becomes 3; the up-down allows only 0 to 10, and NumericUpDown throws on
					// a value outside its range.
					if (Int32.TryParse(secNode.SelectNodeTextOrReportError("Decimal"), out int lResult))
						nupdnDecimal.Value = (decimal)lResult;
					else
						nupdnDecimal.Value = 0;
					txtPermit.Text = secNode.SelectNodeTextOrReportError("Permit");

					txtLimit.Text = secNode.SelectNodeTextOrReportError("Limit");
					// Negative numbers fall back to index 0, so "-2" selects the first item; a
					// number past the item count is rejected by ComboBox with an exception.
					if (Int32.TryParse(secNode.SelectNodeTextOrReportError("Type1"), out lResult))
						cmbType1.SelectedIndex = (lResult < 0) ? 0 : lResult;
					else
						cmbType1.SelectedIndex = 0;
					if (Int32.TryParse(secNode.SelectNodeTextOrReportError("Type2"), out lResult))
						cmbType2.SelectedIndex = (lResult < 0) ? 0 : lResult;
					else
						cmbType2.SelectedIndex = 0;

					// The enable loop above turned this box on, so it is set again from the loaded
					// types; the change handler does not run when an index is set to the value it
					// already has.
					atbEffluentFLP.Enabled = ((cmbType1.SelectedIndex == 7) || (cmbType2.SelectedIndex == 7));
				}

				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only existing child nodes are overwritten; a missing node is skipped, not created. The
		/// given document is returned, null included.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			// Write the data to the Xml resource file if supplied and return it
			if (ReportSource != null && ItemID >= 0)
			{
				XmlNode secNode = ReportSource.SelectSingleNode(
					"CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");

				if (secNode != null)
				{
					// Get the result fields and fill in the content from the controls
					XmlNode resNode = secNode.SelectSingleNode("FacName");
					if (resNode != null)
						resNode.InnerText = _flp1.FacName;

					resNode = secNode.SelectSingleNode("LocName");
					if (resNode != null)
						resNode.InnerText = _flp1.LocName;

					resNode = secNode.SelectSingleNode("ParName");
					if (resNode != null)
						resNode.InnerText = _flp1.ParName;

					resNode = secNode.SelectSingleNode("FacName2");
					if (resNode != null)
						resNode.InnerText = _flp2.FacName;

					resNode = secNode.SelectSingleNode("LocName2");
					if (resNode != null)
						resNode.InnerText = _flp2.LocName;

					resNode = secNode.SelectSingleNode("ParName2");
					if (resNode != null)
						resNode.InnerText = _flp2.ParName;

					resNode = secNode.SelectSingleNode("Subsection");
					if (resNode != null)
						resNode.InnerText = txtSubsection.Text;

					resNode = secNode.SelectSingleNode("MPID");
					if (resNode != null)
						resNode.InnerText = txtMPID.Text;

					resNode = secNode.SelectSingleNode("Header");
					if (resNode != null)
						resNode.InnerText = txtHeader.Text;

					resNode = secNode.SelectSingleNode("Units");
					if (resNode != null)
						resNode.InnerText = txtUnits.Text;

					resNode = secNode.SelectSingleNode("Decimal");
					// LoadData reads this back with Int32.TryParse, so a whole value such as "2"
					// round-trips.
					if (resNode != null)
						resNode.InnerText = nupdnDecimal.Value.ToString();

					resNode = secNode.SelectSingleNode("Permit");
					if (resNode != null)
						resNode.InnerText = txtPermit.Text;

					resNode = secNode.SelectSingleNode("Limit");
					if (resNode != null)
						resNode.InnerText = txtLimit.Text;

					resNode = secNode.SelectSingleNode("Type1");
					// The index is stored, not the item text, so it refers to positions in
					// AvgTypeText.
					if (resNode != null)
						resNode.InnerText = cmbType1.SelectedIndex.ToString();

					resNode = secNode.SelectSingleNode("Type2");
					if (resNode != null)
						resNode.InnerText = cmbType2.SelectedIndex.ToString();
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// The change events fire here as well, so OnUpdate sets IsDirty unless IsLoadingData is
		/// true.
		/// </summary>
		public override void Clear()
		{
			// Clear all controls to visually identify an error.
			_flp1 = new FLP();
			_flp2 = new FLP();
			atbFLP.Text = null;
			atbEffluentFLP.Text = null;
			txtSubsection.Text = null;
			txtMPID.Text = null;
			txtHeader.Text = null;
			txtUnits.Text = null;
			nupdnDecimal.Value = 0;
			cmbType1.SelectedIndex = 0;
			txtPermit.Text = null;
			cmbType2.SelectedIndex = 0;
			txtLimit.Text = null;
		}
		#endregion

		#region Event Handlers
		private void atbFLP_OnButtonClick(object sender, EventArgs e)
		{
			// A null result leaves the selection and every field as they were.
			FLP flp = base.GetFLP(_flp1, false, true);
			if (flp != null)
			{
				_flp1 = flp;
				atbFLP.Text = _flp1.ToString();

				// Auto fill
				txtHeader.Text = _flp1.ParName;
				
				// Header, units and decimal places are overwritten on every selection, replacing
				// typed values, and the change events mark the form dirty.
				txtUnits.Text = _flp1.Units;
				nupdnDecimal.Value = _flp1.Decimal;
			}
		}

		private void atbEffluentFLP_OnButtonClick(object sender, EventArgs e)
		{
			FLP flp = base.GetFLP(_flp2, false, true);
			if (flp != null)
			{
				_flp2 = flp;
				atbEffluentFLP.Text = _flp2.ToString();
			}
		}

		private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Either combo at index 7 is enough; both are checked on every change.
			if ((cmbType1.SelectedIndex == 7) || (cmbType2.SelectedIndex == 7))
			{
				lblFLP.Text = "Influent " + _strFLPLbl;
				atbEffluentFLP.Enabled = true;
				atbEffluentFLP.Text = _flp2.ToString();
			}
			else
			{
				lblFLP.Text = _strFLPLbl;
				atbEffluentFLP.Enabled = false;
				// Only the text is cleared; _flp2 is kept, so returning to index 7 shows it again
				// and UpdateData still writes it.
				atbEffluentFLP.Text = "";
			}
		}
		#endregion

		#region Local Methods
		/// <summary>
		/// Both combos get the same list, so a stored Type1 or Type2 number is a position in
		/// AvgTypeText.
		/// </summary>
		private void LoadTypeCombos()
		{
			cmbType1.Items.Clear();
			cmbType1.Items.AddRange(rptBellanex_PlantMonReport.AvgTypeText);
			cmbType2.Items.Clear();
			cmbType2.Items.AddRange(rptBellanex_PlantMonReport.AvgTypeText);
		}
		#endregion

		#region Utilities
		// Utility event handlers.
		private void OnUpdate(object sender, EventArgs e)
		{
			// Any edit outside a load marks the form dirty; the flag is never cleared here.
			if (!IsLoadingData)
				this.IsDirty = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblFLP;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblType1;
		private ZendeLia.ZendeLiaTextBox atbFLP;
		private System.Windows.Forms.ComboBox cmbType1;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
		private ZendeLia.ZendeLiaTextBox atbEffluentFLP;
		private System.Windows.Forms.Label lblEffluentFLP;
		private System.Windows.Forms.ComboBox cmbType2;
		private System.Windows.Forms.Label lblType2;
		private System.Windows.Forms.TextBox txtUnits;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.TextBox txtSubsection;
		private System.Windows.Forms.Label lblSubsection;
		private System.Windows.Forms.TextBox txtPermit;
		private System.Windows.Forms.Label lblPermit;
		private System.Windows.Forms.TextBox txtLimit;
		private System.Windows.Forms.Label lblLimit;
		private System.Windows.Forms.TextBox txtMPID;
		private System.Windows.Forms.Label lblMPID;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblFLP = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblDecimal = new System.Windows.Forms.Label();
			this.lblType1 = new System.Windows.Forms.Label();
			this.atbFLP = new ZendeLia.ZendeLiaTextBox();
			this.cmbType1 = new System.Windows.Forms.ComboBox();
			this.txtHeader = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.atbEffluentFLP = new ZendeLia.ZendeLiaTextBox();
			this.lblEffluentFLP = new System.Windows.Forms.Label();
			this.cmbType2 = new System.Windows.Forms.ComboBox();
			this.lblType2 = new System.Windows.Forms.Label();
			this.txtUnits = new System.Windows.Forms.TextBox();
			this.lblUnits = new System.Windows.Forms.Label();
			this.txtSubsection = new System.Windows.Forms.TextBox();
			this.lblSubsection = new System.Windows.Forms.Label();
			this.txtPermit = new System.Windows.Forms.TextBox();
			this.lblPermit = new System.Windows.Forms.Label();
			this.txtLimit = new System.Windows.Forms.TextBox();
			this.lblLimit = new System.Windows.Forms.Label();
			this.txtMPID = new System.Windows.Forms.TextBox();
			this.lblMPID = new System.Windows.Forms.Label();
			this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(12, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(60, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Parameters";
			// 
			// lblFLP
			// 
			this.lblFLP.AutoSize = true;
			this.lblFLP.Location = new System.Drawing.Point(12, 42);
			this.lblFLP.Name = "lblFLP";
			this.lblFLP.Size = new System.Drawing.Size(137, 13);
			this.lblFLP.TabIndex = 1;
			this.lblFLP.Text = "Facility:Location:Parameter:";
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 221);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(45, 13);
			this.lblHeader.TabIndex = 5;
			this.lblHeader.Text = "Header:";
			// 
			// lblDecimal
			// 
			this.lblDecimal.AutoSize = true;
			this.lblDecimal.Location = new System.Drawing.Point(12, 313);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 7;
			this.lblDecimal.Text = "Decimal:";
			// 
			// lblType1
			// 
			this.lblType1.AutoSize = true;
			this.lblType1.Location = new System.Drawing.Point(12, 349);
			this.lblType1.Name = "lblType1";
			this.lblType1.Size = new System.Drawing.Size(34, 13);
			this.lblType1.TabIndex = 8;
			this.lblType1.Text = "Type:";
			// 
			// atbFLP
			// 
			this.atbFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbFLP.Location = new System.Drawing.Point(15, 58);
			this.atbFLP.Name = "atbFLP";
			this.atbFLP.ReadOnly = true;
			this.atbFLP.Size = new System.Drawing.Size(308, 20);
			this.atbFLP.TabIndex = 1;
			this.atbFLP.OnButtonClick += new System.EventHandler(this.atbFLP_OnButtonClick);
			// 
			// cmbType1
			// 
			this.cmbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType1.FormattingEnabled = true;
			this.cmbType1.Location = new System.Drawing.Point(81, 346);
			this.cmbType1.Name = "cmbType1";
			this.cmbType1.Size = new System.Drawing.Size(122, 21);
			this.cmbType1.TabIndex = 8;
			// 
			// txtHeader
			// 
			this.txtHeader.AcceptsReturn = true;
			this.txtHeader.Location = new System.Drawing.Point(81, 218);
			this.txtHeader.MaxLines = 3;
			this.txtHeader.Multiline = true;
			this.txtHeader.Name = "txtHeader";
			this.txtHeader.Size = new System.Drawing.Size(175, 50);
			this.txtHeader.TabIndex = 5;
			// 
			// atbEffluentFLP
			// 
			this.atbEffluentFLP.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbEffluentFLP.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.atbEffluentFLP.Location = new System.Drawing.Point(15, 107);
			this.atbEffluentFLP.Name = "atbEffluentFLP";
			this.atbEffluentFLP.ReadOnly = true;
			this.atbEffluentFLP.Size = new System.Drawing.Size(308, 20);
			this.atbEffluentFLP.TabIndex = 2;
			this.atbEffluentFLP.OnButtonClick += new System.EventHandler(this.atbEffluentFLP_OnButtonClick);
			// 
			// lblEffluentFLP
			// 
			this.lblEffluentFLP.AutoSize = true;
			this.lblEffluentFLP.Location = new System.Drawing.Point(12, 91);
			this.lblEffluentFLP.Name = "lblEffluentFLP";
			this.lblEffluentFLP.Size = new System.Drawing.Size(179, 13);
			this.lblEffluentFLP.TabIndex = 2;
			this.lblEffluentFLP.Text = "Effluent  Facility:Location:Parameter:";
			// 
			// cmbType2
			// 
			this.cmbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType2.FormattingEnabled = true;
			this.cmbType2.Location = new System.Drawing.Point(81, 414);
			this.cmbType2.Name = "cmbType2";
			this.cmbType2.Size = new System.Drawing.Size(122, 21);
			this.cmbType2.TabIndex = 10;
			// 
			// lblType2
			// 
			this.lblType2.AutoSize = true;
			this.lblType2.Location = new System.Drawing.Point(12, 417);
			this.lblType2.Name = "lblType2";
			this.lblType2.Size = new System.Drawing.Size(34, 13);
			this.lblType2.TabIndex = 10;
			this.lblType2.Text = "Type:";
			// 
			// txtUnits
			// 
			this.txtUnits.Location = new System.Drawing.Point(81, 279);
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(100, 20);
			this.txtUnits.TabIndex = 6;
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(12, 282);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(34, 13);
			this.lblUnits.TabIndex = 6;
			this.lblUnits.Text = "Units:";
			// 
			// txtSubsection
			// 
			this.txtSubsection.Location = new System.Drawing.Point(81, 156);
			this.txtSubsection.Name = "txtSubsection";
			this.txtSubsection.Size = new System.Drawing.Size(125, 20);
			this.txtSubsection.TabIndex = 3;
			// 
			// lblSubsection
			// 
			this.lblSubsection.AutoSize = true;
			this.lblSubsection.Location = new System.Drawing.Point(12, 159);
			this.lblSubsection.Name = "lblSubsection";
			this.lblSubsection.Size = new System.Drawing.Size(63, 13);
			this.lblSubsection.TabIndex = 3;
			this.lblSubsection.Text = "Subsection:";
			// 
			// txtPermit
			// 
			this.txtPermit.Location = new System.Drawing.Point(81, 378);
			this.txtPermit.Name = "txtPermit";
			this.txtPermit.Size = new System.Drawing.Size(100, 20);
			this.txtPermit.TabIndex = 9;
			// 
			// lblPermit
			// 
			this.lblPermit.AutoSize = true;
			this.lblPermit.Location = new System.Drawing.Point(12, 378);
			this.lblPermit.Name = "lblPermit";
			this.lblPermit.Size = new System.Drawing.Size(39, 13);
			this.lblPermit.TabIndex = 9;
			this.lblPermit.Text = "Permit:";
			// 
			// txtLimit
			// 
			this.txtLimit.Location = new System.Drawing.Point(81, 446);
			this.txtLimit.Name = "txtLimit";
			this.txtLimit.Size = new System.Drawing.Size(100, 20);
			this.txtLimit.TabIndex = 11;
			// 
			// lblLimit
			// 
			this.lblLimit.AutoSize = true;
			this.lblLimit.Location = new System.Drawing.Point(12, 449);
			this.lblLimit.Name = "lblLimit";
			this.lblLimit.Size = new System.Drawing.Size(31, 13);
			this.lblLimit.TabIndex = 11;
			this.lblLimit.Text = "Limit:";
			// 
			// txtMPID
			// 
			this.txtMPID.Location = new System.Drawing.Point(81, 187);
			this.txtMPID.Name = "txtMPID";
			this.txtMPID.Size = new System.Drawing.Size(75, 20);
			this.txtMPID.TabIndex = 4;
			// 
			// lblMPID
			// 
			this.lblMPID.AutoSize = true;
			this.lblMPID.Location = new System.Drawing.Point(12, 190);
			this.lblMPID.Name = "lblMPID";
			this.lblMPID.Size = new System.Drawing.Size(40, 13);
			this.lblMPID.TabIndex = 4;
			this.lblMPID.Text = "MP-ID:";
			// 
			// nupdnDecimal
			// 
			this.nupdnDecimal.Location = new System.Drawing.Point(81, 313);
			this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nupdnDecimal.Name = "nupdnDecimal";
			this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
			this.nupdnDecimal.TabIndex = 7;
			// 
			// frmParameters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.nupdnDecimal);
			this.Controls.Add(this.txtMPID);
			this.Controls.Add(this.lblMPID);
			this.Controls.Add(this.txtLimit);
			this.Controls.Add(this.lblLimit);
			this.Controls.Add(this.txtPermit);
			this.Controls.Add(this.lblPermit);
			this.Controls.Add(this.txtSubsection);
			this.Controls.Add(this.lblSubsection);
			this.Controls.Add(this.txtUnits);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.cmbType2);
			this.Controls.Add(this.lblType2);
			this.Controls.Add(this.atbEffluentFLP);
			this.Controls.Add(this.lblEffluentFLP);
			this.Controls.Add(this.txtHeader);
			this.Controls.Add(this.cmbType1);
			this.Controls.Add(this.atbFLP);
			this.Controls.Add(this.lblType1);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblFLP);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmParameters";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmLimits";
			((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
