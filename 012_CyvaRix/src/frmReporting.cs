/*
 * Builds the reporting options panel and keeps it in step with the "CyvaRix/Data/Reporting" node
 * of an XML report document. LoadData copies that node's child values into checkboxes, text boxes
 * and the months combo. UpdateData writes the current control values back into the child nodes
 * that already exist. Clear resets the controls to defaults. Every control's change event reaches
 * OnUpdate, which sets the inherited IsDirty flag unless the inherited IsLoadingData flag is set,
 * so only user edits count as changes. Each of the four Show checkboxes also enables or disables
 * its paired text box.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Reporting options dialog for the discharge monitoring report.
	/// </summary>
	public class frmReporting : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblReporting;
		private System.Windows.Forms.Label lblMonths;
		private System.Windows.Forms.ComboBox cmbMonths;
		private System.Windows.Forms.Label lblNameTitleOfficer;
		private System.Windows.Forms.TextBox txtNameTitleOfficer;
		private System.Windows.Forms.Label lblTelephone;
		private System.Windows.Forms.TextBox txtAreaCode;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.CheckBox chkbxNoDischarge;
		private System.Windows.Forms.CheckBox chkbxResubmit;
		private System.Windows.Forms.TextBox txtSignature;
		private System.Windows.Forms.Label lblSignature;
        private TextBox txtPermitNumber;
        private Label lblPermitNumber;
        private Label lblLimit;
        private TextBox txtLimit;
        private Label lblClassSize;
        private TextBox txtClassSize;
        private Label lblMonitoringGroup;
        private TextBox txtMonitoringGroup;
        private Label lblMonitoringGroupDesc;
        private TextBox txtMonitoringGroupDesc;
        /// <summary>
        /// Each Show checkbox drives the Enabled state of the text box beside it in the group box:
        /// Limit, Class Size, Monitoring Group and its description.
        /// </summary>
        private CheckBox chkbxShowLimit;
        private GroupBox grpbxShow;
        private CheckBox chkbxShowMonGroupDesc;
        private CheckBox chkbxShowMonGroup;
        private CheckBox chkbxShowClassSize;

        public frmReporting()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Fills the months list first, because Clear selects index 0 and LoadData tests
            // membership in this list.
            LoadMonthsCombo();

            // Routes every user-editable control to OnUpdate so that any edit marks the dialog
            // dirty.
            chkbxNoDischarge.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxResubmit.CheckedChanged += new System.EventHandler(OnUpdate);
            // The four Show checkboxes are also wired in InitializeComponent to handlers that call
            // OnUpdate. One toggle therefore reaches OnUpdate twice, and both calls set the same
            // flag.
            chkbxShowLimit.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxShowClassSize.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxShowMonGroup.CheckedChanged += new System.EventHandler(OnUpdate);
            chkbxShowMonGroupDesc.CheckedChanged += new System.EventHandler(OnUpdate);
            cmbMonths.SelectionChangeCommitted += new System.EventHandler(OnUpdate);
            cmbMonths.TextChanged += new System.EventHandler(OnUpdate);
            txtPermitNumber.TextChanged += new System.EventHandler(OnUpdate);
            txtLimit.TextChanged += new System.EventHandler(OnUpdate);
            txtClassSize.TextChanged += new System.EventHandler(OnUpdate);
            txtMonitoringGroup.TextChanged += new System.EventHandler(OnUpdate);
            txtMonitoringGroupDesc.TextChanged += new System.EventHandler(OnUpdate);
            txtNameTitleOfficer.TextChanged += new System.EventHandler(OnUpdate);
            txtSignature.TextChanged += new System.EventHandler(OnUpdate);
            txtAreaCode.TextChanged += new System.EventHandler(OnUpdate);
            txtPhoneNumber.TextChanged += new System.EventHandler(OnUpdate);
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Setting control values below fires their change events. With this flag set,
				// OnUpdate leaves IsDirty untouched, so loading does not count as an edit.
				IsLoadingData = true;

				// If the node is absent, every control keeps whatever value it already had.
				XmlNode reportingNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
					
				if (reportingNode != null)
				{
					string sValue = reportingNode.SelectNodeTextOrReportError("NoDischarge");
					// Only the exact text "1" checks the box. Any other text, such as "0" or
					// "true", leaves it unchecked.
					chkbxNoDischarge.Checked = sValue.Equals("1");

					sValue = reportingNode.SelectNodeTextOrReportError("Resubmit");
					chkbxResubmit.Checked = sValue.Equals("1");

					txtPermitNumber.Text = reportingNode.SelectNodeTextOrReportError("PermitNumber");

                    sValue = reportingNode.SelectNodeTextOrReportError("ShowLimit");
                    chkbxShowLimit.Checked = sValue.Equals("1");
                    txtLimit.Text = reportingNode.SelectNodeTextOrReportError("Limit");
                    // Set explicitly because the designer handler runs only when Checked actually
                    // changes. If the box already had the loaded state, the text box's Enabled
                    // state would otherwise not be updated.
                    txtLimit.Enabled = chkbxShowLimit.Checked;

                    sValue = reportingNode.SelectNodeTextOrReportError("ShowClassSize");
                    chkbxShowClassSize.Checked = sValue.Equals("1");
                    txtClassSize.Text = reportingNode.SelectNodeTextOrReportError("ClassSize");
                    txtClassSize.Enabled = chkbxShowClassSize.Checked;

                    sValue = reportingNode.SelectNodeTextOrReportError("ShowMonGroup");
                    chkbxShowMonGroup.Checked = sValue.Equals("1");
                    txtMonitoringGroup.Text = reportingNode.SelectNodeTextOrReportError("MonGroup");
                    txtMonitoringGroup.Enabled = chkbxShowMonGroup.Checked;

                    sValue = reportingNode.SelectNodeTextOrReportError("ShowMonGroupDesc");
                    chkbxShowMonGroupDesc.Checked = sValue.Equals("1");
                    txtMonitoringGroupDesc.Text = reportingNode.SelectNodeTextOrReportError("MonGroupDesc");
                    txtMonitoringGroupDesc.Enabled = chkbxShowMonGroupDesc.Checked;

                    sValue = reportingNode.SelectNodeTextOrReportError("Months");

					// Items holds strings, so Contains compares by value. For example, "6" selects
					// that list item, while "4" is not in the list. In that case the selection is
					// cleared and "4" goes into the editable text portion, so unlisted values
					// survive a load and save.
					if (cmbMonths.Items.Contains(sValue))
					{
						cmbMonths.SelectedItem = sValue;
					}
					else
					{
						cmbMonths.SelectedItem = null;
						cmbMonths.Text = sValue;
					}

					txtNameTitleOfficer.Text = reportingNode.SelectNodeTextOrReportError("NameTitleOfficer");
					txtSignature.Text = reportingNode.SelectNodeTextOrReportError("Signature");
					txtAreaCode.Text = reportingNode.SelectNodeTextOrReportError("AreaCode");
					txtPhoneNumber.Text = reportingNode.SelectNodeTextOrReportError("Telephone");				
				}

				IsLoadingData = false;
			}
		}
				

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// UpdateData edits the nodes in place and never creates missing ones. A child
				// element absent from the document is skipped, and its control value is not saved.
				XmlNode rootNode = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
				
				if (rootNode != null)
				{
					XmlNode updateNode = rootNode.SelectSingleNode("NoDischarge");
					if (updateNode != null)
					{
						// Checkbox states are stored as "1" or "0", the form LoadData reads back.
						updateNode.InnerText = (chkbxNoDischarge.Checked ? "1" : "0");
					}

					updateNode = rootNode.SelectSingleNode("Resubmit");
					if (updateNode != null)
					{
						updateNode.InnerText = (chkbxResubmit.Checked ? "1" : "0");
					}

					updateNode = rootNode.SelectSingleNode("PermitNumber");
					if (updateNode != null)
					{
						updateNode.InnerText = txtPermitNumber.Text;
					}

                    updateNode = rootNode.SelectSingleNode("ShowLimit");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = (chkbxShowLimit.Checked ? "1" : "0");
                    }
                        
                    updateNode = rootNode.SelectSingleNode("Limit");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtLimit.Text;
                    }
                    
                    updateNode = rootNode.SelectSingleNode("ShowClassSize");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = (chkbxShowClassSize.Checked ? "1" : "0");
                    }
                        
                    updateNode = rootNode.SelectSingleNode("ClassSize");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtClassSize.Text;
                    }
                    
                    updateNode = rootNode.SelectSingleNode("ShowMonGroup");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = (chkbxShowMonGroup.Checked ? "1" : "0");
                    }
                        
                    updateNode = rootNode.SelectSingleNode("MonGroup");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtMonitoringGroup.Text;
                    }

                    updateNode = rootNode.SelectSingleNode("ShowMonGroupDesc");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = (chkbxShowMonGroupDesc.Checked ? "1" : "0");
                    }
                        
                    updateNode = rootNode.SelectSingleNode("MonGroupDesc");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = txtMonitoringGroupDesc.Text;
                    }

                    updateNode = rootNode.SelectSingleNode("Months");
					if (updateNode != null)
					{
						// Saves the combo's text rather than its selected item, so a typed value
						// like "4" persists. The blank first item saves as a single space, which
						// LoadData then matches back to that item.
						updateNode.InnerText = cmbMonths.Text;
					}

					updateNode = rootNode.SelectSingleNode("NameTitleOfficer");
					if (updateNode != null)
					{
						updateNode.InnerText = txtNameTitleOfficer.Text;
					}

					updateNode = rootNode.SelectSingleNode("Signature");
					if (updateNode != null)
					{
						updateNode.InnerText = txtSignature.Text;
					}

					updateNode = rootNode.SelectSingleNode("AreaCode");
					if (updateNode != null)
					{
						updateNode.InnerText = txtAreaCode.Text;
					}

					updateNode = rootNode.SelectSingleNode("Telephone");
					if (updateNode != null)
					{
						updateNode.InnerText = txtPhoneNumber.Text;
					}
				}
			}
			
			// Returns the same document it was given, now modified, or null if null was passed.
			return ReportSource;
		}
				
		
		/// <summary>
		/// Clear does not set IsLoadingData. Any control whose value actually changes here raises
		/// its event and sets IsDirty.
		/// </summary>
		public override void Clear()
		{
			chkbxNoDischarge.Checked = false;
			chkbxResubmit.Checked = false;
			// Turning the Show boxes on also re-enables their text boxes through the
			// designer-wired handlers.
			chkbxShowLimit.Checked = true;
            chkbxShowClassSize.Checked = true;
            chkbxShowMonGroup.Checked = true;
            chkbxShowMonGroupDesc.Checked = true;

            // Index 0 is the blank " " item added by LoadMonthsCombo.
            cmbMonths.SelectedIndex = 0; // Note: Blank Item
			txtPermitNumber.Text = null;
            chkbxShowLimit.Checked = true;
            txtLimit.Text = null;
            chkbxShowClassSize.Checked = true;
            txtClassSize.Text = null;
            chkbxShowMonGroup.Checked = true;
            txtMonitoringGroup.Text = null;
            chkbxShowMonGroupDesc.Checked = true;
            txtMonitoringGroupDesc.Text = null;
            txtNameTitleOfficer.Text = null;
			txtSignature.Text = null;
			txtAreaCode.Text = null;
			txtPhoneNumber.Text = null;
		}

        private void chkbxShowLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the paired text box usable only while its Show box is checked, then records
            // the edit.
            txtLimit.Enabled = chkbxShowLimit.Checked;
            OnUpdate(sender, e);
        }

        private void chkbxShowClassSize_CheckedChanged(object sender, EventArgs e)
        {
            txtClassSize.Enabled = chkbxShowClassSize.Checked;
            OnUpdate(sender, e);
        }

        private void chkbxShowMonGroup_CheckedChanged(object sender, EventArgs e)
        {
            txtMonitoringGroup.Enabled = chkbxShowMonGroup.Checked;
            OnUpdate(sender, e);
        }

        private void chkbxShowMonGroupDesc_CheckedChanged(object sender, EventArgs e)
        {
            txtMonitoringGroupDesc.Enabled = chkbxShowMonGroupDesc.Checked;
            OnUpdate(sender, e);
        }

        // *** UTILITY ***
        private void LoadMonthsCombo()
        {
            cmbMonths.Items.Clear();
            // The leading space entry gives the list a blank choice at index 0. The remaining
            // entries are the selectable month counts.
            cmbMonths.Items.AddRange(new object[] {
                                                    " ", // Note: Blank first Item
                                                    "1",
                                                    "2",
                                                    "3",
                                                    "6",
                                                    "12"});
        }

		private void OnUpdate(object sender, System.EventArgs e)
		{
			// Edits made while LoadData is running are ignored. Every other change marks the
			// dialog dirty.
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer component container, when one exists, before the base form
			// disposes its controls.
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
            this.lblReporting = new System.Windows.Forms.Label();
            this.lblMonths = new System.Windows.Forms.Label();
            this.cmbMonths = new System.Windows.Forms.ComboBox();
            this.lblNameTitleOfficer = new System.Windows.Forms.Label();
            this.txtNameTitleOfficer = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtAreaCode = new System.Windows.Forms.TextBox();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.chkbxNoDischarge = new System.Windows.Forms.CheckBox();
            this.chkbxResubmit = new System.Windows.Forms.CheckBox();
            this.txtSignature = new System.Windows.Forms.TextBox();
            this.lblSignature = new System.Windows.Forms.Label();
            this.txtPermitNumber = new System.Windows.Forms.TextBox();
            this.lblPermitNumber = new System.Windows.Forms.Label();
            this.lblLimit = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.lblClassSize = new System.Windows.Forms.Label();
            this.txtClassSize = new System.Windows.Forms.TextBox();
            this.lblMonitoringGroup = new System.Windows.Forms.Label();
            this.txtMonitoringGroup = new System.Windows.Forms.TextBox();
            this.lblMonitoringGroupDesc = new System.Windows.Forms.Label();
            this.txtMonitoringGroupDesc = new System.Windows.Forms.TextBox();
            this.chkbxShowLimit = new System.Windows.Forms.CheckBox();
            this.grpbxShow = new System.Windows.Forms.GroupBox();
            this.chkbxShowMonGroupDesc = new System.Windows.Forms.CheckBox();
            this.chkbxShowMonGroup = new System.Windows.Forms.CheckBox();
            this.chkbxShowClassSize = new System.Windows.Forms.CheckBox();
            this.grpbxShow.SuspendLayout();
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
            // lblMonths
            // 
            this.lblMonths.AutoSize = true;
            this.lblMonths.Location = new System.Drawing.Point(15, 337);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(45, 13);
            this.lblMonths.TabIndex = 6;
            this.lblMonths.Text = "Months:";
            // 
            // cmbMonths
            // 
            this.cmbMonths.FormattingEnabled = true;
            this.cmbMonths.Location = new System.Drawing.Point(23, 353);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.Size = new System.Drawing.Size(66, 21);
            this.cmbMonths.TabIndex = 7;
            // 
            // lblNameTitleOfficer
            // 
            this.lblNameTitleOfficer.AutoSize = true;
            this.lblNameTitleOfficer.Location = new System.Drawing.Point(15, 382);
            this.lblNameTitleOfficer.Name = "lblNameTitleOfficer";
            this.lblNameTitleOfficer.Size = new System.Drawing.Size(109, 13);
            this.lblNameTitleOfficer.TabIndex = 8;
            this.lblNameTitleOfficer.Text = "Name/Title of Officer:";
            // 
            // txtNameTitleOfficer
            // 
            this.txtNameTitleOfficer.AcceptsReturn = true;
            this.txtNameTitleOfficer.Location = new System.Drawing.Point(23, 398);
            this.txtNameTitleOfficer.Name = "txtNameTitleOfficer";
            this.txtNameTitleOfficer.Size = new System.Drawing.Size(250, 20);
            this.txtNameTitleOfficer.TabIndex = 9;
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(15, 470);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(61, 13);
            this.lblTelephone.TabIndex = 12;
            this.lblTelephone.Text = "Telephone:";
            // 
            // txtAreaCode
            // 
            this.txtAreaCode.Location = new System.Drawing.Point(23, 486);
            this.txtAreaCode.Name = "txtAreaCode";
            this.txtAreaCode.Size = new System.Drawing.Size(40, 20);
            this.txtAreaCode.TabIndex = 13;
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(69, 486);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(100, 20);
            this.txtPhoneNumber.TabIndex = 14;
            // 
            // chkbxNoDischarge
            // 
            this.chkbxNoDischarge.AutoSize = true;
            this.chkbxNoDischarge.Location = new System.Drawing.Point(18, 41);
            this.chkbxNoDischarge.Name = "chkbxNoDischarge";
            this.chkbxNoDischarge.Size = new System.Drawing.Size(91, 17);
            this.chkbxNoDischarge.TabIndex = 1;
            this.chkbxNoDischarge.Text = "No Discharge";
            this.chkbxNoDischarge.UseVisualStyleBackColor = true;
            // 
            // chkbxResubmit
            // 
            this.chkbxResubmit.AutoSize = true;
            this.chkbxResubmit.Location = new System.Drawing.Point(149, 41);
            this.chkbxResubmit.Name = "chkbxResubmit";
            this.chkbxResubmit.Size = new System.Drawing.Size(118, 17);
            this.chkbxResubmit.TabIndex = 2;
            this.chkbxResubmit.Text = "Re-Submitted DMR";
            this.chkbxResubmit.UseVisualStyleBackColor = true;
            // 
            // txtSignature
            // 
            this.txtSignature.AcceptsReturn = true;
            this.txtSignature.Location = new System.Drawing.Point(23, 442);
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(250, 20);
            this.txtSignature.TabIndex = 11;
            // 
            // lblSignature
            // 
            this.lblSignature.AutoSize = true;
            this.lblSignature.Location = new System.Drawing.Point(15, 426);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new System.Drawing.Size(110, 13);
            this.lblSignature.TabIndex = 10;
            this.lblSignature.Text = "Signature of Principal:";
            // 
            // txtPermitNumber
            // 
            this.txtPermitNumber.Location = new System.Drawing.Point(23, 82);
            this.txtPermitNumber.Name = "txtPermitNumber";
            this.txtPermitNumber.Size = new System.Drawing.Size(250, 20);
            this.txtPermitNumber.TabIndex = 4;
            // 
            // lblPermitNumber
            // 
            this.lblPermitNumber.AutoSize = true;
            this.lblPermitNumber.Location = new System.Drawing.Point(15, 66);
            this.lblPermitNumber.Name = "lblPermitNumber";
            this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPermitNumber.TabIndex = 3;
            this.lblPermitNumber.Text = "Permit Number:";
            // 
            // lblLimit
            // 
            this.lblLimit.AutoSize = true;
            this.lblLimit.Location = new System.Drawing.Point(32, 22);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(31, 13);
            this.lblLimit.TabIndex = 1;
            this.lblLimit.Text = "Limit:";
            // 
            // txtLimit
            // 
            this.txtLimit.Location = new System.Drawing.Point(40, 38);
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.Size = new System.Drawing.Size(150, 20);
            this.txtLimit.TabIndex = 2;
            // 
            // lblClassSize
            // 
            this.lblClassSize.AutoSize = true;
            this.lblClassSize.Location = new System.Drawing.Point(32, 66);
            this.lblClassSize.Name = "lblClassSize";
            this.lblClassSize.Size = new System.Drawing.Size(58, 13);
            this.lblClassSize.TabIndex = 4;
            this.lblClassSize.Text = "Class Size:";
            // 
            // txtClassSize
            // 
            this.txtClassSize.Location = new System.Drawing.Point(40, 82);
            this.txtClassSize.Name = "txtClassSize";
            this.txtClassSize.Size = new System.Drawing.Size(150, 20);
            this.txtClassSize.TabIndex = 5;
            // 
            // lblMonitoringGroup
            // 
            this.lblMonitoringGroup.AutoSize = true;
            this.lblMonitoringGroup.Location = new System.Drawing.Point(32, 111);
            this.lblMonitoringGroup.Name = "lblMonitoringGroup";
            this.lblMonitoringGroup.Size = new System.Drawing.Size(91, 13);
            this.lblMonitoringGroup.TabIndex = 7;
            this.lblMonitoringGroup.Text = "Monitoring Group:";
            // 
            // txtMonitoringGroup
            // 
            this.txtMonitoringGroup.Location = new System.Drawing.Point(40, 127);
            this.txtMonitoringGroup.Name = "txtMonitoringGroup";
            this.txtMonitoringGroup.Size = new System.Drawing.Size(250, 20);
            this.txtMonitoringGroup.TabIndex = 8;
            // 
            // lblMonitoringGroupDesc
            // 
            this.lblMonitoringGroupDesc.AutoSize = true;
            this.lblMonitoringGroupDesc.Location = new System.Drawing.Point(32, 156);
            this.lblMonitoringGroupDesc.Name = "lblMonitoringGroupDesc";
            this.lblMonitoringGroupDesc.Size = new System.Drawing.Size(147, 13);
            this.lblMonitoringGroupDesc.TabIndex = 10;
            this.lblMonitoringGroupDesc.Text = "Monitoring Group Description:";
            // 
            // txtMonitoringGroupDesc
            // 
            this.txtMonitoringGroupDesc.AcceptsReturn = true;
            this.txtMonitoringGroupDesc.Location = new System.Drawing.Point(40, 172);
            this.txtMonitoringGroupDesc.Name = "txtMonitoringGroupDesc";
            this.txtMonitoringGroupDesc.Size = new System.Drawing.Size(250, 20);
            this.txtMonitoringGroupDesc.TabIndex = 11;
            // 
            // chkbxShowLimit
            // 
            this.chkbxShowLimit.AutoSize = true;
            this.chkbxShowLimit.Location = new System.Drawing.Point(10, 22);
            this.chkbxShowLimit.Name = "chkbxShowLimit";
            this.chkbxShowLimit.Size = new System.Drawing.Size(15, 14);
            this.chkbxShowLimit.TabIndex = 0;
            this.chkbxShowLimit.UseVisualStyleBackColor = true;
            this.chkbxShowLimit.CheckedChanged += new System.EventHandler(this.chkbxShowLimit_CheckedChanged);
            // 
            // grpbxShow
            // 
            this.grpbxShow.Controls.Add(this.chkbxShowMonGroupDesc);
            this.grpbxShow.Controls.Add(this.txtClassSize);
            this.grpbxShow.Controls.Add(this.chkbxShowMonGroup);
            this.grpbxShow.Controls.Add(this.chkbxShowClassSize);
            this.grpbxShow.Controls.Add(this.lblClassSize);
            this.grpbxShow.Controls.Add(this.chkbxShowLimit);
            this.grpbxShow.Controls.Add(this.lblLimit);
            this.grpbxShow.Controls.Add(this.lblMonitoringGroup);
            this.grpbxShow.Controls.Add(this.txtLimit);
            this.grpbxShow.Controls.Add(this.txtMonitoringGroup);
            this.grpbxShow.Controls.Add(this.lblMonitoringGroupDesc);
            this.grpbxShow.Controls.Add(this.txtMonitoringGroupDesc);
            this.grpbxShow.Location = new System.Drawing.Point(18, 113);
            this.grpbxShow.Name = "grpbxShow";
            this.grpbxShow.Size = new System.Drawing.Size(342, 206);
            this.grpbxShow.TabIndex = 5;
            this.grpbxShow.TabStop = false;
            this.grpbxShow.Text = "Show - Optional";
            // 
            // chkbxShowMonGroupDesc
            // 
            this.chkbxShowMonGroupDesc.AutoSize = true;
            this.chkbxShowMonGroupDesc.Location = new System.Drawing.Point(10, 150);
            this.chkbxShowMonGroupDesc.Name = "chkbxShowMonGroupDesc";
            this.chkbxShowMonGroupDesc.Size = new System.Drawing.Size(15, 14);
            this.chkbxShowMonGroupDesc.TabIndex = 9;
            this.chkbxShowMonGroupDesc.UseVisualStyleBackColor = true;
            this.chkbxShowMonGroupDesc.CheckedChanged += new System.EventHandler(this.chkbxShowMonGroupDesc_CheckedChanged);
            // 
            // chkbxShowMonGroup
            // 
            this.chkbxShowMonGroup.AutoSize = true;
            this.chkbxShowMonGroup.Location = new System.Drawing.Point(10, 111);
            this.chkbxShowMonGroup.Name = "chkbxShowMonGroup";
            this.chkbxShowMonGroup.Size = new System.Drawing.Size(15, 14);
            this.chkbxShowMonGroup.TabIndex = 6;
            this.chkbxShowMonGroup.UseVisualStyleBackColor = true;
            this.chkbxShowMonGroup.CheckedChanged += new System.EventHandler(this.chkbxShowMonGroup_CheckedChanged);
            // 
            // chkbxShowClassSize
            // 
            this.chkbxShowClassSize.AutoSize = true;
            this.chkbxShowClassSize.Location = new System.Drawing.Point(10, 66);
            this.chkbxShowClassSize.Name = "chkbxShowClassSize";
            this.chkbxShowClassSize.Size = new System.Drawing.Size(15, 14);
            this.chkbxShowClassSize.TabIndex = 3;
            this.chkbxShowClassSize.UseVisualStyleBackColor = true;
            this.chkbxShowClassSize.CheckedChanged += new System.EventHandler(this.chkbxShowClassSize_CheckedChanged);
            // 
            // frmReporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxShow);
            this.Controls.Add(this.txtPermitNumber);
            this.Controls.Add(this.lblPermitNumber);
            this.Controls.Add(this.txtSignature);
            this.Controls.Add(this.lblSignature);
            this.Controls.Add(this.chkbxResubmit);
            this.Controls.Add(this.chkbxNoDischarge);
            this.Controls.Add(this.txtPhoneNumber);
            this.Controls.Add(this.txtAreaCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtNameTitleOfficer);
            this.Controls.Add(this.lblNameTitleOfficer);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.lblMonths);
            this.Controls.Add(this.lblReporting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReporting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReporting";
            this.grpbxShow.ResumeLayout(false);
            this.grpbxShow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
