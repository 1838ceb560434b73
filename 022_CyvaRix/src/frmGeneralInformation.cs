/*
 * Binds a borderless settings page to the CyvaRix/Data/GeneralInformation node of a report
 * XmlDocument. LoadData copies eight children into the eight text boxes while IsLoadingData is
 * raised, UpdateData copies the boxes back into the existing children unchanged, and Clear empties
 * every box. Each box's TextChanged event runs OnUpdate, which sets the inherited IsDirty flag
 * only outside a load.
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
	/// Settings page for the general section; each text box maps one to one to a child of
	/// CyvaRix/Data/GeneralInformation, stored as plain text.
	/// </summary>
	public class frmGeneralInformation : baseReportDialog
	{
        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Heading only; it is not read or written by the data methods.
		/// </summary>
		private System.Windows.Forms.Label lblGeneralInformation;
        private System.Windows.Forms.Label lblPWSIDNumber;
        /// <summary>
        /// Bound to the PWSID child; box names and XML child names do not always match, for example
        /// txtSTUNumber pairs with STUID.
        /// </summary>
        private System.Windows.Forms.TextBox txtPWSIDNumber;
        private System.Windows.Forms.Label lblPWSName;
        private System.Windows.Forms.TextBox txtPWSName;
		private System.Windows.Forms.TextBox txtSTUName;
		private System.Windows.Forms.Label lblSTUName;
		private System.Windows.Forms.TextBox txtSTUNumber;
		private System.Windows.Forms.Label lblSTUNumber;
		private System.Windows.Forms.TextBox txtOperatorName;
		private System.Windows.Forms.Label lblOperatorName;
		private System.Windows.Forms.TextBox txtCertNumber;
		private System.Windows.Forms.Label lblCertNumber;
		private System.Windows.Forms.TextBox txtLabName;
		private System.Windows.Forms.Label lblLabName;
		private System.Windows.Forms.TextBox txtLabID;
		private System.Windows.Forms.Label lblLabID;

		/// <summary>
		/// Handlers are attached after InitializeComponent so designer setup raises no OnUpdate
		/// calls; all eight boxes share that one handler.
		/// </summary>
		public frmGeneralInformation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.txtPWSName.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtPWSIDNumber.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtSTUName.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtSTUNumber.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLabName.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLabID.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtOperatorName.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtCertNumber.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        #endregion
        #region Initialization and Data
        /// <summary>
        /// Does nothing when ReportSource is null or lacks the GeneralInformation node; ItemID is
        /// not used.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Suppresses IsDirty while the assignments below raise TextChanged; it is lowered
                // again once every box is filled.
                this.IsLoadingData = true;

                XmlNode geninfonode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
                if (geninfonode != null)
                {
                    // Each box receives its child's text as returned by
                    // SelectNodeTextOrReportError, with no trimming or validation on this page.
                    this.txtPWSName.Text = geninfonode.SelectNodeTextOrReportError("PWSName");
                    this.txtPWSIDNumber.Text = geninfonode.SelectNodeTextOrReportError("PWSID");
                    this.txtSTUName.Text = geninfonode.SelectNodeTextOrReportError("STUName");
                    this.txtSTUNumber.Text = geninfonode.SelectNodeTextOrReportError("STUID");
                    this.txtLabName.Text = geninfonode.SelectNodeTextOrReportError("LabName"); 
                    this.txtLabID.Text = geninfonode.SelectNodeTextOrReportError("LabID"); 
                    this.txtOperatorName.Text = geninfonode.SelectNodeTextOrReportError("OperatorName"); 
                    this.txtCertNumber.Text = geninfonode.SelectNodeTextOrReportError("CertNumber");
                }
                this.IsLoadingData = false;
            }
		}

        /// <summary>
        /// Copies each box's text into the matching child if that child exists; missing children
        /// are skipped silently, and the document is changed in place and returned. ItemID is not
        /// used.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode geninfonode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");

                if (geninfonode != null)
                {
                    XmlNode data = null;
                    data = geninfonode.SelectSingleNode("PWSName");
                    if (data != null)
                        data.InnerText = this.txtPWSName.Text;

                    data = geninfonode.SelectSingleNode("PWSID");
                    if (data != null)
                        data.InnerText = this.txtPWSIDNumber.Text;

                    data = geninfonode.SelectSingleNode("STUName");
                    if (data != null)
                        data.InnerText = this.txtSTUName.Text;

                    data = geninfonode.SelectSingleNode("STUID");
                    if (data != null)
                        data.InnerText = this.txtSTUNumber.Text;

                    data = geninfonode.SelectSingleNode("LabName");
                    if (data != null)
                        data.InnerText = this.txtLabName.Text;

                    data = geninfonode.SelectSingleNode("LabID");
                    if (data != null)
                        data.InnerText = this.txtLabID.Text;

                    data = geninfonode.SelectSingleNode("OperatorName");
                    if (data != null)
                        data.InnerText = this.txtOperatorName.Text;

                    data = geninfonode.SelectSingleNode("CertNumber");
                    if (data != null)
                        data.InnerText = this.txtCertNumber.Text;
                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Setting Text to null leaves each box empty; IsLoadingData is not raised, so when it is
        /// false these clears go through OnUpdate and set IsDirty, while the XML is untouched until
        /// UpdateData runs.
        /// </summary>
        public override void Clear()
        {
            txtPWSName.Text = null;
            txtPWSIDNumber.Text = null;
            txtSTUName.Text = null;
            txtSTUNumber.Text = null;
            txtLabName.Text = null;
            txtLabID.Text = null;
            txtOperatorName.Text = null;
            txtCertNumber.Text = null;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Only marks the page as changed; it never resets IsDirty and ignores which box changed.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }
        #endregion


        /// <summary>
        /// Releases the designer component container only on an explicit dispose, then lets the
        /// base class finish.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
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
            this.lblPWSIDNumber = new System.Windows.Forms.Label();
            this.txtPWSIDNumber = new System.Windows.Forms.TextBox();
            this.lblPWSName = new System.Windows.Forms.Label();
            this.txtPWSName = new System.Windows.Forms.TextBox();
            this.txtSTUName = new System.Windows.Forms.TextBox();
            this.lblSTUName = new System.Windows.Forms.Label();
            this.txtSTUNumber = new System.Windows.Forms.TextBox();
            this.lblSTUNumber = new System.Windows.Forms.Label();
            this.txtOperatorName = new System.Windows.Forms.TextBox();
            this.lblOperatorName = new System.Windows.Forms.Label();
            this.txtCertNumber = new System.Windows.Forms.TextBox();
            this.lblCertNumber = new System.Windows.Forms.Label();
            this.txtLabName = new System.Windows.Forms.TextBox();
            this.lblLabName = new System.Windows.Forms.Label();
            this.txtLabID = new System.Windows.Forms.TextBox();
            this.lblLabID = new System.Windows.Forms.Label();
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
            // lblPWSIDNumber
            // 
            this.lblPWSIDNumber.AutoSize = true;
            this.lblPWSIDNumber.Location = new System.Drawing.Point(12, 101);
            this.lblPWSIDNumber.Name = "lblPWSIDNumber";
            this.lblPWSIDNumber.Size = new System.Drawing.Size(56, 13);
            this.lblPWSIDNumber.TabIndex = 2;
            this.lblPWSIDNumber.Text = "PWSID #:";
            // 
            // txtPWSIDNumber
            // 
            this.txtPWSIDNumber.Location = new System.Drawing.Point(20, 117);
            this.txtPWSIDNumber.Name = "txtPWSIDNumber";
            this.txtPWSIDNumber.Size = new System.Drawing.Size(166, 20);
            this.txtPWSIDNumber.TabIndex = 2;
            // 
            // lblPWSName
            // 
            this.lblPWSName.AutoSize = true;
            this.lblPWSName.Location = new System.Drawing.Point(12, 52);
            this.lblPWSName.Name = "lblPWSName";
            this.lblPWSName.Size = new System.Drawing.Size(66, 13);
            this.lblPWSName.TabIndex = 1;
            this.lblPWSName.Text = "PWS Name:";
            // 
            // txtPWSName
            // 
            this.txtPWSName.Location = new System.Drawing.Point(20, 68);
            this.txtPWSName.Name = "txtPWSName";
            this.txtPWSName.Size = new System.Drawing.Size(318, 20);
            this.txtPWSName.TabIndex = 1;
            // 
            // txtSTUName
            // 
            this.txtSTUName.Location = new System.Drawing.Point(20, 166);
            this.txtSTUName.Name = "txtSTUName";
            this.txtSTUName.Size = new System.Drawing.Size(318, 20);
            this.txtSTUName.TabIndex = 3;
            // 
            // lblSTUName
            // 
            this.lblSTUName.AutoSize = true;
            this.lblSTUName.Location = new System.Drawing.Point(12, 150);
            this.lblSTUName.Name = "lblSTUName";
            this.lblSTUName.Size = new System.Drawing.Size(63, 13);
            this.lblSTUName.TabIndex = 3;
            this.lblSTUName.Text = "STU Name:";
            // 
            // txtSTUNumber
            // 
            this.txtSTUNumber.Location = new System.Drawing.Point(20, 215);
            this.txtSTUNumber.Name = "txtSTUNumber";
            this.txtSTUNumber.Size = new System.Drawing.Size(166, 20);
            this.txtSTUNumber.TabIndex = 4;
            // 
            // lblSTUNumber
            // 
            this.lblSTUNumber.AutoSize = true;
            this.lblSTUNumber.Location = new System.Drawing.Point(12, 199);
            this.lblSTUNumber.Name = "lblSTUNumber";
            this.lblSTUNumber.Size = new System.Drawing.Size(42, 13);
            this.lblSTUNumber.TabIndex = 4;
            this.lblSTUNumber.Text = "STU #:";
            // 
            // txtOperatorName
            // 
            this.txtOperatorName.Location = new System.Drawing.Point(20, 362);
            this.txtOperatorName.Name = "txtOperatorName";
            this.txtOperatorName.Size = new System.Drawing.Size(318, 20);
            this.txtOperatorName.TabIndex = 7;
            // 
            // lblOperatorName
            // 
            this.lblOperatorName.AutoSize = true;
            this.lblOperatorName.Location = new System.Drawing.Point(12, 346);
            this.lblOperatorName.Name = "lblOperatorName";
            this.lblOperatorName.Size = new System.Drawing.Size(78, 13);
            this.lblOperatorName.TabIndex = 7;
            this.lblOperatorName.Text = "Plant Operator:";
            // 
            // txtCertNumber
            // 
            this.txtCertNumber.Location = new System.Drawing.Point(20, 411);
            this.txtCertNumber.Name = "txtCertNumber";
            this.txtCertNumber.Size = new System.Drawing.Size(166, 20);
            this.txtCertNumber.TabIndex = 8;
            // 
            // lblCertNumber
            // 
            this.lblCertNumber.AutoSize = true;
            this.lblCertNumber.Location = new System.Drawing.Point(12, 395);
            this.lblCertNumber.Name = "lblCertNumber";
            this.lblCertNumber.Size = new System.Drawing.Size(75, 13);
            this.lblCertNumber.TabIndex = 8;
            this.lblCertNumber.Text = "Certification #:";
            // 
            // txtLabName
            // 
            this.txtLabName.Location = new System.Drawing.Point(20, 264);
            this.txtLabName.Name = "txtLabName";
            this.txtLabName.Size = new System.Drawing.Size(318, 20);
            this.txtLabName.TabIndex = 5;
            // 
            // lblLabName
            // 
            this.lblLabName.AutoSize = true;
            this.lblLabName.Location = new System.Drawing.Point(12, 248);
            this.lblLabName.Name = "lblLabName";
            this.lblLabName.Size = new System.Drawing.Size(59, 13);
            this.lblLabName.TabIndex = 5;
            this.lblLabName.Text = "Lab Name:";
            // 
            // txtLabID
            // 
            this.txtLabID.Location = new System.Drawing.Point(20, 313);
            this.txtLabID.Name = "txtLabID";
            this.txtLabID.Size = new System.Drawing.Size(166, 20);
            this.txtLabID.TabIndex = 6;
            // 
            // lblLabID
            // 
            this.lblLabID.AutoSize = true;
            this.lblLabID.Location = new System.Drawing.Point(12, 297);
            this.lblLabID.Name = "lblLabID";
            this.lblLabID.Size = new System.Drawing.Size(42, 13);
            this.lblLabID.TabIndex = 6;
            this.lblLabID.Text = "Lab ID:";
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtLabName);
            this.Controls.Add(this.lblLabName);
            this.Controls.Add(this.txtLabID);
            this.Controls.Add(this.lblLabID);
            this.Controls.Add(this.txtOperatorName);
            this.Controls.Add(this.lblOperatorName);
            this.Controls.Add(this.txtCertNumber);
            this.Controls.Add(this.lblCertNumber);
            this.Controls.Add(this.txtSTUName);
            this.Controls.Add(this.lblSTUName);
            this.Controls.Add(this.txtSTUNumber);
            this.Controls.Add(this.lblSTUNumber);
            this.Controls.Add(this.txtPWSName);
            this.Controls.Add(this.lblPWSName);
            this.Controls.Add(this.txtPWSIDNumber);
            this.Controls.Add(this.lblPWSIDNumber);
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
