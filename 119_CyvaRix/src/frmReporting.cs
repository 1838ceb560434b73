/*
 * Edits the single Reporting block of a report XML document through a check box, a month combo and
 * four text fields. The host calls LoadData to copy the CyvaRix/Data/Reporting children into the
 * controls, UpdateData to write the controls back into the same nodes, and Clear to reset the
 * controls. Every editable control is wired to OnUpdate. OnUpdate sets IsDirty except while
 * LoadData holds IsLoadingData true, so filling the form from the document does not count as a
 * user edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Setup page for the report-wide reporting block; it reads and writes the child nodes of
    /// CyvaRix/Data/Reporting and flags the dialog dirty when the user edits a field.
    /// </summary>
    public class frmReporting : ZendeLia.baseReportDialog
	{
		#region Auto Generated Fields

        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblReporting;
		private System.Windows.Forms.Label lblNoDischarge;
		private System.Windows.Forms.Label lblMonths;
		private System.Windows.Forms.ComboBox cmbMonths;
		private System.Windows.Forms.Label lblNameTitleOfficer;
		private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtNameTitleOfficer;
		private System.Windows.Forms.Label lblTelephone;
		private System.Windows.Forms.TextBox txtAreaCode;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.CheckBox chkbxNoDischarge;
		private System.Windows.Forms.Label lblSignature;
		private System.Windows.Forms.TextBox txtSignature;

		#endregion

		#region Constructor
		
		public frmReporting()
		{
			InitializeComponent();

            LoadMonthsCombo();

            // The combo is hooked on both SelectionChangeCommitted and TextChanged, so both
            // picking a listed value and typing a free value count as edits.
            chkbxNoDischarge.CheckedChanged     += new EventHandler(OnUpdate);
            cmbMonths.SelectionChangeCommitted  += new EventHandler(OnUpdate);
            cmbMonths.TextChanged               += new EventHandler(OnUpdate);
            txtNameTitleOfficer.TextChanged     += new EventHandler(OnUpdate);
			txtSignature.TextChanged			+= new EventHandler(OnUpdate);
            txtAreaCode.TextChanged             += new EventHandler(OnUpdate);
            txtPhoneNumber.TextChanged          += new EventHandler(OnUpdate);
		}

		#endregion

        #region Setup Methods

		/// <summary>
		/// Fills the controls from the Reporting node, and ItemID plays no part in it. With a null
		/// document it returns before IsLoadingData is touched. When the node is missing, the
		/// controls keep whatever they showed before.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
            if (ReportSource == null)
			{
				return;
			}
	
			// This is raised before any control is assigned, so the TextChanged and CheckedChanged
			// events fired below reach OnUpdate and are ignored. It must be lowered again at the
			// end, or later user edits would never mark the dialog dirty.
			IsLoadingData = true;

            XmlNode ReportingNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

            if (ReportingNode != null)
            {
                int CheckState;
                string NodeText = ReportingNode.SelectNodeTextOrReportError("NoDischarge");

                // Only the integer 1 checks the box: "1" gives checked, while "0", "2" or
                // non-numeric text such as "yes" all leave it unchecked.
                if (int.TryParse(NodeText, out CheckState))
                {
                    chkbxNoDischarge.Checked = (CheckState == 1);
                }
                else
                {
                    chkbxNoDischarge.Checked = false;
                }
                
                NodeText = ReportingNode.SelectNodeTextOrReportError("Months");
                // Items are strings, so matching is on exact text: "6" selects the list entry,
                // while "06" or "4" are not found and take the free-text branch.
                if (cmbMonths.Items.Contains(NodeText))
                {
                    cmbMonths.SelectedItem = NodeText;
                }
                else
                {
                    // Clearing the selection first keeps a previously selected item from staying
                    // selected while the combo shows the unlisted text.
                    cmbMonths.SelectedItem = null;
                    cmbMonths.Text = NodeText;
                }

                txtNameTitleOfficer.Text = ReportingNode.SelectNodeTextOrReportError("NameTitleOfficer");
                txtSignature.Text = ReportingNode.SelectNodeTextOrReportError("Signature");
                txtAreaCode.Text = ReportingNode.SelectNodeTextOrReportError("AreaCode");
                txtPhoneNumber.Text = ReportingNode.SelectNodeTextOrReportError("Telephone");
            }
            
			IsLoadingData = false;

            return;
		}

        /// <summary>
        /// Writes the controls back into the existing child nodes of the Reporting block and
        /// returns the same document, changed in place. A child node that is absent is not created,
        /// so that field's value is dropped. A null document returns null.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
			{
				return null;
			}

            XmlNode ReportingNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");

            if (ReportingNode != null)
            {
                XmlNode ModificationNode = ReportingNode.SelectSingleNode("NoDischarge");
                if (ModificationNode != null)
                {
                    // Stored as "1" or "0", which is the form LoadData parses back into the check
                    // state.
                    ModificationNode.InnerText = chkbxNoDischarge.Checked ? ("1") : ("0");
                }

                ModificationNode = ReportingNode.SelectSingleNode("Months");
                if (ModificationNode != null)
                {
                    // Text rather than SelectedItem is saved, so a typed month count that is not
                    // in the list survives the round trip.
                    ModificationNode.InnerText = cmbMonths.Text;
                }

                ModificationNode = ReportingNode.SelectSingleNode("NameTitleOfficer");
                if (ModificationNode != null)
                {
                    ModificationNode.InnerText = txtNameTitleOfficer.Text;
                }
                
                ModificationNode = ReportingNode.SelectSingleNode("Signature");
                if (ModificationNode != null)
                {
                    ModificationNode.InnerText = txtSignature.Text;
                }
                
                ModificationNode = ReportingNode.SelectSingleNode("AreaCode");
                if (ModificationNode != null)
                {
                    ModificationNode.InnerText = txtAreaCode.Text;
                }
                
                ModificationNode = ReportingNode.SelectSingleNode("Telephone");
                if (ModificationNode != null)
                {
                    ModificationNode.InnerText = txtPhoneNumber.Text;
                }
            }

			return ReportSource;
		}

		/// <summary>
		/// No IsLoadingData guard is raised here, so each of these assignments goes through
		/// OnUpdate like a user edit.
		/// </summary>
		public override void Clear()
		{
            chkbxNoDischarge.Checked        = false;
            // Index 0 is the first entry added by LoadMonthsCombo, "1". This relies on the list
            // already being filled, which the constructor does.
            cmbMonths.SelectedIndex         = 0;
            txtNameTitleOfficer.Text        = null;
            txtSignature.Text = null;
            txtAreaCode.Text = null;
            txtPhoneNumber.Text = null;
		}

        private void LoadMonthsCombo()
        {
            this.cmbMonths.Items.Clear();
            // The entries are strings, not numbers, because LoadData looks them up with the raw
            // node text.
            this.cmbMonths.Items.AddRange(new object[] { "1", "2", "3", "6", "12", });
        }

		#endregion

		#region Other Methods

        /// <summary>
        /// Shared handler for every editable control; it only ever sets IsDirty to true and never
        /// clears it.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (IsLoadingData == true)
            {
                return;
            }

            IsDirty = true;
            return;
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
            this.lblReporting = new System.Windows.Forms.Label();
            this.lblNoDischarge = new System.Windows.Forms.Label();
            this.lblMonths = new System.Windows.Forms.Label();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.lblNameTitleOfficer = new System.Windows.Forms.Label();
            this.txtNameTitleOfficer = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.chkbxNoDischarge = new System.Windows.Forms.CheckBox();
            this.lblSignature = new System.Windows.Forms.Label();
            this.txtSignature = new System.Windows.Forms.TextBox();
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
            // lblNoDischarge
            // 
            this.lblNoDischarge.AutoSize = true;
            this.lblNoDischarge.Location = new System.Drawing.Point(15, 46);
            this.lblNoDischarge.Name = "lblNoDischarge";
            this.lblNoDischarge.Size = new System.Drawing.Size(72, 13);
            this.lblNoDischarge.TabIndex = 1;
            this.lblNoDischarge.Text = "No Discharge";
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
            this.lblTelephone.Location = new System.Drawing.Point(15, 238);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(61, 13);
            this.lblTelephone.TabIndex = 5;
            this.lblTelephone.Text = "Telephone:";
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Location = new System.Drawing.Point(23, 254);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
            this.txtAreaCode.TabIndex = 5;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(69, 254);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.txtPhoneNumber.TabIndex = 6;
            // 
            // chkbxNoDischarge
            // 
            this.chkbxNoDischarge.AutoSize = true;
            this.chkbxNoDischarge.Location = new System.Drawing.Point(97, 46);
            this.chkbxNoDischarge.Name = "chkbxNoDischarge";
            this.chkbxNoDischarge.Size = new System.Drawing.Size(15, 14);
            this.chkbxNoDischarge.TabIndex = 1;
            this.chkbxNoDischarge.UseVisualStyleBackColor = true;
            // 
            // lblSignature
            // 
            this.lblSignature.AutoSize = true;
            this.lblSignature.Location = new System.Drawing.Point(15, 194);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new System.Drawing.Size(55, 13);
            this.lblSignature.TabIndex = 4;
            this.lblSignature.Text = "Signature:";
            // 
            // txtSignature
            // 
            this.txtSignature.Location = new System.Drawing.Point(23, 210);
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(200, 20);
            this.txtSignature.TabIndex = 4;
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtSignature);
            this.Controls.Add(this.lblSignature);
            this.Controls.Add(this.chkbxNoDischarge);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtAreaCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtNameTitleOfficer);
            this.Controls.Add(this.lblNameTitleOfficer);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.lblNoDischarge);
            this.Controls.Add(this.lblReporting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReporting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
