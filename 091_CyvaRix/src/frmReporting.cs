using ZendeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
namespace CyvaRix
{
	public class frmReporting : baseReportDialog
	{

		#region Constructors

		public frmReporting()
			: base()
		{
			//This method must remain unchanged.
			//Any changes should be placed either before or after this method
			InitializeComponent();

			// add form specific calls at this point:
			// initialize combos, set properties, add event handlers, etc.

			this.LoadFormNODICombo();
			this.LoadMonthsCombo();

			// Both events are hooked so that changes made from the list and changes typed as text
			// both mark the report dirty.
			this.cmbFormNODI.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
			this.cmbFormNODI.TextChanged += new System.EventHandler(this.OnUpdate);
			this.cmbMonths.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
			this.cmbMonths.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtNameTitleOfficer.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtAreaCode.TextChanged += new System.EventHandler(this.OnUpdate);
			this.txtPhoneNumber.TextChanged += new System.EventHandler(this.OnUpdate);
		}
		#endregion

		#region Loader/Unloader methods

		// LoadData returns data to the form from the xml in the database.
		// This form specific method overrides LoadData in baseReportDialog
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// indicate that data is loading and prevent the run of OnUpdate events
				this.IsLoadingData = true;

				// load the form from the xml file header values
				
				XmlNode Origin = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				if (Origin != null)
				{
					string _formNODI = Origin.SelectNodeTextOrReportError("FormNODICode");
					// Reset first so a stored code that matches no item leaves nothing selected
					// rather than the previous report's choice.
					this.cmbFormNODI.SelectedItem = null;
					foreach (object item in this.cmbFormNODI.Items)
					{
						// Selects the first item whose text begins with the stored code, because
						// items show the code followed by a description. An empty stored code
						// matches the first item, so it is selected.
						if (item.ToString().StartsWith(_formNODI))
						{
							this.cmbFormNODI.SelectedItem = item;
							break;
						}
					}
					_formNODI = Origin.SelectNodeTextOrReportError("Months");
					// Months is an editable combo, so a stored value outside the list is kept as
					// typed text instead of being lost.
					if (this.cmbMonths.Items.Contains(_formNODI))
						this.cmbMonths.SelectedItem = _formNODI;
					else
					{
						this.cmbMonths.SelectedItem = null;
						this.cmbMonths.Text = _formNODI;
					}

					this.txtNameTitleOfficer.Text = Origin.SelectNodeTextOrReportError("NameTitleOfficer");
					this.txtAreaCode.Text = Origin.SelectNodeTextOrReportError("AreaCode");
					this.txtPhoneNumber.Text = Origin.SelectNodeTextOrReportError("Telephone");
				}
				// indicate that data is finished loading and reset the OnUpdate events
				this.IsLoadingData = false;
			}
		}

		// UpdateData writes data from the form back to the XML file.
		// This form specific method overrides UpdateData in baseReportDialog
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// write the form to the xml file header values

				XmlNode Origin = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				// Nodes missing from the XML are skipped, not created, so a field can only be
				// saved if the report already holds its node.
				if (Origin != null)
				{
					XmlNode node = Origin.SelectSingleNode("FormNODICode");
					if (node != null)
						node.InnerText = (this.cmbFormNODI.SelectedIndex > 0) ? this.cmbFormNODI.Text.Substring(0,1) : null;
					node = Origin.SelectSingleNode("Months");
					if (node != null)
						node.InnerText = this.cmbMonths.Text;
					node = Origin.SelectSingleNode("NameTitleOfficer");
					if (node != null)
						node.InnerText = this.txtNameTitleOfficer.Text;
					node = Origin.SelectSingleNode("AreaCode");
					if (node != null)
						node.InnerText = this.txtAreaCode.Text;
					node = Origin.SelectSingleNode("Telephone");
					if (node != null)
						node.InnerText = this.txtPhoneNumber.Text;
				}
			}

			return ReportSource;
		}

		// Clear empties the form prior to it being populated. 
		// This form specific method overrides Clear in baseReportDialog
		public override void Clear()
		{
			// Index 0 of each combo is the blank entry, so both lists must be loaded before Clear
			// is called, or setting the index throws.
			this.cmbFormNODI.SelectedIndex = 0;
			this.cmbMonths.SelectedIndex = 0;
			this.txtNameTitleOfficer.Text = null;
			this.txtAreaCode.Text = null;
			this.txtPhoneNumber.Text = null;
		}

		#endregion

		#region Form Specific Non-Interface Methods

		/// <summary>
		/// Loads values into the Form NODI Code combo box with the NODI codes supported by NetDMR
		/// </summary>
		private void LoadFormNODICombo()
		{
			this.cmbFormNODI.Items.Clear();
			this.cmbFormNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
		}

		/// <summary>
		/// Loads values into the Months combo box
		/// </summary>
		private void LoadMonthsCombo()
		{
			this.cmbMonths.Items.Clear();
			this.cmbMonths.Items.AddRange(new object[]
			{
				" ",
				"1",
				"2",
				"3",
				"6",
				"12"
			});
		}

		/// <summary>
		/// Fires when any value on the form is changed by the user and marks the document dirty
		/// unless data is being loaded.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Edits made while IsLoadingData is set are ignored; only user changes after loading
			// count.
			if (!this.IsLoadingData)
				this.IsDirty = true;
		}

		#endregion

		#region Dispose and InitializeComponent

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.lblReporting = new System.Windows.Forms.Label();
			this.lblFormNODI = new System.Windows.Forms.Label();
			this.cmbFormNODI = new System.Windows.Forms.ComboBox();
			this.lblMonths = new System.Windows.Forms.Label();
			this.cmbMonths = new System.Windows.Forms.ComboBox();
			this.lblNameTitleOfficer = new System.Windows.Forms.Label();
			this.txtNameTitleOfficer = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
			this.lblTelephone = new System.Windows.Forms.Label();
			this.txtAreaCode = new System.Windows.Forms.TextBox();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblReporting
			// 
			this.lblReporting.AutoSize = true;
			this.lblReporting.Location = new System.Drawing.Point(12, 9);
			this.lblReporting.Name = "lblReporting";
			this.lblReporting.Size = new System.Drawing.Size(53, 13);
			this.lblReporting.TabIndex = 0;
			this.lblReporting.Text = "Reporting";
			// 
			// lblFormNODI
			// 
			this.lblFormNODI.AutoSize = true;
			this.lblFormNODI.Location = new System.Drawing.Point(15, 40);
			this.lblFormNODI.Name = "lblFormNODI";
			this.lblFormNODI.Size = new System.Drawing.Size(165, 13);
			this.lblFormNODI.TabIndex = 1;
			this.lblFormNODI.Text = "Form No Discharge Code (NODI):";
			// 
			// cmbFormNODI
			// 
			this.cmbFormNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFormNODI.FormattingEnabled = true;
			this.cmbFormNODI.Location = new System.Drawing.Point(23, 56);
			this.cmbFormNODI.Name = "cmbFormNODI";
			this.cmbFormNODI.Size = new System.Drawing.Size(337, 21);
			this.cmbFormNODI.TabIndex = 1;
			// 
			// lblMonths
			// 
			this.lblMonths.AutoSize = true;
			this.lblMonths.Location = new System.Drawing.Point(15, 85);
			this.lblMonths.Name = "lblMonths";
			this.lblMonths.Size = new System.Drawing.Size(45, 13);
			this.lblMonths.TabIndex = 2;
			this.lblMonths.Text = "Months:";
			// 
			// cmbMonths
			// 
			this.cmbMonths.FormattingEnabled = true;
			this.cmbMonths.Location = new System.Drawing.Point(23, 101);
			this.cmbMonths.Name = "cmbMonths";
			this.cmbMonths.Size = new System.Drawing.Size(50, 21);
			this.cmbMonths.TabIndex = 2;
			// 
			// lblNameTitleOfficer
			// 
			this.lblNameTitleOfficer.AutoSize = true;
			this.lblNameTitleOfficer.Location = new System.Drawing.Point(15, 130);
			this.lblNameTitleOfficer.Name = "lblNameTitleOfficer";
			this.lblNameTitleOfficer.Size = new System.Drawing.Size(109, 13);
			this.lblNameTitleOfficer.TabIndex = 3;
			this.lblNameTitleOfficer.Text = "Name/Title of Officer:";
			// 
			// txtNameTitleOfficer
			// 
			this.txtNameTitleOfficer.AcceptsReturn = true;
			this.txtNameTitleOfficer.Location = new System.Drawing.Point(23, 146);
			this.txtNameTitleOfficer.MaxLines = 2;
			this.txtNameTitleOfficer.Multiline = true;
			this.txtNameTitleOfficer.Name = "txtNameTitleOfficer";
			this.txtNameTitleOfficer.Size = new System.Drawing.Size(200, 40);
			this.txtNameTitleOfficer.TabIndex = 3;
			// 
			// lblTelephone
			// 
			this.lblTelephone.AutoSize = true;
			this.lblTelephone.Location = new System.Drawing.Point(15, 194);
			this.lblTelephone.Name = "lblTelephone";
			this.lblTelephone.Size = new System.Drawing.Size(61, 13);
			this.lblTelephone.TabIndex = 4;
			this.lblTelephone.Text = "Telephone:";
			// 
			// txtAreaCode
			// 
			this.txtAreaCode.Location = new System.Drawing.Point(23, 210);
			this.txtAreaCode.Name = "txtAreaCode";
			this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
			this.txtAreaCode.TabIndex = 4;
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Location = new System.Drawing.Point(69, 210);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
			this.txtPhoneNumber.TabIndex = 5;
			// 
			// frmReporting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.txtPhoneNumber);
			this.Controls.Add(this.txtAreaCode);
			this.Controls.Add(this.lblTelephone);
			this.Controls.Add(this.txtNameTitleOfficer);
			this.Controls.Add(this.lblNameTitleOfficer);
			this.Controls.Add(this.cmbMonths);
			this.Controls.Add(this.lblMonths);
			this.Controls.Add(this.cmbFormNODI);
			this.Controls.Add(this.lblFormNODI);
			this.Controls.Add(this.lblReporting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmReporting";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmReporting";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Component Designer generated code
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		private Label lblReporting;
		private Label lblFormNODI;
		private ComboBox cmbFormNODI;
		private Label lblMonths;
		private ComboBox cmbMonths;
		private Label lblNameTitleOfficer;
		private ZendeLiaTextBoxMultiLineLimit txtNameTitleOfficer;
		private Label lblTelephone;
		private TextBox txtAreaCode;
		private TextBox txtPhoneNumber;
		#endregion
	}

}
