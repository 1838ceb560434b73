/*
 * Moves a fixed set of child elements of the GeneralProperties node into six text boxes and a
 * drop-down, and back again. The constructor fills the drop-down before it attaches the change
 * handlers. While LoadData writes the controls it holds IsLoadingData, so OnUpdate does not mark
 * the page dirty for values that came from the document. UpdateData writes the control values into
 * the same XmlDocument in place and returns it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings page that copies the CyvaRix/Data/GeneralProperties values of the report XML into
	/// its controls and writes them back.
	/// </summary>
	public class frmGeneralProperties : ZendeLia.baseReportDialog
	{
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Label lblGeneralProperties;
		private System.Windows.Forms.GroupBox grpbxAdjustPage;
		private System.Windows.Forms.Label lblAdjustPage_Y;
		private System.Windows.Forms.Label lblAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Y;
		private System.Windows.Forms.TextBox txtAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Size;
		private System.Windows.Forms.Label lblAdjustPage_Size;
		private System.Windows.Forms.GroupBox grpbxDefaultText;
		private System.Windows.Forms.Label lblDefaultText_Units;
		private System.Windows.Forms.TextBox txtDefaultText_Units;
		private System.Windows.Forms.TextBox txtDefaultText_Permit;
		private System.Windows.Forms.Label lblDefaultText_Permit;
		private System.Windows.Forms.Label lblDefaultText_Sample;
		private System.Windows.Forms.TextBox txtDefaultText_Sample;

        /// <summary>
        /// The position of each item in this list is the key used to convert to and from a stored
        /// code in ReportLessThanCode.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLessThanType;
        private System.Windows.Forms.Label lblLessThanType;
		
		public frmGeneralProperties()
		{
			InitializeComponent();

            // This runs before the handlers are attached, so setting SelectedIndex to 0 here does
            // not reach OnUpdate.
            LoadLessThanTypeCombo();
			
			this.txtAdjustPage_Size.TextChanged	+= OnUpdate;
			this.txtAdjustPage_X.TextChanged	+= OnUpdate;
			this.txtAdjustPage_Y.TextChanged	+= OnUpdate;
			
			this.txtDefaultText_Sample.TextChanged	+= OnUpdate;
			this.txtDefaultText_Permit.TextChanged	+= OnUpdate;
			this.txtDefaultText_Units.TextChanged	+= OnUpdate;

            this.cmbLessThanType.SelectedIndexChanged += OnUpdate;
		}
		
		#region Data Exchange Routines
		/// <summary>
		/// A null document or a missing GeneralProperties node leaves every control as it was.
		/// </summary>
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{			
			if (ReportSource != null)
			{
				// This is set before any control is written, so each TextChanged and
				// SelectedIndexChanged event fired below leaves IsDirty unchanged.
				this.IsLoadingData = true;
				XmlNode xmlGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (xmlGeneralProperties != null)
				{
                    txtAdjustPage_Size.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties,"PageSizePercent");
					txtAdjustPage_X.Text    = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties,"PageXOffset" );
					txtAdjustPage_Y.Text    = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties,"PageYOffset" );

					txtDefaultText_Sample.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties,"DefaultTextSample");
					txtDefaultText_Permit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties,"DefaultTextPermit");
					txtDefaultText_Units.Text  = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties,"DefaultTextUnits" );

                    int iItemIndex;
                    // The stored code is found by its position in ReportLessThanCode, and that
                    // position becomes the combo index, so ReportLessThanType and
                    // ReportLessThanCode must list matching entries in the same order.
                    string sTemp =ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xmlGeneralProperties, "LessThanType");
                    iItemIndex = Array.IndexOf(ZendeLia.ReportingFormula.ReportLessThanCode, sTemp);
                    // An unknown code makes IndexOf return -1, which keeps whatever selection the
                    // combo already had (index 0 after construction).
                    if (iItemIndex >= 0)
                    {
                        cmbLessThanType.SelectedIndex = iItemIndex;
                    }

				}
				this.IsLoadingData = false;
			}
		}
		
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode xmlGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
				if (xmlGeneralProperties != null)
				{
					// Only child elements that already exist are updated; a missing one is
					// skipped, not created.
					XmlNode xmlTemp;
					
					xmlTemp = xmlGeneralProperties.SelectSingleNode("PageSizePercent");
					// Percent signs are stripped before the value is stored, so "90%" is saved as
					// "90"; the offsets are stored exactly as typed.
					if ( xmlTemp != null ) xmlTemp.InnerText		= txtAdjustPage_Size.Text.Replace("%", String.Empty);
					xmlTemp = xmlGeneralProperties.SelectSingleNode("PageXOffset");
					if ( xmlTemp != null ) xmlTemp.InnerText		= txtAdjustPage_X.Text;
					xmlTemp = xmlGeneralProperties.SelectSingleNode("PageYOffset");
					if ( xmlTemp != null ) xmlTemp.InnerText		= txtAdjustPage_Y.Text;
					
					xmlTemp = xmlGeneralProperties.SelectSingleNode("DefaultTextSample");
					if ( xmlTemp != null ) xmlTemp.InnerText		= txtDefaultText_Sample.Text;
					xmlTemp = xmlGeneralProperties.SelectSingleNode("DefaultTextPermit");
					if ( xmlTemp != null ) xmlTemp.InnerText		= txtDefaultText_Permit.Text;
					xmlTemp = xmlGeneralProperties.SelectSingleNode("DefaultTextUnits");
					if ( xmlTemp != null ) xmlTemp.InnerText		= txtDefaultText_Units.Text;

                    xmlTemp = xmlGeneralProperties.SelectSingleNode("LessThanType");
                    // Index 0 and no selection (-1) both store ReportLessThanCode[0]; any other
                    // index stores the code at that position.
                    if (xmlTemp != null) xmlTemp.InnerText = (cmbLessThanType.SelectedIndex > 0 ? ZendeLia.ReportingFormula.ReportLessThanCode[cmbLessThanType.SelectedIndex] : ZendeLia.ReportingFormula.ReportLessThanCode[0]);
				}
			}
			return ReportSource;
		}
		#endregion Data Exchange Routines
		
		private void LoadLessThanTypeCombo()
		{
			this.cmbLessThanType.Items.Clear();		
			cmbLessThanType.Items.AddRange(ZendeLia.ReportingFormula.ReportLessThanType);
		
			this.cmbLessThanType.SelectedIndex = 0;
		}

		/// <summary>
		/// Empties the six text boxes and leaves the drop-down selection as it is; a box that held
		/// text raises TextChanged, which goes through OnUpdate.
		/// </summary>
		public override void Clear()
		{
            txtAdjustPage_Size.Text = null;
            txtAdjustPage_X.Text = null;
            txtAdjustPage_Y.Text = null;

            txtDefaultText_Sample.Text = null;
            txtDefaultText_Permit.Text = null;
            txtDefaultText_Units.Text = null;
		}

	
		#region Screen display routines
		/// <summary>
		/// The six text boxes and the drop-down all share this handler, so IsDirty is set only by
		/// changes made outside LoadData.
		/// </summary>
		private void OnUpdate(object sender, System.EventArgs e)
		{
			if ( !this.IsLoadingData )
				this.IsDirty = true;
		}

		#endregion Screen display routines
		
		/// <summary>
		/// The designer container is disposed only on an explicit Dispose, not from the finalizer,
		/// and then the base form releases its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Designer generated code
				
		/// <summary>
		/// Builds two group boxes of three label and text box pairs, with the drop-down below them.
		/// The drop-down is a DropDownList, so the user can pick only listed entries and the
		/// selected index always points at one of them.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblGeneralProperties = new System.Windows.Forms.Label();
			this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
			this.lblAdjustPage_Y = new System.Windows.Forms.Label();
			this.lblAdjustPage_X = new System.Windows.Forms.Label();
			this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
			this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
			this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.grpbxDefaultText = new System.Windows.Forms.GroupBox();
            this.lblDefaultText_Units = new System.Windows.Forms.Label();
            this.txtDefaultText_Units = new System.Windows.Forms.TextBox();
            this.txtDefaultText_Permit = new System.Windows.Forms.TextBox();
            this.lblDefaultText_Permit = new System.Windows.Forms.Label();
            this.lblDefaultText_Sample = new System.Windows.Forms.Label();
            this.txtDefaultText_Sample = new System.Windows.Forms.TextBox();
            this.cmbLessThanType = new System.Windows.Forms.ComboBox();
            this.lblLessThanType = new System.Windows.Forms.Label();
            this.grpbxAdjustPage.SuspendLayout();
            this.grpbxDefaultText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            this.lblGeneralProperties.TabIndex = 0;
            this.lblGeneralProperties.Text = "General Properties";
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 1;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 3;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 2;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 1;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // grpbxDefaultText
            // 
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Units);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Permit);
            this.grpbxDefaultText.Controls.Add(this.lblDefaultText_Sample);
            this.grpbxDefaultText.Controls.Add(this.txtDefaultText_Sample);
            this.grpbxDefaultText.Location = new System.Drawing.Point(15, 151);
            this.grpbxDefaultText.Name = "grpbxDefaultText";
            this.grpbxDefaultText.Size = new System.Drawing.Size(180, 105);
            this.grpbxDefaultText.TabIndex = 4;
            this.grpbxDefaultText.TabStop = false;
            this.grpbxDefaultText.Text = "Default Text for Rows";
            // 
            // lblDefaultText_Units
            // 
            this.lblDefaultText_Units.AutoSize = true;
            this.lblDefaultText_Units.Location = new System.Drawing.Point(6, 77);
            this.lblDefaultText_Units.Name = "lblDefaultText_Units";
            this.lblDefaultText_Units.Size = new System.Drawing.Size(34, 13);
            this.lblDefaultText_Units.TabIndex = 7;
            this.lblDefaultText_Units.Text = "Units:";
            // 
            // txtDefaultText_Units
            // 
            this.txtDefaultText_Units.Location = new System.Drawing.Point(70, 74);
            this.txtDefaultText_Units.Name = "txtDefaultText_Units";
            this.txtDefaultText_Units.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Units.TabIndex = 7;
            // 
            // txtDefaultText_Permit
            // 
            this.txtDefaultText_Permit.Location = new System.Drawing.Point(70, 48);
            this.txtDefaultText_Permit.Name = "txtDefaultText_Permit";
            this.txtDefaultText_Permit.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Permit.TabIndex = 6;
            // 
            // lblDefaultText_Permit
            // 
            this.lblDefaultText_Permit.AutoSize = true;
            this.lblDefaultText_Permit.Location = new System.Drawing.Point(6, 51);
            this.lblDefaultText_Permit.Name = "lblDefaultText_Permit";
            this.lblDefaultText_Permit.Size = new System.Drawing.Size(39, 13);
            this.lblDefaultText_Permit.TabIndex = 6;
            this.lblDefaultText_Permit.Text = "Permit:";
            // 
            // lblDefaultText_Sample
            // 
            this.lblDefaultText_Sample.AutoSize = true;
            this.lblDefaultText_Sample.Location = new System.Drawing.Point(6, 25);
            this.lblDefaultText_Sample.Name = "lblDefaultText_Sample";
            this.lblDefaultText_Sample.Size = new System.Drawing.Size(45, 13);
            this.lblDefaultText_Sample.TabIndex = 5;
            this.lblDefaultText_Sample.Text = "Sample:";
            // 
            // txtDefaultText_Sample
            // 
            this.txtDefaultText_Sample.Location = new System.Drawing.Point(70, 22);
            this.txtDefaultText_Sample.Name = "txtDefaultText_Sample";
            this.txtDefaultText_Sample.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultText_Sample.TabIndex = 5;
            // 
            // cmbLessThanType
            // 
            this.cmbLessThanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.Location = new System.Drawing.Point(27, 285);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(125, 21);
            this.cmbLessThanType.TabIndex = 14;
            // 
            // lblLessThanType
            // 
            this.lblLessThanType.AutoSize = true;
            this.lblLessThanType.Location = new System.Drawing.Point(12, 269);
            this.lblLessThanType.Name = "lblLessThanType";
            this.lblLessThanType.Size = new System.Drawing.Size(104, 13);
            this.lblLessThanType.TabIndex = 13;
            this.lblLessThanType.Text = "Treat < > ~ Data As:";
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.cmbLessThanType);
            this.Controls.Add(this.lblLessThanType);
            this.Controls.Add(this.grpbxDefaultText);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.grpbxDefaultText.ResumeLayout(false);
            this.grpbxDefaultText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
						
		#endregion Windows Designer generated code
	}
}
