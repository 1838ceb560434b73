/*
 * Binds eight text boxes to the child elements of the same names under
 * CyvaRix/Data/GeneralInformation in an XmlDocument that the caller supplies. LoadData copies
 * element text into the boxes while IsLoadingData is set, so the TextChanged handlers wired in the
 * constructor do not treat those assignments as edits. After loading, any change goes through
 * OnUpdate and sets IsDirty. UpdateData writes the box text back into the same elements and
 * returns the document it was given. Clear empties every box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for facility, permit and preparer details, stored as plain text under
    /// CyvaRix/Data/GeneralInformation.
    /// </summary>
    public class frmGeneralInformation : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        #region Variables
        private Label lblGeneralInformation;
		private Label lblMunicipality;
		private TextBox txtMunicipality;
		private TextBox txtPreparedBy;
		private Label lblPreparedBy;
		private TextBox txtPermitNumber;
		private Label lblPermitNumber;
		private Label lblPermitExpDate;
		private TextBox txtTitle;
		private Label lblTitle;
		private ZendeLiaTextBox atbPermitExpDate;
		private TextBox txtCounty;
		private Label lblCounty;
		private TextBox txtFacilityName;
		private Label lblFacilityName;
		private TextBox txtWatershed;
		private Label lblWatershed;
        #endregion
        #region Constructor/Destructor
        public frmGeneralInformation()
        {
            // InitializeComponent has to run first, because the handlers below attach to controls
            // it creates.
            InitializeComponent();
			// Every editable field, including the calendar-mode date box, feeds the one handler,
			// so a change to any of them marks the page dirty.
			txtFacilityName.TextChanged += new EventHandler(OnUpdate);
			txtMunicipality.TextChanged += new EventHandler(OnUpdate);
			txtCounty.TextChanged += new EventHandler(OnUpdate);
			txtWatershed.TextChanged += new EventHandler(OnUpdate);
			txtPermitNumber.TextChanged += new EventHandler(OnUpdate);
			atbPermitExpDate.TextChanged += new EventHandler(OnUpdate);
			txtPreparedBy.TextChanged += new EventHandler(OnUpdate);
			txtTitle.TextChanged += new EventHandler(OnUpdate);
        }
        #endregion
        #region Override Methods
        public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Suppresses dirty marking for the assignments below; the flag is lowered again
				// whether or not the section exists.
				IsLoadingData = true;
				XmlNode xnData = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
				// When the GeneralInformation element is missing, the boxes keep whatever text
				// they already held.
				if (xnData != null)
				{
					// These element names must match the ones UpdateData looks up, or loaded and
					// saved values would go to different elements.
					txtFacilityName.Text = xnData.SelectNodeTextOrReportError("FacilityName");
					txtMunicipality.Text = xnData.SelectNodeTextOrReportError("Municipality");
					txtCounty.Text = xnData.SelectNodeTextOrReportError("County");
					txtWatershed.Text = xnData.SelectNodeTextOrReportError("Watershed");
					txtPermitNumber.Text = xnData.SelectNodeTextOrReportError("PermitNumber");
					atbPermitExpDate.Text = xnData.SelectNodeTextOrReportError("PermitExpDate");
					txtPreparedBy.Text = xnData.SelectNodeTextOrReportError("PreparedBy");
					txtTitle.Text = xnData.SelectNodeTextOrReportError("Title");
				}
				IsLoadingData = false;
			}
		}
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				// Only elements that already exist are written; none are created, so a box whose
				// element is absent has its text left unsaved.
				XmlNode xnGeneralInformation = ReportSource.SelectSingleNode(@"CyvaRix/Data/GeneralInformation");
				if (xnGeneralInformation != null)
				{
					XmlNode xnNode = xnGeneralInformation.SelectSingleNode("FacilityName");
					if (xnNode != null)
					{
						xnNode.InnerText = txtFacilityName.Text;
					}

					xnNode = xnGeneralInformation.SelectSingleNode("Municipality");
					if (xnNode != null)
					{
						xnNode.InnerText = txtMunicipality.Text;
					}

					xnNode = xnGeneralInformation.SelectSingleNode("County");
					if (xnNode != null)
					{
						xnNode.InnerText = txtCounty.Text;
					}

					xnNode = xnGeneralInformation.SelectSingleNode("Watershed");
					if (xnNode != null)
					{
						xnNode.InnerText = txtWatershed.Text;
					}

					xnNode = xnGeneralInformation.SelectSingleNode("PermitNumber");
					if (xnNode != null)
					{
						xnNode.InnerText = txtPermitNumber.Text;
					}

					xnNode = xnGeneralInformation.SelectSingleNode("PermitExpDate");
					if (xnNode != null)
					{
						xnNode.InnerText = atbPermitExpDate.Text;
					}

					xnNode = xnGeneralInformation.SelectSingleNode("PreparedBy");
					if (xnNode != null)
					{
						xnNode.InnerText = txtPreparedBy.Text;
					}

					xnNode = xnGeneralInformation.SelectSingleNode("Title");
					if (xnNode != null)
					{
						xnNode.InnerText = txtTitle.Text;
					}
				}
			}
			// The same document instance comes back, changed in place, or unchanged when it is
			// null or lacks the section.
			return ReportSource;
		}
		public override void Clear()
		{
			// Emptying a non-empty box fires TextChanged, so OnUpdate sets IsDirty unless
			// IsLoadingData is set at the time.
			txtFacilityName.Text = null;
			txtMunicipality.Text = null;
			txtCounty.Text = null;
			txtWatershed.Text = null;
			txtPermitNumber.Text = null;
			atbPermitExpDate.Text = null;
			txtPreparedBy.Text = null;
			txtTitle.Text = null;
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Shared change handler. The IsLoadingData guard keeps LoadData's own assignments from
		/// counting as user edits.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
				IsDirty = true;
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit dispose (disposing true), not
			// from a finalizer.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblGeneralInformation = new System.Windows.Forms.Label();
			this.lblMunicipality = new System.Windows.Forms.Label();
			this.txtMunicipality = new System.Windows.Forms.TextBox();
			this.txtPreparedBy = new System.Windows.Forms.TextBox();
			this.lblPreparedBy = new System.Windows.Forms.Label();
			this.txtPermitNumber = new System.Windows.Forms.TextBox();
			this.lblPermitNumber = new System.Windows.Forms.Label();
			this.lblPermitExpDate = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.atbPermitExpDate = new ZendeLia.ZendeLiaTextBox();
			this.txtCounty = new System.Windows.Forms.TextBox();
			this.lblCounty = new System.Windows.Forms.Label();
			this.txtFacilityName = new System.Windows.Forms.TextBox();
			this.lblFacilityName = new System.Windows.Forms.Label();
			this.txtWatershed = new System.Windows.Forms.TextBox();
			this.lblWatershed = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblGeneralInformation
			// 
			this.lblGeneralInformation.AutoSize = true;
			this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
			this.lblGeneralInformation.Name = "lblGeneralInformation";
			this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
			this.lblGeneralInformation.TabIndex = 0;
			this.lblGeneralInformation.Text = "General Information";
			// 
			// lblMunicipality
			// 
			this.lblMunicipality.AutoSize = true;
			this.lblMunicipality.Location = new System.Drawing.Point(12, 92);
			this.lblMunicipality.Name = "lblMunicipality";
			this.lblMunicipality.Size = new System.Drawing.Size(65, 13);
			this.lblMunicipality.TabIndex = 2;
			this.lblMunicipality.Text = "Municipality:";
			// 
			// txtMunicipality
			// 
			this.txtMunicipality.Location = new System.Drawing.Point(25, 108);
			this.txtMunicipality.Name = "txtMunicipality";
			this.txtMunicipality.Size = new System.Drawing.Size(125, 20);
			this.txtMunicipality.TabIndex = 2;
			// 
			// txtPreparedBy
			// 
			this.txtPreparedBy.Location = new System.Drawing.Point(25, 328);
			this.txtPreparedBy.Name = "txtPreparedBy";
			this.txtPreparedBy.Size = new System.Drawing.Size(309, 20);
			this.txtPreparedBy.TabIndex = 9;
			// 
			// lblPreparedBy
			// 
			this.lblPreparedBy.AutoSize = true;
			this.lblPreparedBy.Location = new System.Drawing.Point(12, 312);
			this.lblPreparedBy.Name = "lblPreparedBy";
			this.lblPreparedBy.Size = new System.Drawing.Size(68, 13);
			this.lblPreparedBy.TabIndex = 9;
			this.lblPreparedBy.Text = "Prepared By:";
			// 
			// txtPermitNumber
			// 
			this.txtPermitNumber.Location = new System.Drawing.Point(25, 240);
			this.txtPermitNumber.Name = "txtPermitNumber";
			this.txtPermitNumber.Size = new System.Drawing.Size(125, 20);
			this.txtPermitNumber.TabIndex = 6;
			// 
			// lblPermitNumber
			// 
			this.lblPermitNumber.AutoSize = true;
			this.lblPermitNumber.Location = new System.Drawing.Point(12, 224);
			this.lblPermitNumber.Name = "lblPermitNumber";
			this.lblPermitNumber.Size = new System.Drawing.Size(79, 13);
			this.lblPermitNumber.TabIndex = 6;
			this.lblPermitNumber.Text = "Permit Number:";
			// 
			// lblPermitExpDate
			// 
			this.lblPermitExpDate.AutoSize = true;
			this.lblPermitExpDate.Location = new System.Drawing.Point(12, 268);
			this.lblPermitExpDate.Name = "lblPermitExpDate";
			this.lblPermitExpDate.Size = new System.Drawing.Size(114, 13);
			this.lblPermitExpDate.TabIndex = 8;
			this.lblPermitExpDate.Text = "Permit Expiration Date:";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(25, 372);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(125, 20);
			this.txtTitle.TabIndex = 10;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(12, 356);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(30, 13);
			this.lblTitle.TabIndex = 10;
			this.lblTitle.Text = "Title:";
			// 
			// atbPermitExpDate
			// 
			this.atbPermitExpDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbPermitExpDate.Location = new System.Drawing.Point(25, 284);
			this.atbPermitExpDate.Name = "atbPermitExpDate";
			this.atbPermitExpDate.Size = new System.Drawing.Size(125, 20);
			this.atbPermitExpDate.TabIndex = 8;
			// 
			// txtCounty
			// 
			this.txtCounty.Location = new System.Drawing.Point(25, 152);
			this.txtCounty.Name = "txtCounty";
			this.txtCounty.Size = new System.Drawing.Size(125, 20);
			this.txtCounty.TabIndex = 3;
			// 
			// lblCounty
			// 
			this.lblCounty.AutoSize = true;
			this.lblCounty.Location = new System.Drawing.Point(12, 136);
			this.lblCounty.Name = "lblCounty";
			this.lblCounty.Size = new System.Drawing.Size(43, 13);
			this.lblCounty.TabIndex = 3;
			this.lblCounty.Text = "County:";
			// 
			// txtFacilityName
			// 
			this.txtFacilityName.Location = new System.Drawing.Point(25, 64);
			this.txtFacilityName.Name = "txtFacilityName";
			this.txtFacilityName.Size = new System.Drawing.Size(309, 20);
			this.txtFacilityName.TabIndex = 1;
			// 
			// lblFacilityName
			// 
			this.lblFacilityName.AutoSize = true;
			this.lblFacilityName.Location = new System.Drawing.Point(12, 48);
			this.lblFacilityName.Name = "lblFacilityName";
			this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
			this.lblFacilityName.TabIndex = 1;
			this.lblFacilityName.Text = "Facility Name:";
			// 
			// txtWatershed
			// 
			this.txtWatershed.Location = new System.Drawing.Point(25, 196);
			this.txtWatershed.Name = "txtWatershed";
			this.txtWatershed.Size = new System.Drawing.Size(125, 20);
			this.txtWatershed.TabIndex = 4;
			// 
			// lblWatershed
			// 
			this.lblWatershed.AutoSize = true;
			this.lblWatershed.Location = new System.Drawing.Point(12, 180);
			this.lblWatershed.Name = "lblWatershed";
			this.lblWatershed.Size = new System.Drawing.Size(62, 13);
			this.lblWatershed.TabIndex = 4;
			this.lblWatershed.Text = "Watershed:";
			// 
			// frmGeneralInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 535);
			this.ControlBox = false;
			this.Controls.Add(this.txtWatershed);
			this.Controls.Add(this.lblWatershed);
			this.Controls.Add(this.txtCounty);
			this.Controls.Add(this.lblCounty);
			this.Controls.Add(this.txtFacilityName);
			this.Controls.Add(this.lblFacilityName);
			this.Controls.Add(this.atbPermitExpDate);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblPermitExpDate);
			this.Controls.Add(this.txtPermitNumber);
			this.Controls.Add(this.lblPermitNumber);
			this.Controls.Add(this.txtPreparedBy);
			this.Controls.Add(this.lblPreparedBy);
			this.Controls.Add(this.txtMunicipality);
			this.Controls.Add(this.lblMunicipality);
			this.Controls.Add(this.lblGeneralInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmGeneralInformation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmGeneralInformation";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
